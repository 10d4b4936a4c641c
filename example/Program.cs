using System;
using System.Windows.Forms;
using velrara.device;

/// <summary>
/// Shows the terminal's charge, given on the command line, and beeps when it is low
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // With no argument the charge is 100%; an argument that is not a whole number makes
        // int.Parse throw before any window opens.
        Terminal.BatteryLevel = args.Length > 0 ? int.Parse(args[0]) : 100;
        // The title shows the charge once, at start, and is not updated afterwards.
        var form = new Form { Text = "Velrara battery " + Terminal.BatteryLevel + "%" };
        form.Controls.Add(new Battery { Dock = DockStyle.Fill, Threshold = 20 });
        var beeper = new Beeper { Frequency = 2000, Time = 200 };
        var monitor = new BatteryMonitor { Threshold = 20, Interval = 1000, Enabled = true };
        monitor.OnLowBattery += (sender, e) =>
        {
            beeper.Beep();
            Console.WriteLine("Low battery: " + Terminal.BatteryLevel + "%, beeped at " + Terminal.BeepFrequency + " Hz");
        };
        // The monitor only fires while this call runs the form's message loop.
        Application.Run(form);
    }
}
