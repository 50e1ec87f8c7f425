/*
 * Lists the AMT systems under one tree group and lets the user power selected ones on, off or
 * reset them. Setup stores the main form and group node, then UpdatePanel fills one list row per
 * child node, so row index i always pairs with child node i, which every handler relies on.
 * Selecting rows turns on the redirection listener if needed, attaches a TerminalForm to each
 * joined system, reads its power state and enables the buttons. The buttons and the matching
 * context-menu items share the same click handlers, which hand the command to that system's
 * TerminalForm. The computer field holds the last system handled and is shared by the handlers and
 * Cleanup.
 */
using System;
using System.Collections;
using System.Net;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityStack.AmtRemoteControl;
using ManageabilityControls;
using Hi_Manager.Properties;


namespace Hi_Manager.Panels
{
    // This panel shows all the power control options for the selected group of AMT systems.
    public partial class PowerControlPanel : UserControl, PanelInterface
    {
        /// <summary>
        /// The text for a state is the entry at the integer value of AmtPowerStates, so this order
        /// must follow that enum's numbering; the 17 entries cover indices 0 to 16, and a value
        /// outside that range throws in the selection handler.
        /// </summary>
        private string[] PowerStates = new string[]{
            "Full power (S0)",
            "Sleeping with full context (S1)",
            "Sleeping without context (S2)",
            "Sleeping with memory context only (S3)",
            "Hibernating (S4)",
            "Soft off (S5)",
            "Hibernating / Soft Off (S4 or S5)",
            "Mechanical off",
            "Sleep state (S1,S2 or S3)",
            "Sleep state (S1,S2,S3 or S4)",
            "Softoff override",
            "Powered on (Legacy on)",
            "Powered off (Legacy off)",
            "Unknown Power State (Code 13)",
            "Unknown Power State (Code 14)",
            "Unknown Power State (Code 15)",
            "Unable to obtain power state"
        };


        MainForm mainform;
        TreeNode selectedGroup;

        /// <summary>
        /// Set by the selection handler, the click handlers and the loop over selected rows;
        /// Cleanup only closes the TerminalForm of this one system.
        /// </summary>
        AmtSystem computer;
        /// <summary>
        /// Filled together with g_BatteryPower and g_OsLockup by GetSystemPowerStateEx; only the
        /// state is shown in the list.
        /// </summary>
        public AmtPowerStates CurrentPowerState;
        public bool g_BatteryPower;
        public bool g_OsLockup;
        bool redirectionPort;


        public PowerControlPanel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// obj1 must be a non-null TreeNode, since the cast and UpdatePanel use it directly; obj2
        /// is not used. The buttons start disabled until a joined row is selected.
        /// </summary>
        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            selectedGroup = (TreeNode)obj1;

            btnPowerOn.Enabled = false;
            btnPowerOff.Enabled = false;
            btnReset.Enabled = false;

            UpdatePanel();
        }


        public void Cleanup()
        {
            // The group and computer fields are reset only when a form existed; the form is
            // closed, disposed and unlinked so the next selection builds a fresh TerminalForm.
            if (computer != null)
            {
                if (computer.ControlForm != null)
                {
                    ((TerminalForm)computer.ControlForm).Close();
                    ((TerminalForm)computer.ControlForm).DisposeTerminal();
                    computer.ControlForm = null;

                    selectedGroup = null;
                    computer = null;
                }
            }
        }


        /// <summary>
        /// Each child node's Tag must be an AmtSystem whose own Tag is an ArrayList with the
        /// display name as a string at index 0. A system that is not Joined shows "Unknown" in the
        /// power column, because only joined systems are asked for their power-saving options.
        /// </summary>
        public void UpdatePanel()
        {
            listViewPowerControl.Items.Clear();
            if (selectedGroup.Nodes.Count != 0)
            {
                foreach (TreeNode item in selectedGroup.Nodes)
                {
                    ListViewItem lvItem = new ListViewItem(
                        (string)((ArrayList)((AmtSystem)item.Tag).Tag)[0], 0);

                    lvItem.SubItems.Add(((AmtSystem)item.Tag).HostName);
                    lvItem.SubItems.Add(((AmtSystem)item.Tag).State.ToString());

                    if (((AmtSystem)item.Tag).State != AmtSystemObjState.Joined)
                    {
                        lvItem.SubItems.Add("Unknown");
                    }
                    else
                    {
                        // Read the status of the power saving options.
                        lvItem.SubItems.Add(((AmtSystem)item.Tag).SecurityAdmin.GetPowerSavingOptionsStr());
                    }

                    listViewPowerControl.Items.AddRange(new ListViewItem[] { lvItem });
                }
            }
        }


        /// <summary>
        /// Empty, so a forced refresh through the panel interface does nothing here.
        /// </summary>
        public void ForceUpdatePanel()
        {
        }


        /// <summary>
        /// Empty, so commands sent through the panel interface are ignored.
        /// </summary>
        public void PerformAction(string command, object[] args)
        {
        }


        /// <summary>
        /// Every selected row is handled in turn and the buttons end up reflecting the last one: a
        /// non-joined last row disables them even if an earlier row enabled them. A null system, a
        /// failed listener change or a missing redirection library returns at once and leaves the
        /// later rows unhandled.
        /// </summary>
        private void listViewPowerControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewPowerControl.SelectedItems.Count == 0)
            {
                // Clear / free up selection
                btnPowerOn.Enabled = false;
                btnPowerOff.Enabled = false;
                btnReset.Enabled = false;
                return;
            }

            // Update status of connected Amt System
            if (listViewPowerControl.SelectedItems.Count > 0)
            {
                foreach (int selection in listViewPowerControl.SelectedIndices)
                {
                    // The list index is used as the child node index, which holds only while the
                    // rows were built from this group in node order.
                    TreeNode childNode = selectedGroup.Nodes[selection];
                    computer = (AmtSystem)childNode.Tag;

                    if (computer == null)
                    {
                        return;
                    }
                    if (computer.State == AmtSystemObjState.Joined)
                    {
                        // Verify RedirectPort is enable
                        redirectionPort = computer.Redirection.GetRedirectionListenerState();
                        if (redirectionPort == false)
                        {
                            // Shown once per joined system whose listener is off, before the
                            // listener is switched on.
                            MessageBox.Show("RedirectPort is Disable\nHi-Manager will re-enable it",
                                "KVM Redirection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            try
                            {
                                // redirectionPort is false here, so this turns the listener on
                                // before any TerminalForm is created. A WebException ends the
                                // handler with the buttons off, as this computer has no form.
                                computer.Redirection.SetRedirectionListenerState(!redirectionPort);
                            }
                            catch (WebException)
                            {
                                btnPowerOn.Enabled = btnPowerOff.Enabled = btnReset.Enabled = false;
                                return;
                            }
                        }

                        // Create a new Redirection connection
                        if (computer.ControlForm == null)
                        {
                            // Returning here leaves the buttons as they were, and the system gets
                            // no TerminalForm until a later selection succeeds.
                            if (AmtRedirectorWrapper.CheckRedirectionWrapper() == false)
                            {
                                MessageBox.Show("IMRSDK.dll file not found.",
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }

                            // Stored on the AmtSystem so the click handlers and Cleanup reach the
                            // same form later.
                            computer.ControlForm = new TerminalForm(computer, null, true);
                        }


                        // If Redirection is not established,
                        // power state will be empty
                        if (computer.Remote != null)
                        {
                            // Any status other than Ok is shown as Nostate rather than as a stale
                            // value from an earlier system.
                            if (computer.Remote.GetSystemPowerStateEx(out CurrentPowerState,
                                out g_BatteryPower, out g_OsLockup) != AmtCallStatus.Ok)
                            {
                                CurrentPowerState = AmtPowerStates.Nostate;
                            }
                        }
                        else
                        {
                            CurrentPowerState = AmtPowerStates.Nostate;
                        }


                        // Column 2 is Status and column 3 is Power Setting, so the power-saving
                        // text from UpdatePanel is replaced here by the current power state.
                        listViewPowerControl.Items[selection].SubItems[2].Text = computer.State.ToString();
                        listViewPowerControl.Items[selection].SubItems[3].Text = PowerStates[(int)CurrentPowerState];
                        listViewPowerControl.Refresh();

                        btnPowerOn.Enabled = true;
                        btnPowerOff.Enabled = true;
                        btnReset.Enabled = true;
                    }
                    else
                    {
                        btnPowerOn.Enabled = false;
                        btnPowerOff.Enabled = false;
                        btnReset.Enabled = false;
                    }
                }
            }
        }



        /// <summary>
        /// The menu opens only on a right click while rows are selected and the last handled system
        /// is joined; that system is the last one processed, not necessarily the row under the
        /// cursor.
        /// </summary>
        private void listViewPowerControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Show shortcut menu
            if ((e.Button == MouseButtons.Right) && (computer != null) &&
                (listViewPowerControl.SelectedIndices.Count > 0))
            {
                if (computer.State != AmtSystemObjState.Joined)
                {
                    return;
                }
                contextMenuStrip.Show(Cursor.Position);
            }
        }


        /// <summary>
        /// For each selected joined system this runs the power-up handler of its TerminalForm with
        /// the same sender and arguments, which needs that form to have been created when the row
        /// was selected. A node with a null Tag ends the loop early.
        /// </summary>
        private void btnPowerOn_Click(object sender, EventArgs e)
        {
            if (listViewPowerControl.SelectedItems.Count > 0)
            {
                foreach (int selection in listViewPowerControl.SelectedIndices)
                {
                    TreeNode childNode = selectedGroup.Nodes[selection];
                    computer = (AmtSystem)childNode.Tag;

                    if (computer == null)
                    {
                        return;
                    }
                    if (computer.State == AmtSystemObjState.Joined)
                    {
                        ((TerminalForm)computer.ControlForm).powerUpToolStripMenuItem_Click(sender, e);
                    }
                }
            }
        }


        /// <summary>
        /// Serial redirection is stopped on each joined system before the power-down command is
        /// sent through its TerminalForm.
        /// </summary>
        private void btnPowerOff_Click(object sender, EventArgs e)
        {
            if (listViewPowerControl.SelectedItems.Count > 0)
            {
                foreach (int selection in listViewPowerControl.SelectedIndices)
                {
                    TreeNode childNode = selectedGroup.Nodes[selection];
                    computer = (AmtSystem)childNode.Tag;

                    if (computer == null)
                    {
                        return;
                    }
                    if (computer.State == AmtSystemObjState.Joined)
                    {
                        ((TerminalForm)computer.ControlForm).StopSerial();
                        ((TerminalForm)computer.ControlForm).powerDownToolStripMenuItem_Click(sender, e);
                    }
                }
            }
        }


        /// <summary>
        /// A reset is sent as the TerminalForm's normal boot command for each selected joined
        /// system.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (listViewPowerControl.SelectedItems.Count > 0)
            {
                foreach (int selection in listViewPowerControl.SelectedIndices)
                {
                    TreeNode childNode = selectedGroup.Nodes[selection];
                    computer = (AmtSystem)childNode.Tag;

                    if (computer == null)
                    {
                        return;
                    }
                    if (computer.State == AmtSystemObjState.Joined)
                    {
                        ((TerminalForm)computer.ControlForm).normalBootToolStripMenuItem_Click(sender, e);
                    }
                }
            }
        }
    }
}
