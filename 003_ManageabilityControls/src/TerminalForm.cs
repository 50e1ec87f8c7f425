using System;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityStack.AmtRemoteControl;

namespace ManageabilityControls
{
    /// <summary>
    /// A remote terminal of a system: its power commands, and with remoting off a serial-over-LAN
    /// terminal (over the system's redirection, or over the given stream). Programs keep one per system
    /// in AmtSystem.ControlForm and may use it, unshown, for its power commands alone.
    /// </summary>
    public class TerminalForm : Form
    {
        private AmtSystem computer;
        private SerialHighDriver serial;
        private MenuStrip menuStrip;
        private ToolStripMenuItem powerToolStripMenuItem;
        private ToolStripMenuItem powerUpToolStripMenuItem;
        private ToolStripMenuItem powerDownToolStripMenuItem;
        private ToolStripMenuItem normalBootToolStripMenuItem;
        private TextBox textBoxTerminal;

        public TerminalForm(AmtSystem computer, NetworkStream stream, bool remoting)
        {
            this.computer = computer;
            InitializeComponent();
            if (remoting == false)
            {
                serial = (stream != null) ? new SerialHighDriver(stream) : new SerialHighDriver(computer.RedirectorWrapper);
                serial.ProcessCharEvent += new SerialHighDriver.ProcessCharHandler(serial_ProcessChar);
                serial.Start();
            }
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.powerToolStripMenuItem = new ToolStripMenuItem("Power");
            this.powerUpToolStripMenuItem = new ToolStripMenuItem("Power Up");
            this.powerDownToolStripMenuItem = new ToolStripMenuItem("Power Down");
            this.normalBootToolStripMenuItem = new ToolStripMenuItem("Reset");
            this.textBoxTerminal = new TextBox();
            this.powerUpToolStripMenuItem.Click += new EventHandler(this.powerUpToolStripMenuItem_Click);
            this.powerDownToolStripMenuItem.Click += new EventHandler(this.powerDownToolStripMenuItem_Click);
            this.normalBootToolStripMenuItem.Click += new EventHandler(this.normalBootToolStripMenuItem_Click);
            this.powerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.powerUpToolStripMenuItem, this.powerDownToolStripMenuItem, this.normalBootToolStripMenuItem });
            this.menuStrip.Items.Add(this.powerToolStripMenuItem);
            this.textBoxTerminal.Multiline = true;
            this.textBoxTerminal.ReadOnly = true;
            this.textBoxTerminal.Dock = DockStyle.Fill;
            this.textBoxTerminal.BackColor = Color.Black;
            this.textBoxTerminal.ForeColor = Color.LightGray;
            this.textBoxTerminal.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.Controls.Add(this.textBoxTerminal);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.ClientSize = new Size(640, 400);
            this.Text = "Terminal - " + computer.HostName;
        }

        private void serial_ProcessChar(SerialHighDriver sender, byte c)
        {
            if (IsDisposed) return;
            BeginInvoke(new MethodInvoker(delegate { textBoxTerminal.AppendText(((char)c).ToString()); }));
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

        /// <summary>Ends the serial session, if one runs.</summary>
        public void StopSerial()
        {
            if (serial == null) return;
            serial.Dispose();
            serial = null;
        }

        /// <summary>Releases the terminal's session; safe after Close.</summary>
        public void DisposeTerminal()
        {
            StopSerial();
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
