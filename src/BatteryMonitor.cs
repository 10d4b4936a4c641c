/*
 * Polls the terminal's battery level and external power on a Windows Forms timer and turns changes
 * in them into events. The constructor hooks Check to the timer, Interval and Threshold configure
 * it, and setting Enabled starts or stops polling. Check keeps the previous low and power readings
 * in fields and compares each new reading with them, so handlers run only when a reading changes,
 * not on every tick. Because this is a Windows Forms timer, its Tick, and so every event here, is
 * raised on the UI thread's message loop.
 */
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
        /// Created stopped; it only ticks once Enabled is set to true.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Zero until Threshold is set.
        /// </summary>
        private int threshold;
        /// <summary>
        /// Readings from the previous tick. Because low starts false, a battery already under the
        /// threshold fires OnLowBattery on the first tick.
        /// </summary>
        private bool low, power;
        /// <summary>
        /// Backing delegates for the three events. Each stays null while no handler is attached,
        /// which the null-conditional calls in Check allow for.
        /// </summary>
        private EventHandler lowBattery, chargeBegin, chargeEnd;

        /// <summary>
        /// Creates the monitor, checking the battery at each tick of its timer
        /// </summary>
        public BatteryMonitor()
        {
            timer.Tick += Check;
        }

        private void Check(object sender, EventArgs e)
        {
            // Example with threshold 20: levels 25, 18, 15, 22, 19 fire OnLowBattery at 18 and
            // again at 19, because 22 clears low in between.
            bool wasLow = low, hadPower = power;
            low = Terminal.BatteryLevel < threshold;
            // Enabled also sets power just before starting the timer, so a supply that is already
            // attached does not fire OnChargeBegin on the first tick.
            power = Terminal.ExternalPower;
            if (low && !wasLow) lowBattery?.Invoke(this, EventArgs.Empty);
            // Plugging in fires OnChargeBegin, unplugging fires OnChargeEnd, and two equal
            // readings fire neither.
            if (power != hadPower) (power ? chargeBegin : chargeEnd)?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets Version info
        /// </summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get { return Device.Version; } }

        /// <summary>
        /// Sets Enabled property
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Battery notification enabling")]
        public bool Enabled { set { power = Terminal.ExternalPower; timer.Enabled = value; } }
        /// <summary>
        /// Sets Interval property
        /// </summary>
        [DescriptionAttribute("Interval to check battery")]
        [CategoryAttribute("Velrara Terminals")]
        public int Interval { set { timer.Interval = value; } }

        /// <summary>
        /// Sets Threshold property
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Battery notification (if enabled) when battery charge reaches this level")]
        public int Threshold { set { threshold = value; } }

        /// <summary>
        /// Occurs when the Threshold has been reached
        /// </summary>
        [DescriptionAttribute("Occurs when the battery charge goes under the threshold value")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnLowBattery
        {
            [DescriptionAttribute("Occurs when the battery charge goes under the threshold value")]
            [CategoryAttribute("Velrara Terminals")]
            add { lowBattery += value; }
            [CategoryAttribute("Velrara Terminals")]
            [DescriptionAttribute("Occurs when the battery charge goes under the threshold value")]
            remove { lowBattery -= value; }
        }

        [DescriptionAttribute("Occurs when the terminal is powered with an external power supply")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnChargeBegin
        {
            [CategoryAttribute("Velrara Terminals")]
            [DescriptionAttribute("Occurs when the terminal is powered with an external power supply")]
            add { chargeBegin += value; }
            [DescriptionAttribute("Occurs when the terminal is powered with an external power supply")]
            [CategoryAttribute("Velrara Terminals")]
            remove { chargeBegin -= value; }
        }
        [DescriptionAttribute("Occurs when the external power supply is detached from the terminal")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnChargeEnd
        {
            [DescriptionAttribute("Occurs when the external power supply is detached from the terminal")]
            [CategoryAttribute("Velrara Terminals")]
            add { chargeEnd += value; }
            [DescriptionAttribute("Occurs when the external power supply is detached from the terminal")]
            [CategoryAttribute("Velrara Terminals")]
            remove { chargeEnd -= value; }
        }
    }
}
