/*
 * Reads the connected device's AMT_AlarmClockService over its WS-Man client and shows the next
 * alarm and repeat interval, and the buttons write new values back. Setup must run first, with the
 * AmtSystem as obj1. It seeds the picker and calls UpdatePanel. Each button does Get, changes the
 * two alarm fields, Put, then calls UpdatePanel to show what the device now holds. Every action
 * returns at once when there is no device or it is not Connected, and failures go through Failed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using ManageabilityStack;

namespace Hi_Manager.Panels
{
    /// <summary>
    /// Panel showing one device's next wake-up alarm and its repeat interval (the AMT alarm clock,
    /// AMT_AlarmClockService), with buttons to set them or to clear the alarm.
    /// </summary>
    public partial class AlarmClockPanel : UserControl, PanelInterface
    {
        private MainForm mainform;
        private AmtSystem computer;

        public AlarmClockPanel()
        {
            this.InitializeComponent();
        }

        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            this.computer = (AmtSystem)obj1;
            DateTime now = DateTime.Now;
            // Rounds down to the hour, then adds one: at 14:37 the picker starts at 15:00. This is
            // the default when the device has no future alarm.
            this.dateTimePickerAlarm.Value = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0).AddHours(1);
            UpdatePanel();
        }

        public void Cleanup()
        {
            // With computer null, later button clicks and UpdatePanel calls return without
            // touching the device.
            this.computer = null;
        }

        /// <summary>Reads the alarm clock from the device and shows it; the inputs start from what is set.</summary>
        public void UpdatePanel()
        {
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            try
            {
                AMT_AlarmClockService alarm = new AMT_AlarmClockService(computer.WsMan.Client);
                alarm.Get();
                // The interval comes as an xs:duration string, e.g. "P1DT2H30M", which gives 1
                // day, 2 hours and 30 minutes. A missing interval counts as zero, which is shown
                // as no repeat.
                TimeSpan interval = alarm.AMTAlarmClockIntervalExist ? XmlConvert.ToTimeSpan(alarm.AMTAlarmClockInterval.StringValue()) : TimeSpan.Zero;
                if (alarm.NextAMTAlarmTimeExist)
                {
                    // The device time is taken as UTC when it carries no zone, then converted to
                    // local time for display and for the picker.
                    DateTime time = DateTime.Parse(alarm.NextAMTAlarmTime.StringValue(), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal).ToLocalTime();
                    this.labelNextAlarm.Text = "     Next alarm: " + time.ToString("yyyy-MM-dd HH:mm");
                    // Only a future alarm replaces the picker value, so a past alarm leaves the
                    // default from Setup.
                    if (time > DateTime.Now) this.dateTimePickerAlarm.Value = time;
                }
                else
                {
                    this.labelNextAlarm.Text = "     Next alarm: none";
                }
                this.labelRepeat.Text = "     Repeat: " + ((interval > TimeSpan.Zero) ? string.Format("every {0} day(s) {1} hour(s) {2} minute(s)", interval.Days, interval.Hours, interval.Minutes) : "no repeat");
                // Setting NumericUpDown.Value above its Maximum of 365 throws, so days are capped.
                // A TimeSpan's Hours and Minutes already fit the 23 and 59 limits.
                this.numericDays.Value = Math.Min(interval.Days, (int)this.numericDays.Maximum);
                this.numericHours.Value = interval.Hours;
                this.numericMinutes.Value = interval.Minutes;
            }
            catch (Exception e)
            {
                Failed("Reading the alarm clock", e);
            }
        }

        public void ForceUpdatePanel()
        {

        }

        public void PerformAction(String command, Object[] args)
        {

        }

        private void Failed(string what, Exception e)
        {
            // The exception is handed to the WS-Man object, when there is one, before the user
            // sees its message.
            if (computer != null && computer.WsMan != null) computer.WsMan.WsmanException(e);
            MessageBox.Show(this, what + " failed:\n" + e.Message, "Alarm Clock", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Sets the next alarm and its repeat interval (no repeat when it is zero).</summary>
        private void btnSetAlarm_Click(object sender, EventArgs e)
        {
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            DateTime time = this.dateTimePickerAlarm.Value;
            if (time <= DateTime.Now)
            {
                MessageBox.Show(this, "The alarm time has already passed.\nPlease choose a later time.", "Alarm Clock", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // For example, 1 day, 2 hours and 0 minutes gives 26 hours. If all three are zero, the
            // interval is sent as null below, meaning no repeat.
            TimeSpan interval = new TimeSpan((int)this.numericDays.Value, (int)this.numericHours.Value, (int)this.numericMinutes.Value, 0);
            try
            {
                AMT_AlarmClockService alarm = new AMT_AlarmClockService(computer.WsMan.Client);
                // Get comes first so that Put sends the instance's other values as read, changing
                // only the two alarm fields.
                alarm.Get();
                alarm.NextAMTAlarmTime = new CimDateTime(time);
                alarm.AMTAlarmClockInterval = (interval > TimeSpan.Zero) ? new CimDateTime(interval) : null;
                alarm.Put();
            }
            catch (Exception ex)
            {
                Failed("Setting the alarm", ex);
                // Returning skips UpdatePanel, so a failed write is not followed by a second
                // device read.
                return;
            }
            UpdatePanel();
        }

        private void btnClearAlarm_Click(object sender, EventArgs e)
        {
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            try
            {
                AMT_AlarmClockService alarm = new AMT_AlarmClockService(computer.WsMan.Client);
                alarm.Get();
                // Nulling both fields clears the alarm and its repeat together.
                alarm.NextAMTAlarmTime = null;
                alarm.AMTAlarmClockInterval = null;
                alarm.Put();
            }
            catch (Exception ex)
            {
                Failed("Clearing the alarm", ex);
                return;
            }
            UpdatePanel();
        }
    }
}
