/*
 * Scans a user-entered IPv4 range for devices answering on port 16992, lists each one that
 * responds, and adds a chosen one to the group selected in the main form's tree, using credentials
 * from a dialog. Setup loads the start and end addresses from the per-user registry area, and
 * Cleanup writes them back and stops any scan. Every edit to either box, and every Start click,
 * goes through updateDiscoveryInfo, which enables Start only for a forward range of at most 65536
 * addresses. Discovery events are handed to the UI thread through Invoke, where each Found item is
 * tagged with its discovered computer. The add path then reads that tag and the item's image index
 * to decide whether the device can be added.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Net;

using ManageabilityStack;
using Hi_Manager.Properties;


namespace Hi_Manager.Panels
{
    /// <summary>
    /// Panel that scans an IPv4 range for manageable devices, lists each responder and adds a
    /// chosen one to the group selected in the main form's tree.
    /// </summary>
    public class DiscoveryPanel : UserControl, PanelInterface
    {
        /// <summary>
        /// Set by Setup. It supplies the group tree, AddComputer, SaveSettings and the disposing
        /// flag that the event sink checks.
        /// </summary>
        MainForm mainform;
        /// <summary>
        /// One scanner serves the panel for its whole life. Its event is subscribed once in the
        /// constructor, so every Start and Stop reuses the same handler.
        /// </summary>
        AmtDiscovery discovery = new AmtDiscovery();

        private IContainer components;
        private Label labelNetworkDiscovery;
        private GroupBox groupBoxNetworkDiscovery;
        private Label labelEndIP;
        private Label labelStartIP;
        private TextBox textBoxDiscoveryEndAddr;
        private TextBox textBoxDiscoveryStartAddr;
        private Button btnStartDiscover;
        private ListView listViewDiscovery;
        private ProgressBar progressBar;
        private Button btnAddDevice;
        private ColumnHeader deviceName;
        private ContextMenuStrip contextMenuStripDiscovery;
        private ToolStripMenuItem addDeviceToolStripMenuItem;

        public DiscoveryPanel()
        {
            this.InitializeComponent();
            this.discovery.OnDiscoveryEvent += new AmtDiscovery.AmtDiscoveryEventHandler(AmtDiscoveryEventSink);
        }
        /// <summary>
        /// Only mainform is kept; obj1 and obj2 are not used by this panel. Setting each Text fires
        /// that box's TextChanged handler, so updateDiscoveryInfo runs and sets the Start button
        /// state as the saved values load.
        /// </summary>
        public void Setup(MainForm mainform, Object obj1, Object obj2)
        {
            this.mainform = mainform;
            // The defaults apply only when no range was saved by Cleanup in an earlier session.
            this.textBoxDiscoveryStartAddr.Text = (string)Application.UserAppDataRegistry.GetValue("DiscoveryStartAddr", "192.168.1.1");
            this.textBoxDiscoveryEndAddr.Text = (string)Application.UserAppDataRegistry.GetValue("DiscoveryEndAddr", "192.168.1.254");
        }

        /// <summary>
        /// The boxes' text is stored as it stands, even when it does not parse, so the next Setup
        /// shows exactly what was left.
        /// </summary>
        public void Cleanup()
        {
            Application.UserAppDataRegistry.SetValue("DiscoveryStartAddr", this.textBoxDiscoveryStartAddr.Text);
            Application.UserAppDataRegistry.SetValue("DiscoveryEndAddr", this.textBoxDiscoveryEndAddr.Text);
            // Stopping here keeps discovery events from reaching the panel after it leaves view.
            this.discovery.Stop();
        }

        /// <summary>
        /// Only the Start button caption is synced with the scanner state; the progress bar and the
        /// list are left untouched.
        /// </summary>
        public void UpdatePanel()
        {
            if (discovery.IsRunning)
            {
                this.btnStartDiscover.Text = "Stop";
            }
            else
            {
                this.btnStartDiscover.Text = "Start";
            }
        }

        /// <summary>
        /// Both ForceUpdatePanel and PerformAction are empty, so any command sent to this panel is
        /// ignored.
        /// </summary>
        public void ForceUpdatePanel()
        {

        }
        public void PerformAction(String command, Object[] args)
        {

        }

        /// <summary>
        /// One button toggles: while a scan runs it stops it, otherwise it validates the range and
        /// starts a new scan. Stopping does not hide or reset the progress bar.
        /// </summary>
        private void btnStartDiscover_Click(object sender, EventArgs e)
        {
            if (this.discovery.IsRunning)
            {
                this.discovery.Stop();
                btnStartDiscover.Text = "Start";
            }
            else
            {
                // Re-runs the same range checks as the TextChanged handlers, so a reversed or
                // oversized range never starts a scan.
                if (updateDiscoveryInfo() == false) return;
                // Validate start & end IP address
                IPAddress startAddr=null, endAddr=null;
                // updateDiscoveryInfo does not return the addresses it parsed, so both boxes are
                // parsed again here for use below.
                if (IPAddress.TryParse(this.textBoxDiscoveryStartAddr.Text, out startAddr) == false) return;
                if (IPAddress.TryParse(this.textBoxDiscoveryEndAddr.Text, out endAddr) == false) return;

                // Perpare the progress bar
                this.progressBar.Visible = true;
                // The cast to int holds because updateDiscoveryInfo caps the count at 65536. Each
                // Found or NotAMT event advances the bar by one.
                this.progressBar.Maximum = (int)AmtDiscovery.GetAddressDiff(startAddr, endAddr);
                this.progressBar.Value = 0;

                // Results from the previous scan are cleared before the new one starts, so the two
                // never mix.
                lock (this.listViewDiscovery) { this.listViewDiscovery.Items.Clear(); }
                // This is the same port later given to the AmtSystem built in btnAddDevice_Click.
                this.discovery.Start(startAddr, endAddr, 16992);
                // The caption is set directly here. The Done event later sets it back to Start
                // when the scan finishes by itself.
                btnStartDiscover.Text = "Stop";
            }

        }

        /// <summary>
        /// Also wired to the list's double-click and to the context menu item, so all three ways of
        /// adding run the same checks.
        /// </summary>
        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            // Devices are always added under the tree node selected in the main form, so a group
            // must be chosen first.
            if (this.mainform.treeView.SelectedNode == null)
            {
                MessageBox.Show(this, "Please select a group", "Warning!", MessageBoxButtons.OK);
                return;
            }
            // A double-click or menu click with nothing selected returns here silently.
            if (this.listViewDiscovery.SelectedItems.Count != 1) return;
            ListViewItem item1 = this.listViewDiscovery.SelectedItems[0];
            if (item1.Tag == null) return;
            AmtDiscovery.AmtDiscoveredComputer device = (AmtDiscovery.AmtDiscoveredComputer)item1.Tag;

            // Only the desktop (16) and mobile (19) icons can be added. Items marked with icon 1
            // fall through with no action.
            if (item1.ImageIndex == 16 || item1.ImageIndex == 19)
            {
                // Show user name and password dialog
                AddDeviceForm frm = new AddDeviceForm(device.Hostname);
                // The entry resolved during the scan is handed to the dialog. Whatever
                // DnsHostEntry the dialog holds after OK is what gets cached on the new system
                // below.
                if (device.Entry != null) frm.DnsHostEntry = device.Entry;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Create a new AmtSystem and setup the credential
                    AmtSystem amtSystem = new AmtSystem(device.Hostname, 16992, frm.Username, frm.Password, frm.RememberPassword, false);

                    // Setup the computer name / tags
                    if (amtSystem.Tag == null)
                    {
                        // The tag is a three-slot list: slot 0 holds the display name and the
                        // other two start as null.
                        ArrayList values = new ArrayList();
                        values.Insert(0, frm.DeviceName);
                        values.Insert(1, null);
                        values.Insert(2, null);
                        amtSystem.Tag = values;
                    }
                    else
                    {
                        ((ArrayList)amtSystem.Tag)[0] = frm.DeviceName;
                    }
                    // TLS use and the revision numbers come from the scan reply, not from the
                    // dialog.
                    amtSystem.UseTls = device.UseTls;
                    amtSystem.AmtRev = device.AmtRev;
                    amtSystem.AmtRevMin = device.AmtRevMin;

                    // Setup DNS hostname cache
                    if (frm.DnsHostEntry != null) amtSystem.SetDnsEntryCache(frm.DnsHostEntry);

                    this.mainform.AddComputer(amtSystem, this.mainform.treeView.SelectedNode);
                    // Expands the group so the new device is visible under it.
                    if (this.mainform.treeView.SelectedNode != null) this.mainform.treeView.SelectedNode.Expand();
                    // Settings are saved once for each device added.
                    this.mainform.SaveSettings();
                }
            }
        }
        /// <summary>
        /// Both boxes are checked on every text change, so the Start button follows whether the
        /// current text forms a usable range.
        /// </summary>
        private void textBoxDiscoveryStartAddr_TextChanged(object sender, EventArgs e)
        {
            updateDiscoveryInfo();
        }
        private void textBoxDiscoveryEndAddr_TextChanged(object sender, EventArgs e)
        {
            updateDiscoveryInfo();
        }

        /// <summary>
        /// Also filters both text boxes and sets whether the Start button is enabled. Returns false
        /// for unparsable, reversed or oversized ranges.
        /// </summary>
        private bool updateDiscoveryInfo()
        {
            // FilterIpAddress runs on both boxes before parsing, so the parse below reads their
            // text as it stands after that call.
            Utils.FilterIpAddress(this.textBoxDiscoveryStartAddr);
            Utils.FilterIpAddress(this.textBoxDiscoveryEndAddr);

            IPAddress startAddr = null, endAddr = null;
            // Parse throws on text that is not an address, such as an empty box. The catch turns
            // that into a disabled Start button.
            try
            {
                startAddr = IPAddress.Parse(this.textBoxDiscoveryStartAddr.Text);
                endAddr = IPAddress.Parse(this.textBoxDiscoveryEndAddr.Text);
            }
            catch (Exception) { this.btnStartDiscover.Enabled = false; return false; }

            // A reversed range shows up here as a negative count.
            long count = AmtDiscovery.GetAddressDiff(startAddr, endAddr);
            // This upper bound also keeps the progress bar maximum within int range.
            if (count < 0 || count > 65536) // We do not support reversed ranges or scanning more than 2 ^ 16 addresses
            {
                this.btnStartDiscover.Enabled = false;
                return false;
            }

            this.btnStartDiscover.Enabled = true;
            return true;
        }

        private void listViewDiscovery_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled under the same conditions that btnAddDevice_Click checks: exactly one
            // selected item that carries a discovered device.
            this.addDeviceToolStripMenuItem.Enabled = this.btnAddDevice.Enabled = (this.listViewDiscovery.SelectedItems.Count == 1 && this.listViewDiscovery.SelectedItems[0].Tag != null);
        }

        /// <summary>
        /// Runs on the thread that raises OnDiscoveryEvent. It touches no controls and passes all
        /// four arguments unchanged to AmtDiscoveryEventSinkEx.
        /// </summary>
        private void AmtDiscoveryEventSink(AmtDiscovery amtDiscovery, IPEndPoint ep, AmtDiscovery.AmtDiscoveryEvent e, AmtDiscovery.AmtDiscoveredComputer computer)
        {
            // Events arriving while the main form is being torn down are dropped rather than
            // invoked onto it.
            if (this.mainform.disposing) return;
            // Invoke is synchronous: the discovery thread waits here until the UI thread has
            // handled the event.
            this.Invoke(new AmtDiscovery.AmtDiscoveryEventHandler(this.AmtDiscoveryEventSinkEx), amtDiscovery, ep, e, computer);
        }

        /// <summary>
        /// Runs on the UI thread. Done resets the caption but leaves the progress bar visible at
        /// its last value, Start only shows the bar, and any other event kind is ignored.
        /// </summary>
        private void AmtDiscoveryEventSinkEx(AmtDiscovery amtDiscovery, IPEndPoint ep, AmtDiscovery.AmtDiscoveryEvent e, AmtDiscovery.AmtDiscoveredComputer computer)
        {
            if (e == AmtDiscovery.AmtDiscoveryEvent.Done)
            {
                btnStartDiscover.Text = "Start";
            }
            else if (e == AmtDiscovery.AmtDiscoveryEvent.Start)
            {
                this.progressBar.Visible = true;
            }
            else if (e == AmtDiscovery.AmtDiscoveryEvent.Found)
            {
                // 16 is the desktop icon and 19 (16 + 3) the mobile icon. A Switchbox overrides
                // both with icon 1, which cannot be added.
                int imageNum = 16;
                if (computer.IsMobile) imageNum += 3;
                if (computer.Info.IndexOf("Switchbox") >= 0) imageNum = 1;
                string hostname = computer.Hostname;
                // The single column shows the hostname and the info string, for example host pc1
                // with info X appears as "pc1 - X". Ascending sorting orders the rows by this
                // text, not by arrival.
                ListViewItem item = new ListViewItem(new string[] { hostname + " - " + computer.Info }, imageNum);
                item.Tag = computer;
                lock (this.listViewDiscovery) { this.listViewDiscovery.Items.Add(item); }
                // Increment stops at Maximum, so extra events cannot push the bar past the range
                // size.
                this.progressBar.Increment(1);
            }
            else if (e == AmtDiscovery.AmtDiscoveryEvent.NotAMT)
            {
                this.progressBar.Increment(1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Start Scan is the first caption and Add Device starts disabled, so both
        /// depend on the handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelNetworkDiscovery = new Label();
            this.groupBoxNetworkDiscovery = new GroupBox();
            this.btnStartDiscover = new Button();
            this.textBoxDiscoveryEndAddr = new TextBox();
            this.textBoxDiscoveryStartAddr = new TextBox();
            this.labelEndIP = new Label();
            this.labelStartIP = new Label();
            this.listViewDiscovery = new ListView();
            this.deviceName = new ColumnHeader();
            this.progressBar = new ProgressBar();
            this.btnAddDevice = new Button();
            this.contextMenuStripDiscovery = new ContextMenuStrip(this.components);
            this.addDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.groupBoxNetworkDiscovery.SuspendLayout();
            this.contextMenuStripDiscovery.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNetworkDiscovery
            // 
            this.labelNetworkDiscovery.BackColor = Color.Transparent;
            this.labelNetworkDiscovery.Font = new Font("Arial", 15.75F, FontStyle.Bold);
            this.labelNetworkDiscovery.ForeColor = Color.CornflowerBlue;
            this.labelNetworkDiscovery.ImeMode = ImeMode.NoControl;
            this.labelNetworkDiscovery.Location = new Point(10, 10);
            this.labelNetworkDiscovery.MaximumSize = new Size(199, 25);
            this.labelNetworkDiscovery.Name = "labelNetworkDiscovery";
            this.labelNetworkDiscovery.Size = new Size(199, 25);
            this.labelNetworkDiscovery.TabIndex = 4;
            this.labelNetworkDiscovery.Text = "Network Discovery";
            // 
            // groupBoxNetworkDiscovery
            // 
            this.groupBoxNetworkDiscovery.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxNetworkDiscovery.Controls.Add(this.btnStartDiscover);
            this.groupBoxNetworkDiscovery.Controls.Add(this.textBoxDiscoveryEndAddr);
            this.groupBoxNetworkDiscovery.Controls.Add(this.textBoxDiscoveryStartAddr);
            this.groupBoxNetworkDiscovery.Controls.Add(this.labelEndIP);
            this.groupBoxNetworkDiscovery.Controls.Add(this.labelStartIP);
            this.groupBoxNetworkDiscovery.Location = new Point(8, 50);
            this.groupBoxNetworkDiscovery.MaximumSize = new Size(468, 82);
            this.groupBoxNetworkDiscovery.Name = "groupBoxNetworkDiscovery";
            this.groupBoxNetworkDiscovery.Size = new Size(468, 82);
            this.groupBoxNetworkDiscovery.TabIndex = 5;
            this.groupBoxNetworkDiscovery.TabStop = false;
            // 
            // btnStartDiscover
            // 
            this.btnStartDiscover.ForeColor = Color.White;
            this.btnStartDiscover.Image = Resources.AMT_btn_nd_scan;
            this.btnStartDiscover.Location = new Point(371, 23);
            this.btnStartDiscover.Name = "btnStartDiscover";
            this.btnStartDiscover.Size = new Size(91, 44);
            this.btnStartDiscover.TabIndex = 4;
            this.btnStartDiscover.Text = "Start Scan";
            this.btnStartDiscover.UseVisualStyleBackColor = true;
            this.btnStartDiscover.Click += new EventHandler(this.btnStartDiscover_Click);
            // 
            // textBoxDiscoveryEndAddr
            // 
            this.textBoxDiscoveryEndAddr.Location = new Point(110, 50);
            this.textBoxDiscoveryEndAddr.Name = "textBoxDiscoveryEndAddr";
            this.textBoxDiscoveryEndAddr.Size = new Size(145, 21);
            this.textBoxDiscoveryEndAddr.TabIndex = 3;
            this.textBoxDiscoveryEndAddr.TextChanged += new EventHandler(this.textBoxDiscoveryEndAddr_TextChanged);
            // 
            // textBoxDiscoveryStartAddr
            // 
            this.textBoxDiscoveryStartAddr.Location = new Point(110, 20);
            this.textBoxDiscoveryStartAddr.Name = "textBoxDiscoveryStartAddr";
            this.textBoxDiscoveryStartAddr.Size = new Size(145, 21);
            this.textBoxDiscoveryStartAddr.TabIndex = 2;
            this.textBoxDiscoveryStartAddr.TextChanged += new EventHandler(this.textBoxDiscoveryStartAddr_TextChanged);
            // 
            // labelEndIP
            // 
            this.labelEndIP.AutoSize = true;
            this.labelEndIP.Location = new Point(10, 52);
            this.labelEndIP.MaximumSize = new Size(92, 15);
            this.labelEndIP.Name = "labelEndIP";
            this.labelEndIP.Size = new Size(92, 15);
            this.labelEndIP.TabIndex = 1;
            this.labelEndIP.Text = "End IP address";
            // 
            // labelStartIP
            // 
            this.labelStartIP.AutoSize = true;
            this.labelStartIP.Location = new Point(10, 23);
            this.labelStartIP.Name = "labelStartIP";
            this.labelStartIP.Size = new Size(95, 15);
            this.labelStartIP.TabIndex = 0;
            this.labelStartIP.Text = "Start IP address";
            // 
            // listViewDiscovery
            // 
            this.listViewDiscovery.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewDiscovery.Columns.AddRange(new ColumnHeader[] { this.deviceName });
            this.listViewDiscovery.ContextMenuStrip = this.contextMenuStripDiscovery;
            this.listViewDiscovery.FullRowSelect = true;
            this.listViewDiscovery.GridLines = true;
            this.listViewDiscovery.Location = new Point(8, 138);
            this.listViewDiscovery.MaximumSize = new Size(468, 171);
            this.listViewDiscovery.MultiSelect = false;
            this.listViewDiscovery.Name = "listViewDiscovery";
            this.listViewDiscovery.Size = new Size(468, 171);
            this.listViewDiscovery.Sorting = SortOrder.Ascending;
            this.listViewDiscovery.TabIndex = 6;
            this.listViewDiscovery.UseCompatibleStateImageBehavior = false;
            this.listViewDiscovery.View = View.Details;
            this.listViewDiscovery.SelectedIndexChanged += new EventHandler(this.listViewDiscovery_SelectedIndexChanged);
            this.listViewDiscovery.DoubleClick += new EventHandler(this.btnAddDevice_Click);
            // 
            // deviceName
            // 
            this.deviceName.Text = "Discovered Device";
            this.deviceName.Width = 460;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(8, 316);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(359, 20);
            this.progressBar.TabIndex = 7;
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAddDevice.BackgroundImage = Resources.AMT_btn_add;
            this.btnAddDevice.BackgroundImageLayout = ImageLayout.None;
            this.btnAddDevice.Enabled = false;
            this.btnAddDevice.Location = new Point(373, 315);
            this.btnAddDevice.MaximumSize = new Size(103, 23);
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new Size(103, 23);
            this.btnAddDevice.TabIndex = 8;
            this.btnAddDevice.Text = "     Add Device";
            this.btnAddDevice.UseVisualStyleBackColor = true;
            this.btnAddDevice.Click += new EventHandler(this.btnAddDevice_Click);
            // 
            // contextMenuStripDiscovery
            // 
            this.contextMenuStripDiscovery.Items.AddRange(new ToolStripItem[] { this.addDeviceToolStripMenuItem });
            this.contextMenuStripDiscovery.Name = "contextMenuStripDiscovery";
            this.contextMenuStripDiscovery.Size = new Size(135, 26);
            // 
            // addDeviceToolStripMenuItem
            // 
            this.addDeviceToolStripMenuItem.Image = Resources.AMT_btn_adddevice;
            this.addDeviceToolStripMenuItem.Name = "addDeviceToolStripMenuItem";
            this.addDeviceToolStripMenuItem.Size = new Size(152, 22);
            this.addDeviceToolStripMenuItem.Text = "Add Device";
            this.addDeviceToolStripMenuItem.Click += new EventHandler(this.btnAddDevice_Click);
            // 
            // DiscoveryPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.btnAddDevice);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.listViewDiscovery);
            this.Controls.Add(this.groupBoxNetworkDiscovery);
            this.Controls.Add(this.labelNetworkDiscovery);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new Size(483, 347);
            this.Name = "DiscoveryPanel";
            this.Size = new Size(483, 347);
            this.groupBoxNetworkDiscovery.ResumeLayout(false);
            this.groupBoxNetworkDiscovery.PerformLayout();
            this.contextMenuStripDiscovery.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
