using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AmtDevice;
using Hi_Manager;
using Hi_Manager.Panels;
using ManageabilityStack;
using ManageabilityStack.Common;
using Tests;
using Xunit;

namespace ProgramTests
{
    /// <summary>Device stand-ins on loopback for one test class, and the main window's settings key kept clean.</summary>
    public class Devices : IDisposable
    {
        /// <summary>
        /// One server per address, in the order given; Device(i) and Join(form, i) index into this
        /// array.
        /// </summary>
        readonly DeviceServer[] servers;
        public readonly string[] Addresses;

        protected Devices(params string[] addresses)
        {
            Addresses = addresses;
            // The first address serves the device1.txt contents, and every further address serves
            // device2.txt.
            servers = addresses.Select((a, i) => StandIn.Start(a, 16992, i == 0 ? "device1.txt" : "device2.txt")).ToArray();
        }

        public Device Device(int i = 0) { return servers[i].Device; }

        /// <summary>A system as the program restores it, in the first group of the window, and connected.</summary>
        public AmtSystem Join(MainForm form, int i = 0)
        {
            AmtSystem system = StandIn.Connect(Addresses[i], 16992);
            // The Tag layout the program keeps for each system: the display name, then two job
            // lists, index 1 for the system's own schedule jobs and index 2 for group jobs, both
            // empty here.
            system.Tag = new ArrayList { "Device " + i, null, null };
            // The node goes under the given group, so systems joined in turn follow one another in
            // that group's Nodes.
            form.AddComputer(system, form.treeView.Nodes[0]);
            return system;
        }

        public void Dispose()
        {
            foreach (DeviceServer s in servers) s.Stop();
        }
    }

    /// <summary>
    /// Each test class gets its own addresses, so no two fixtures' servers share one; the power and
    /// schedule classes host two devices each.
    /// </summary>
    public class DiscoveryDevices : Devices { public DiscoveryDevices() : base("127.0.0.41") { } }
    public class ConnectionDevices : Devices { public ConnectionDevices() : base("127.0.0.42") { } }
    public class PowerDevices : Devices { public PowerDevices() : base("127.0.0.43", "127.0.0.44") { } }
    public class EventDevices : Devices { public EventDevices() : base("127.0.0.45") { } }
    public class ScheduleDevices : Devices { public ScheduleDevices() : base("127.0.0.46", "127.0.0.49") { } }
    public class InformationDevices : Devices { public InformationDevices() : base("127.0.0.47") { } }
    public class IdentityDevices : Devices { public IdentityDevices() : base("127.0.0.48") { } }

    public class TreeTests : Desk
    {
        /// <summary>
        /// Opens the add-group dialog through the button handler and types the name into it; Answer
        /// then confirms it with OK.
        /// </summary>
        static void AddGroup(MainForm form, string name)
        {
            Desk.Answer(() => Desk.Call(form, "btnAddGroup_Click"), "AddGroupForm", fill: f => ((AddGroupForm)f).group_name = name);
        }

        static void AddDevice(MainForm form, TreeNode group, string name, string address, bool remember)
        {
            // The add-device handler adds to the selected group, so the group is selected first.
            form.treeView.SelectedNode = group;
            Desk.Answer(() => Desk.Call(form, "btnAddDevice_Click"), "AddDeviceForm", fill: f =>
            {
                AddDeviceForm d = (AddDeviceForm)f;
                d.DeviceName = name; d.DeviceIP = address; d.Username = "admin"; d.Password = "Tree-P@ss1"; d.RememberPassword = remember;
            });
        }

        [Fact]
        public void SettingsAreSavedAndRestored()
        {
            MainForm form = Desk.Open();
            AddGroup(form, "Lab");
            // Nodes[1] is the new "Lab" group; Nodes[0] is the default group that a clean window
            // starts with.
            AddDevice(form, form.treeView.Nodes[1], "Bench", "127.0.0.40", true);
            AddDevice(form, form.treeView.Nodes[1], "Spare", "127.0.0.40", false);
            AmtSystem bench = (AmtSystem)form.treeView.Nodes[1].Nodes[0].Tag;
            // A device job and a group job are put in the Tag lists, each holding a flag, an
            // integer, a time and an integer, to check that these values survive saving.
            DateTime at = new DateTime(2030, 5, 6, 7, 8, 0);
            ((ArrayList)bench.Tag)[1] = new ArrayList { new ArrayList { true, 1, at, 2 } };
            ((ArrayList)bench.Tag)[2] = new ArrayList { new ArrayList { false, 0, at, 5 } };
            // Saving writes the groups and devices to the settings key; once the window is
            // disposed, the registry is the only place they can be restored from.
            form.SaveSettings();
            form.Dispose();
            // The password is not kept as it was typed.
            Assert.DoesNotContain("Tree-P@ss1", System.Text.Encoding.UTF8.GetString((byte[])Application.UserAppDataRegistry.GetValue("SystemsSettings")));

            MainForm again = Desk.Open();
            // The default group comes back first, followed by the group added above.
            Assert.Equal(new[] { "Group A", "Lab" }, again.treeView.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(again.treeView.Nodes[0].Nodes);
            TreeNode[] devices = again.treeView.Nodes[1].Nodes.Cast<TreeNode>().ToArray();
            Assert.Equal(2, devices.Length);
            AmtSystem restored = (AmtSystem)devices[0].Tag;
            Assert.Equal("Bench", devices[0].Text);
            Assert.Equal("127.0.0.40", restored.HostName);
            Assert.Equal("Tree-P@ss1", restored.Password);
            // The first device job, read from Tag[1]; all four values come back with their types,
            // the time included.
            ArrayList job = (ArrayList)((ArrayList)((ArrayList)restored.Tag)[1])[0];
            Assert.Equal(new object[] { true, 1, at, 2 }, job.ToArray());
            Assert.Equal(5, ((ArrayList)((ArrayList)((ArrayList)restored.Tag)[2])[0])[3]);
            // A password not to be remembered is not stored; the device keeps its name.
            Assert.Equal("Spare", devices[1].Text);
            Assert.Equal("127.0.0.40", ((AmtSystem)devices[1].Tag).HostName);
            Assert.Null(((AmtSystem)devices[1].Tag).Password);
            again.Dispose();
        }

        [Fact]
        public void UnreadableDeviceListIsKeptAside()
        {
            // The group entries are written in readable form, so only the device list fails to
            // load.
            Application.UserAppDataRegistry.SetValue("GroupName", Utils.SerializeBinary(new ArrayList { "Lab" }));
            Application.UserAppDataRegistry.SetValue("GroupNodeNumber", Utils.SerializeBinary(new ArrayList { 1 }));
            // Three bytes that cannot be read back as a device list.
            Application.UserAppDataRegistry.SetValue("SystemsSettings", new byte[] { 1, 2, 3 });
            MainForm form = null;
            // Open runs inside Answer because the window warns while it loads; form is assigned in
            // the lambda so that the test can use it afterwards.
            Assert.StartsWith("The saved device list could not be read", Desk.Answer(() => form = Desk.Open()));
            form.SaveSettings();
            form.Dispose();
            // The unreadable bytes survive saving, under a value of their own.
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])Application.UserAppDataRegistry.GetValue("SystemsSettingsUnread"));
        }

        [Fact]
        public void GroupIsAddedRenamedAndRemoved()
        {
            MainForm form = Desk.Open();
            AddGroup(form, "Lab");
            form.treeView.SelectedNode = form.treeView.Nodes[1];
            // Renaming reuses the add-group dialog, and its name field gets the new name.
            Desk.Answer(() => Desk.Call(form, "renameGroupToolStripMenuItem_Click"), "AddGroupForm", fill: f => ((AddGroupForm)f).group_name = "Office");
            Assert.Equal("Office", form.treeView.Nodes[1].Text);

            // Cancelling the question keeps the group.
            Desk.Answer(() => Desk.Call(form, "btnRemoveGroup_Click"), result: DialogResult.Cancel);
            Assert.Equal(2, form.treeView.Nodes.Count);
            // Confirmed with OK, the question names the group in quotes, and the group is removed.
            Assert.Contains("\"Office\"", Desk.Answer(() => Desk.Call(form, "btnRemoveGroup_Click")));
            Assert.Single(form.treeView.Nodes);
            form.Dispose();
            MainForm again = Desk.Open();
            // After reopening, the window holds only the default group, so the removal was saved.
            Assert.Equal("Group A", again.treeView.Nodes.Cast<TreeNode>().Single().Text);
            again.Dispose();
        }

        [Fact]
        public void DeviceIsAddedRenamedAndRemoved()
        {
            MainForm form = Desk.Open();
            TreeNode group = form.treeView.Nodes[0];
            AddDevice(form, group, "Bench", "127.0.0.40", true);
            Assert.Equal("Bench", group.Nodes[0].Text);
            Assert.Equal("127.0.0.40", ((AmtSystem)group.Nodes[0].Tag).HostName);

            form.treeView.SelectedNode = group.Nodes[0];
            // Renaming a device also uses the add-group dialog.
            Desk.Answer(() => Desk.Call(form, "renameDeviceToolStripMenuItem_Click"), "AddGroupForm", fill: f => ((AddGroupForm)f).group_name = "Desk");
            Assert.Equal("Desk", group.Nodes[0].Text);
            // The name is kept in two places, the node text and Tag[0], and both change.
            Assert.Equal("Desk", ((ArrayList)((AmtSystem)group.Nodes[0].Tag).Tag)[0]);

            Assert.Equal("Remove selected computer?", Desk.Answer(() => Desk.Call(form, "btnRemoveDevice_Click")));
            Assert.Empty(group.Nodes);
            form.Dispose();
            MainForm again = Desk.Open();
            // The removal was saved: the default group is empty after reopening.
            Assert.Empty(again.treeView.Nodes[0].Nodes);
            again.Dispose();
        }

        [Fact]
        public void DeviceMovesBetweenGroups()
        {
            MainForm form = Desk.Open();
            AddGroup(form, "Lab");
            AddDevice(form, form.treeView.Nodes[0], "Bench", "127.0.0.40", true);
            // The group manager shows group 0 in the first list and group 1 in the second; the
            // second column of a row holds the device address.
            Desk.Call(form, "btnGroupManage_Click");
            GroupManagePanel panel = Desk.Panel<GroupManagePanel>(form);
            ListView first = Desk.Find<ListView>(panel, "listViewGroup1"), second = Desk.Find<ListView>(panel, "listViewGroup2");
            Assert.Equal("127.0.0.40", first.Items[0].SubItems[1].Text);

            first.Items[0].Selected = true;
            // Moving a device changes the tree and both lists at once, and the change survives
            // reopening.
            Desk.Find<Button>(panel, "btnMove1to2").PerformClick();
            Assert.Empty(form.treeView.Nodes[0].Nodes);
            Assert.Equal("Bench", form.treeView.Nodes[1].Nodes[0].Text);
            Assert.Empty(first.Items);
            Assert.Equal("Bench", second.Items[0].Text);
            form.Dispose();
            MainForm again = Desk.Open();
            Assert.Equal("Bench", again.treeView.Nodes[1].Nodes[0].Text);
            again.Dispose();
        }

        [Fact]
        public void DeviceIsRenamedInTheListItWasClickedIn()
        {
            MainForm form = Desk.Open();
            AddGroup(form, "Lab");
            AddDevice(form, form.treeView.Nodes[0], "Bench", "127.0.0.40", true);
            AddDevice(form, form.treeView.Nodes[1], "Spare", "127.0.0.40", true);
            Desk.Call(form, "btnGroupManage_Click");
            GroupManagePanel panel = Desk.Panel<GroupManagePanel>(form);
            ListView first = Desk.Find<ListView>(panel, "listViewGroup1"), second = Desk.Find<ListView>(panel, "listViewGroup2");
            // Both lists have a selection, so only the list that was right-clicked tells the
            // rename which device is meant.
            first.Items[0].Selected = true;
            second.Items[0].Selected = true;
            // A right-button release over the second list makes that list the one the rename
            // follows.
            Desk.Call(panel, "listViewGroup2_MouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Desk.Answer(() => Desk.Call(panel, "renameDeviceToolStripMenuItem_Click"), "AddGroupForm", fill: f => ((AddGroupForm)f).group_name = "Desk");
            Assert.Equal("Bench", form.treeView.Nodes[0].Nodes[0].Text);
            Assert.Equal("Desk", form.treeView.Nodes[1].Nodes[0].Text);
            form.Dispose();
        }
    }

    public class DiscoveryTests : Desk, IClassFixture<DiscoveryDevices>
    {
        readonly DiscoveryDevices devices;
        public DiscoveryTests(DiscoveryDevices devices) { this.devices = devices; }

        [Fact]
        public void FoundDeviceIsAdded()
        {
            MainForm form = Desk.Open();
            // The group is clicked twice, as users do: the panel is set up again.
            Desk.Press(form, form.treeView.Nodes[0]);
            Desk.Press(form, form.treeView.Nodes[0]);
            DiscoveryPanel panel = Desk.Panel<DiscoveryPanel>(form);
            // The start and end addresses are the same, so the scan covers only the fixture's
            // device.
            Desk.Find<TextBox>(panel, "textBoxDiscoveryStartAddr").Text = "127.0.0.41";
            Desk.Find<TextBox>(panel, "textBoxDiscoveryEndAddr").Text = "127.0.0.41";
            Desk.Find<Button>(panel, "btnStartDiscover").PerformClick();
            ListView list = Desk.Find<ListView>(panel, "listViewDiscovery");
            // The button reads Start again once the scan has finished.
            Assert.True(Desk.Until(() => Desk.Find<Button>(panel, "btnStartDiscover").Text == "Start"));
            Assert.Single(list.Items);
            Assert.StartsWith("127.0.0.41 - AMT", list.Items[0].Text);

            list.Items[0].Selected = true;
            // Only credentials are filled in; no name is given, so the new node is named by its
            // address.
            Desk.Answer(() => Desk.Find<Button>(panel, "btnAddDevice").PerformClick(), "AddDeviceForm", fill: f =>
            {
                ((AddDeviceForm)f).Username = StandIn.User; ((AddDeviceForm)f).Password = StandIn.Password; ((AddDeviceForm)f).RememberPassword = true;
            });
            TreeNode node = form.treeView.Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("127.0.0.41", node.Text);
            Assert.Equal(StandIn.Password, ((AmtSystem)node.Tag).Password);
        }
    }

    public class ConnectionTests : Desk, IClassFixture<ConnectionDevices>
    {
        readonly ConnectionDevices devices;
        public ConnectionTests(ConnectionDevices devices) { this.devices = devices; }

        AmtSystem Add(MainForm form, string password)
        {
            // A system that is not yet connected and has no password, as the tree holds one before
            // the user connects.
            AmtSystem system = new AmtSystem("127.0.0.42", 16992, StandIn.User, null, false, false);
            form.AddComputer(system, form.treeView.Nodes[0]);
            form.treeView.Nodes[0].Expand();
            // Pressing the device node opens its connection panel, where the password is typed and
            // Connect is clicked.
            Desk.Press(form, form.treeView.Nodes[0].Nodes[0]);
            ConnectionPanel panel = Desk.Panel<ConnectionPanel>(form);
            Desk.Find<TextBox>(panel, "textBoxPassword").Text = password;
            Desk.Find<Button>(panel, "btnConnect").PerformClick();
            return system;
        }

        [Fact]
        public void ConnectsAndDisconnectsFromThePanel()
        {
            // The identity check is off here (its timer is stopped): it has a test of its own.
            MainForm form = Desk.Open();
            AmtSystem system = Add(form, StandIn.Password);
            Button button = Desk.Find<Button>(Desk.Panel<ConnectionPanel>(form), "btnConnect");
            // Connecting runs in the background; the button turns to Disconnect once the
            // connection succeeds.
            Assert.True(Desk.Until(() => button.Text == "Disconnect"));
            Assert.Equal(AmtSystemObjState.Connected, system.State);

            button.PerformClick();
            Assert.True(Desk.Until(() => system.State == AmtSystemObjState.Idle && button.Text == "Connect"));
            form.Dispose();
        }

        [Fact]
        public void RemovedGroupDisconnectsItsDevices()
        {
            MainForm form = Desk.Open();
            AmtSystem system = devices.Join(form);
            Assert.Equal(AmtSystemObjState.Connected, system.State);
            form.treeView.SelectedNode = form.treeView.Nodes[0];
            // Confirmed with OK, removing the group also disconnects the system inside it.
            Desk.Answer(() => Desk.Call(form, "btnRemoveGroup_Click"));
            Assert.Equal(AmtSystemObjState.Idle, system.State);
            form.Dispose();
        }

        [Fact]
        public void WrongPasswordLeavesTheDeviceIdle()
        {
            MainForm form = Desk.Open();
            AmtSystem system = Add(form, "not-the-password");
            // The test first waits for the attempt to end, then checks that it ended Idle rather
            // than Connected.
            Assert.True(Desk.Until(() => system.State != AmtSystemObjState.Connecting));
            Assert.Equal(AmtSystemObjState.Idle, system.State);
            Button button = Desk.Find<Button>(Desk.Panel<ConnectionPanel>(form), "btnConnect");
            Assert.True(Desk.Until(() => button.Text == "Connect"));
            form.Dispose();
        }
    }

    public class GroupManageTests : Desk
    {
        [Fact]
        public void NoGroupLeftShowsEmptyLists()
        {
            MainForm form = Desk.Open();
            // All groups are removed, the default one included, before the group manager opens.
            form.treeView.Nodes.Clear();
            Desk.Call(form, "btnGroupManage_Click");
            Assert.Empty(Desk.Find<ListView>(Desk.Panel<GroupManagePanel>(form), "listViewGroup1").Items);
        }
    }

    public class PowerListTests : Desk
    {
        [Fact]
        public void EmptyGroupShowsNoRowsOfTheGroupBefore()
        {
            MainForm form = Desk.Open();
            // An unconnected system in the default group gives one row whose state is Idle.
            form.AddComputer(new AmtSystem("127.0.0.40", 16992, "admin", null, false, false), form.treeView.Nodes[0]);
            // A second, empty group is added straight to the tree.
            form.treeView.Nodes.Add(new TreeNode("Empty", 0, 0));
            form.treeView.SelectedNode = form.treeView.Nodes[0];
            Desk.Call(form, "btnPowerControl_Click");
            ListView list = Desk.Find<ListView>(Desk.Panel<PowerControlPanel>(form), "listViewPowerControl");
            Assert.Equal("Idle", list.Items[0].SubItems[2].Text);
            form.treeView.SelectedNode = form.treeView.Nodes[1];
            Desk.Call(form, "btnPowerControl_Click");
            // The same list view is reused, so opening the panel for the empty group must clear
            // the rows of the group shown before.
            Assert.Empty(list.Items);
        }
    }

    public class PowerControlTests : Desk, IClassFixture<PowerDevices>
    {
        readonly PowerDevices devices;
        public PowerControlTests(PowerDevices devices) { this.devices = devices; }

        [Fact]
        public void GroupMembersArePoweredOnAndOff()
        {
            MainForm form = Desk.Open();
            devices.Join(form, 0);
            devices.Join(form, 1);
            devices.Device(0).One("CIM_AssociatedPowerManagementService")["PowerState"] = "8";
            // Selecting one member opens the panel for the whole group, with one row per member in
            // tree order.
            form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[1];
            Desk.Call(form, "btnPowerControl_Click");
            PowerControlPanel panel = Desk.Panel<PowerControlPanel>(form);
            ListView list = Desk.Find<ListView>(panel, "listViewPowerControl");
            Assert.Equal(new[] { "Connected", "Connected" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

            // The selection happens inside Answer, so any message box its handler opens is closed
            // and the test can go on.
            Desk.Answer(() => list.Items[0].Selected = true);
            // Column 3 shows the power state read from the device, here the state that was set to
            // "8" above.
            Assert.Equal("Soft off (S5)", list.Items[0].SubItems[3].Text);
            Desk.Find<Button>(panel, "btnPowerOn").PerformClick();
            Assert.Equal("2", devices.Device(0).One("CIM_AssociatedPowerManagementService")["PowerState"]);

            // Device 0 is deselected first, so the power-off applies only to device 1.
            list.Items[0].Selected = false;
            Desk.Answer(() => list.Items[1].Selected = true);
            Assert.Equal("Full power (S0)", list.Items[1].SubItems[3].Text);
            Desk.Find<Button>(panel, "btnPowerOff").PerformClick();
            Assert.Equal("8", devices.Device(1).One("CIM_AssociatedPowerManagementService")["PowerState"]);
            form.Dispose();
        }
    }

    public class EventLogTests : Desk, IClassFixture<EventDevices>
    {
        readonly EventDevices devices;
        public EventLogTests(EventDevices devices) { this.devices = devices; }

        [Fact]
        public void LogIsShownAndCleared()
        {
            MainForm form = Desk.Open();
            AmtSystem system = devices.Join(form);
            Assert.NotEmpty(devices.Device().Events);
            form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[0];
            Desk.Call(form, "btnEventLog_Click");
            EventPanel panel = Desk.Panel<EventPanel>(form);
            ListView list = Desk.Find<ListView>(panel, "listViewEventLog");
            // The list fills in the background and first shows a Loading row; the wait ends when
            // the rows match the device's log.
            Assert.True(Desk.Until(() => list.Items.Count == devices.Device().Events.Count && list.Items[0].Text != "Loading..."));
            // Opened again after the device logged another event, it shows that one too.
            devices.Device().LogEvent(0x22, 0x6F, 5, 7, 2);
            Desk.Call(form, "btnEventLog_Click");
            Assert.True(Desk.Until(() => list.Items.Count == devices.Device().Events.Count && list.Items[0].Text != "Loading..."));

            Assert.Equal("Clear Intel AMT event log?", Desk.Answer(() => Desk.Find<Button>(panel, "btnClearEventLog").PerformClick(), result: DialogResult.Yes));
            Assert.Empty(list.Items);
            Assert.Empty(devices.Device().Events);
            form.Dispose();
        }
    }

    public class ScheduleTests : Desk, IClassFixture<ScheduleDevices>
    {
        readonly ScheduleDevices devices;
        public ScheduleTests(ScheduleDevices devices) { this.devices = devices; }

        [Fact]
        public void DeviceJobIsSavedAndPowersTheDeviceOn()
        {
            MainForm form = Desk.Open();
            AmtSystem system = devices.Join(form);
            // The device is switched off, so the job's effect shows as the power state turning to
            // "2".
            devices.Device().One("CIM_AssociatedPowerManagementService")["PowerState"] = "8";
            // Not in the last seconds of a minute, so the row's minute is still the device's when the timer looks.
            Desk.Until(() => DateTime.Now.Second < 50, 15);
            form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[0];
            // The stand-in's redirection listener starts off: Setup says it turns it on.
            Assert.StartsWith("RedirectPort is Disable", Desk.Answer(() => Desk.Call(form, "btnSchedule_Click")));
            SchedulePanel panel = Desk.Panel<SchedulePanel>(form);
            DateTime device;
            // The device's own clock is read, so the job is due at once by the device's time,
            // whatever the test machine's clock says.
            system.NetworkTime.GetLowAccuracyTimeSynch(out device);
            Desk.Find<CheckBox>(panel, "deviceEnableCheck0").Checked = true;
            Desk.Find<DateTimePicker>(panel, "deviceTimepicker0").Value = device;
            // The first power choice is the one expected to power the device on.
            Desk.Find<ComboBox>(panel, "devicePowerCombo0").SelectedIndex = 0;
            Desk.Find<ComboBox>(panel, "deviceRepeatCombo0").SelectedIndex = 5;
            Assert.Equal("Power off device may cause OS crash.\nDo you really want to do this?",
                Desk.Answer(() => Desk.Find<Button>(panel, "btnDeviceApply").PerformClick(), result: DialogResult.Yes));
            // The job fires from a timer, so the test waits up to 10 seconds for it.
            Assert.True(Desk.Until(() => devices.Device().One("CIM_AssociatedPowerManagementService")["PowerState"] == "2", 10));
            // A job that does not repeat is switched off once it fired, and that is saved.
            Assert.True(Desk.Until(() => !(bool)((ArrayList)((ArrayList)((ArrayList)system.Tag)[1])[0])[0], 5));
            form.Dispose();
        }

        [Fact]
        public void GroupJobPowersEveryMemberOn()
        {
            MainForm form = Desk.Open();
            form.AddComputer(new AmtSystem("127.0.0.50", 16992, StandIn.User, null, false, false), form.treeView.Nodes[0]);   // a member that is not connected
            AmtSystem first = devices.Join(form, 0), second = devices.Join(form, 1);
            devices.Device(0).One("CIM_AssociatedPowerManagementService")["PowerState"] = "8";
            devices.Device(1).One("CIM_AssociatedPowerManagementService")["PowerState"] = "8";
            Desk.Until(() => DateTime.Now.Second < 50, 15);
            form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[1];
            // The panel's setup message box is answered with OK.
            Desk.Answer(() => Desk.Call(form, "btnSchedule_Click"));
            SchedulePanel panel = Desk.Panel<SchedulePanel>(form);
            DateTime device;
            first.NetworkTime.GetLowAccuracyTimeSynch(out device);
            // Switches to the first tab before the group controls are set.
            Desk.Find<TabControl>(panel, "tabControlSchedule").SelectedIndex = 0;
            Desk.Find<CheckBox>(panel, "groupEnableCheck0").Checked = true;
            Desk.Find<DateTimePicker>(panel, "groupTimepicker0").Value = device;
            Desk.Find<ComboBox>(panel, "groupPowerCombo0").SelectedIndex = 0;
            Desk.Find<ComboBox>(panel, "groupRepeatCombo0").SelectedIndex = 0;   // every hour
            Desk.Answer(() => Desk.Find<Button>(panel, "btnGroupApply").PerformClick(), result: DialogResult.Yes);
            // The group job is also stored in the second member's Tag[2], with the time chosen
            // above.
            Assert.Equal(device, ((ArrayList)((ArrayList)((ArrayList)second.Tag)[2])[0])[2]);
            // Only the panel's own device has a terminal form; the other member is powered on too.
            Assert.True(Desk.Until(() => devices.Device(1).One("CIM_AssociatedPowerManagementService")["PowerState"] == "2", 10));
            Assert.Equal("2", devices.Device(0).One("CIM_AssociatedPowerManagementService")["PowerState"]);
            // It fires once in its minute: a member switched off again stays off.
            devices.Device(1).One("CIM_AssociatedPowerManagementService")["PowerState"] = "8";
            // The test allows two seconds, during which the job must not power the member on
            // again.
            Assert.False(Desk.Until(() => devices.Device(1).One("CIM_AssociatedPowerManagementService")["PowerState"] == "2", 2));
        }

        [Fact]
        public void LeavingThePanelStopsItsJobs()
        {
            MainForm form = Desk.Open();
            devices.Join(form);
            form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[0];
            Desk.Answer(() => Desk.Call(form, "btnSchedule_Click"));
            SchedulePanel panel = Desk.Panel<SchedulePanel>(form);
            // Opening the schedule panel starts its refresh timer.
            Assert.True(Desk.Get<Timer>(panel, "refreshTimer").Enabled);
            Desk.Call(form, "btnDeviceInfo_Click");
            // Switching to the device-information panel turns that timer off.
            Assert.False(Desk.Get<Timer>(panel, "refreshTimer").Enabled);
        }

        [Fact]
        public void DeviceClockIsSet()
        {
            MainForm form = Desk.Open();
            AmtSystem system = devices.Join(form);
            DateTime time = new DateTime(2031, 2, 3, 4, 5, 6);
            // Answering with DialogResult.None leaves the dialog to its own buttons: fill sets the
            // picker and clicks Set.
            Desk.Answer(() => new SetAmtTimeForm(system).ShowDialog(), "SetAmtTimeForm", DialogResult.None, f =>
            {
                f.Controls.OfType<DateTimePicker>().Single().Value = time;
                f.Controls.OfType<Button>().Single(b => b.Text == "Set").PerformClick();
            });
            DateTime now;
            Assert.Equal(AmtCallStatus.SUCCESS, system.NetworkTime.GetLowAccuracyTimeSynch(out now));
            // The device clock keeps running after it is set, so up to 30 seconds past the set
            // time is accepted.
            Assert.InRange((now - time).TotalSeconds, 0, 30);
            form.Dispose();
        }
    }

    public class DeviceInformationTests : Desk, IClassFixture<InformationDevices>
    {
        readonly InformationDevices devices;
        public DeviceInformationTests(InformationDevices devices) { this.devices = devices; }

        [Fact]
        public void InventoryIsShownAndSavedAsHtmlAndXml()
        {
            MainForm form = Desk.Open();
            AmtSystem system = devices.Join(form);
            form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[0];
            Desk.Call(form, "btnDeviceInfo_Click");
            DeviceInformationPanel panel = Desk.Panel<DeviceInformationPanel>(form);
            TextBox text = Desk.Find<TextBox>(panel, "textBoxDeviceInfo");
            string product = system.Assets.GetComputerSystem().Product;
            // The inventory loads in the background; the wait ends when the product name appears.
            Assert.True(Desk.Until(() => text.Text.Contains(product)));
            // Set up again, as for another device, it shows one inventory.
            Desk.Call(form, "btnDeviceInfo_Click");
            Assert.True(Desk.Until(() => !Desk.Get<Timer>(panel, "refreshTimer").Enabled));
            // Splitting on the section marker gives two parts only if the Computer section appears
            // once, so the second setup replaced the text instead of adding to it.
            Assert.Equal(2, text.Text.Split(new[] { "=Computer=" }, StringSplitOptions.None).Length);

            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                // The output format follows each call's file extension, HTML here and XML next.
                PrintExportClass.SaveHardwareAssetToFile(system, Path.Combine(dir, "a.html"), dir);
                PrintExportClass.SaveHardwareAssetToFile(system, Path.Combine(dir, "a.xml"), dir);
                // The product name appears HTML-encoded inside a table cell.
                Assert.Contains("<td>" + System.Net.WebUtility.HtmlEncode(product) + "</td>", File.ReadAllText(Path.Combine(dir, "a.html")));
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.Load(Path.Combine(dir, "a.xml"));
                // The XML is looked up by the device name from Join's Tag, here "Device 0", and
                // then by section and item name.
                Assert.Equal(product, xml.SelectSingleNode("/HardwareAsset[@Device='Device 0']/Section[@Name='Computer']/Item[@Name='Product']").InnerText);
            }
            finally { Directory.Delete(dir, true); }
            form.Dispose();
        }
    }

    public class IdentityTests : Desk, IClassFixture<IdentityDevices>
    {
        readonly IdentityDevices devices;
        public IdentityTests(IdentityDevices devices) { this.devices = devices; }

        [Fact]
        public void StandInDeviceIsDisconnected()
        {
            // Here the refresh timer keeps running, so the window checks the identity of connected
            // devices.
            MainForm form = Desk.Open(identityCheck: true);
            AmtSystem system = devices.Join(form);
            Assert.Equal(AmtSystemObjState.Connected, system.State);
            string text = Desk.Answer(() =>
            {
                form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[0];
                // The selection happens inside Answer, whose timer closes the failure box; the
                // wait ends when the check drops the connection.
                Desk.Until(() => system.State != AmtSystemObjState.Connected, 10);
            });
            Assert.Equal("Connection Fail\nErrorCode: 0x0001", text);
            Assert.Equal(AmtSystemObjState.Idle, system.State);
            form.Dispose();
        }
    }
}
