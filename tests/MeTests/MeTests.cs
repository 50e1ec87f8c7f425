using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ManageabilityControls;
using ManageabilityStack;
using MeStandIn;
using Xunit;

namespace MeTests
{
    public class MeTests
    {
        /// <summary>
        /// Shows the dialog, lets its messages run, and returns its rows as "group|name" → value.
        /// </summary>
        private static Dictionary<string, string> ShowRows(MeInfoForm form, out Button unProvisionButton)
        {
            form.Show();
            // Twenty rounds of DoEvents, each followed by a 10 ms sleep, give the form's load
            // handling time to fill the list before it is read.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            ListView list = (ListView)form.Controls.Find("mainListView", true)[0];
            unProvisionButton = (Button)form.Controls.Find("unProvisionButton", true)[0];
            Dictionary<string, string> rows = new Dictionary<string, string>();
            foreach (ListViewItem item in list.Items)
            {
                // Rows without a group get an empty group part, so their keys start with the bar,
                // as in the not-supported test.
                rows[((item.Group == null) ? "" : item.Group.Header) + "|" + item.Text] = item.SubItems[1].Text;
            }
            form.Close();
            return rows;
        }

        [Fact]
        public void MeInfoFormShowsTheMe()
        {
            StandInMe me = new StandInMe();
            Button unProvision;
            Dictionary<string, string> rows = ShowRows(new MeInfoForm(me), out unProvision);

            Assert.Equal("7.1.0", rows["Versions|HECI driver version"]);
            Assert.Equal("SA-ME.86B.0042.2011", rows["Versions|BIOS version"]);
            Assert.Equal("7.1.20", rows["Versions|AMT"]);
            Assert.Equal("Enterprise", rows["Provisioning|Provisioning mode"]);
            Assert.Equal("Post", rows["Provisioning|Provisioning state"]);
            Assert.Equal(Utils.BytesToHex(me.HostMac), rows["Provisioning|Host MAC address"]);
            Assert.Equal(Utils.BytesToHex(me.DedicatedMac), rows["Provisioning|Dedicated MAC address"]);
            Assert.Equal("Client Control Mode", rows["Provisioning|Current Control Mode"]);
            Assert.Equal("PKI", rows["Provisioning audit record|TLS mode"]);
            Assert.Equal("127.0.0.1", rows["Provisioning audit record|Provisioning server"]);
            Assert.Equal("provision.example.test", rows["Provisioning audit record|Server FQDN"]);
            Assert.Equal(me.AuditTlsStart.ToString(), rows["Provisioning audit record|TLS start time"]);
            Assert.Equal("Example Root CA 2", rows["Trusted configuration certificate 2|Name"]);
            // Certificate groups are numbered from 1 and Hashes is indexed from 0, so group 2
            // matches Hashes[1].
            Assert.Equal(Utils.BytesToHex(me.Hashes[1].Hash), rows["Trusted configuration certificate 2|Hash (SHA256)"]);
            Assert.Equal(me.LocalPassword, rows["Local System Account|Password"]);
        }

        [Fact]
        public void UnprovisionLeavesTheMeUnprovisioned()
        {
            StandInMe me = new StandInMe();
            Assert.Equal(HeciWrapper.AMTSTATUS.SUCCESS, HostBasedSetup.UnProvisionMEI(me));

            byte mode;
            byte[] allowed;
            Assert.Equal(AmtCallStatus.Success, HostBasedSetup.GetCurrentControlModes(out mode, out allowed, me));
            Assert.Equal("Not provisioned", HostBasedSetup.GetControlModeString(mode));
            Assert.Equal(HeciMeInfo.ProvisioningStateEnum.Pre, me.MeInfo.GetProvisioningState());
            Assert.Equal(MeProvisioningMode.ProvisioningModeEnum.None, me.MeInfo.GetProvisioningMode().ProvisioningMode);
        }

        [Fact]
        public void ClientConnectReadsRemoteAccess()
        {
            HeciClientConnect connect = new HeciClientConnect(new StandInMe());
            RemoteAccessStatus status = connect.GetConnectionStatus();
            Assert.Equal("mps.example.test", status.MpsHostname);
            Assert.Equal(RemoteAccessStatus.AMT_NETWORK_CONNECTION.OUTSIDE_ENTERPRISE, status.Connection);

            MspProfile[] profiles = connect.GetProfiles();
            Assert.Equal(2, profiles.Length);
            Assert.Equal(2u, profiles[1].Handle);
            Assert.Equal("Travel", profiles[1].FriendlyName);
            Assert.Equal(443, profiles[1].Port);
            Assert.Equal("gw.example.test", profiles[1].GatewayFqdn);
        }

        [Fact]
        public void WithoutDriverTheFormSaysNotSupported()
        {
            // The test only makes sense where the ME device node is absent; anywhere else it fails
            // at once instead of reading a real ME.
            Assert.False(File.Exists("/dev/mei0"), "this test needs a machine without the ME driver");
            Button unProvision;
            Dictionary<string, string> rows = ShowRows(new MeInfoForm(), out unProvision);
            // Without a driver the dialog shows only these two ungrouped rows and hides the
            // unprovision button.
            Assert.Equal(new[] { "|The Management Engine is not supported on this computer", "|Reading the Management Engine needs administrator rights" }, rows.Keys);
            Assert.False(unProvision.Visible);
        }

        /// <summary>
        /// An ME that answers every request with one fixed reply.
        /// </summary>
        private class FixedReply : HeciWrapper
        {
            private byte[] reply;
            /// <summary>
            /// Sending reports every byte as written, so the prepared reply alone decides the
            /// outcome.
            /// </summary>
            public FixedReply(byte[] reply) : base(0, 0, 0) { this.reply = reply; }
            public override int SendHeciMessage(byte[] buffer, int timeout) { return buffer.Length; }
            public override byte[] ReceiveMessage(int timeout) { return reply; }
        }

        /// <summary>
        /// Builds a 16-byte header: bytes 0 and 1 are set to 1, the command goes at offset 4, at
        /// offset 8 goes the length of status plus body (4 + 4 per body value), the status goes at
        /// 12, and then comes each body integer as 4 bytes in BitConverter order. For example, one
        /// body value gives a 20-byte array whose length field is 8.
        /// </summary>
        private static byte[] Reply(int command, HeciWrapper.AMTSTATUS status, params int[] body)
        {
            byte[] reply = new byte[16 + 4 * body.Length];
            reply[0] = 1; reply[1] = 1;
            BitConverter.GetBytes(command).CopyTo(reply, 4);
            BitConverter.GetBytes(4 + 4 * body.Length).CopyTo(reply, 8);
            BitConverter.GetBytes((int)status).CopyTo(reply, 12);
            for (int i = 0; i < body.Length; i++) { BitConverter.GetBytes(body[i]).CopyTo(reply, 16 + 4 * i); }
            return reply;
        }

        [Fact]
        public void ReplyShorterThanHeaderIsNoReply()
        {
            byte[] reply = Reply(0x04800011, HeciWrapper.AMTSTATUS.SUCCESS, 2);
            // Cut to 12 bytes, the reply ends before the status word at offset 12, so it is
            // treated as no reply at all.
            Array.Resize(ref reply, 12);
            FixedReply me = new FixedReply(reply);
            Assert.Equal(HeciMeInfo.ProvisioningStateEnum.None, me.MeInfo.GetProvisioningState());
            byte mode;
            byte[] allowed;
            Assert.Equal(AmtCallStatus.NOT_READY, HostBasedSetup.GetCurrentControlModes(out mode, out allowed, me));
        }

        [Fact]
        public void ProvisioningTlsModeIsTheMeMode()
        {
            Assert.Equal(HeciMeInfo.ProvisioningTlsModeEnum.PKI, new StandInMe().MeInfo.GetProvisioningTlsModeRequest());
            // Twelve zero bytes are shorter than any header that Reply builds, so the TLS mode
            // falls back to Unknown.
            Assert.Equal(HeciMeInfo.ProvisioningTlsModeEnum.Unknown, new FixedReply(new byte[12]).MeInfo.GetProvisioningTlsModeRequest());
        }

        [Fact]
        public void ControlModeRefusedByTheMe()
        {
            // A refusal status with no body: the status is passed through and no allowed-modes
            // array is produced.
            FixedReply me = new FixedReply(Reply(0x0480006B, HeciWrapper.AMTSTATUS.NOT_PERMITTED));
            byte mode;
            byte[] allowed;
            Assert.Equal(AmtCallStatus.NOT_PERMITTED, HostBasedSetup.GetCurrentControlModes(out mode, out allowed, me));
            Assert.Null(allowed);
        }

        [Fact]
        public void AuditRecordWithoutValidTime()
        {
            // The record has 171 fixed bytes plus 3 bytes of server name; its time fields are left
            // zero, and that must give DateTime.MinValue.
            byte[] record = new byte[171 + 3];
            record[16] = (byte)HeciMeInfo.ProvisioningTlsModeEnum.PSK;
            new byte[] { 127, 0, 0, 1 }.CopyTo(record, 135);
            // The length byte of the server name that starts at offset 171.
            record[169] = 3;
            new byte[] { (byte)'a', (byte)'.', (byte)'b' }.CopyTo(record, 171);
            MeAuditRecord audit = new MeAuditRecord(record);
            Assert.Equal(DateTime.MinValue, audit.TlsStartTime);
            Assert.Equal("127.0.0.1", audit.ProvServerIP.ToString());
            Assert.Equal("a.b", audit.ProvServerFQDN);
        }
    }
}
