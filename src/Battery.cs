using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.CompactFramework.Design;

namespace velrara.device
{
    /// <summary>
    /// The Battery item
    /// </summary>
    [DesktopCompatible(true)]
    public class Battery : System.Windows.Forms.Control
    {
        /// <summary>
        /// Gets the versione info
        /// </summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get; }
        /// <summary>
        /// Sets the warning threshold level
        /// </summary>
        [DescriptionAttribute("Warning level threshold")]
        [CategoryAttribute("Velrara Terminals")]
        public int Threshold { set { } }
        /// <summary>
        /// Sets the battery drawing direction
        /// </summary>
        [DescriptionAttribute("Battery drawing orientation")]
        [CategoryAttribute("Velrara Terminals")]
        public EDrawDir DrawDir { set { } }
        /// <summary>
        /// Sets the quare fill color
        /// </summary>
        [DescriptionAttribute("Color to be used to fill rectangle")]
        [CategoryAttribute("Velrara Terminals")]
        public System.Drawing.Color FillColor { set { } }
        /// <summary>
        /// Sets the low level color
        /// </summary>
        [DescriptionAttribute("Color to be used to fill rectangle when low battery")]
        [CategoryAttribute("Velrara Terminals")]
        public System.Drawing.Color LowBatteryColor { set { } }

        /// <summary>
        /// Overrides the on paint funcion to draw the battery
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs f) { }
    }
}
