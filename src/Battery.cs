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
        private int threshold;
        private EDrawDir drawDir;
        private Color fillColor = Color.Green, lowBatteryColor = Color.Red;

        /// <summary>
        /// Gets the versione info
        /// </summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get { return Device.Version; } }
        /// <summary>
        /// Sets the warning threshold level
        /// </summary>
        [DescriptionAttribute("Warning level threshold")]
        [CategoryAttribute("Velrara Terminals")]
        public int Threshold { set { threshold = value; Invalidate(); } }
        /// <summary>
        /// Sets the battery drawing direction
        /// </summary>
        [DescriptionAttribute("Battery drawing orientation")]
        [CategoryAttribute("Velrara Terminals")]
        public EDrawDir DrawDir { set { drawDir = value; Invalidate(); } }
        /// <summary>
        /// Sets the quare fill color
        /// </summary>
        [DescriptionAttribute("Color to be used to fill rectangle")]
        [CategoryAttribute("Velrara Terminals")]
        public System.Drawing.Color FillColor { set { fillColor = value; Invalidate(); } }
        /// <summary>
        /// Sets the low level color
        /// </summary>
        [DescriptionAttribute("Color to be used to fill rectangle when low battery")]
        [CategoryAttribute("Velrara Terminals")]
        public System.Drawing.Color LowBatteryColor { set { lowBatteryColor = value; Invalidate(); } }

        /// <summary>
        /// Overrides the on paint funcion to draw the battery
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // w and h are the inner area inside a 1-pixel border. The level is scaled as a
            // percentage, so with w = 98 and level 50 the fill is 49 pixels; integer division
            // rounds down.
            int w = Width - 2, h = Height - 2, level = Terminal.BatteryLevel;
            // The default threshold is 0, so only a negative level would pick the low color until
            // Threshold is set.
            using (Brush brush = new SolidBrush(level < threshold ? lowBatteryColor : fillColor))
            using (Pen pen = new Pen(ForeColor))
            {
                // Any direction other than Horizontal fills upward from the bottom. With h = 98
                // and level 25, the fill is 24 high and starts at y = 75.
                if (drawDir == EDrawDir.Horizontal)
                    e.Graphics.FillRectangle(brush, 1, 1, w * level / 100, h);
                else
                    e.Graphics.FillRectangle(brush, 1, 1 + h - h * level / 100, w, h * level / 100);
                // The border is drawn after the fill so it stays on top. A width of w + 1 reaches
                // pixel Width - 1.
                e.Graphics.DrawRectangle(pen, 0, 0, w + 1, h + 1);
            }
        }
    }
}
