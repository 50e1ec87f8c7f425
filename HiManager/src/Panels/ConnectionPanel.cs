/*
 * Shows the connection settings of one managed device chosen in the main form's tree and connects
 * or disconnects it. Setup stores the main form, the device object and the tree node, fills the
 * fields through UpdatePanel, then starts a timer whose ticks keep the button text and the input
 * boxes in step with the device's connection state. Cleanup drops the device and stops that timer.
 * The button and checkbox handlers first check that the tree's selected node carries an AmtSystem,
 * then write the typed credentials back to the device and call the main form's SaveSettings.
 */
using System;
using System.Windows.Forms;

using ManageabilityStack;

namespace Hi_Manager.Panels
{
    public partial class ConnectionPanel : UserControl, PanelInterface
    {
        private MainForm mainform;
        private AmtSystem computer;
        private TreeNode selectedNode = null;

        public ConnectionPanel()
        {
            this.InitializeComponent();
        }

        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            // obj1 must be an AmtSystem or null; any other type makes this cast throw
            // InvalidCastException.
            this.computer = (AmtSystem)obj1;
            this.selectedNode = (TreeNode)obj2;
            this.UpdatePanel();
            // The timer starts only after the fields are filled, so its first tick refines a
            // populated panel.
            timer.Enabled = true;
        }

        public void Cleanup()
        {
            this.computer = null;
            this.timer.Enabled = false;
        }

        public void UpdatePanel()
        {
            // With no device the fields keep their old values. Otherwise the device's Tag must be
            // an ArrayList whose first item is the display-name string.
            if (computer == null) return;

            // Device information
            this.textBoxDeviceName.Text = (String)((System.Collections.ArrayList)computer.Tag)[0];
            this.textBoxIPAddr.Text = computer.HostName;
            this.textBoxUserName.Text = computer.Username;
            this.textBoxPassword.Text = computer.Password;
            this.checkBoxRememberPW.Checked = computer.RememberPassword;
            // The link shows the device's web address when no MeshServer is set or the device is
            // connected. Otherwise it is disabled and reads "unavailable", so clicking cannot try
            // to open that word.
            if ((computer.MeshServer == null) || (computer.State == AmtSystemObjState.Connected))
            {
                this.linkLabel.Enabled = true;
                this.linkLabel.Text = computer.WebURL; 
            }
            else
            {
                this.linkLabel.Enabled = false;
                this.linkLabel.Text = "unavailable"; 
            }

            // Update connect button state
            if (computer.State == AmtSystemObjState.Connected)
            {
                btnConnect.Text = "Disconnect";
                this.textBoxPassword.Enabled = false;
                this.checkBoxRememberPW.Enabled = false;
            }
            else
            {
                // The Connecting case sets "Abort" here, but the next timer tick replaces it with
                // "Abort Connect". The username box's enabled state is left to the timer.
                if (computer.State == AmtSystemObjState.Connecting) btnConnect.Text = "Abort";
                else btnConnect.Text = "Connect";
                this.textBoxPassword.Enabled = true;
                this.checkBoxRememberPW.Enabled = true;
            }
        }

        public void ForceUpdatePanel()
        {

        }

        public void PerformAction(String command, object[] args)
        {

        }

        private void btnConnect_Click(Object sender, EventArgs e)
        {
            // Idle means the button starts a connection. Any other state, Connecting or Connected,
            // falls to the else branch and disconnects, so the same button also aborts a pending
            // connect.
            if (computer.State == AmtSystemObjState.Idle)
            {
                if (mainform.treeView.SelectedNode == null) return;
                Object obj = mainform.treeView.SelectedNode.Tag;
                if (obj != null && obj.GetType() == typeof(AmtSystem))
                {
                    computer.Username = this.textBoxUserName.Text;
                    computer.Password = this.textBoxPassword.Text;
                    // Settings are saved before the connect check, so the typed credentials are
                    // stored even when the empty-username test below skips the connect.
                    mainform.SaveSettings();
                    if (computer.State != AmtSystemObjState.Connected && computer.Username != "")
                    {
                        // WS-Management support is switched on for every connect made from this
                        // panel.
                        computer.WsManSupport = true;
                        computer.Connect();
                    }
                    return;
                }
            }
            else
            {
                if (mainform.treeView.SelectedNode == null) return;
                Object obj = mainform.treeView.SelectedNode.Tag;
                if (obj != null && obj.GetType() == typeof(AmtSystem) && computer.State != AmtSystemObjState.Idle)
                {
                    computer.Disconnect();
                    // The text is reset at once instead of waiting for the next timer tick.
                    btnConnect.Text = "Connect";
                    return;
                }
            }
        }

        private void linkLabel_Click(Object sender, EventArgs e)
        {
            try
            {
                // Process.Start hands the link text to the shell's default handler, which opens a
                // URL in the browser. Any exception is swallowed so a bad address does nothing
                // visible.
                System.Diagnostics.Process.Start(linkLabel.Text);
            }
            catch (Exception) { } 
        }

        private void checkBoxRememberPW_CheckedChanged(object sender, EventArgs e)
        {
            if (mainform.treeView.SelectedNode == null) return;
            Object obj = mainform.treeView.SelectedNode.Tag;
            if (obj != null && obj.GetType() == typeof(AmtSystem))
            {
                computer.RememberPassword = checkBoxRememberPW.Checked;
                // The current password text is written together with the flag, so the saved
                // settings match what is on screen.
                computer.Password = textBoxPassword.Text;
                mainform.SaveSettings();
            }
        }

        private void timer_Tick(Object sender, EventArgs e)
        {
            if (this.computer != null)
            {
                // A state other than these three leaves the controls as they were.
                if (computer.State == AmtSystemObjState.Connected) // Connected
                {
                    btnConnect.Text = "Disconnect"; // Set the button's text accordingly
                    this.textBoxUserName.Enabled = false; // Disable username input
                    this.textBoxPassword.Enabled = false; // Disable password input
                    this.checkBoxRememberPW.Enabled = false; // Disable password remember input
                }
                else if (computer.State == AmtSystemObjState.Connecting) // Connecting
                {
                    btnConnect.Text = "Abort Connect"; // Set the button's text accordingly
                    this.textBoxUserName.Enabled = false; // Disable username input
                    this.textBoxPassword.Enabled = false; // Disable password input
                    this.checkBoxRememberPW.Enabled = false; // Disable password remember input
                }
                else if (computer.State == AmtSystemObjState.Idle) // Idle
                {
                    btnConnect.Text = "Connect"; // Set the button's text accordingly
                    this.textBoxUserName.Enabled = true; // Enable username input
                    this.textBoxPassword.Enabled = true; // Enable password input
                    this.checkBoxRememberPW.Enabled = true; // Enable password remember input
                }
            }
        }
    }
}
