/*
 * Drives the debug log window against a test device. In the first test, a connected system makes a
 * call, the window is opened, and its list view is searched for the logged row; calls made
 * afterwards must then appear above the rows the window opened with. The second test logs a
 * WS-Management object straight through the static logging method and reads the text log back.
 * Both tests sit in a collection that never runs in parallel with other tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ManageabilityStack;
using Tests;
using Xunit;

namespace LibraryTests
{
    // The window marshals every logged event to its own thread, so it is open only while no other test runs.
    [CollectionDefinition("Debug window", DisableParallelization = true)]
    public class DebugWindowCollection { }

    /// <summary>The debug log window, listing the calls a connected AmtSystem made.</summary>
    [Collection("Debug window")]
    public class DebugFormTests
    {
        /// <summary>
        /// Depth-first search: each child is tested itself before its own children are searched, so
        /// the first match in Controls order wins. Returns null when no control of type T exists
        /// anywhere below the parent.
        /// </summary>
        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void WindowListsTheLoggedCalls()
        {
            AmtDevice.DeviceServer server = StandIn.Start("127.0.0.23", 16992);
            AmtSystem system = StandIn.Connect("127.0.0.23", 16992);
            try
            {
                Assert.Equal(StandIn.User, system.SecurityAdmin.GetAdminAclEntry());
                AmtDebugForm.ShowForm();
                // Single fails the test if ShowForm opened no debug window, or more than one.
                Form form = Application.OpenForms.OfType<AmtDebugForm>().Single();
                // Pumps pending window messages so the form has filled its list before the list is
                // read.
                Application.DoEvents();
                ListView list = Find<ListView>(form);
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "GetAdminAclEntry - SUCCESS");
                // Calls made while it is open come in at the top (above the rows it opened with), WS-Management calls with their reply.
                object top = list.Items[0].Tag;
                system.SecurityAdmin.GetTrustedFqdnCN();
                new Intel.Manageability.Cim.Typed.AMT_WebUIService(system.WsMan.Client).Get();
                Application.DoEvents();
                // New rows go in at index 0, so every row before the one that was on top holds a
                // call made after the window opened. This relies on each row's Tag being a
                // distinct object.
                ListViewItem[] added = list.Items.Cast<ListViewItem>().TakeWhile(i => i.Tag != top).ToArray();
                Assert.Contains(added, i => i.SubItems[2].Text == "GetTrustedFqdnCN - SUCCESS");
                Assert.Contains(added, i => i.SubItems[1].Text == "CallCompleted" && ((AmtDebugForm.LogEventClass)i.Tag).body.Contains("AMT_WebUIService"));
                form.Close();
                Assert.Empty(Application.OpenForms.OfType<AmtDebugForm>());
            }
            finally
            {
                // Runs even when an assertion fails, so the connection is closed before the server
                // stops.
                system.Dispose();
                server.Stop();
            }
        }

        public class Setting { public bool Enabled; public bool EnabledSpecified; public uint Count; public bool CountSpecified; }

        [Fact]
        public void WsManFieldIsNotSpecifiedByItsFlag()
        {
            AmtDebugForm.LogWsManCall(null, "Setting", new Setting { Enabled = false, EnabledSpecified = true, Count = 5, CountSpecified = false });
            string log = AmtDebugForm.GetLastEvents(200);
            // Enabled is false but flagged, so its value is printed. Count holds 5 but is
            // unflagged, so it prints as not specified: the flag decides, not the value.
            Assert.Contains("Enabled: False\r\n", log);
            Assert.Contains("Count: Not specified\r\n", log);
        }
    }
}
