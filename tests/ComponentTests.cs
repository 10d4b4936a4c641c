/*
 * Drives the battery, monitor, cradle, beeper, led and device components against the static
 * Terminal fields, checking what they draw, raise or record. The Terminal fields are shared static
 * state, so each test sets the ones it uses, and the assembly attribute stops tests from running
 * in parallel and overwriting each other's values. Timer-driven components are watched by pumping
 * messages with Pump, and drawing is checked with Pixel.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using velrara.device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ComponentTests
{
    /// <summary>
    /// Runs the form thread's messages, so that timers tick
    /// </summary>
    static void Pump(int milliseconds)
    {
        // DoEvents dispatches pending messages, timer ticks among them, and the short sleep keeps
        // the loop from spinning.
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    static int Pixel(Battery battery, int x, int y)
    {
        var bitmap = new Bitmap(battery.Width, battery.Height);
        // Renders the control off-screen, so no form is shown; ToArgb lets colours compare as
        // integers, since Color equality also compares names.
        battery.DrawToBitmap(bitmap, new Rectangle(0, 0, battery.Width, battery.Height));
        return bitmap.GetPixel(x, y).ToArgb();
    }

    [Fact]
    public void BatteryFillsItsShareInItsColourAndDirection()
    {
        Terminal.BatteryLevel = 30;
        int white = Color.White.ToArgb();
        var battery = new Battery { Size = new Size(100, 100), BackColor = Color.White, FillColor = Color.Blue };
        // At 30% of a 100-pixel width, x=20 lies inside the fill and x=40 outside it.
        Assert.Equal(new[] { Color.Blue.ToArgb(), white }, new[] { Pixel(battery, 20, 50), Pixel(battery, 40, 50) });
        battery.DrawDir = EDrawDir.Vertical;
        battery.Threshold = 40;
        // Filled from the bottom, the fill covers y 70 to 100, so y=80 is filled and y=60 is not;
        // with level 30 below threshold 40 the test expects red instead of FillColor.
        Assert.Equal(new[] { Color.Red.ToArgb(), white }, new[] { Pixel(battery, 50, 80), Pixel(battery, 50, 60) });
    }

    [Fact]
    public void MonitorRaisesEachEventOnceAChange()
    {
        Terminal.BatteryLevel = 100;
        Terminal.ExternalPower = false;
        int low = 0, begin = 0, end = 0;
        var monitor = new BatteryMonitor { Threshold = 20, Interval = 10 };
        monitor.OnLowBattery += (sender, e) => low++;
        monitor.OnChargeBegin += (sender, e) => begin++;
        monitor.OnChargeEnd += (sender, e) => end++;
        monitor.Enabled = true;
        // Each 100 ms Pump spans about ten 10 ms ticks, yet each event must be counted once per
        // change.
        Pump(100);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { low, begin, end });
        Terminal.BatteryLevel = 10;
        Pump(100);
        Terminal.ExternalPower = true;
        Pump(100);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { low, begin, end });
        Terminal.ExternalPower = false;
        // A level equal to the threshold is not low, so only OnChargeEnd fires here; dropping to
        // 19 then raises OnLowBattery a second time.
        Terminal.BatteryLevel = 20;
        Pump(100);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { low, begin, end });
        Terminal.BatteryLevel = 19;
        Pump(100);
        monitor.Enabled = false;
        Assert.Equal(new[] { 2, 1, 1 }, new[] { low, begin, end });
    }

    [Fact]
    public void MonitorComparesItsFirstTickWithTheStateWhenEnabled()
    {
        Terminal.BatteryLevel = 10;
        Terminal.ExternalPower = true;
        int low = 0, begin = 0;
        var monitor = new BatteryMonitor { Threshold = 20, Interval = 10 };
        monitor.OnLowBattery += (sender, e) => low++;
        monitor.OnChargeBegin += (sender, e) => begin++;
        monitor.Enabled = true;
        // The low-battery event is still expected once, but OnChargeBegin is not, since power was
        // already on when the monitor was enabled.
        Pump(100);
        monitor.Enabled = false;
        Assert.Equal(new[] { 1, 0 }, new[] { low, begin });
    }

    [Fact]
    public void CradleRaisesEnterAndExit()
    {
        Terminal.InCradle = false;
        int enter = 0, exit = 0;
        var cradle = new Cradle();
        cradle.OnCradleEnter += (sender, e) => enter++;
        cradle.OnCradleExit += (sender, e) => exit++;
        cradle.Enabled = true;
        Terminal.InCradle = true;
        // No interval is set, so the test expects the default settings to notice the change within
        // 700 ms.
        Pump(700);
        Assert.Equal(new[] { 1, 0 }, new[] { enter, exit });
        Terminal.InCradle = false;
        Pump(700);
        cradle.Enabled = false;
        Assert.Equal(new[] { 1, 1 }, new[] { enter, exit });
    }

    [Fact]
    public void BeeperBeepsWithTheSetAndTheGivenValues()
    {
        var beeper = new Beeper { Frequency = 2000, Time = 150 };
        beeper.Beep();
        Assert.Equal(new[] { 2000, 150 }, new[] { Terminal.BeepFrequency, Terminal.BeepTime });
        beeper.Beep(440, 30);
        Assert.Equal(new[] { 440, 30 }, new[] { Terminal.BeepFrequency, Terminal.BeepTime });
    }

    [Fact]
    public void LedLightsTogglesAndPulses()
    {
        var led = new Led { NofPulses = 3, PulseDuration = 100 };
        led.SwitchOn = true;
        Assert.True(Terminal.LedOn);
        led.ToggleLed();
        Assert.False(Terminal.LedOn);
        // With no argument one pulse of PulseDuration is asked; with true, NofPulses pulses; with
        // false, the led goes off with zero pulses.
        led.BlinkLed();
        Assert.Equal(new[] { 1, 100 }, new[] { Terminal.LedPulses, Terminal.LedPulseDuration });
        led.BlinkLed(true);
        Assert.Equal(new[] { 3, 100 }, new[] { Terminal.LedPulses, Terminal.LedPulseDuration });
        led.BlinkLed(false);
        Assert.False(Terminal.LedOn);
        Assert.Equal(0, Terminal.LedPulses);
        // The second argument is shared among the pulses: 1000 ms over 4 pulses gives 250 ms each.
        led.BlinkLed(4, 1000);
        Assert.Equal(new[] { 4, 250 }, new[] { Terminal.LedPulses, Terminal.LedPulseDuration });
    }

    [Fact]
    public void DeviceInsertsAndExtractsACardInOneSlot()
    {
        Terminal.PcCards = 1;
        var device = new Device();
        // Slot 2 is bit 1 << 2 = 4, so 1 | 4 = 5; extraction clears only that bit.
        device.PcCardEmulateInsertion(2);
        Assert.Equal(5u, Terminal.PcCards);
        device.PcCardEmulateExtraction(2);
        Assert.Equal(1u, Terminal.PcCards);
    }

    [Fact]
    public void AboutGivesTheAssemblysVersion()
    {
        string about = "velrara.device " + typeof(Led).Assembly.GetName().Version;
        Assert.Equal(new[] { about, about, about, about, about, about }, new[] { new Battery().About, new BatteryMonitor().About,
            new Beeper().About, new Cradle().About, new Led().About, new Device().About });
    }
}
