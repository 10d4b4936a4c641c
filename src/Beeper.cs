using System;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

namespace velrara.device
{
    /// <summary>
    /// Manages the beeper
    /// </summary>
    [DesktopCompatible(true)]
    public class Beeper : System.ComponentModel.Component
    {
        /// <summary>
        /// Both stay 0 until set. Beep() passes them unchanged, and the two-argument overload
        /// leaves them untouched.
        /// </summary>
        private int frequency, time;

        /// <summary>
        /// Returns the current version
        /// </summary>
        [CategoryAttribute("Velrara Terminals"), DescriptionAttribute("Version info")]
        public string About { get { return Device.Version; } }
        /// <summary>
        /// Sets the frequency of a beep
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Beep frequency (Hz)")]
        public int Frequency { set { frequency = value; } }
        /// <summary>
        /// Sets the time of a beep
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Beep time (ms)")]
        public int Time { set { time = value; } }
        /// <summary>
        /// Emits a beep
        /// </summary>
        public void Beep() { Terminal.Beep(frequency, time); }
        /// <summary>
        /// Emits a beep with especified frequency and time
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <param name="time">Time</param>
        public void Beep(int frequency, int time) { Terminal.Beep(frequency, time); }
    }
}
