/*
 * Shows one system's KVM redirection state in two checkboxes and writes the user's choices back to
 * the device over WS-Management. Setup stores the system and reads the device right away, and
 * Cleanup drops it, after which every read and click returns without touching the device. The
 * button handler writes the IPS settings first, then changes the redirection service's state, and
 * re-reads afterwards so the controls show what the device holds.
 */
using System;
using System.Windows.Forms;

using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using ManageabilityStack;

namespace Hi_Manager.Panels
{
    /// <summary>
    /// Panel showing and setting one device's KVM redirection: enabled or not, and the standard
    /// port 5900 with its password, so that a VNC viewer can connect to the device.
    /// </summary>
    public partial class KVMPanel : UserControl, PanelInterface
    {
        private MainForm mainform;
        private AmtSystem computer;

        public KVMPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// obj1 must be an AmtSystem or the cast throws; a null obj1 leaves computer null, so the
        /// panel stays blank. obj2 is ignored.
        /// </summary>
        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            this.computer = (AmtSystem)obj1;
            UpdatePanel();
        }

        public void Cleanup()
        {
            this.computer = null;
        }

        /// <summary>Reads the KVM state and settings from the device; the password is never read back.</summary>
        public void UpdatePanel()
        {
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            // The box is emptied on every read, so an empty box later means the device password is
            // left as it is.
            this.textBoxPassword.Text = "";
            try
            {
                CIM_KVMRedirectionSAP sap = new CIM_KVMRedirectionSAP(computer.WsMan.Client);
                sap.Get();
                // 2 is enabled, 6 enabled with no session open.
                this.checkBoxKVM.Checked = (sap.EnabledState == 2 || sap.EnabledState == 6);
                IPS_KVMRedirectionSettingData settings = new IPS_KVMRedirectionSettingData(computer.WsMan.Client);
                settings.Get();
                this.checkBoxPort5900.Checked = settings.Is5900PortEnabled;
            }
            catch (Exception e)
            {
                Failed("Reading the KVM settings", e);
            }
        }

        public void ForceUpdatePanel()
        {

        }

        public void PerformAction(String command, Object[] args)
        {

        }

        /// <summary>
        /// The exception goes to the system's WS-Management object before the step name and message
        /// are shown, e.g. "Reading the KVM settings failed:" followed by the error text.
        /// </summary>
        private void Failed(string what, Exception e)
        {
            if (computer != null && computer.WsMan != null) computer.WsMan.WsmanException(e);
            MessageBox.Show(this, what + " failed:\n" + e.Message, "KVM", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Writes the port 5900 setting (and the password when one is typed), then enables or disables KVM.</summary>
        private void btnKVMPort_Click(object sender, EventArgs e)
        {
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            string password = this.textBoxPassword.Text;
            // Empty keeps the device password; any other length but 8, such as a 5-character
            // entry, is refused before any device call.
            if (password.Length != 0 && password.Length != 8)
            {
                MessageBox.Show(this, "The VNC password must be exactly 8 characters long.", "KVM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                IPS_KVMRedirectionSettingData settings = new IPS_KVMRedirectionSettingData(computer.WsMan.Client);
                settings.Get();
                settings.Is5900PortEnabled = this.checkBoxPort5900.Checked;
                if (password.Length != 0) settings.RFBPassword = password;
                settings.Put();
                CIM_KVMRedirectionSAP sap = new CIM_KVMRedirectionSAP(computer.WsMan.Client);
                sap.Get();
                // A state change is requested only when the checkbox differs from the device: 2
                // when checked, 3 when cleared. A nonzero return is shown as an AmtCallStatus
                // error rather than thrown.
                if (this.checkBoxKVM.Checked != (sap.EnabledState == 2 || sap.EnabledState == 6))
                {
                    CimReference job;
                    uint status = sap.RequestStateChange((ushort)(this.checkBoxKVM.Checked ? 2 : 3), out job);
                    if (status != 0) Utils.ErrorMessageBox(this, "KVM RequestStateChange", (AmtCallStatus)status);
                }
            }
            catch (Exception ex)
            {
                Failed("Setting the KVM port", ex);
            }
            // This runs after success and failure alike, so the checkboxes show the device's
            // state, not the unsaved choice.
            UpdatePanel();
        }
    }
}
