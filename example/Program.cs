using System;
using System.Windows.Forms;
using velrara.device;

/// <summary>
/// Shows the terminal's charge, given on the command line, and beeps when it is low
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] f)
    {
        Terminal.BatteryLevel = f.Length > 0 ? int.Parse(f[0]) : 100;
        var g = new Form { Text = "Velrara battery " + Terminal.BatteryLevel + "%" };
        g.Controls.Add(new Battery { Dock = DockStyle.Fill, Threshold = 20 });
        var h = new Beeper { Frequency = 2000, Time = 200 };
        var i = new BatteryMonitor { Threshold = 20, Interval = 1000, Enabled = true };
        i.OnLowBattery += (j, k) =>
        {
            h.Beep();
            Console.WriteLine("Low battery: " + Terminal.BatteryLevel + "%, beeped at " + Terminal.BeepFrequency + " Hz");
        };
        Application.Run(g);
    }
}
