/*
 * Fills a details-view list with name/value rows about the management engine reached through a
 * HeciWrapper, grouped into versions, provisioning, audit record, trusted certificate hashes and
 * local account sections. Load calls UpdateInfo, which stops at the first missing piece (no
 * wrapper, no versions, no MeInfo, no provisioning mode, or a version of 2.5 or lower), so later
 * groups appear only when the earlier queries succeed. A background check decides whether the
 * unprovision button is visible, and its callback is marshalled back to the UI thread. Clicking
 * unprovision shows the call's result and rebuilds the list. On closing, the form sets a flag that
 * silences that callback and disposes the wrapper, including one handed in by a caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using ManageabilityStack;
using ManageabilityControls.Properties;

namespace ManageabilityControls
{
    /// <summary>
    /// Displays the ME HECI information, including firmware version and provisioning status.
    /// </summary>
    public partial class MeInfoForm : Form
    {
        /// <summary>
        /// Shared by every method of the form; it is null after FormClosing has disposed it, and
        /// UpdateInfo treats null as unsupported.
        /// </summary>
        private HeciWrapper ManagementEngine;
        /// <summary>
        /// Set in FormClosing and read by the asynchronous callback, so a late result is ignored
        /// once closing has begun.
        /// </summary>
        private bool closing = false;

        /// <summary>
        /// Constructor for MeInfoForm.
        /// </summary>
        public MeInfoForm()
        {
            // The parameterless constructor creates its own wrapper, which FormClosing later
            // disposes.
            ManagementEngine = new HeciWrapper();

            InitializeComponent();
        }

        /// <summary>
        /// A wrapper passed in here is still disposed by this form when it closes, so the caller
        /// must not use it afterwards.
        /// </summary>
        public MeInfoForm(HeciWrapper ManagementEngine)
        {
            this.ManagementEngine = ManagementEngine;
            
            InitializeComponent();
        }

        private void MeInfoForm_Load(object sender, EventArgs e)
        {
            // The icon is copied only when the form is shown with an owner.
            if (Owner != null)
            {
                Icon = Owner.Icon;
            }
            UpdateInfo();
            // Focus goes to the list so Ctrl+A and the context menu act on it at once.
            mainListView.Focus();
        }

        /// <summary>
        /// Updates the form information.
        /// </summary>
        private void UpdateInfo()
        {
            // Items are cleared on each call so that the unprovision click can rebuild the list
            // from fresh queries.
            mainListView.Items.Clear();
            //No me driver or wmi support
            if (ManagementEngine == null)
            {
                // The same two rows are shown for a null wrapper and for missing versions, since
                // either cause may apply.
                AddValue(Resources.NotSupported, "", null);
                AddValue(Resources.NotAdministrator, "", null);
                unProvisionButton.Visible = false;
                return;
            }
            MeCoreVersions info = ManagementEngine.Versions;
            //No WMI support
            if (info == null)
            {
                AddValue(Resources.NotSupported, "", null);
                AddValue(Resources.NotAdministrator, "", null);
                unProvisionButton.Visible = false;
                return;
            }
            // Started before any rows are added; the result arrives later through
            // HostBasedSetup_IsHostBasedUnprovisionPossible, which sets the button's visibility.
            ManageabilityStack.HostBasedSetup.IsHostBasedUnprovisionPossibleAsync(HostBasedSetup_IsHostBasedUnprovisionPossible);

            // AMT support
            if (ManagementEngine.MeInfo != null)
            {
                ManagementEngine.MeInfo.GetAmtState();
            }

            ListViewGroup versions = new ListViewGroup(Resources.Versions);
            mainListView.Groups.Add(versions);
            // The three parts are joined with dots, so major 7, minor 1 and hotfix 20 give
            // "7.1.20".
            AddValue(Resources.HeciVersion, ManagementEngine.major + "." + ManagementEngine.minor + "." + ManagementEngine.hotfix, versions);
            AddValue(Resources.BiosVersion, info.BiosVersion, versions);
            // One row is added per entry in info.Versions, with each value cast to string.
            foreach (string name in info.Versions.Keys)
            {
                AddValue(name, (string)info.Versions[name], versions);
            }

            //MEI interface does not exist
            if (ManagementEngine.MeInfo == null)
            {
                return;
            }
            ListViewGroup provisioning = new ListViewGroup(Resources.Provisioning);
            MeProvisioningMode ProvisioningMode = ManagementEngine.MeInfo.GetProvisioningMode();
            //No me provisioning mode, mei interface does not exist
            if (ProvisioningMode == null)
            {
                return;
            }
            // The group is added only after a non-null mode, so an empty provisioning heading
            // never appears.
            mainListView.Groups.Add(provisioning);
            AddValue(Resources.ProvisioningMode, ProvisioningMode.ProvisioningMode.ToString(), provisioning);
            HeciMeInfo.ProvisioningStateEnum ProvisioningState;
            ProvisioningState = ManagementEngine.MeInfo.GetProvisioningState();
            // The state row is left out when the state is MebxUninitialized.
            if (ProvisioningState != HeciMeInfo.ProvisioningStateEnum.MebxUninitialized)
            {
                AddValue(Resources.ProvisioningState, ProvisioningState.ToString(), provisioning);
            }
            MeMacAddresses addresses = ManagementEngine.MeInfo.GetMacAddresses();
            if (addresses != null)
            {
                if (addresses.Host != null)
                {
                    AddValue(Resources.HostMac, Utils.BytesToHex(addresses.Host), provisioning);
                }
                if (addresses.Dedicated != null)
                {
                    AddValue(Resources.DedicatedMac, Utils.BytesToHex(addresses.Dedicated), provisioning);
                }
            }
            //Only support versions later than 2.5
            if (ManagementEngine.GetVersion() <= (decimal)2.5)
            {
                return;
            }
            // Reached only when GetVersion exceeds 2.5: a version of 2.5 stops above, while 2.6
            // continues to these rows.
            bool zerotouchEnabled = ManagementEngine.MeInfo.GetZeroTouchEnabled();
            AddValue(Resources.RemoteConfiguration, zerotouchEnabled ? Resources.Enabled : Resources.Disabled, provisioning);
            string domain = ManagementEngine.MeInfo.GetPkiFqdnSuffix();
            // A null suffix is replaced with the NoElement text so that the row is always shown.
            if (domain == null)
            {
                domain = Resources.NoElement;
            }
            AddValue(Resources.PkiFqdnSuffix, domain, provisioning);
            HeciMeInfo.RandomGeneratorStatus randomGeneratorStatus = ManagementEngine.MeInfo.GetRandomGeneratorStatus();
            // The random generator row is skipped when the status is NoStatus.
            if (randomGeneratorStatus != HeciMeInfo.RandomGeneratorStatus.NoStatus)
            {
                AddValue(Resources.RandomGenerator, randomGeneratorStatus.ToString(), provisioning);
            }
            string cfgServerFqdn = ManagementEngine.MeInfo.GetConfigurationServerFqdn();
            // As with the suffix, a null server name becomes the NoElement text.
            if (cfgServerFqdn == null)
            {
                cfgServerFqdn = Resources.NoElement;
            }
            AddValue(Resources.ConfigurationServer, cfgServerFqdn, provisioning);
            byte controlMode = 0;
            byte[] allowedControlModes = null;
            // Both control mode rows are added only when the call returns Success; otherwise they
            // are silently omitted.
            if (HostBasedSetup.GetCurrentControlModes(out controlMode, out allowedControlModes, ManagementEngine) == AmtCallStatus.Success)
            {
                AddValue("Current Control Mode", HostBasedSetup.GetControlModeString(controlMode), provisioning);
                AddValue("Allowed Control Mode(s)", HostBasedSetup.GetControlModesString(allowedControlModes), provisioning);
            }

            MeAuditRecord auditRecord = ManagementEngine.MeInfo.GetAuditRecord();
            if (auditRecord != null)
            {
                ListViewGroup auditHeader = new ListViewGroup(Resources.ProvisioningAuditRecord);
                mainListView.Groups.Add(auditHeader);
                AddValue(Resources.TlsMode, auditRecord.ProvisioningTLSMode.ToString(), auditHeader);
                AddValue(Resources.TlsStartTime, auditRecord.TlsStartTime.ToString(), auditHeader);
                AddValue(Resources.ProvisioningServer, auditRecord.ProvServerIP.ToString(), auditHeader);
                AddValue(Resources.SecureDNS, auditRecord.SecureDNS.ToString(), auditHeader);
                AddValue(Resources.ServerFQDN, auditRecord.ProvServerFQDN, auditHeader);
                AddValue(Resources.OemDefault, auditRecord.IsOemDefault.ToString(), auditHeader);
                AddValue(Resources.HostInitiated, auditRecord.HostInitiated.ToString(), auditHeader);
            }
            // Certificate groups are numbered from 1, so the titles are formatted with "1", "2"
            // and so on in enumeration order.
            int index = 1;
            foreach (MeHashEntry hash in ManagementEngine.MeInfo.EnumerateHashHandles())
            {
                ListViewGroup hashGroup = new ListViewGroup(string.Format(Resources.TrustedConfigurationCertificateTitle, index.ToString()));
                mainListView.Groups.Add(hashGroup);
                AddValue(Resources.Name, hash.Name, hashGroup);
                AddValue(string.Format("{0} ({1})", Resources.Hash, hash.HashAlgorithm.ToString()), Utils.BytesToHex(hash.Hash), hashGroup);
                AddValue(Resources.Default, hash.IsDefault.ToString(), hashGroup);
                AddValue(Resources.Active, hash.IsActive.ToString(), hashGroup);
                index++;
            }

            // When not null, entry 0 is shown as the username and entry 1 as the password.
            string[] lsa = ManagementEngine.MeInfo.GetLocalSystemAccount();
            if (lsa != null)
            {
                ListViewGroup localAccount = new ListViewGroup("Local System Account");
                mainListView.Groups.Add(localAccount);
                AddValue("Username", lsa[0], localAccount);
                AddValue("Password", lsa[1], localAccount);
            }
        }

        private void HostBasedSetup_IsHostBasedUnprovisionPossible(bool ispossible)
        {
            // Once closing is set the form is being torn down, so the result is dropped instead of
            // touching its controls.
            if (closing)
            {
                return;
            }
            // The callback may run on another thread; in that case it re-invokes itself on the UI
            // thread with the same argument and returns, so the body runs once there.
            if (this.InvokeRequired)
            {
                this.Invoke(new HostBasedSetup.IsHostBasedSetupPossibleAsyncCallback(HostBasedSetup_IsHostBasedUnprovisionPossible), new object[] { ispossible });
                return;
            }
            try
            {
                // The form can be disposed between the check and this assignment, so that
                // exception is swallowed.
                unProvisionButton.Visible = ispossible;
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Adds a value to the list view.
        /// </summary>
        private void AddValue(string name, string value, ListViewGroup group)
        {
            // The first column holds the name and the second the value; the copy handlers read the
            // value back from SubItems[1].
            ListViewItem item = new ListViewItem(new string[] { name, value });
            item.Group = group;
            mainListView.Items.Add(item);
        }

        /// <summary>
        /// An empty list returns at once, since there is no first item to select.
        /// </summary>
        private void selectAllToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (mainListView.Items.Count == 0) return;
            // SendKeys sends to the focused control, so the list is focused and its first item
            // selected before Home and Shift+End extend the selection to every row.
            mainListView.Focus();
            mainListView.Items[0].Selected = true;
            //Fire 'Home' key to deselect all
            SendKeys.Send("{HOME}");
            //Fire 'Shift + End' to select all
            SendKeys.Send("+{END}");
        }

        private void copySelectedNamesValuesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (mainListView.SelectedItems.Count == 0) return;
            string clipboard = "";
            foreach (ListViewItem item in mainListView.SelectedItems)
            {
                // Each row becomes name, a tab, the value and CRLF, for example "Name\tValue\r\n",
                // so the text pastes as two columns.
                clipboard += item.Text + "\t" + item.SubItems[1].Text + "\r\n";
            }
            Clipboard.SetDataObject(clipboard);
        }

        private void copySelectedValuesOnlyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (mainListView.SelectedItems.Count == 0) return;
            string clipboard = "";
            foreach (ListViewItem item in mainListView.SelectedItems)
            {
                // Only the value column is copied, one line per selected row.
                clipboard += item.SubItems[1].Text + "\r\n";
            }
            Clipboard.SetDataObject(clipboard);
        }

        /// <summary>
        /// Runs each time the menu opens, so the items reflect the current selection and item
        /// count.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            copySelectedValuesOnlyToolStripMenuItem2.Enabled = (mainListView.SelectedItems.Count > 0);
            copySelectedNamesValuesToolStripMenuItem2.Enabled = (mainListView.SelectedItems.Count > 0);
            selectAllToolStripMenuItem2.Enabled = (mainListView.Items.Count > 0);
        }

        private void mainListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A repeats the Select All menu action; Handled stops the key from being
            // processed further, and an empty list is ignored.
            if (e.Control && e.KeyCode == Keys.A && mainListView.Items.Count != 0)
            {
                e.Handled = true;
                mainListView.Focus();
                mainListView.Items[0].Selected = true;
                //Fire 'Home' key to deselect all
                SendKeys.Send("{HOME}");
                //Fire 'Shift + End' to select all
                SendKeys.Send("+{END}");
            }
        }

        private void unProvisionButton_Click(object sender, EventArgs e)
        {
            // The result of UnProvisionMEI is shown through its ToString text, and then UpdateInfo
            // rebuilds the list to show the new state.
            MessageBox.Show(HostBasedSetup.UnProvisionMEI(ManagementEngine).ToString(), "Intel AMT Setup");
            UpdateInfo();
        }

        private void MeInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before disposal so a pending unprovision check result is ignored.
            closing = true;
            // The null check and reset keep a second close from disposing the wrapper twice.
            if (ManagementEngine != null)
            {
                ManagementEngine.Dispose();
                ManagementEngine = null;
            }
        }
    }
}
