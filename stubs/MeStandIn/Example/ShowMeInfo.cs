// Example: the ME information dialog on the stand-in ME. Given a number of seconds, it closes itself after them.
using System;
using System.Windows.Forms;
using ManageabilityControls;
using MeStandIn;

static class ShowMeInfo
{
    [STAThread]
    static void Main(string[] args)
    {
        MeInfoForm form = new MeInfoForm(new StandInMe());
        Timer timer = new Timer { Interval = (args.Length > 0) ? int.Parse(args[0]) * 1000 : int.MaxValue };
        timer.Tick += delegate { form.Close(); };
        timer.Start();
        Application.Run(form);
    }
}
