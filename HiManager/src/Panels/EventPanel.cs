/*
 * Shows one device's event log in a list grouped by calendar day, with each entry's icon chosen by
 * severity. Setup drops the cached log and enables a 500 ms timer whose ticks call UpdatePanel.
 * UpdatePanel shows a loading row until the log is cached, then renders it once and turns the
 * timer off. Cleanup clears the device reference and stops the timer, and the clear button asks
 * for confirmation before calling ClearLog and emptying the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ManageabilityStack;
using Hi_Manager.Properties;


namespace Hi_Manager.Panels
{
    /// <summary>
    /// Panel showing one device's event log grouped by day, with a button to clear the log on the
    /// device.
    /// </summary>
    public class EventPanel : UserControl, PanelInterface
    {
        MainForm mainform;
        /// <summary>
        /// Null before Setup and after Cleanup. UpdatePanel and the clear handler both check for
        /// null before using it.
        /// </summary>
        AmtSystem computer;

        private IContainer components;
        private Label label66;
        private ListView listViewEventLog;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnClearEventLog;
        private ImageList imageListEventLog;
        /// <summary>
        /// The designer creates this timer already enabled, so it ticks before Setup. UpdatePanel
        /// returns early during that time because computer is still null.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;

        public EventPanel()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// obj1 must be an AmtSystem, or the cast throws; obj2 is not used.
        /// </summary>
        public void Setup(MainForm mainform, Object obj1, Object obj2)
        {
            this.mainform = mainform;
            this.computer = (AmtSystem)obj1;
            // The log is read again from the device: the connection refills the dropped cache.
            this.computer.Events.ClearCache();
            // Renders at once, then the 500 ms timer keeps polling until the log is cached.
            UpdatePanel();
            this.refreshTimer.Enabled = true;
        }

        public void Cleanup()
        {
            // With computer null, UpdatePanel returns immediately, so a late timer tick does
            // nothing.
            this.computer = null;
            this.refreshTimer.Enabled = false;
        }

        public void UpdatePanel()
        {
            if (this.computer == null) return;
            // Evaluated on every update, including while the log is still loading.
            this.btnClearEventLog.Enabled = !this.computer.Events.LocalAccessOnly;
            // Shows a placeholder (image 3) and leaves the timer running so a later tick renders
            // the cached log.
            if (this.computer.Events.IsCached() == false)
            {
                listViewEventLog.Items.Clear();
                listViewEventLog.Groups.Clear();
                listViewEventLog.Items.Add(new ListViewItem("Loading...", 3));
                return;
            }

            // The log can be null even once cached; that case is handled below by leaving the list
            // empty.
            AmtEvent[] eventlog = this.computer.Events.GetEventLog();
            this.listViewEventLog.BeginUpdate();

            // Save then restore selectd
            int selectedIndex = -1;
            // The selection is restored by position, not by event, so it may land on a different
            // entry if the log changed.
            if (listViewEventLog.SelectedIndices.Count == 1) { selectedIndex = listViewEventLog.SelectedIndices[0]; }

            listViewEventLog.Groups.Clear();
            listViewEventLog.Items.Clear();

            // If nothing to display, exit now.
            if (eventlog == null)
            {
                listViewEventLog.EndUpdate();
                return;
            }

            // Groups come from consecutive events that share a long date string, so the log's own
            // order decides the grouping. A day whose events are not adjacent gets more than one
            // group.
            String groupDate = "";
            ListViewGroup group = null;
            foreach (AmtEvent e in eventlog)
            {
                // If the date changes, create a new group
                if (e.TimeStamp.ToLongDateString().CompareTo(groupDate) != 0)
                {
                    groupDate = e.TimeStamp.ToLongDateString();
                    group = new ListViewGroup(groupDate);
                    listViewEventLog.Groups.Add(group);
                }

                // Create a new event in the group
                int imageindex = 1;
                // Severity below 5 uses image 0, 5 to 10 uses image 1 and above 10 uses image 2.
                if (e.EventSeverity < 5) imageindex = 0;
                if (e.EventSeverity > 10) imageindex = 2;
                // The first column joins the time and the entity type; the second holds the event
                // detail text.
                ListViewItem item = new ListViewItem(new String[] { e.TimeStamp.ToLongTimeString() + " " + e.EntityTypeStr, e.EventDetailStr }, imageindex);
                item.Group = group;
                item.Tag = e;
                listViewEventLog.Items.Add(item);
            }
            // The saved position is reselected only if it still exists in the new list.
            if (selectedIndex != -1 && selectedIndex < listViewEventLog.Items.Count) listViewEventLog.SelectedIndices.Add(selectedIndex);
            listViewEventLog.EndUpdate();
            // After the first full render the timer stays off. Only Setup turns it back on.
            this.refreshTimer.Enabled = false;
        }

        public void ForceUpdatePanel()
        {

        }

        public void PerformAction(String command, Object[] args)
        {

        }

        private void btnClearEventLog_Click(object sender, EventArgs e)
        {
            // Outside the Connected state the click does nothing and shows no message.
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            if (MessageBox.Show(this, "Clear Intel AMT event log?", "Event Log", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // The list is emptied locally without reading the log back from the device.
                computer.Events.ClearLog();
                this.listViewEventLog.BeginUpdate();
                listViewEventLog.Groups.Clear();
                listViewEventLog.Items.Clear();
                this.listViewEventLog.EndUpdate();
            }
        }

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so UpdatePanel can change controls
        /// directly.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            UpdatePanel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EventPanel));
            this.label66 = new Label();
            this.imageListEventLog = new ImageList(this.components);
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.btnClearEventLog = new Button();
            this.listViewEventLog = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // label66
            // 
            this.label66.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label66.BackColor = Color.Transparent;
            this.label66.Font = new Font("Arial", 15.75F, FontStyle.Bold);
            this.label66.ForeColor = Color.CornflowerBlue;
            this.label66.ImeMode = ImeMode.NoControl;
            this.label66.Location = new Point(10, 10);
            this.label66.Name = "label66";
            this.label66.Size = new Size(118, 23);
            this.label66.TabIndex = 6;
            this.label66.Text = "Event Log";
            // 
            // imageListEventLog
            // 
            this.imageListEventLog.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListEventLog.ImageStream")));
            this.imageListEventLog.TransparentColor = Color.Transparent;
            this.imageListEventLog.Images.SetKeyName(0, "Circle_green.png");
            this.imageListEventLog.Images.SetKeyName(1, "Circle_yellow.png");
            this.imageListEventLog.Images.SetKeyName(2, "Circle_red.png");
            this.imageListEventLog.Images.SetKeyName(3, "loading.gif");
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            // 
            // btnClearEventLog
            // 
            this.btnClearEventLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClearEventLog.BackgroundImage = Resources.AMT_btn_clear;
            this.btnClearEventLog.BackgroundImageLayout = ImageLayout.None;
            this.btnClearEventLog.Location = new Point(355, 318);
            this.btnClearEventLog.Name = "btnClearEventLog";
            this.btnClearEventLog.Size = new Size(121, 23);
            this.btnClearEventLog.TabIndex = 8;
            this.btnClearEventLog.Text = "    Clear Event Log";
            this.btnClearEventLog.UseVisualStyleBackColor = true;
            this.btnClearEventLog.Click += new EventHandler(this.btnClearEventLog_Click);
            // 
            // listViewEventLog
            // 
            this.listViewEventLog.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listViewEventLog.FullRowSelect = true;
            this.listViewEventLog.GridLines = true;
            this.listViewEventLog.Location = new Point(8, 50);
            this.listViewEventLog.MultiSelect = false;
            this.listViewEventLog.Name = "listViewEventLog";
            this.listViewEventLog.Size = new Size(468, 262);
            this.listViewEventLog.SmallImageList = this.imageListEventLog;
            this.listViewEventLog.TabIndex = 7;
            this.listViewEventLog.UseCompatibleStateImageBehavior = false;
            this.listViewEventLog.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 270;
            // 
            // EventPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.btnClearEventLog);
            this.Controls.Add(this.listViewEventLog);
            this.Controls.Add(this.label66);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EventPanel";
            this.Size = new Size(483, 347);
            this.ResumeLayout(false);
        }
    }
}
