using System;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

namespace velrara.device
{
    /// <summary>
    /// Battery monitorization
    /// </summary>
    [DesktopCompatible(true)]
    public class BatteryMonitor : System.ComponentModel.Component
    {
        /// <summary>
        /// Gets Version info
        /// </summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get; }

        /// <summary>
        /// Sets Enabled property
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Battery notification enabling")]
        public bool Enabled { set { } }
        /// <summary>
        /// Sets Interval property
        /// </summary>
        [DescriptionAttribute("Interval to check battery")]
        [CategoryAttribute("Velrara Terminals")]
        public int Interval { set { } }

        /// <summary>
        /// Sets Threshold property
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Battery notification (if enabled) when battery charge reaches this level")]
        public int Threshold { set { } }

        /// <summary>
        /// Occurs when the Threshold has been reached
        /// </summary>
        [DescriptionAttribute("Occurs when the battery charge goes under the threshold value")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnLowBattery
        {
            [DescriptionAttribute("Occurs when the battery charge goes under the threshold value")]
            [CategoryAttribute("Velrara Terminals")]
            add { }
            [CategoryAttribute("Velrara Terminals")]
            [DescriptionAttribute("Occurs when the battery charge goes under the threshold value")]
            remove { }
        }

        [DescriptionAttribute("Occurs when the terminal is powered with an external power supply")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnChargeBegin
        {
            [CategoryAttribute("Velrara Terminals")]
            [DescriptionAttribute("Occurs when the terminal is powered with an external power supply")]
            add { }
            [DescriptionAttribute("Occurs when the terminal is powered with an external power supply")]
            [CategoryAttribute("Velrara Terminals")]
            remove { }
        }
        [DescriptionAttribute("Occurs when the external power supply is detached from the terminal")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnChargeEnd
        {
            [DescriptionAttribute("Occurs when the external power supply is detached from the terminal")]
            [CategoryAttribute("Velrara Terminals")]
            add { }
            [DescriptionAttribute("Occurs when the external power supply is detached from the terminal")]
            [CategoryAttribute("Velrara Terminals")]
            remove { }
        }
    }
}
