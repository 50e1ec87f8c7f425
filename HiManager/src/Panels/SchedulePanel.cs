/*
 * Shows and runs power-on and power-off schedules for one managed machine and for a group of
 * machines taken from the main form's tree. Setup links the panel to the main form and a machine,
 * switches the redirection listener on if needed, and reads the device clock once to keep its
 * offset from the local clock in delta. UpdatePanel and comboBoxGroup_SelectedIndexChanged rebuild
 * rows of controls from job lists kept in slot 1 (device) and slot 2 (group) of each machine's Tag
 * list. The Apply buttons copy the rows back into those lists and call the main form's
 * SaveSettings. refreshTimer_Tick works out the device time from the local clock plus delta, and
 * once per device minute it sends the remote power command for each enabled job whose time
 * matches.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;

using ManageabilityStack;
using ManageabilityStack.Common;
using ManageabilityControls;

namespace Hi_Manager.Panels
{
    /// <summary>
    /// The main form drives the panel through the PanelInterface methods. Setup must run first:
    /// until it does, computer is null, so UpdatePanel returns at once, and meread is false, so the
    /// timer does nothing.
    /// </summary>
    public class SchedulePanel : UserControl, PanelInterface
    {
        public ArrayList scheduleList = new ArrayList();
        /// <summary>
        /// Device jobs, one four-item ArrayList each, in the order given below. Repeat index [3]
        /// follows the combo order: 0 hour, 1 week, 2 day, 3 month, 4 year, 5 none. UpdatePanel
        /// points this at the list in slot 1 of the machine's Tag, so changes to its items change
        /// the stored jobs.
        /// </summary>
        public ArrayList deviceScheduleSetting = new ArrayList();
        /// <summary>
        /// Group jobs in the same four-item shape. They are loaded from slot 2 of the first member
        /// of the group picked in comboBoxGroup, and refreshTimer_Tick applies them to every member
        /// of that group.
        /// </summary>
        public ArrayList groupScheduleSetting = new ArrayList();
        public SchedulePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set in Setup. It provides the tree of groups and machines and the SaveSettings call made
        /// after every apply.
        /// </summary>
        private MainForm mainform = null;
        /// <summary>
        /// The machine this panel drives. Its Tag must be an ArrayList whose slot 1 holds the
        /// device jobs. Cleanup sets it back to null.
        /// </summary>
        private AmtSystem computer = null;
        /// <summary>
        /// Read in Setup. In Admin mode the device clock is paired with UTC, otherwise with local
        /// time, both when delta is computed and on every tick.
        /// </summary>
        private AmtSecurityAdmin.ProvisioningMode mode;
        /// <summary>
        /// Device clock minus the chosen local clock, in 100 ns ticks. Example: the device reads
        /// 12:00:30 while the local clock reads 11:58:30, so delta is 120 s = 1,200,000,000 ticks,
        /// and every later tick shows local time plus two minutes.
        /// </summary>
        private long delta = 0;
        /// <summary>
        /// Becomes true only after the device clock was read successfully. Until then
        /// refreshTimer_Tick shows nothing and fires no jobs.
        /// </summary>
        private bool meread = false;
        /// <summary>
        /// The device minute whose jobs were last checked, so each job fires once in its minute.
        /// </summary>
        private DateTime lastChecked = DateTime.MinValue;

        //device schedule
        //0. enable, 1. power 0 on, 1 off 2.time 3.repeat time
        public int deviceSchedule_number = 0;

        //group schedule
        //0. enable, 1. power 0 on, 1 off 2.time 3.repeat time
        public int groupSchedule_number =0;
        /// <summary>
        /// The listener state exactly as Setup read it, before any re-enable.
        /// </summary>
        private bool redirectionPort = false;

        #region PanelInterface
        /// <summary>
        /// obj1 must be an AmtSystem; obj2 is not read. The steps run in a fixed order: listener
        /// check, terminal form, clock offset, then the rows. If the listener cannot be switched
        /// on, the later steps never run.
        /// </summary>
        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            computer = (AmtSystem)obj1;

            // The state is read from the device. A false result leads to one message and one
            // attempt to switch the listener on.
            redirectionPort = computer.Redirection.GetRedirectionListenerState();
            if (redirectionPort == false)
            {
                MessageBox.Show("RedirectPort is Disable\nHi-Manager will re-enable it", "KVM Redirection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    // !redirectionPort is true at this point, so this asks the device to turn the
                    // listener on. Only a WebException is caught.
                    computer.Redirection.SetRedirectionListenerState(!redirectionPort);
                }
                catch (System.Net.WebException exp)
                {
                    // If switching the listener on fails, Setup says so and stops here. No terminal
                    // form is created, the clock is not read and no rows are built.
                    MessageBox.Show(exp.Message, "KVM Redirection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            
            // The terminal form is created once per machine and kept in ControlForm. powerON and
            // powerOFF cast it to TerminalForm to stop serial before sending a command, so it has
            // to exist before any device job fires.
            if (computer.ControlForm == null)
            {
                computer.ControlForm = new TerminalForm(computer, null, true);
            }
            // Without NetworkTime, mode and delta are not read and meread is left as it was (false
            // for a new panel), so no device or group jobs fire.
            if (computer.NetworkTime != null)
            {
                mode = computer.SecurityAdmin.GetProvisioningMode();

                // read AMT device clock
                DateTime me;
        	    // The device clock is read only once. Every later device time is the local clock
        	    // plus delta, with no further reads.
        	    AmtCallStatus status = computer.NetworkTime.GetLowAccuracyTimeSynch(out me);
                if(status != AmtCallStatus.Success)
                {
                    Utils.ErrorMessageBox(this, "GetLowAccuracyTimeSynch", status);
                    meread = false;
                }
                else
                {
                    DateTime local;
                    // Delta is taken against UTC in Admin mode and against local time otherwise.
                    // refreshTimer_Tick makes the same choice, so the offset is always added back
                    // to the same kind of clock it came from.
                    if (mode == AmtSecurityAdmin.ProvisioningMode.Admin)
                    {
                        local = DateTime.UtcNow;
                    }
                    else
                    {
                        local = DateTime.Now;
                    }
                    delta = me.Ticks - local.Ticks;
                    meread = true;
                }
            }

            // Index 1 is tabPage2, the Device tab; index 0 is the Group tab.
            tabControlSchedule.SelectedIndex = 1;
            UpdatePanel();
        }

        /// <summary>
        /// Stops the job timer. When a terminal form exists, closes and disposes it and drops the
        /// machine. After that, UpdatePanel returns at once.
        /// </summary>
        public void Cleanup()
        {
            this.refreshTimer.Enabled = false;
            if (computer != null && computer.ControlForm != null)
            {
                ((TerminalForm)computer.ControlForm).Close();
                ((TerminalForm)computer.ControlForm).DisposeTerminal();
                computer.ControlForm = null;
                computer = null;
            }
        }

        /// <summary>
        /// Rebuilds both tabs. It removes the device rows, refills comboBoxGroup from the top-level
        /// tree nodes and picks a group, which rebuilds the group rows. It then adds one device row
        /// per saved job, or four blank rows when the machine has no list yet. Rows not applied are
        /// lost.
        /// </summary>
        public void UpdatePanel()
        {
            if (computer == null)
                return;

            //--------------------------------------
            //Device Schedule
            //--------------------------------------
            for (int i = panelDevice.Controls.Count-1; i >= 0; i--)
            {
                // Walks backward because Remove shifts the indices of later controls. Labels are
                // the designer's column headers and stay in place.
                Control ctl = panelDevice.Controls[i];
                if (ctl is Label)
                    continue;
                else
                    panelDevice.Controls.Remove(ctl);
            }

            // Row numbering restarts at 0, so the new rows are named with suffixes 0, 1, 2 and so
            // on. btnDeviceApply_Click reads them in that same order.
            deviceSchedule_number = 0;
            comboBoxGroup.Items.Clear();
            // Each top-level tree node is a group, and its index equals the combo index.
            // refreshTimer_Tick and the group handlers rely on that match.
            foreach (TreeNode parent in mainform.treeView.Nodes)
            {
                comboBoxGroup.Items.Add(parent.Text);
            }

            //Chose group view by desktop
            if (mainform.treeView.SelectedNode != null && mainform.treeView.SelectedNode.Parent != null)
            {
                // A selected machine shows its parent group; a selected group, or none, falls back
                // to the first group.
                comboBoxGroup.SelectedIndex = mainform.treeView.SelectedNode.Parent.Index;
                // Calls the handler directly so that the group rows are rebuilt for the chosen
                // group.
                comboBoxGroup_SelectedIndexChanged(null, null);
            }
            else
            {
                // Setting index 0 on an empty combo throws, so at least one top-level node must
                // exist here.
                comboBoxGroup.SelectedIndex = 0;
            }
           

            //show panel
            deviceScheduleSetting = (ArrayList)((ArrayList)computer.Tag)[1];
            // At this point deviceScheduleSetting is the very list held in Tag slot 1. A null slot
            // means no device jobs were ever applied to this machine.
            if (deviceScheduleSetting != null)
            {
                foreach (ArrayList scheduleSetting in deviceScheduleSetting)
                {
                    // Adding a row raises deviceSchedule_number, so the new row's controls carry
                    // the suffix deviceSchedule_number - 1. Example: the third saved job adds row
                    // 2, and the loop fills deviceEnableCheck2, devicePowerCombo2,
                    // deviceTimepicker2 and deviceRepeatCombo2.
                    btnAddDevice_Click(null, null);
                    foreach (Control ctl in panelDevice.Controls)
                    {
                        // disable / enable
                        if (ctl is CheckBox)
                        {
                            // Names are compared in full, so row 1 never matches a control from
                            // row 10.
                            if (ctl.Name == "deviceEnableCheck" + (deviceSchedule_number-1).ToString())
                            {
                                (ctl as CheckBox).Checked = (Boolean)scheduleSetting[0];
                                continue;
                            }
                        }

                        // power number
                        if (ctl is ComboBox)
                        {
                            // A combo that matched the power name skips the repeat test below. A
                            // combo that did not match falls through to it.
                            if (ctl.Name == "devicePowerCombo" + (deviceSchedule_number - 1).ToString())
                            {
                                (ctl as ComboBox).SelectedIndex = (int)scheduleSetting[1];
                                continue;
                            }
                        }

                        // time
                        if (ctl is DateTimePicker)
                        {
                            if (ctl.Name == "deviceTimepicker" + (deviceSchedule_number - 1).ToString())
                            {
                                (ctl as DateTimePicker).Value = (DateTime)scheduleSetting[2];
                                continue;
                            }
                        }

                        // repeat time
                        if (ctl is ComboBox)
                        {
                            if (ctl.Name == "deviceRepeatCombo" + (deviceSchedule_number - 1).ToString())
                            {
                                (ctl as ComboBox).SelectedIndex = (int)scheduleSetting[3];
                                continue;
                            }
                        }
                    }
                }
            }
            else
            {
                // This empty list is not written into Tag until SaveSettings runs after an apply.
                // With zero items in it, btnRemoveDevice_Click only removes rows from the screen.
                deviceScheduleSetting = new ArrayList();
                // Each blank row starts unchecked, with Power On, the picker's current time and
                // repeat None.
                btnAddDevice_Click(null, null);
                btnAddDevice_Click(null, null);
                btnAddDevice_Click(null, null);
                btnAddDevice_Click(null, null);
            }
        }

        public void ForceUpdatePanel()
        {
        }

        public void PerformAction(string command, object[] args)
        {
        }

      

        #endregion

        /// <summary>
        /// Opens SetAmtTimeForm modally, but only for a resolved machine; otherwise it does
        /// nothing.
        /// </summary>
        private void btnSetMETime_Click(object sender, EventArgs e)
        {
            if ((computer == null) || (computer.State != AmtSystemObjState.Resolved))
                return;

            SetAmtTimeForm form = new SetAmtTimeForm(computer);
            form.ShowDialog(this);

        }

        /// <summary>
        /// Runs on the UI thread at every tick of refreshTimer. The designer leaves Interval at its
        /// 100 ms default. Jobs match down to the minute only, so they are checked once in each
        /// device minute. A one-off job also clears its own enable flag after firing.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // The designer enables the timer at construction, so ticks arrive before Setup runs.
            // This guard keeps them idle until the clock offset is known.
            if (meread == false)
                return;

            DateTime local;
            DateTime me;
            // Rebuilds the device time from the current clock plus delta. For example, local
            // 10:00:00 with a delta of +5 minutes gives 10:05:00. In the Admin branch the label is
            // marked UTC.
            if (mode == AmtSecurityAdmin.ProvisioningMode.Admin)
            {
                local = DateTime.UtcNow;
                me = new DateTime(local.Ticks + delta, DateTimeKind.Utc);
                labelCurrentTime.Text = me.ToString() + " (UTC)";
            }
            else
            {
                local = DateTime.Now;
                me = new DateTime(local.Ticks + delta, DateTimeKind.Local);
                labelCurrentTime.Text = me.ToString();
            }

            // Seconds are dropped, so every tick from 10:05:00 to 10:05:59 gives the same minute
            // and only the first one gets past. DateTime equality compares ticks only, so the Kind
            // does not matter here.
            DateTime minute = new DateTime(me.Year, me.Month, me.Day, me.Hour, me.Minute, 0);
            if (minute == lastChecked)
                return;
            lastChecked = minute;

            if (deviceScheduleSetting != null)
            {
                // i is counted alongside the foreach so that the one-off branch can reach the same
                // entry by index.
                int i = 0;
                foreach(ArrayList temp in deviceScheduleSetting){
                    if ((Boolean)temp[0] == true)
                    {
                        // Repeat 5 compares the full date as well, so a job whose picked day has
                        // already passed never fires.
                        if ((int)temp[3] == 5)// none repeat
                        {
                            if (me.Date == ((DateTime)temp[2]).Date)
                                if (me.Hour == ((DateTime)temp[2]).Hour)
                                    if (me.Minute == ((DateTime)temp[2]).Minute)
                                    {
                                        // Power index 0 calls powerON; any other value calls
                                        // powerOFF. All jobs that match in one minute fire in list
                                        // order.
                                        if ((int)temp[1] == 0)//ON
                                            powerON();
                                        else
                                            powerOFF();

                                        ((ArrayList)deviceScheduleSetting[i])[0] = false;
                                        // SaveSettings stores the cleared flag and then rebuilds
                                        // every row through UpdatePanel, so any unapplied edits on
                                        // screen are replaced.
                                        SaveSettings();
                                    }
                        }
                        else if ((int)temp[3] == 4)//year
                        {
                            // Repeat 4 ignores the year and matches month, day, hour and minute.
                            if (me.Month == ((DateTime)temp[2]).Month)
                                if (me.Day == ((DateTime)temp[2]).Day)
                                    if (me.Hour == ((DateTime)temp[2]).Hour)
                                        if (me.Minute == ((DateTime)temp[2]).Minute)
                                        {
                                            if ((int)temp[1] == 0)//ON
                                                powerON();
                                            else
                                                powerOFF();
                                        }
                        }
                        else if ((int)temp[3] == 3)//month
                        {
                            // Repeat 3 matches the day of the month, so a job picked on day 31
                            // skips every month shorter than that.
                            if (me.Day == ((DateTime)temp[2]).Day)
                                if (me.Hour == ((DateTime)temp[2]).Hour)
                                    if (me.Minute == ((DateTime)temp[2]).Minute)
                                    {
                                        if ((int)temp[1] == 0)//ON
                                            powerON();
                                        else
                                            powerOFF();
                                    }
                        }
                        else if ((int)temp[3] == 2)//day
                        {
                            // Repeat 2 matches hour and minute only, so it fires once each day.
                            if (me.Hour == ((DateTime)temp[2]).Hour)
                                if (me.Minute == ((DateTime)temp[2]).Minute)
                                {
                                    if ((int)temp[1] == 0)//ON
                                        powerON();
                                    else
                                        powerOFF();
                                }
                        }
                        else if ((int)temp[3] == 1)//week
                        {
                            // Repeat 1 uses the weekday of the picked date, not the date itself.
                            if (me.DayOfWeek == ((DateTime)temp[2]).DayOfWeek)
                                if (me.Hour == ((DateTime)temp[2]).Hour)
                                    if (me.Minute == ((DateTime)temp[2]).Minute)
                                    {
                                        if ((int)temp[1] == 0)//ON
                                            powerON();
                                        else
                                            powerOFF();
                                    }
                        }
                        else if ((int)temp[3] == 0)//hour
                        {
                            // Repeat 0 matches the minute alone, so a job picked at 08:15 fires at
                            // a quarter past every hour.
                            if (me.Minute == ((DateTime)temp[2]).Minute)
                            {
                                if ((int)temp[1] == 0)//ON
                                    powerON();
                                else
                                    powerOFF();
                            }
                        }
                    }
                    i++;
                }
            }

            if (groupScheduleSetting != null)
            {
                int i = 0;
                // root is the group currently shown in comboBoxGroup, and its jobs act on every
                // member under it. comboBoxGroup must have a selection, since index -1 is not a
                // valid node.
                TreeNode root = mainform.treeView.Nodes[comboBoxGroup.SelectedIndex];
                foreach (ArrayList temp in groupScheduleSetting)
                {
                    if ((Boolean)temp[0] == true)
                    {
                        // Matching works the same way as in the device loop, but a fired one-off
                        // clears its flag inside groupScheduleSetting.
                        if ((int)temp[3] == 5)// none repeat
                        {
                            if (me.Date == ((DateTime)temp[2]).Date)
                                if (me.Hour == ((DateTime)temp[2]).Hour)
                                    if (me.Minute == ((DateTime)temp[2]).Minute)
                                    {
                                        // groupPowerON and groupPowerOFF walk every direct child
                                        // of root.
                                        if ((int)temp[1] == 0)//ON
                                            groupPowerON(root);
                                        else
                                            groupPowerOFF(root);

                                        ((ArrayList)groupScheduleSetting[i])[0] = false;
                                        SaveSettings();
                                    }
                        }
                        else if ((int)temp[3] == 4)//year
                        {
                            if (me.Month == ((DateTime)temp[2]).Month)
                                if (me.Day == ((DateTime)temp[2]).Day)
                                    if (me.Hour == ((DateTime)temp[2]).Hour)
                                        if (me.Minute == ((DateTime)temp[2]).Minute)
                                        {
                                            if ((int)temp[1] == 0)//ON
                                                groupPowerON(root);
                                            else
                                                groupPowerOFF(root);
                                        }
                        }
                        else if ((int)temp[3] == 3)//month
                        {
                            if (me.Day == ((DateTime)temp[2]).Day)
                                if (me.Hour == ((DateTime)temp[2]).Hour)
                                    if (me.Minute == ((DateTime)temp[2]).Minute)
                                    {
                                        if ((int)temp[1] == 0)//ON
                                            groupPowerON(root);
                                        else
                                            groupPowerOFF(root);
                                    }
                        }
                        else if ((int)temp[3] == 2)//day
                        {
                            if (me.Hour == ((DateTime)temp[2]).Hour)
                                if (me.Minute == ((DateTime)temp[2]).Minute)
                                {
                                    if ((int)temp[1] == 0)//ON
                                        groupPowerON(root);
                                    else
                                        groupPowerOFF(root);
                                }
                        }
                        else if ((int)temp[3] == 1)//week
                        {
                            if (me.DayOfWeek == ((DateTime)temp[2]).DayOfWeek)
                                if (me.Hour == ((DateTime)temp[2]).Hour)
                                    if (me.Minute == ((DateTime)temp[2]).Minute)
                                    {
                                        if ((int)temp[1] == 0)//ON
                                            groupPowerON(root);
                                        else
                                            groupPowerOFF(root);
                                    }
                        }
                        else if ((int)temp[3] == 0)//hour
                        {
                            if (me.Minute == ((DateTime)temp[2]).Minute)
                            {
                                if ((int)temp[1] == 0)//ON
                                    groupPowerON(root);
                                else
                                    groupPowerOFF(root);
                            }
                        }
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the group tab for the group picked in comboBoxGroup. It removes the old rows,
        /// reloads the group job list, and adds one row per job or four blank rows.
        /// </summary>
        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            //clean panel
            for (int i = panelGroup.Controls.Count - 1; i >= 0; i--)
            {
                // Walking backward keeps the indices valid while removing. The header Labels and
                // comboBoxGroup itself live in panelGroup and are kept.
                Control ctl = panelGroup.Controls[i];
                if (ctl is Label || ctl.Name == "comboBoxGroup")
                    continue;
                else
                    panelGroup.Controls.Remove(ctl);
            }

            // Row suffixes restart at 0 for the rebuilt rows.
            groupSchedule_number = 0;

            //search node
            TreeNode node = mainform.treeView.Nodes[comboBoxGroup.SelectedIndex];
            // An empty group leaves the tab with no rows and keeps groupScheduleSetting from the
            // group shown before.
            if (node.Nodes.Count == 0)
            {
                return;
            }
            // Jobs are read from the first member only. btnGroupApply_Click writes the same rows
            // to every member, so after an apply all members hold matching lists.
            groupScheduleSetting = (ArrayList)((ArrayList)((AmtSystem)node.Nodes[0].Tag).Tag)[2];
            //create panel
            if (groupScheduleSetting != null)
            {
                foreach (ArrayList temp in groupScheduleSetting)
                {
                    // As on the device tab, the new row's controls end in groupSchedule_number - 1
                    // and the inner loop fills only those four.
                    btnAddGroup_Click(null, null);
                    foreach (Control ctl in panelGroup.Controls)
                    {
                        // disable / enable
                        if (ctl is CheckBox)
                        {
                            if (ctl.Name == "groupEnableCheck" + (groupSchedule_number - 1).ToString())
                            {
                                (ctl as CheckBox).Checked = (Boolean)temp[0];
                                continue;
                            }
                        }

                        // power number
                        if (ctl is ComboBox)
                        {
                            if (ctl.Name == "groupPowerCombo" + (groupSchedule_number - 1).ToString())
                            {
                                (ctl as ComboBox).SelectedIndex = (int)temp[1];
                                continue;
                            }
                        }

                        // time
                        if (ctl is DateTimePicker)
                        {
                            if (ctl.Name == "groupTimepicker" + (groupSchedule_number - 1).ToString())
                            {
                                (ctl as DateTimePicker).Value = (DateTime)temp[2];
                                continue;
                            }
                        }

                        // repeat time
                        if (ctl is ComboBox)
                        {
                            if (ctl.Name == "groupRepeatCombo" + (groupSchedule_number - 1).ToString())
                            {
                                (ctl as ComboBox).SelectedIndex = (int)temp[3];
                                continue;
                            }
                        }
                    }
                }
            }
            else
            {
                // This list stays with the panel and reaches the members' Tag only through
                // btnGroupApply_Click.
                groupScheduleSetting = new ArrayList();
                btnAddGroup_Click(null, null);
                btnAddGroup_Click(null, null);
                btnAddGroup_Click(null, null);
                btnAddGroup_Click(null, null);
            }

        }

        /// <summary>
        /// Adds one row of four controls at y = 55 + 30 × row, below the group combo and the
        /// headers; for example, row 2 sits at y 115. The x positions line up with the header
        /// labels. Each name ends in the row number, which is how every other method finds the
        /// control.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            CheckBox column_0 = new CheckBox();
            ComboBox column_1 = new ComboBox();
            DateTimePicker column_2 = new DateTimePicker();
            ComboBox column_3 = new ComboBox();
            
            column_0.Location = new System.Drawing.Point(8, 55 + groupSchedule_number * 30);
            column_0.Width = 15;
            column_0.Checked = false;
            column_0.Name = "groupEnableCheck" + groupSchedule_number.ToString();
            panelGroup.Controls.Add(column_0);

            column_1.Location = new System.Drawing.Point(33, 55 + groupSchedule_number * 30);
            column_1.Width = 101;
            // The item order fixes the stored power index: 0 is Power On, 1 is Power Off.
            column_1.Items.Add("Power On");
            column_1.Items.Add("Power Off");
            column_1.DropDownStyle = ComboBoxStyle.DropDownList;
            column_1.SelectedIndex = 0;
            column_1.Name = "groupPowerCombo" + groupSchedule_number.ToString();
            panelGroup.Controls.Add(column_1);

            column_2.Location = new System.Drawing.Point(140, 55 + groupSchedule_number * 30);
            column_2.Width = 167;
            column_2.Format = DateTimePickerFormat.Custom;
            column_2.CustomFormat = "yyyy/MM/dd HH:mm ddd";
            column_2.Name = "groupTimepicker" + groupSchedule_number.ToString();
            panelGroup.Controls.Add(column_2);

            column_3.Location = new System.Drawing.Point(313, 55 + groupSchedule_number * 30);
            column_3.Width = 121;
            // This order defines the repeat index stored at [3] and tested in refreshTimer_Tick.
            // Reordering the items would change which rule already saved jobs follow.
            column_3.Items.Add("Every hour");
            column_3.Items.Add("Every week");
            column_3.Items.Add("Every day");
            column_3.Items.Add("Every month");
            column_3.Items.Add("Every year");
            column_3.Items.Add("None");
            column_3.DropDownStyle = ComboBoxStyle.DropDownList;
            column_3.SelectedIndex = 5;
            column_3.Name = "groupRepeatCombo" + groupSchedule_number.ToString();
            panelGroup.Controls.Add(column_3);

            // Incremented last, so all four controls of this row carry the value from before the
            // increment.
            groupSchedule_number++;
        }

        /// <summary>
        /// After a warning prompt, copies the group rows into slot 2 of every member's Tag list. It
        /// needs this machine to be resolved and the group to have members.
        /// </summary>
        private void btnGroupApply_Click(object sender, EventArgs e)
        {
            if ((computer == null) || (computer.State != AmtSystemObjState.Resolved))
                return;

            TreeNode node = mainform.treeView.Nodes[comboBoxGroup.SelectedIndex];
            if (node.Nodes.Count != 0)
                if (MessageBox.Show(this, "Power off device may cause OS crash.\nDo you really want to do this?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    //read information
                    Boolean checkbox = false;
                    int combobox_power = 0;
                    DateTime time = DateTime.Now;
                    int combobox_repeat = 0;

                    // Every member gets the same rows. An existing list is cleared and refilled in
                    // place, and a null slot gets a new list.
                    foreach (TreeNode temp in mainform.treeView.Nodes[comboBoxGroup.SelectedIndex].Nodes)
                    {
                        groupScheduleSetting = (ArrayList)((ArrayList)((AmtSystem)temp.Tag).Tag)[2];
                        if (groupScheduleSetting != null)
                            groupScheduleSetting.Clear();
                        else
                            groupScheduleSetting = new ArrayList();

                        // Rows are read by suffix from 0 to groupSchedule_number - 1, so the list
                        // order matches the screen order.
                        for (int i = 0; i < groupSchedule_number; i++)
                        {
                            foreach (Control ctl in panelGroup.Controls)
                            {
                                // disable / enable
                                if (ctl is CheckBox && ctl.Name == "groupEnableCheck" + i.ToString())
                                    checkbox = (ctl as CheckBox).Checked;
                                // power number
                                else if (ctl is ComboBox && ctl.Name == "groupPowerCombo" + i.ToString())
                                    combobox_power = (ctl as ComboBox).SelectedIndex;
                                // time
                                else if (ctl is DateTimePicker && ctl.Name == "groupTimepicker" + i.ToString())
                                    time = (ctl as DateTimePicker).Value;
                                // repeat time
                                else if (ctl is ComboBox && ctl.Name == "groupRepeatCombo" + i.ToString())
                                    combobox_repeat = (ctl as ComboBox).SelectedIndex;
                            }

                            // Each row becomes a new four-item list in the order refreshTimer_Tick
                            // reads.
                            ArrayList temp1 = new ArrayList();
                            temp1.Add(checkbox);
                            temp1.Add(combobox_power);
                            temp1.Add(time);
                            temp1.Add(combobox_repeat);

                            groupScheduleSetting.Add(temp1);
                        }

                        ((ArrayList)((AmtSystem)mainform.treeView.Nodes[comboBoxGroup.SelectedIndex].Nodes[temp.Index].Tag).Tag)[2] = groupScheduleSetting;
                    }

                    // The applied jobs are checked in this minute too.
                    lastChecked = DateTime.MinValue;
                    // Unlike device apply, this skips the panel's SaveSettings, so the rows are
                    // not rebuilt and groupScheduleSetting stays on the last member's list.
                    mainform.SaveSettings();
                    MessageBox.Show(this, "Apply Successfully", "Apply Successfully", MessageBoxButtons.OK);
                }
        }

        /// <summary>
        /// Builds the same row as btnAddGroup_Click, but in panelDevice at y = 33 + 30 × row, under
        /// headers at y 9; for example, row 3 sits at y 123. The names use the device prefixes.
        /// </summary>
        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            CheckBox column_0 = new CheckBox();
            ComboBox column_1 = new ComboBox();
            DateTimePicker column_2 = new DateTimePicker();
            ComboBox column_3 = new ComboBox();

            column_0.Location = new System.Drawing.Point(8, 33 + deviceSchedule_number * 30);
            column_0.Width = 15;
            column_0.Checked = false;
            column_0.Name = "deviceEnableCheck" + deviceSchedule_number.ToString();
            panelDevice.Controls.Add(column_0);

            column_1.Location = new System.Drawing.Point(33, 33 + deviceSchedule_number * 30);
            column_1.Width = 101;
            column_1.Items.Add("Power On");
            column_1.Items.Add("Power Off");
            column_1.DropDownStyle = ComboBoxStyle.DropDownList;
            column_1.SelectedIndex = 0;
            column_1.Name = "devicePowerCombo" + deviceSchedule_number.ToString();
            panelDevice.Controls.Add(column_1);

            column_2.Location = new System.Drawing.Point(140, 33 + deviceSchedule_number * 30);
            column_2.Width = 167;
            column_2.Format = DateTimePickerFormat.Custom;
            column_2.CustomFormat = "yyyy/MM/dd HH:mm ddd";
            column_2.Name = "deviceTimepicker" + deviceSchedule_number.ToString();
            panelDevice.Controls.Add(column_2);

            column_3.Location = new System.Drawing.Point(313, 33 + deviceSchedule_number * 30);
            column_3.Width = 121;
            column_3.Items.Add("Every hour");
            column_3.Items.Add("Every week");
            column_3.Items.Add("Every day");
            column_3.Items.Add("Every month");
            column_3.Items.Add("Every year");
            column_3.Items.Add("None");
            column_3.DropDownStyle = ComboBoxStyle.DropDownList;
            column_3.SelectedIndex = 5;
            column_3.Name = "deviceRepeatCombo" + deviceSchedule_number.ToString();
            panelDevice.Controls.Add(column_3);

            deviceSchedule_number++;

        }

        /// <summary>
        /// Removes the last row. When every shown row is saved (the counts are equal and non-zero),
        /// it drops the last saved job and saves, and the rebuild shows one row fewer: 4 saved and
        /// 4 shown become 3 and 3. Otherwise it removes only the last row on screen, such as one
        /// added but not yet applied.
        /// </summary>
        private void btnRemoveDevice_Click(object sender, EventArgs e)
        {
            if (deviceScheduleSetting.Count > 0 && deviceScheduleSetting.Count == deviceSchedule_number)
            {
                deviceScheduleSetting.RemoveAt(deviceScheduleSetting.Count - 1);
                SaveSettings();
                return;
            }

            if (deviceSchedule_number > 0 )
            {
                // Walks backward so that removing a control does not shift the ones still to be
                // checked.
                for (int i = panelDevice.Controls.Count - 1; i >= 0; i--)
                {
                    Control ctl = panelDevice.Controls[i];
                    if (ctl is CheckBox && ctl.Name == "deviceEnableCheck" + (deviceSchedule_number - 1).ToString())
                        panelDevice.Controls.Remove(ctl);
                    else if (ctl is ComboBox && ctl.Name == "devicePowerCombo" + (deviceSchedule_number - 1).ToString())
                        panelDevice.Controls.Remove(ctl);
                    else if (ctl is DateTimePicker && ctl.Name == "deviceTimepicker" + (deviceSchedule_number - 1).ToString())
                        panelDevice.Controls.Remove(ctl);
                    else if (ctl is ComboBox && ctl.Name == "deviceRepeatCombo" + (deviceSchedule_number - 1).ToString())
                        panelDevice.Controls.Remove(ctl);
                    else
                        continue;

                }
                // Lowering the count lets the next added row reuse the freed suffix.
                deviceSchedule_number--;
            }
        }

        /// <summary>
        /// After the warning, replaces the saved device jobs with the current rows in row order,
        /// then saves and rebuilds.
        /// </summary>
        private void btnDeviceApply_Click(object sender, EventArgs e)
        {
            if ((computer == null) || (computer.State != AmtSystemObjState.Resolved))
                return;

            if (MessageBox.Show(this, "Power off device may cause OS crash.\nDo you really want to do this?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                //read information
                Boolean checkbox = false;
                int combobox_power = 0;
                DateTime time = DateTime.Now;
                int combobox_repeat = 0;

                // Cleared in place, so the same list object stays in Tag slot 1.
                if (deviceScheduleSetting != null)
                    deviceScheduleSetting.Clear();

                // Each row is read by its suffix, and its controls are located by scanning all of
                // panelDevice.
                for (int i = 0; i < deviceSchedule_number; i++)
                {
                    foreach (Control ctl in panelDevice.Controls)
                    {
                        // disable / enable
                        if (ctl is CheckBox && ctl.Name == "deviceEnableCheck" + i.ToString())
                            checkbox = (ctl as CheckBox).Checked;
                        // power number
                        else if (ctl is ComboBox && ctl.Name == "devicePowerCombo" + i.ToString())
                            combobox_power = (ctl as ComboBox).SelectedIndex;
                        // time
                        else if (ctl is DateTimePicker && ctl.Name == "deviceTimepicker" + i.ToString())
                            time = (ctl as DateTimePicker).Value;
                        // repeat time
                        else if (ctl is ComboBox && ctl.Name == "deviceRepeatCombo" + i.ToString())
                            combobox_repeat = (ctl as ComboBox).SelectedIndex;
                    }

                    ArrayList temp = new ArrayList();
                    temp.Add(checkbox);
                    temp.Add(combobox_power);
                    temp.Add(time);
                    temp.Add(combobox_repeat);

                    deviceScheduleSetting.Add(temp);
                }

                // Resetting lastChecked lets refreshTimer_Tick test the new jobs within the
                // current minute.
                lastChecked = DateTime.MinValue;
                // SaveSettings writes the list to Tag, asks the main form to save, and rebuilds
                // the rows from the saved list.
                SaveSettings();
                MessageBox.Show(this, "Apply Successfully", "Apply Successfully", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the device list into Tag slot 1, asks the main form to save, then rebuilds both
        /// tabs through UpdatePanel.
        /// </summary>
        private void SaveSettings()
        {
            ((ArrayList)computer.Tag)[1] = deviceScheduleSetting;
            mainform.SaveSettings();
            // UpdatePanel removes and recreates every row, so edits on screen that were not
            // applied are lost.
            UpdatePanel();
        }

        // device
        private void powerON()
        {
            // Skips a machine that is missing, unresolved or without Remote. It stops serial on
            // the terminal form, waits, and sends the command; this call differs from the one in
            // powerOFF only in its first argument.
            if ((computer == null) || (computer.State != AmtSystemObjState.Resolved) || (computer.Remote == null))
                return;
            
            ((TerminalForm)computer.ControlForm).StopSerial();
            // The timer tick runs on the UI thread, so this sleep stalls the panel for 100 ms per
            // command.
            System.Threading.Thread.Sleep(100);
            computer.Remote.SendRemoteControl(0x11, 0x157, 0x00, 0, 0, 0x00);
        }

        // device
        private void powerOFF()
        {
            if ((computer == null) || (computer.State != AmtSystemObjState.Resolved) || (computer.Remote == null))
                return;

            // Only the power-off path stops an active redirection session before sending the
            // command.
            if(computer.RedirectorWrapper.RedirectActive == true)
                computer.RedirectorWrapper.StopRedirect();
            ((TerminalForm)computer.ControlForm).StopSerial();
            System.Threading.Thread.Sleep(100);
            computer.Remote.SendRemoteControl(0x12, 0x157, 0x00, 0, 0, 0x00);
        }

        // group
        private void groupPowerON(TreeNode root)
        {
            // Walks only the direct children of root. A member without a terminal form is still
            // sent the command; only its serial stop is skipped.
            AmtSystem computer_child = null;

            if (root.Nodes.Count != 0)
                foreach (TreeNode node in root.Nodes)
                {
                    computer_child = (AmtSystem)node.Tag;
                    // A member that is null, unresolved or without Remote is skipped.
                    if ((computer_child == null) || (computer_child.State != AmtSystemObjState.Resolved) || (computer_child.Remote == null))
                        continue;
                    if (computer_child.ControlForm != null)
                        ((TerminalForm)computer_child.ControlForm).StopSerial();
                    // The panel waits 100 ms per member on the UI thread, so a group of five
                    // resolved members stalls a tick for about half a second before counting the
                    // calls themselves.
                    System.Threading.Thread.Sleep(100);
                    computer_child.Remote.SendRemoteControl(0x11, 0x157, 0x00, 0, 0, 0x00);
                }
        }

        // group
        private void groupPowerOFF(TreeNode root)
        {
            AmtSystem computer_child = null;

            if (root.Nodes.Count != 0)
                foreach (TreeNode node in root.Nodes)
                {
                    computer_child = (AmtSystem)node.Tag;
                    // A member that is null, unresolved or without Remote is skipped.
                    if ((computer_child == null) || (computer_child.State != AmtSystemObjState.Resolved) || (computer_child.Remote == null))
                        continue;

                    // Stops an active redirection session first, as powerOFF does for the single
                    // machine.
                    if (computer_child.RedirectorWrapper.RedirectActive == true)
                        computer_child.RedirectorWrapper.StopRedirect();
                    if (computer_child.ControlForm != null)
                        ((TerminalForm)computer_child.ControlForm).StopSerial();
                    System.Threading.Thread.Sleep(100);
                    computer_child.Remote.SendRemoteControl(0x12, 0x157, 0x00, 0, 0, 0x00);
                }
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCurrentTime = new System.Windows.Forms.Label();
            this.tabControlSchedule = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnGroupApply = new System.Windows.Forms.Button();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnDeviceApply = new System.Windows.Forms.Button();
            this.btnRemoveDevice = new System.Windows.Forms.Button();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.btnSetMETime = new System.Windows.Forms.Button();
            this.tabControlSchedule.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Schedule";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(28, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Device Current Time:";
            // 
            // labelCurrentTime
            // 
            this.labelCurrentTime.AutoSize = true;
            this.labelCurrentTime.Location = new System.Drawing.Point(155, 50);
            this.labelCurrentTime.Name = "labelCurrentTime";
            this.labelCurrentTime.Size = new System.Drawing.Size(59, 15);
            this.labelCurrentTime.TabIndex = 4;
            this.labelCurrentTime.Text = "Unknown";
            // 
            // tabControlSchedule
            // 
            this.tabControlSchedule.Controls.Add(this.tabPage1);
            this.tabControlSchedule.Controls.Add(this.tabPage2);
            this.tabControlSchedule.Location = new System.Drawing.Point(8, 73);
            this.tabControlSchedule.Name = "tabControlSchedule";
            this.tabControlSchedule.SelectedIndex = 0;
            this.tabControlSchedule.Size = new System.Drawing.Size(469, 267);
            this.tabControlSchedule.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnGroupApply);
            this.tabPage1.Controls.Add(this.panelGroup);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(461, 239);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Group";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnGroupApply
            // 
            this.btnGroupApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGroupApply.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_apply;
            this.btnGroupApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGroupApply.Location = new System.Drawing.Point(380, 212);
            this.btnGroupApply.Name = "btnGroupApply";
            this.btnGroupApply.Size = new System.Drawing.Size(75, 23);
            this.btnGroupApply.TabIndex = 1;
            this.btnGroupApply.Text = "    Apply";
            this.btnGroupApply.UseVisualStyleBackColor = true;
            this.btnGroupApply.Click += new System.EventHandler(this.btnGroupApply_Click);
            // 
            // panelGroup
            // 
            this.panelGroup.AutoScroll = true;
            this.panelGroup.Controls.Add(this.label6);
            this.panelGroup.Controls.Add(this.label7);
            this.panelGroup.Controls.Add(this.label8);
            this.panelGroup.Controls.Add(this.comboBoxGroup);
            this.panelGroup.Location = new System.Drawing.Point(0, 0);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(461, 206);
            this.panelGroup.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.Location = new System.Drawing.Point(314, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 15);
            this.label6.TabIndex = 32;
            this.label6.Text = "Repeat";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label7.Location = new System.Drawing.Point(33, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 15);
            this.label7.TabIndex = 30;
            this.label7.Text = "Power Setting";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(140, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 15);
            this.label8.TabIndex = 31;
            this.label8.Text = "Time";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.Location = new System.Drawing.Point(6, 6);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(427, 23);
            this.comboBoxGroup.TabIndex = 0;
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnDeviceApply);
            this.tabPage2.Controls.Add(this.btnRemoveDevice);
            this.tabPage2.Controls.Add(this.btnAddDevice);
            this.tabPage2.Controls.Add(this.panelDevice);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(461, 239);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Device";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnDeviceApply
            // 
            this.btnDeviceApply.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_apply;
            this.btnDeviceApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeviceApply.Location = new System.Drawing.Point(380, 212);
            this.btnDeviceApply.Name = "btnDeviceApply";
            this.btnDeviceApply.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceApply.TabIndex = 3;
            this.btnDeviceApply.Text = "    Apply";
            this.btnDeviceApply.UseVisualStyleBackColor = true;
            this.btnDeviceApply.Click += new System.EventHandler(this.btnDeviceApply_Click);
            // 
            // btnRemoveDevice
            // 
            this.btnRemoveDevice.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_remove;
            this.btnRemoveDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRemoveDevice.Location = new System.Drawing.Point(90, 212);
            this.btnRemoveDevice.Name = "btnRemoveDevice";
            this.btnRemoveDevice.Size = new System.Drawing.Size(128, 23);
            this.btnRemoveDevice.TabIndex = 2;
            this.btnRemoveDevice.Text = "     Remove last item";
            this.btnRemoveDevice.UseVisualStyleBackColor = true;
            this.btnRemoveDevice.Click += new System.EventHandler(this.btnRemoveDevice_Click);
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_btn_add;
            this.btnAddDevice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAddDevice.Location = new System.Drawing.Point(6, 212);
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new System.Drawing.Size(78, 23);
            this.btnAddDevice.TabIndex = 1;
            this.btnAddDevice.Text = "     Add item";
            this.btnAddDevice.UseVisualStyleBackColor = true;
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // panelDevice
            // 
            this.panelDevice.AutoScroll = true;
            this.panelDevice.Controls.Add(this.label5);
            this.panelDevice.Controls.Add(this.label3);
            this.panelDevice.Controls.Add(this.label4);
            this.panelDevice.Location = new System.Drawing.Point(0, 0);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(461, 206);
            this.panelDevice.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label5.Location = new System.Drawing.Point(313, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 15);
            this.label5.TabIndex = 21;
            this.label5.Text = "Repeat";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(33, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 15);
            this.label3.TabIndex = 19;
            this.label3.Text = "Power Setting";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label4.Location = new System.Drawing.Point(140, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 15);
            this.label4.TabIndex = 20;
            this.label4.Text = "Time";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // btnSetMETime
            // 
            this.btnSetMETime.BackColor = System.Drawing.Color.Transparent;
            this.btnSetMETime.BackgroundImage = global::Hi_Manager.Properties.Resources.AMT_schedule_icon;
            this.btnSetMETime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetMETime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetMETime.FlatAppearance.BorderSize = 0;
            this.btnSetMETime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetMETime.Location = new System.Drawing.Point(13, 50);
            this.btnSetMETime.Name = "btnSetMETime";
            this.btnSetMETime.Size = new System.Drawing.Size(14, 14);
            this.btnSetMETime.TabIndex = 2;
            this.btnSetMETime.UseVisualStyleBackColor = false;
            this.btnSetMETime.Click += new System.EventHandler(this.btnSetMETime_Click);
            // 
            // SchedulePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControlSchedule);
            this.Controls.Add(this.labelCurrentTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSetMETime);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(483, 347);
            this.Name = "SchedulePanel";
            this.Size = new System.Drawing.Size(483, 347);
            this.tabControlSchedule.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelGroup.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private Button btnSetMETime;
        private Label label2;
        private Label labelCurrentTime;
        private TabControl tabControlSchedule;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btnGroupApply;
        private Panel panelGroup;
        /// <summary>
        /// Holds the header Labels and the rows built at run time. AutoScroll makes rows below its
        /// 206-pixel height reachable.
        /// </summary>
        private Panel panelDevice;
        /// <summary>
        /// Enabled at construction by InitializeComponent and switched off only by Cleanup.
        /// </summary>
        private Timer refreshTimer;
        private Label label6;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Sits inside panelGroup, which is why the group row cleanup skips it by name.
        /// </summary>
        private ComboBox comboBoxGroup;
        private Button btnAddDevice;
        private Label label5;
        private Label label3;
        private Label label4;
        private Button btnRemoveDevice;
        private Button btnDeviceApply;
    }
}
