/*
 * Boots a system from a CD image by combining its redirection wrapper, the WS-Management boot
 * objects and a remote control command. The boot handler works in a fixed order: confirm the image
 * and the redirection library, open the IDE redirection session, point the next boot at it, then
 * reset or power up. If the boot configuration fails or a later step throws, the session is
 * stopped so none is left open. UpdatePanel derives every button's enabled state from whether the
 * wrapper reports a running session, and it runs after a boot attempt and after Stop.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using ManageabilityStack;
using ManageabilityStack.AmtRemoteControl;

namespace Hi_Manager.Panels
{
    /// <summary>
    /// Panel that boots one device from a CD image: it redirects the device's IDE CD drive to the
    /// image file (IDE-R), sets the next boot to that drive, and resets the device (or powers it up
    /// when it is off). Stop ends the redirection session.
    /// </summary>
    public partial class RecoveryPanel : UserControl, PanelInterface
    {
        private MainForm mainform;
        private AmtSystem computer;

        public RecoveryPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// obj1 must be an AmtSystem; obj2 is ignored. UpdatePanel checks only for null, not for a
        /// connection.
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

        /// <summary>Shows whether this device's redirection session runs; the image is chosen only while it does not.</summary>
        public void UpdatePanel()
        {
            if (computer == null) return;
            // Boot and Browse are enabled exactly when Stop is not, so the image cannot change and
            // no second session starts while one runs.
            bool active = computer.RedirectorWrapper.RedirectActive;
            this.labelSession.Text = "IDE redirection session: " + (active ? "running" : "stopped");
            this.btnBootCD.Enabled = !active;
            this.btnBrowse.Enabled = !active;
            this.btnStop.Enabled = active;
        }

        public void ForceUpdatePanel()
        {

        }

        public void PerformAction(String command, Object[] args)
        {

        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Cancelling keeps the previous path. The text box is read-only, so this is its only
            // source.
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK) this.textBoxImage.Text = this.openFileDialog.FileName;
        }

        private void btnBootCD_Click(object sender, EventArgs e)
        {
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            // An empty or vanished path fails here, before any device call.
            if (!File.Exists(this.textBoxImage.Text))
            {
                MessageBox.Show(this, "Please choose a CD image file.", "Patch Recovery", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (AmtRedirectorWrapper.CheckRedirectionWrapper() == false)
            {
                MessageBox.Show("IMRSDK.dll file not found.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                // Redirection sessions are refused while the listener is off.
                if (computer.Redirection.GetRedirectionListenerState() == false) computer.Redirection.SetRedirectionListenerState(true);
                // On any result other than IMR_RES_OK the handler returns before the boot settings
                // are touched.
                AmtRedirectorWrapper.IMRResult result = computer.RedirectorWrapper.StartIderRedirect(this.textBoxImage.Text);
                if (result != AmtRedirectorWrapper.IMRResult.IMR_RES_OK)
                {
                    MessageBox.Show(this, "The IDE redirection session could not be opened: " + result, "Patch Recovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The next boot uses the redirected CD drive (IDER device 1) with no other boot source.
                AMT_BootSettingData boot = new AMT_BootSettingData(computer.WsMan.Client);
                boot.Get();
                boot.UseIDER = true;
                boot.IDERBootDevice = 1;
                boot.Put();
                CIM_BootConfigSetting config = new CIM_BootConfigSetting(computer.WsMan.Client);
                config.Get();
                CimReference job;
                uint status = config.ChangeBootOrder(null, out job);
                // SetBootConfigRole runs only if ChangeBootOrder returned 0, so status holds the
                // first failing call's code.
                if (status == 0) status = new CIM_BootService(computer.WsMan.Client).SetBootConfigRole(config.Reference, 1, out job);
                if (status != 0)
                {
                    // Stopping here keeps a session from staying open for a boot that was never
                    // configured.
                    computer.RedirectorWrapper.StopRedirect();
                    Utils.ErrorMessageBox(this, "Boot configuration", (AmtCallStatus)status);
                    UpdatePanel();
                    return;
                }

                AmtPowerStates state;
                bool battery, osLockup;
                // on is true only when the query succeeds and reports S0, so a failed query counts
                // as off. The command is 0x10 when on and 0x11 otherwise, the codes TerminalForm
                // sends from its normal-boot and power-up handlers.
                bool on = computer.Remote.GetSystemPowerStateEx(out state, out battery, out osLockup) == AmtCallStatus.Ok && state == AmtPowerStates.S0;
                computer.Remote.SendRemoteControl(on ? 0x10 : 0x11, 0x157, 0x00, 0, 0, 0x00);
            }
            catch (Exception ex)
            {
                // Whatever threw, a session opened above is stopped before the error is reported.
                if (computer.RedirectorWrapper.RedirectActive) computer.RedirectorWrapper.StopRedirect();
                if (computer.WsMan != null) computer.WsMan.WsmanException(ex);
                MessageBox.Show(this, "Booting from the CD image failed:\n" + ex.Message, "Patch Recovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpdatePanel();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (computer == null) return;
            computer.RedirectorWrapper.StopRedirect();
            UpdatePanel();
        }
    }
}
