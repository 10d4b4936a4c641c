using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.CompactFramework.Design;

namespace velrara.device
{
    /// <summary>
    /// Manages the led
    /// </summary>
    [DesktopCompatible(true), ToolboxBitmapAttribute(typeof(velrara.device.Led))]
    public class Led : System.ComponentModel.Component
    {
        /// <summary>
        /// Both stay 0 until set. BlinkLed() sends one pulse, while BlinkLed(true) sends nofPulses
        /// pulses, each of pulseDuration. BlinkLed(int, int) splits the total, so 3 pulses over
        /// 1000 ms gives 333 ms each, and 0 pulses throws DivideByZeroException.
        /// </summary>
        private int nofPulses, pulseDuration;

        /// <summary>
        ///Returns the current version
        /// </summary>
        [CategoryAttribute("Velrara Terminals"), DescriptionAttribute("Version info")]
        public string About { get { return Device.Version; } }

        /// <summary>
        /// Sets whether the led is on or off
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Indicates whether the Green Led is on or off.")]
        public bool SwitchOn { set { SetLed(value); } }

        /// <summary>
        /// Sets the number of pulses to make 
        /// </summary>
        public int NofPulses { set { nofPulses = value; } }
        /// <summary>
        /// Sets the duration of a single pulse
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Duration of a single pulse (in ms)")]
        public int PulseDuration { set { pulseDuration = value; } }

        /// <summary>
        /// Sets the led state
        /// </summary>
        /// <param name="on">The led state</param>
        public void SetLed(bool on) { Terminal.SetLed(on, 0, 0); }
        /// <summary>
        /// Toggles up the led
        /// </summary>
        public void ToggleLed() { SetLed(!Terminal.LedOn); }
        /// <summary>
        /// Makes a single pulse
        /// </summary>
        public void BlinkLed() { Terminal.SetLed(true, 1, pulseDuration); }
        /// <summary>
        /// Blinks the led
        /// </summary>
        /// <param name="blink">Blink option</param>
        public void BlinkLed(bool blink) { if (blink) Terminal.SetLed(true, nofPulses, pulseDuration); else SetLed(false); }
        /// <summary>
        /// Makes a various number of pulses up to especified duration
        /// </summary>
        /// <param name="pulses">The number of pulses to make</param>
        /// <param name="totalDuration">Pulses total duration (in ms)</param>
        public void BlinkLed(int pulses, int totalDuration) { Terminal.SetLed(true, pulses, totalDuration / pulses); }
    }
}
