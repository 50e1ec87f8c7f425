using System;
using System.Net;
using System.Windows.Forms;

namespace Hi_Manager
{
    /// <summary>
    /// Asks for a device's display name, address and credentials. Opened with a host name (from
    /// discovery), the address is that host and cannot be edited.
    /// </summary>
    public partial class AddDeviceForm : Form
    {
        public AddDeviceForm()
        {
            this.InitializeComponent();
        }

        public AddDeviceForm(string hostname) : this()
        {
            this.textBoxDeviceName.Text = hostname;
            this.textBoxIPAddr.Text = hostname;
            this.textBoxIPAddr.ReadOnly = true;
        }

        public string DeviceName
        {
            get { return this.textBoxDeviceName.Text; }
            set { this.textBoxDeviceName.Text = value; }
        }

        /// <summary>
        /// The IP address or host name the device is reached at.
        /// </summary>
        public string DeviceIP
        {
            get { return this.textBoxIPAddr.Text; }
            set { this.textBoxIPAddr.Text = value; }
        }

        public string Username
        {
            get { return this.textBoxUserName.Text; }
            set { this.textBoxUserName.Text = value; }
        }

        public string Password
        {
            get { return this.textBoxPassword.Text; }
            set { this.textBoxPassword.Text = value; }
        }

        public bool RememberPassword
        {
            get { return this.checkBoxRememberPW.Checked; }
            set { this.checkBoxRememberPW.Checked = value; }
        }

        /// <summary>
        /// The DNS entry found for the host, if any; the dialog passes it back unchanged.
        /// </summary>
        public IPHostEntry DnsHostEntry { get; set; }
    }
}
