/*
 * Polls whether the terminal sits in its cradle every 500 ms on a Windows Forms timer, and raises
 * OnCradleEnter or OnCradleExit when that state changes. The constructor hooks Check to the timer,
 * and setting Enabled records the current state and then starts or stops the timer. Check compares
 * each reading with the one stored in inCradle, so a handler runs once per insertion or removal
 * rather than on every tick.
 */
using System;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

namespace velrara.device
{
    /// <summary>
    /// Manages the cradle
    /// </summary>
    [DesktopCompatible(true)]
    public class Cradle : System.ComponentModel.Component
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
        /// <summary>
        /// Enabled sets this before the timer starts, so a terminal already in the cradle raises no
        /// OnCradleEnter on the first tick.
        /// </summary>
        private bool inCradle;
        /// <summary>
        /// Each stays null until a handler is attached, and Check's null-conditional call then
        /// skips that event.
        /// </summary>
        private EventHandler enter, exit;

        /// <summary>
        /// Creates the cradle, checking the terminal at each tick of its timer
        /// </summary>
        public Cradle()
        {
            timer.Tick += Check;
        }

        private void Check(object sender, EventArgs e)
        {
            bool was = inCradle;
            inCradle = Terminal.InCradle;
            // Example: tick readings false, true, true, false fire OnCradleEnter once, on the
            // second tick, and OnCradleExit on the fourth.
            if (inCradle != was) (inCradle ? enter : exit)?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Version info
        /// </summary>
        [DescriptionAttribute("Version info")]
        [CategoryAttribute("Velrara Terminals")]
        public string About { get { return Device.Version; } }
        /// <summary>
        /// Can be or not Enabled
        /// </summary>
        [CategoryAttribute("Velrara Terminals")]
        [DescriptionAttribute("Cradle enabling")]
        public bool Enabled { set { inCradle = Terminal.InCradle; timer.Enabled = value; } }

        [DescriptionAttribute("Occurs when the terminal is inserted in the cradle")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnCradleEnter
        {
            [DescriptionAttribute("Occurs when the terminal is inserted in the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            add { enter += value; }
            [DescriptionAttribute("Occurs when the terminal is inserted in the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            remove { enter -= value; }
        }

        [DescriptionAttribute("Occurs when the terminal is extracted from the cradle")]
        [CategoryAttribute("Velrara Terminals")]
        public event System.EventHandler OnCradleExit
        {
            [DescriptionAttribute("Occurs when the terminal is extracted from the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            add { exit += value; }
            [DescriptionAttribute("Occurs when the terminal is extracted from the cradle")]
            [CategoryAttribute("Velrara Terminals")]
            remove { exit -= value; }
        }
    }
}
