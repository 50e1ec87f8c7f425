using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Hi_Manager.Panels;
using Xunit;

namespace PanelTests
{
    /// <summary>
    /// Separate addresses let every fixture's server listen on the same port without clashing.
    /// </summary>
    public class AlarmBench : Bench { public AlarmBench() : base("127.0.0.31") { } }
    public class RecoveryBench : Bench { public RecoveryBench() : base("127.0.0.32") { } }
    public class KvmBench : Bench { public KvmBench() : base("127.0.0.33") { } }

    public class AlarmClockPanelTests : IClassFixture<AlarmBench>
    {
        readonly AlarmBench bench;
        public AlarmClockPanelTests(AlarmBench bench) { this.bench = bench; }

        [Fact]
        public void AlarmIsSetReadBackAndCleared()
        {
            // Show replaces any panel that an earlier test left in the bench's form.
            AlarmClockPanel panel = bench.Show<AlarmClockPanel>();
            // Two days ahead at 06:30 local time, so the alarm is never in the past.
            DateTime time = DateTime.Today.AddDays(2).AddHours(6).AddMinutes(30);
            Bench.Find<DateTimePicker>(panel, "dateTimePickerAlarm").Value = time;
            Bench.Find<NumericUpDown>(panel, "numericDays").Value = 1;
            Bench.Find<NumericUpDown>(panel, "numericHours").Value = 0;
            Bench.Find<NumericUpDown>(panel, "numericMinutes").Value = 0;
            Assert.Null(Bench.Message(() => Bench.Find<Button>(panel, "btnSetAlarm").PerformClick()));

            var alarm = bench.Device.One("AMT_AlarmClockService");
            // The device keeps the alarm in UTC, in ISO 8601 form with a trailing Z, while the
            // picker works in local time.
            Assert.Equal(time.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture), alarm["NextAMTAlarmTime"]);
            // One day, zero hours and zero minutes become the ISO 8601 duration P1D.
            Assert.Equal("P1D", alarm["AMTAlarmClockInterval"]);
            // A new panel reads the alarm back from the device and shows it in local time.
            panel = bench.Show<AlarmClockPanel>();
            Assert.Contains(time.ToString("yyyy-MM-dd HH:mm"), Bench.Find<Label>(panel, "labelNextAlarm").Text);
            Assert.Contains("every 1 day(s)", Bench.Find<Label>(panel, "labelRepeat").Text);

            Assert.Null(Bench.Message(() => Bench.Find<Button>(panel, "btnClearAlarm").PerformClick()));
            Assert.False(alarm.Has("NextAMTAlarmTime"));
            Assert.EndsWith("none", Bench.Find<Label>(panel, "labelNextAlarm").Text);
        }

        [Fact]
        public void AlarmInThePastIsRefused()
        {
            AlarmClockPanel panel = bench.Show<AlarmClockPanel>();
            // Whatever an earlier test of this class left on the shared device; the refused alarm
            // must leave it unchanged.
            string before = bench.Device.One("AMT_AlarmClockService")["NextAMTAlarmTime"];
            Bench.Find<DateTimePicker>(panel, "dateTimePickerAlarm").Value = DateTime.Now.AddMinutes(-5);
            Assert.Contains("already passed", Bench.Message(() => Bench.Find<Button>(panel, "btnSetAlarm").PerformClick()));
            Assert.Equal(before, bench.Device.One("AMT_AlarmClockService")["NextAMTAlarmTime"]);
        }
    }

    public class RecoveryPanelTests : IClassFixture<RecoveryBench>
    {
        readonly RecoveryBench bench;
        public RecoveryPanelTests(RecoveryBench bench) { this.bench = bench; }

        [Fact]
        public void DeviceBootsFromTheImageUntilStopped()
        {
            // An empty temporary file serves as the CD image and is deleted in finally.
            string image = Path.GetTempFileName();
            try
            {
                // The power state is set to "8" so the boot has to power the device up, which the
                // later check for "2" shows.
                bench.Device.One("CIM_AssociatedPowerManagementService")["PowerState"] = "8";
                RecoveryPanel panel = bench.Show<RecoveryPanel>();
                Bench.Find<TextBox>(panel, "textBoxImage").Text = image;
                Assert.Null(Bench.Message(() => Bench.Find<Button>(panel, "btnBootCD").PerformClick()));

                Assert.True(bench.Computer.RedirectorWrapper.RedirectActive);
                Assert.EndsWith("running", Bench.Find<Label>(panel, "labelSession").Text);
                Assert.Equal("true", bench.Device.One("AMT_BootSettingData")["UseIDER"]);
                Assert.Equal("1", bench.Device.One("AMT_BootSettingData")["IDERBootDevice"]);
                Assert.Equal("1", bench.Device.One("CIM_BootService")["_Role"]);
                Assert.Equal("true", bench.Device.One("AMT_RedirectionService")["ListenerEnabled"]);
                // The device was off, so it was powered up.
                Assert.Equal("2", bench.Device.One("CIM_AssociatedPowerManagementService")["PowerState"]);

                // Stopping ends the redirection session that the boot started.
                Bench.Find<Button>(panel, "btnStop").PerformClick();
                Assert.False(bench.Computer.RedirectorWrapper.RedirectActive);
                Assert.EndsWith("stopped", Bench.Find<Label>(panel, "labelSession").Text);
            }
            finally { File.Delete(image); }
        }

        [Fact]
        public void NoImageChosenStartsNothing()
        {
            RecoveryPanel panel = bench.Show<RecoveryPanel>();
            // With the image box left empty, the panel refuses before any redirection starts.
            Assert.Contains("choose a CD image", Bench.Message(() => Bench.Find<Button>(panel, "btnBootCD").PerformClick()));
            Assert.False(bench.Computer.RedirectorWrapper.RedirectActive);
        }
    }

    public class KVMPanelTests : IClassFixture<KvmBench>
    {
        readonly KvmBench bench;
        public KVMPanelTests(KvmBench bench) { this.bench = bench; }

        [Fact]
        public void KvmSettingsAreAppliedAndReadBack()
        {
            KVMPanel panel = bench.Show<KVMPanel>();
            Bench.Find<CheckBox>(panel, "checkBoxKVM").Checked = true;
            Bench.Find<CheckBox>(panel, "checkBoxPort5900").Checked = true;
            Bench.Find<TextBox>(panel, "textBoxPassword").Text = "Vnc-Pw12";
            Assert.Null(Bench.Message(() => Bench.Find<Button>(panel, "btnKVMPort").PerformClick()));

            Assert.Equal("2", bench.Device.One("CIM_KVMRedirectionSAP")["EnabledState"]);
            Assert.Equal("true", bench.Device.One("IPS_KVMRedirectionSettingData")["Is5900PortEnabled"]);
            Assert.Equal("Vnc-Pw12", bench.Device.One("IPS_KVMRedirectionSettingData")["_RFBPassword"]);
            panel = bench.Show<KVMPanel>();
            Assert.True(Bench.Find<CheckBox>(panel, "checkBoxKVM").Checked);
            Assert.True(Bench.Find<CheckBox>(panel, "checkBoxPort5900").Checked);
            // The password is written but not shown again, so the box stays empty on a fresh
            // panel.
            Assert.Equal("", Bench.Find<TextBox>(panel, "textBoxPassword").Text);
        }

        [Fact]
        public void PasswordOfWrongLengthIsRefused()
        {
            KVMPanel panel = bench.Show<KVMPanel>();
            string before = bench.Device.One("IPS_KVMRedirectionSettingData")["_RFBPassword"];
            // Five characters, shorter than the length the panel requires.
            Bench.Find<TextBox>(panel, "textBoxPassword").Text = "short";
            Assert.Contains("8 characters", Bench.Message(() => Bench.Find<Button>(panel, "btnKVMPort").PerformClick()));
            Assert.Equal(before, bench.Device.One("IPS_KVMRedirectionSettingData")["_RFBPassword"]);
        }
    }
}
