// Stands in for the Velrara terminal's hardware, so that the components run off the device:
// its fields hold what the drivers report and what they were told. Tests and the example set them.
namespace velrara.device
{
    /// <summary>
    /// The terminal's hardware
    /// </summary>
    public static class Terminal
    {
        /// <summary>Battery charge, in percent</summary>
        public static int BatteryLevel = 100;
        /// <summary>Whether an external power supply feeds the terminal</summary>
        public static bool ExternalPower;
        /// <summary>Whether the terminal stands in its cradle</summary>
        public static bool InCradle;
        /// <summary>One bit a slot holding a PC card</summary>
        public static uint PcCards;
        /// <summary>The led state last set</summary>
        public static bool LedOn;
        /// <summary>The number of pulses last asked of the led</summary>
        public static int LedPulses;
        /// <summary>The duration of a led pulse last asked (ms)</summary>
        public static int LedPulseDuration;
        /// <summary>The frequency of the last beep (Hz)</summary>
        public static int BeepFrequency;
        /// <summary>The time of the last beep (ms)</summary>
        public static int BeepTime;

        /// <summary>Records the led's state and pulses</summary>
        public static void SetLed(bool on, int pulses, int pulseDuration)
        {
            LedOn = on;
            LedPulses = pulses;
            LedPulseDuration = pulseDuration;
        }

        /// <summary>Records a beep</summary>
        public static void Beep(int frequency, int time)
        {
            BeepFrequency = frequency;
            BeepTime = time;
        }
    }
}
