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
    static void Pump(int f)
    {
        DateTime g = DateTime.Now.AddMilliseconds(f);
        while (DateTime.Now < g)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    static int Pixel(Battery f, int g, int h)
    {
        var i = new Bitmap(f.Width, f.Height);
        f.DrawToBitmap(i, new Rectangle(0, 0, f.Width, f.Height));
        return i.GetPixel(g, h).ToArgb();
    }

    [Fact]
    public void BatteryFillsItsShareInItsColourAndDirection()
    {
        Terminal.BatteryLevel = 30;
        int white = Color.White.ToArgb();
        var f = new Battery { Size = new Size(100, 100), BackColor = Color.White, FillColor = Color.Blue };
        Assert.Equal(new[] { Color.Blue.ToArgb(), white }, new[] { Pixel(f, 20, 50), Pixel(f, 40, 50) });
        f.DrawDir = EDrawDir.Vertical;
        f.Threshold = 40;
        Assert.Equal(new[] { Color.Red.ToArgb(), white }, new[] { Pixel(f, 50, 80), Pixel(f, 50, 60) });
    }

    [Fact]
    public void MonitorRaisesEachEventOnceAChange()
    {
        Terminal.BatteryLevel = 100;
        Terminal.ExternalPower = false;
        int low = 0, begin = 0, end = 0;
        var f = new BatteryMonitor { Threshold = 20, Interval = 10 };
        f.OnLowBattery += (g, h) => low++;
        f.OnChargeBegin += (g, h) => begin++;
        f.OnChargeEnd += (g, h) => end++;
        f.Enabled = true;
        Pump(100);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { low, begin, end });
        Terminal.BatteryLevel = 10;
        Pump(100);
        Terminal.ExternalPower = true;
        Pump(100);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { low, begin, end });
        Terminal.ExternalPower = false;
        Terminal.BatteryLevel = 20;
        Pump(100);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { low, begin, end });
        Terminal.BatteryLevel = 19;
        Pump(100);
        f.Enabled = false;
        Assert.Equal(new[] { 2, 1, 1 }, new[] { low, begin, end });
    }

    [Fact]
    public void MonitorComparesItsFirstTickWithTheStateWhenEnabled()
    {
        Terminal.BatteryLevel = 10;
        Terminal.ExternalPower = true;
        int low = 0, begin = 0;
        var f = new BatteryMonitor { Threshold = 20, Interval = 10 };
        f.OnLowBattery += (g, h) => low++;
        f.OnChargeBegin += (g, h) => begin++;
        f.Enabled = true;
        Pump(100);
        f.Enabled = false;
        Assert.Equal(new[] { 1, 0 }, new[] { low, begin });
    }

    [Fact]
    public void CradleRaisesEnterAndExit()
    {
        Terminal.InCradle = false;
        int enter = 0, exit = 0;
        var f = new Cradle();
        f.OnCradleEnter += (g, h) => enter++;
        f.OnCradleExit += (g, h) => exit++;
        f.Enabled = true;
        Terminal.InCradle = true;
        Pump(700);
        Assert.Equal(new[] { 1, 0 }, new[] { enter, exit });
        Terminal.InCradle = false;
        Pump(700);
        f.Enabled = false;
        Assert.Equal(new[] { 1, 1 }, new[] { enter, exit });
    }

    [Fact]
    public void BeeperBeepsWithTheSetAndTheGivenValues()
    {
        var f = new Beeper { Frequency = 2000, Time = 150 };
        f.Beep();
        Assert.Equal(new[] { 2000, 150 }, new[] { Terminal.BeepFrequency, Terminal.BeepTime });
        f.Beep(440, 30);
        Assert.Equal(new[] { 440, 30 }, new[] { Terminal.BeepFrequency, Terminal.BeepTime });
    }

    [Fact]
    public void LedLightsTogglesAndPulses()
    {
        var f = new Led { NofPulses = 3, PulseDuration = 100 };
        f.SwitchOn = true;
        Assert.True(Terminal.LedOn);
        f.ToggleLed();
        Assert.False(Terminal.LedOn);
        f.BlinkLed();
        Assert.Equal(new[] { 1, 100 }, new[] { Terminal.LedPulses, Terminal.LedPulseDuration });
        f.BlinkLed(true);
        Assert.Equal(new[] { 3, 100 }, new[] { Terminal.LedPulses, Terminal.LedPulseDuration });
        f.BlinkLed(false);
        Assert.False(Terminal.LedOn);
        Assert.Equal(0, Terminal.LedPulses);
        f.BlinkLed(4, 1000);
        Assert.Equal(new[] { 4, 250 }, new[] { Terminal.LedPulses, Terminal.LedPulseDuration });
    }

    [Fact]
    public void DeviceInsertsAndExtractsACardInOneSlot()
    {
        Terminal.PcCards = 1;
        var f = new Device();
        f.PcCardEmulateInsertion(2);
        Assert.Equal(5u, Terminal.PcCards);
        f.PcCardEmulateExtraction(2);
        Assert.Equal(1u, Terminal.PcCards);
    }

    [Fact]
    public void AboutGivesTheAssemblysVersion()
    {
        string f = "velrara.device " + typeof(Led).Assembly.GetName().Version;
        Assert.Equal(new[] { f, f, f, f, f, f }, new[] { new Battery().About, new BatteryMonitor().About,
            new Beeper().About, new Cradle().About, new Led().About, new Device().About });
    }
}
