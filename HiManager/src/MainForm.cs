/*
 * Runs the main window of a device manager: a tree of groups with AMT devices under them on the
 * left, a swappable panel on the right, and a row of feature buttons above. Groups and devices are
 * restored from the per-user registry at construction and written back after every add, remove or
 * rename and on closing. They are stored as three values whose order must line up: group names,
 * device counts per group, and device settings listed group by group. Tree clicks and buttons
 * choose which PanelInterface control RightViewEx puts into panelSetting, and each caller then
 * calls Setup on it. A timer enables the feature buttons only while the selected device is
 * connected, and device state changes reach the tree through SystemStateChangedHandler, possibly
 * from another thread.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using ManageabilityStack;
using ManageabilityControls;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using Hi_Manager.Panels;
using Hi_Manager.Properties;


namespace Hi_Manager
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The one panel hosted in panelSetting, or null while the home page background shows;
        /// RightViewEx replaces it and homepageBtn_Click clears it.
        /// </summary>
        private PanelInterface CurrentPanelControl = null;

        /// <summary>
        /// Serializable snapshot of an AmtSystem, stored in the registry under SystemsSettings.
        /// Renaming, removing or retyping its fields can stop previously saved data from loading;
        /// UpdateTreeView catches that failure, restores no devices and keeps the unread list aside.
        /// </summary>
        [Serializable]
        public class AmtSerialSystemSettings
        {
            /// <summary>
            /// Always false when built from an AmtSystem, and GetSystem never reads it.
            /// </summary>
            public bool Switchbox;
            public string Hostname;
            public int Port;
            public string Username;
            /// <summary>Protected for the current user (base64); lists saved before that hold the plain text.</summary>
            public string Password;
            public bool Tls;
            public Guid PlatformId;
            public UInt32 AmtRev, AmtRevMin;

            public string ProxyHost;
            public int ProxyPort;

            public AmtRedirectorWrapper.SOCKSProxy SocksProxy;

            /// <summary>
            /// Holds whatever AmtSystem.Tag holds; this form puts an ArrayList there whose item 0
            /// is the device's display name, followed by two null items.
            /// </summary>
            public object Tag;

            public AmtSerialSystemSettings() 
            {
                
            }
            /// <summary>
            /// Copies the settings needed to rebuild the AmtSystem later; the connection state
            /// itself is not captured.
            /// </summary>
            public AmtSerialSystemSettings(AmtSystem s)
            {
                Switchbox = false;
                Hostname = s.HostName; Port = s.Port; Username = s.Username; Tls = s.UseTls;
                // Encrypted with Windows DPAPI in CurrentUser scope and stored as base64, so only
                // the same Windows user account can decrypt it; a null password stays null, which
                // GetSystem reads as credentials not kept.
                if (s.Password != null) Password = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(s.Password), null, DataProtectionScope.CurrentUser));
                PlatformId = s.PlatformId; AmtRev = s.AmtRev; AmtRevMin = s.AmtRevMin;
                
                // Only the proxy's host and port are kept; GetSystem builds a new WebProxy from
                // them.
                if (s.HttpProxy != null) { ProxyHost = s.HttpProxy.Address.Host; ProxyPort = s.HttpProxy.Address.Port; }
                SocksProxy = s.SocksProxy;
                Tag = s.Tag;
            }

            /// <summary>
            /// Rebuilds an AmtSystem from the stored fields; UpdateTreeView calls it for each saved
            /// device before passing the result to AddComputer.
            /// </summary>
            public AmtSystem GetSystem()
            {
                // A null password means credentials were not kept; the other fields are applied
                // either way.
                AmtSystem retSys;
                if (Password == null) 
                {
                    retSys = new AmtSystem(Hostname, Port, Username, null, false, false);
                }
                else
                {
                    string password = Password;
                    // If base64 decoding or Unprotect throws, the stored text is used as the
                    // password unchanged.
                    try { password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Password), null, DataProtectionScope.CurrentUser)); }
                    catch (Exception) { }   // saved before passwords were protected
                    // The fifth argument is the one btnAddDevice_Click fills from
                    // RememberPassword; it is true when a password was stored and false in the
                    // branch above.
                    retSys = new AmtSystem(Hostname, Port, Username, password, true, false);
                }
                // Assigned after construction, so these stored values are the ones the rebuilt
                // system ends up with.
                retSys.PlatformId = PlatformId; retSys.AmtRev = AmtRev; retSys.AmtRevMin = AmtRevMin;
                retSys.UseTls = Tls;
                if (ProxyHost != null) { retSys.HttpProxy = new System.Net.WebProxy(ProxyHost, ProxyPort); }
                retSys.SocksProxy = SocksProxy;
                retSys.Tag = Tag;
                return retSys;
            }
        }

        /// <summary>
        /// Only read in SystemStateChangedHandler, where it is expanded when a connected device
        /// node has no children and nothing is selected.
        /// </summary>
        public TreeNode computerRootNode = null;
        public TreeNode DisplayedNode = null;
        /// <summary>
        /// When true, SystemStateChangedHandler returns at once, so state events do nothing.
        /// </summary>
        public bool disposing = false;

        /// <summary>
        /// Pointer position inside the form where the left button went down; MainForm_MouseMove
        /// moves the window by the distance from here while isWndMove is set.
        /// </summary>
        int curr_x;
        int curr_y;
        bool isWndMove;

        /// <summary>
        /// The designer controls must exist before UpdateTreeView fills treeView from the registry.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            UpdateTreeView();
        }
        /// <summary>
        /// Reads back the three values SaveSettings writes. If both group values exist and hold
        /// items, one top-level node is made per saved name, in order, and devices are then
        /// attached to them; otherwise a single default group is created.
        /// </summary>
        void UpdateTreeView()
        {
            TreeNode node = null;
            byte[] groupNameData = null;
            byte[] nodeNumberData = null;

            try
            {
                // Both values live under Application.UserAppDataRegistry, a per-user key; any
                // error while reading or casting is treated as no saved data.
                groupNameData = (byte[])Application.UserAppDataRegistry.GetValue("GroupName", null);
                nodeNumberData = (byte[])Application.UserAppDataRegistry.GetValue("GroupNodeNumber", null);
            }
            catch{
                groupNameData = null; nodeNumberData = null;
            }
            // Both lists are unpacked even if nothing was read; the group branch below only runs
            // when both byte arrays exist and both lists hold items.
            ArrayList groupNames = (ArrayList)Utils.UnserializeBinary(groupNameData);
            ArrayList groupNodeNumbers = (ArrayList)Utils.UnserializeBinary(nodeNumberData);

            if (groupNameData != null && nodeNumberData != null && (groupNames.Count > 0 && groupNodeNumbers.Count > 0))
            {
                foreach (string s in groupNames)
                {
                    node = new TreeNode(s, 0, 0);
                    treeView.Nodes.Add(node);
                }
                // The device settings are one flat list in tree order, group after group, and can
                // only be mapped back to groups with the counts in groupNodeNumbers.
                byte[] settings = (byte[])Application.UserAppDataRegistry.GetValue("SystemsSettings", null);
                if (settings != null)
                {
                    ArrayList al = null;
                    try
                    {
                        al = (ArrayList)Utils.UnserializeBinary(settings);
                    }
                    catch (Exception e)
                    {
                        // Kept aside, so saving the tree does not overwrite the only copy.
                        Application.UserAppDataRegistry.SetValue("SystemsSettingsUnread", settings);
                        // The groups added above stay in the tree without devices.
                        MessageBox.Show("The saved device list could not be read; no device is restored.\n" + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (al != null)
                    {
                        // i counts the devices already placed in group j. Before each device,
                        // every group that is full (i equals its saved count) is skipped,
                        // including groups saved with zero devices. Example: counts [2, 0, 1] with
                        // devices d1, d2, d3 put d1 and d2 in group 0; at d3 i is 2, so j moves to
                        // 1, where i 0 equals count 0, so j moves to 2 and d3 lands in group 2.
                        int i = 0, j = 0;
                        foreach (object o in al)
                        {
                            while (i == (int)groupNodeNumbers[j])
                            {
                                j++;
                                i = 0;
                            }
                            node = treeView.Nodes[j];
                            // An entry of any other type is not added, but it still counts toward
                            // i, which keeps the later devices aligned with their groups.
                            if (o.GetType() == typeof(AmtSerialSystemSettings))
                            {
                                AmtSerialSystemSettings sett = (AmtSerialSystemSettings)o;
                                AddComputer(sett.GetSystem(), node);
                            }
                            i++;
                            node.Expand();
                        }
                    }
                }
            }
            else
            {
                // First run or missing group data: one default group, so there is a node to add
                // devices to.
                node = new TreeNode("Group A", 0, 0);
                treeView.Nodes.Add(node);
                treeView.SelectedNode = node;
            }
            // Both branches leave at least one group, so the first one can always be selected
            // here.
            treeView.SelectedNode = treeView.Nodes[0];
        }
        /// <summary>
        /// Fills the read-only boxes under the tree from the selection. A device shows item 0 of
        /// its Tag list, its network name and, when SecurityAdmin is available, its AMT version. A
        /// group only puts its name in the first box and leaves the other two unchanged.
        /// </summary>
        void UpdateDeviceInfo()
        {
            if (treeView.SelectedNode == null) return;
            if (treeView.SelectedNode.Parent != null)
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if (sys == null) return;
                textBoxDeviceName.Text = (string)((ArrayList)sys.Tag)[0];
                textBoxDeviceIP.Text = sys.NetworkName;
                textBoxAMTVersion.Text = "";
                if (sys.SecurityAdmin != null)
                {
                    textBoxAMTVersion.Text = String.Format("AMT v{0}.{1}", sys.SecurityAdmin.GetCoreVersion(), sys.SecurityAdmin.GetBuildNum());
                }
            }
            else
            {
                textBoxDeviceName.Text = treeView.SelectedNode.Text;
            }
        }
        /// <summary>
        /// Device nodes use image index 1 and carry the AmtSystem itself in Tag. SaveSettings, the
        /// feature buttons and SystemStateChangedHandler all find the device through that Tag.
        /// computer.Tag must already hold the name list. The handler subscribed here is removed on
        /// the remove and close paths.
        /// </summary>
        public void AddComputer(AmtSystem computer, TreeNode node)
        {
            TreeNode systemNode = new TreeNode("", 1, 1);
            systemNode.Tag = computer;
            systemNode.Text = (string)((ArrayList)computer.Tag)[0];
            computer.OnStateChanged += new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
            node.Nodes.Add(systemNode);
            if (Utils.IsMono()) treeView.Invalidate();
        }

        void SystemStateChangedHandler(AmtSystem computer)
        {
            if (disposing) return;
            // State events may arrive on another thread; Invoke reruns this handler on the UI
            // thread and waits, and the return keeps the body from running twice.
            if (this.InvokeRequired) { this.Invoke(new AmtSystem.ObjectStateHandler(SystemStateChangedHandler), new object[] { computer }); return; }

            try
            {
                // Searches the whole tree for the node whose Tag is this AmtSystem; for a device
                // no longer in the tree the handler stops here.
                TreeNode systemNode = Utils.GetNodeWithTagRec(treeView, computer);
                if (systemNode == null && treeView.Nodes.Count >= 2)
                {
                    systemNode = Utils.GetNodeWithTagRec(treeView, computer);
                }
                if (systemNode == null) return;

                systemNode.ImageIndex = 1;
                systemNode.SelectedImageIndex = 1;

                if (computer.State == AmtSystemObjState.Disconnected)
                {
                    computer.RemoteDesktopOverridePort = 0;
                    computer.RedirectionOverridePort = 0;
                }

                // In every state other than Connected the device node's children are cleared, and
                // on Disconnected its remote terminal forms are also closed.
                if (computer.State == AmtSystemObjState.Connected)
                {
                    if (systemNode.Nodes.Count == 0 && treeView.SelectedNode == null && computerRootNode != null)
                    {
                        computerRootNode.ExpandAll();
                    }
                }
                else
                {
                    // Remove all sub-nodes
                    systemNode.Nodes.Clear();

                    if (computer.State == AmtSystemObjState.Disconnected)
                    {
                        // Dispose any remote terminals
                        TerminalForm.DisposeRemotingForm(computer);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and written to a file instead of being rethrown, so a
                // failure here does not escape the event handler.
                AutoUpdate.ReportCrash(Application.ProductName, ex.ToString());
                AmtDebugForm.GenerateExceptionFile("Exceptions-Commander.txt", ex.ToString(), AboutForm.VersionString);
            }
        }


        /// <summary>
        /// Writes three values that UpdateTreeView reads back together: SystemsSettings holds the
        /// devices group by group in tree order, GroupName holds the group names, and
        /// GroupNodeNumber holds each group's raw child node count.
        /// </summary>
        public void SaveSettings() // serialize and save each computer tag
        {
            ArrayList list = new ArrayList();

            foreach (TreeNode i in treeView.Nodes)
            {
                foreach (TreeNode j in treeView.Nodes[i.Index].Nodes)
                {
                    if (j.Tag.GetType() == typeof(AmtSystem))
                    {
                        AmtSystem sys = (AmtSystem)j.Tag;
                        if (sys.Tag == null)
                        {
                            // A device without a name list gets one built from its node text,
                            // using the same three-item layout as btnAddDevice_Click, so the name
                            // survives a reload.
                            ArrayList a = new ArrayList(); a.Insert(0, j.Text); a.Insert(1, null); a.Insert(2, null);
                            sys.Tag = a;
                        }
                        list.Add(new AmtSerialSystemSettings(sys));
                    }
                }
            }
            // Top-level nodes are saved as devices too when tagged with an AmtSystem; groups made
            // in this file have no Tag and are skipped.
            foreach (TreeNode i in treeView.Nodes)
            {
                if (i.Tag != null) if (i.Tag.GetType() == typeof(AmtSystem))
                    {
                        AmtSystem sys = (AmtSystem)i.Tag;
                        list.Add(new AmtSerialSystemSettings(sys));
                    }
            }

            byte[] system_settings = Utils.SerializeBinary(list);
            Application.UserAppDataRegistry.SetValue("SystemsSettings", system_settings);


            // Example: group A with 2 devices and group B with none give names [A, B] and counts
            // [2, 0].
            ArrayList groupNames = new ArrayList();
            ArrayList groupNodeNumbers = new ArrayList();
            foreach (TreeNode i in treeView.Nodes)
            {
                groupNames.Add(i.Text);
                groupNodeNumbers.Add(i.Nodes.Count);
            }
            system_settings = Utils.SerializeBinary(groupNames);
            Application.UserAppDataRegistry.SetValue("GroupName", system_settings);
            system_settings = Utils.SerializeBinary(groupNodeNumbers);
            Application.UserAppDataRegistry.SetValue("GroupNodeNumber", system_settings);

        }
     


        /// <summary>
        /// Shows a panel of newPanelType in panelSetting. When the current panel already has that
        /// type, the same instance is kept and only the caller's Setup runs again. Otherwise the
        /// old panel is removed, cleaned up and disposed before a new one is created. newPanelType
        /// needs a parameterless constructor and must be a UserControl implementing PanelInterface.
        /// Setup is not called here; each caller does that next.
        /// </summary>
        public void RightViewEx(Type newPanelType)
        {
            if (CurrentPanelControl == null)
            {
                CurrentPanelControl = (PanelInterface)Activator.CreateInstance(newPanelType);

                ((UserControl)CurrentPanelControl).Dock = DockStyle.Fill;
                ((UserControl)CurrentPanelControl).BorderStyle = BorderStyle.None;

                this.panelSetting.Controls.Add((Control)CurrentPanelControl);
            }
            else
            {
                if (CurrentPanelControl.GetType() != newPanelType)
                {
                    // The old panel leaves the host before Cleanup and Dispose, so a disposed
                    // control is not left inside panelSetting.
                    panelSetting.Controls.Clear();

                    CurrentPanelControl.Cleanup();
                    ((Control)CurrentPanelControl).Dispose();
                    CurrentPanelControl = (PanelInterface)Activator.CreateInstance(newPanelType);

                    ((UserControl)CurrentPanelControl).Dock = DockStyle.Fill;
                    ((UserControl)CurrentPanelControl).BorderStyle = BorderStyle.None;
                    this.panelSetting.Controls.Add((Control)CurrentPanelControl);
                }
            }

        }
        /// <summary>
        /// Saves first, while every device node still holds its AmtSystem. Then each device is
        /// released: terminals closed, handler removed before Disconnect so any state event raised
        /// by disconnecting no longer reaches this form, and finally disposed.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();

            if (CurrentPanelControl != null) CurrentPanelControl.Cleanup();

            foreach (TreeNode i in treeView.Nodes)
            {
                foreach (TreeNode j in treeView.Nodes[i.Index].Nodes)
                {
                    if (j.Tag.GetType() == typeof(AmtSystem))
                    {
                        AmtSystem sys = (AmtSystem)j.Tag;
                        TerminalForm.DisposeRemotingForm(sys); // Dispose any existing TerminalForm object
                        sys.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                        sys.Disconnect();
                        sys.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The form has no border (set in the designer), so a left-button drag on its background
        /// moves the window.
        /// </summary>
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                curr_x = e.X;
                curr_y = e.Y;
                isWndMove = true;
            }
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            if(isWndMove)
            {
                // e is relative to the form, so the pointer's offset from the press point is added
                // to the window position. Example: pressed at (100, 20) and now at (110, 25), the
                // window moves 10 right and 5 down, putting the pointer back at (100, 20) inside
                // it.
                this.Location = new Point(this.Left + e.X - curr_x, this.Top + e.Y - curr_y);
            }
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            isWndMove = false;
            // A right click on the background shows the file version of the running assembly.
            if (e.Button == MouseButtons.Right)
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                MessageBox.Show(this, "Copyright (C) Elsaro Technology Inc, 2013, 2014, 2015\nVersion: " + info.FileVersion, "Version", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Double-clicking a device selects it, shows its ConnectionPanel and toggles the
        /// connection: it connects unless the device is already Connected, and otherwise
        /// disconnects. Double-clicks on groups or with other buttons only change the selection.
        /// </summary>
        private void treeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
            if ((e.Button == MouseButtons.Left) && (treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem amtsystem = (AmtSystem)treeView.SelectedNode.Tag;
                if (amtsystem != null)
                {
                    RightViewEx(typeof(ConnectionPanel));
                    CurrentPanelControl.Setup(this, amtsystem, treeView.SelectedNode);

                    if (amtsystem.State != AmtSystemObjState.Connected)
                    {
                        amtsystem.Connect();
                    }
                    else
                    {
                        amtsystem.Disconnect();
                    }
                }
            }
        }

        /// <summary>
        /// Each click first selects the node under the pointer, or clears the selection on empty
        /// space, so the tree buttons and context menu act on what was clicked. Left clicks choose
        /// the right-hand panel; right clicks open the context menu with items fitting the node
        /// kind.
        /// </summary>
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode mouseOnNode = treeView.GetNodeAt(e.X, e.Y);
            treeView.SelectedNode = mouseOnNode;
            if (mouseOnNode == null)
            {
                // On empty space only Add Group is offered, and the info boxes and the group and
                // device buttons are reset.
                if (e.Button == MouseButtons.Right)
                {
                    toolStripSeparator.Visible = false;
                    addGroupToolStripMenuItem.Visible = true;
                    removeGroupToolStripMenuItem.Visible = false;
                    renameGroupToolStripMenuItem.Visible = false;
                    addDeviceToolStripMenuItem.Visible = false;
                    removeDeviceToolStripMenuItem.Visible = false;
                    renameDeviceToolStripMenuItem.Visible = false;

                    contextMenuTreeView.Show(Cursor.Position);
                }
                textBoxDeviceName.Text = "";
                textBoxDeviceIP.Text = "";
                textBoxAMTVersion.Text = "";
                btnRemoveGroup.Enabled = false;
                btnAddDevice.Enabled = false;
                btnRemoveDevice.Enabled = false;
                return;
            }

            UpdateDeviceInfo();
            if (e.Button == MouseButtons.Left)
            {
                if(mouseOnNode.Parent == null)
                {
                    // A group opens the DiscoveryPanel and enables the group buttons and Add
                    // Device.
                    RightViewEx(typeof(DiscoveryPanel));
                    CurrentPanelControl.Setup(this, null, null);
                    CurrentPanelControl.UpdatePanel(); 
                    
                    btnRemoveGroup.Enabled = true;
                    btnAddDevice.Enabled = true;
                    btnRemoveDevice.Enabled = false;
                    textBoxDeviceName.Text = treeView.SelectedNode.Text;
                    textBoxDeviceIP.Text = "";
                    textBoxAMTVersion.Text = "";
                }
                else
                {
                    // A device opens its ConnectionPanel, and Remove Device becomes the only
                    // enabled tree button.
                    if(mouseOnNode.Tag.GetType() == typeof(AmtSystem))
                    {
                        AmtSystem amtsystem = (AmtSystem)mouseOnNode.Tag;
                        if (amtsystem == null) return;
                        RightViewEx(typeof(ConnectionPanel));
                        CurrentPanelControl.Setup(this, amtsystem, mouseOnNode);
                    }
                    btnRemoveGroup.Enabled = false;
                    btnAddDevice.Enabled = false;
                    btnRemoveDevice.Enabled = true;
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                // On a group the menu offers the group actions plus Add Device; on a device it
                // offers Add Group plus the device actions.
                if((treeView.SelectedNode.Parent == null))
                {
                    toolStripSeparator.Visible = true;
                    addGroupToolStripMenuItem.Visible = true;
                    removeGroupToolStripMenuItem.Visible = true;
                    renameGroupToolStripMenuItem.Visible = true;
                    addDeviceToolStripMenuItem.Visible = true;
                    removeDeviceToolStripMenuItem.Visible = false;
                    renameDeviceToolStripMenuItem.Visible = false;
                }
                else
                {
                    toolStripSeparator.Visible = true;
                    addGroupToolStripMenuItem.Visible = true;
                    removeGroupToolStripMenuItem.Visible = false;
                    renameGroupToolStripMenuItem.Visible = false;
                    addDeviceToolStripMenuItem.Visible = false;
                    removeDeviceToolStripMenuItem.Visible = true;
                    renameDeviceToolStripMenuItem.Visible = true;
                }
                contextMenuTreeView.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Shared by the button and the Add Group menu item. The new group is appended at the end
        /// with no devices and saved at once, so GroupNodeNumber gets a 0 for it.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            AddGroupForm addGroupForm = new AddGroupForm();
            if(addGroupForm.ShowDialog(this) == DialogResult.OK)
            {
                TreeNode node = new TreeNode(addGroupForm.group_name, 0, 0);
                treeView.Nodes.Add(node);
                SaveSettings();
            }
        }

        /// <summary>
        /// Acts only on a selected group, and only after the user confirms; device nodes make it
        /// return.
        /// </summary>
        private void btnRemoveGroup_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
            {
                return;
            }
            if (treeView.SelectedNode.Parent == null)
            {
                string content = string.Format("Do you want to remove group \"{0}\"? \nDevices in this group will also be removed.", treeView.SelectedNode.Text);
                if (MessageBox.Show(this, content, "Remove Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK) return;
                // Remove group, its devices disconnected as when one is removed
                foreach (TreeNode device in treeView.SelectedNode.Nodes)
                {
                    // Each device's terminals are closed, its handler removed and its AmtSystem
                    // disposed before the group's nodes are removed.
                    AmtSystem sys = (AmtSystem)device.Tag;
                    TerminalForm.DisposeRemotingForm(sys);
                    sys.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                    sys.Dispose();
                }
                treeView.SelectedNode.Nodes.Clear();
                treeView.SelectedNode.Remove();
            } 
            else
            {
                return;
            }
            // Reached only after a group was removed.
            SaveSettings();
        }

        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            // Devices can only be added under a selected group.
            if ((treeView.SelectedNode == null) || (treeView.SelectedNode.Parent != null)) return;

            AddDeviceForm addDeviceForm = new AddDeviceForm();
            if (addDeviceForm.ShowDialog(this) == DialogResult.OK)
            {
                AmtSystem amtSystem;
                // 16992 is the AMT web-services port without TLS.
                amtSystem = new AmtSystem(addDeviceForm.DeviceIP, 16992, addDeviceForm.Username, addDeviceForm.Password, addDeviceForm.RememberPassword, false);
                // Gives the new system the three-item name list whose item 0 AddComputer,
                // UpdateDeviceInfo and SaveSettings read.
                if(amtSystem.Tag == null)
                {
                    ArrayList SysName = new ArrayList(); SysName.Insert(0, addDeviceForm.DeviceName); SysName.Insert(1, null); SysName.Insert(2, null);
                    amtSystem.Tag = SysName;
                }
                else
                {
                    ((ArrayList)amtSystem.Tag)[0] = addDeviceForm.DeviceName;
                }
                AddComputer(amtSystem, treeView.SelectedNode);
                SaveSettings();
                treeView.SelectedNode.ExpandAll();
            }
        }

        /// <summary>
        /// Needs a selected device and the user's confirmation. The device's terminals are closed,
        /// then it is disconnected, unsubscribed and disposed, and its node is removed before
        /// saving, so the saved list no longer holds it.
        /// </summary>
        private void btnRemoveDevice_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode == null) || (treeView.SelectedNode.Parent == null))
                return;
            
            if (treeView.SelectedNode.Tag.GetType() != typeof(AmtSystem))
                return;

            if (MessageBox.Show(this, "Remove selected computer?", "Remove Computer", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                TerminalForm.DisposeRemotingForm(sys);
                sys.Disconnect();
                sys.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                sys.Dispose();
                treeView.SelectedNode.Remove();
                SaveSettings();
            }
        }

        /// <summary>
        /// Reuses the group name dialog to ask for the new name; only the node text changes, and
        /// SaveSettings writes that text as the group name.
        /// </summary>
        private void renameGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode == null) || (treeView.SelectedNode.Parent != null))
                return;

            AddGroupForm addGroupForm = new AddGroupForm();
            if (addGroupForm.ShowDialog(this) == DialogResult.OK)
            {
                treeView.SelectedNode.Text = addGroupForm.group_name;
                SaveSettings();
            }
        }

        /// <summary>
        /// Renames in two places: item 0 of the device's Tag list, which is saved and shown in the
        /// info box, and the node text shown in the tree.
        /// </summary>
        private void renameDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode == null) || (treeView.SelectedNode.Parent == null))
                return;

            AddGroupForm addGroupForm = new AddGroupForm();
            if (addGroupForm.ShowDialog(this) == DialogResult.OK)
            {
                ((ArrayList)((AmtSystem)treeView.SelectedNode.Tag).Tag)[0] = addGroupForm.group_name;
                treeView.SelectedNode.Text = addGroupForm.group_name;
                SaveSettings();
            }
        }

        /// <summary>
        /// Returns to the home page by emptying panelSetting, whose background image then shows,
        /// and dropping the current panel after Cleanup; the next RightViewEx creates a new panel.
        /// </summary>
        private void homepageBtn_Click(object sender, EventArgs e)
        {
            panelSetting.Controls.Clear();
            if (CurrentPanelControl != null)
            {
                CurrentPanelControl.Cleanup();
                CurrentPanelControl = null;
            }
        }


        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Each MouseEnter and MouseLeave pair swaps its button between a highlight image and the
        /// normal image.
        /// </summary>
        private void btnMin_MouseEnter(object sender, EventArgs e)
        {
            this.btnMin.Image = Resources.AMT_mini_2;

        }

        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            this.btnMin.Image = Resources.AMT_mini;
        }

        /// <summary>
        /// Application.Exit raises FormClosing, so settings are saved and devices released through
        /// MainForm_FormClosing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            this.btnClose.Image = Resources.AMT_close_2;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            this.btnClose.Image = Resources.AMT_close_1;
        }

        /// <summary>
        /// Power control works on a whole group: a selected group is passed as is, and a selected
        /// device passes its parent group. This panel receives a TreeNode where the device panels
        /// receive an AmtSystem.
        /// </summary>
        private void btnPowerControl_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode == null)
            {
                MessageBox.Show(this, "Please choose one group or device.", "Warning!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if(treeView.SelectedNode.Parent == null)
            {
                RightViewEx(typeof(PowerControlPanel));
                CurrentPanelControl.Setup(this, treeView.SelectedNode, null);
            }
            else if(treeView.SelectedNode.Parent.Parent == null)
            {
                RightViewEx(typeof(PowerControlPanel));
                CurrentPanelControl.Setup(this, treeView.SelectedNode.Parent, null);
            }
            else
            {
                MessageBox.Show(this, "Please select a group.", "Warning!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
        }
        private void btnPowerControl_MouseEnter(object sender, EventArgs e)
        {
            this.btnPowerControl.Image = Resources.AMT_btn_power_h;
        }

        private void btnPowerControl_MouseLeave(object sender, EventArgs e)
        {
            this.btnPowerControl.Image = Resources.AMT_btn_power;
        }

        /// <summary>
        /// Group management does not depend on the current selection.
        /// </summary>
        private void btnGroupManage_Click(object sender, EventArgs e)
        {
            RightViewEx(typeof(GroupManagePanel));
            CurrentPanelControl.Setup(this, null, null);
        }
        private void btnGroupManage_MouseEnter(object sender, EventArgs e)
        {
            this.btnGroupManage.Image = Resources.AMT_btn_groupmanage_h;
        }

        private void btnGroupManage_MouseLeave(object sender, EventArgs e)
        {
            this.btnGroupManage.Image = Resources.AMT_btn_groupmanage;
        }

        /// <summary>
        /// The event log, alarm clock, recovery, KVM, schedule and info buttons all follow this
        /// pattern: they act only on a selected device that is Connected and pass its AmtSystem to
        /// the panel, and otherwise do nothing. refreshTimer_Tick also keeps them disabled in that
        /// case.
        /// </summary>
        private void btnEventLog_Click(object sender, EventArgs e)
        {
            if((treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if ((sys == null) || (sys.State != AmtSystemObjState.Connected)) return;
                RightViewEx(typeof(EventPanel));
                CurrentPanelControl.Setup(this, sys, null);
            }
        }
        private void btnEventLog_MouseEnter(object sender, EventArgs e)
        {
            this.btnEventLog.Image = Resources.AMT_btn_event_h;
        }

        private void btnEventLog_MouseLeave(object sender, EventArgs e)
        {
            this.btnEventLog.Image = Resources.AMT_btn_event;
        }

        private void btnAlarmClock_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if ((sys == null) || (sys.State != AmtSystemObjState.Connected)) return;
                RightViewEx(typeof(AlarmClockPanel));
                CurrentPanelControl.Setup(this, sys, null);
            }
        }

        private void btnAlarmClock_MouseEnter(object sender, EventArgs e)
        {
            this.btnAlarmClock.Image = Resources.AMT_btn_alarm_h;
        }

        private void btnAlarmClock_MouseLeave(object sender, EventArgs e)
        {
            this.btnAlarmClock.Image = Resources.AMT_btn_alarm;
        }

        private void btnPatchRecovery_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if ((sys == null) || (sys.State != AmtSystemObjState.Connected)) return;
                RightViewEx(typeof(RecoveryPanel));
                CurrentPanelControl.Setup(this, sys, null);
            }
        }

        private void btnPatchRecovery_MouseEnter(object sender, EventArgs e)
        {
            this.btnPatchRecovery.Image = Resources.AMT_btn_recover_h;
        }

        private void btnPatchRecovery_MouseLeave(object sender, EventArgs e)
        {
            this.btnPatchRecovery.Image = Resources.AMT_btn_recover;
        }

        private void btnKVM_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if ((sys == null) || (sys.State != AmtSystemObjState.Connected)) return;
                RightViewEx(typeof(KVMPanel));
                CurrentPanelControl.Setup(this, sys, null);
            }
        }

        private void btnKVM_MouseEnter(object sender, EventArgs e)
        {
            this.btnKVM.Image = Resources.AMT_btn_kvm_h;
        }

        private void btnKVM_MouseLeave(object sender, EventArgs e)
        {
            this.btnKVM.Image = Resources.AMT_btn_kvm;
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if ((sys == null) || (sys.State != AmtSystemObjState.Connected)) return;
                RightViewEx(typeof(SchedulePanel));
                CurrentPanelControl.Setup(this, sys, null);
            }
        }
        private void btnSchedule_MouseEnter(object sender, EventArgs e)
        {
            this.btnSchedule.Image = Resources.AMT_btn_schedule_h;
        }

        private void btnSchedule_MouseLeave(object sender, EventArgs e)
        {
            this.btnSchedule.Image = Resources.AMT_btn_schedule;
        }

        private void btnDeviceInfo_Click(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if ((sys == null) || (sys.State != AmtSystemObjState.Connected)) return;
                RightViewEx(typeof(DeviceInformationPanel));
                CurrentPanelControl.Setup(this, sys, null);
            }
        }

        private void btnDeviceInfo_MouseEnter(object sender, EventArgs e)
        {
            this.btnDeviceInfo.Image = Resources.AMT_btn_info_h;
        }

        private void btnDeviceInfo_MouseLeave(object sender, EventArgs e)
        {
            this.btnDeviceInfo.Image = Resources.AMT_btn_info;
        }

        /// <summary>
        /// Set once any connected device passes UUIDCheck; it is one flag for the whole form, so
        /// after that the check is not run again for any device.
        /// </summary>
        bool UUIDPass = false;
        /// <summary>
        /// Holds the value most recently computed by UUIDCheck.
        /// </summary>
        Guid tempUUID;
        /// <summary>
        /// Runs every 300 ms (designer setting). It enables the feature buttons only while a device
        /// is selected and Connected, refreshes the AMT version text, and on connected ticks checks
        /// the device's identity until a check passes.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if ((treeView.SelectedNode != null) && (treeView.SelectedNode.Parent != null))
            {
                AmtSystem sys = (AmtSystem)treeView.SelectedNode.Tag;
                if (sys == null) return;
                if (sys.State != AmtSystemObjState.Connected)
                {
                    btnEventLog.Enabled = false;
                    btnAlarmClock.Enabled = false;
                    btnPatchRecovery.Enabled = false;
                    btnKVM.Enabled = false;
                    btnSchedule.Enabled = false;
                    btnDeviceInfo.Enabled = false;
                }

                else
                {
                    btnEventLog.Enabled = true;
                    // The alarm clock needs CoreVersion 5.1 or later: 5.0 leaves it disabled,
                    // while 5.1 or 6.0 enable it.
                    btnAlarmClock.Enabled = (sys.CoreVersion >= 5.1f);
                    
                    btnPatchRecovery.Enabled = true;
                    btnKVM.Enabled = true;
                    btnSchedule.Enabled = true;
                    btnDeviceInfo.Enabled = true;

                    if (sys.SecurityAdmin != null) { textBoxAMTVersion.Text = String.Format("AMT v{0}.{1}", sys.SecurityAdmin.GetCoreVersion(), sys.SecurityAdmin.GetBuildNum()); }

                    // The UUID is checked against the computer system's product string first, then
                    // the baseboard's. If neither matches, the device is disconnected and an error
                    // is shown; UUIDPass stays false, so the check runs again on a later
                    // connection. A null computer system skips the check for this tick.
                    if (!UUIDPass)
                    {
                        AmtHardwareComputerSystem system = sys.Assets.GetComputerSystem();
                        if (system != null)
                        {
                            Guid baseGuid = system.UUID;
                            string ELSARO_signature2 = system.Product;
                            if (!UUIDCheck(baseGuid, ELSARO_signature2))
                            {
                                ELSARO_signature2 = sys.Assets.GetBaseBoard().Product;
                                if (!UUIDCheck(baseGuid, ELSARO_signature2))
                                {
                                    sys.Disconnect();
                                    MessageBox.Show(this, "Connection Fail\nErrorCode: 0x0001", "Connection Fail", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                else
                                {
                                    // UUIDPass is false inside this branch, so the toggle sets it
                                    // to true.
                                    UUIDPass = !UUIDPass;
                                }
                            }
                            else
                            {
                                UUIDPass = !UUIDPass;
                            }
                        }
                    }
                    
                }
            }
            else
            {
                btnEventLog.Enabled = false;
                btnAlarmClock.Enabled = false;
                btnPatchRecovery.Enabled = false;
                btnKVM.Enabled = false;
                btnSchedule.Enabled = false;
                btnDeviceInfo.Enabled = false;
            }
        }

        /// <summary>
        /// Double-clicking the tray icon shows a minimized window and hides a shown one.
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.Show();
                WindowState = FormWindowState.Normal;
            }
            else
            {
                this.Hide();
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Returns true when the Guid that Helper.GetAmtUuid computes from the base UUID and the
        /// trimmed product string equals the base UUID, compared as strings. Trim('_') removes
        /// underscores only at the ends, so "_X1_" becomes "X1".
        /// </summary>
        private bool UUIDCheck(Guid baseGuid, String ELSARO_signature2)
        {
            tempUUID = Helper.GetAmtUuid(baseGuid, ELSARO_signature2.Trim('_'));
            if (baseGuid.ToString() != tempUUID.ToString())
                return false;
            return true;
        }
    }
}
