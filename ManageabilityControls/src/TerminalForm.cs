using System;
using System.Net.Sockets;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// The remote control of a system: its power commands. Programs keep one per system in
    /// AmtSystem.ControlForm and use it, unshown, for its power commands alone; it carries no terminal.
    /// </summary>
    public class TerminalForm : Form
    {
        private AmtSystem computer;

        /// <summary>The stream and remoting arguments are the callers' (null and true); no serial session is started.</summary>
        public TerminalForm(AmtSystem computer, NetworkStream stream, bool remoting)
        {
            this.computer = computer;
        }

        private void SendRemoteControl(int command)
        {
            if (computer.Remote != null) computer.Remote.SendRemoteControl(command, 0x157, 0x00, 0, 0, 0x00);
        }

        public void powerUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteControl(0x11);
        }

        public void powerDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteControl(0x12);
        }

        public void normalBootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteControl(0x10);
        }

        /// <summary>Called before a power command; no serial session runs here, so there is nothing to end.</summary>
        public void StopSerial()
        {
        }

        /// <summary>Releases the system; safe after Close.</summary>
        public void DisposeTerminal()
        {
            computer = null;
        }

        /// <summary>Closes and releases the terminal kept for a system, if it has one.</summary>
        public static void DisposeRemotingForm(AmtSystem system)
        {
            TerminalForm form = system.ControlForm as TerminalForm;
            if (form == null) return;
            system.ControlForm = null;
            form.Close();
            form.DisposeTerminal();
        }
    }
}
