/*
 * A dialog that reads the device clock when it is built and writes the picked time back when Set
 * is clicked. The constructor needs computer.NetworkTime, so the system must already be Connected.
 * A failed read shows the status name and leaves the picker at its default. Set closes with OK
 * only when the write succeeds; otherwise it shows the error and stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManageabilityStack.Common
{
    /// <summary>
    /// Shows a system's clock and sets it to the time the user picks.
    /// </summary>
    public class SetAmtTimeForm : Form
    {
        private AmtSystem computer;
        private Label labelDeviceTime;
        private DateTimePicker timePicker;
        private Button btnSet;
        private Button btnCancel;

        public SetAmtTimeForm(AmtSystem computer)
        {
            this.computer = computer;
            InitializeComponent();
            DateTime time;
            AmtCallStatus status = computer.NetworkTime.GetLowAccuracyTimeSynch(out time);
            if (status == AmtCallStatus.SUCCESS)
            {
                labelDeviceTime.Text = "Device Current Time: " + time.ToString("yyyy-MM-dd HH:mm:ss");
                timePicker.Value = time;
            }
            else
            {
                labelDeviceTime.Text = "Device Current Time: " + status.ToString();
            }
        }

        private void InitializeComponent()
        {
            this.labelDeviceTime = new Label();
            this.timePicker = new DateTimePicker();
            this.btnSet = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.labelDeviceTime.Location = new Point(12, 15);
            this.labelDeviceTime.Size = new Size(290, 18);
            this.timePicker.Format = DateTimePickerFormat.Custom;
            this.timePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.timePicker.Location = new Point(12, 42);
            this.timePicker.Size = new Size(200, 21);
            this.btnSet.Text = "Set";
            this.btnSet.Location = new Point(146, 80);
            this.btnSet.Size = new Size(75, 23);
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(227, 80);
            this.btnCancel.Size = new Size(75, 23);
            this.AcceptButton = this.btnSet;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(314, 115);
            this.Controls.AddRange(new Control[] { this.labelDeviceTime, this.timePicker, this.btnSet, this.btnCancel });
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Device Time";
            this.ResumeLayout(false);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            AmtCallStatus status = computer.NetworkTime.SetHighAccuracyTimeSynch(timePicker.Value);
            if (status != AmtCallStatus.SUCCESS)
            {
                Utils.ErrorMessageBox(this, "SetHighAccuracyTimeSynch", status);
                return;
            }
            // Setting DialogResult closes the modal dialog; Cancel closes through the button's own
            // DialogResult.
            this.DialogResult = DialogResult.OK;
        }
    }
}
