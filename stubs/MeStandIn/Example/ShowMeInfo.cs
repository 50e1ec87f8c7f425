// Example: the ME information dialog on the stand-in ME.
using System;
using System.Windows.Forms;
using ManageabilityControls;
using MeStandIn;

static class ShowMeInfo
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        new MeInfoForm(new StandInMe()).ShowDialog();
    }
}
