using System;
using System.Linq;
using ManageabilityStack;
using Tests;
using Xunit;

namespace LibraryTests
{
    public class GeneralInfoDevice : IDisposable
    {
        public const string Address = "127.0.0.22";
        public const int Port = 16992;
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, Port);

        public void Dispose() { Server.Stop(); }
    }

    /// <summary>Network settings and the audit log, through a connected AmtSystem's general information.</summary>
    public class GeneralInfoTests : IClassFixture<GeneralInfoDevice>, IDisposable
    {
        readonly GeneralInfoDevice device;
        readonly AmtSystem system;

        public GeneralInfoTests(GeneralInfoDevice device)
        {
            this.device = device;
            system = StandIn.Connect(GeneralInfoDevice.Address, GeneralInfoDevice.Port);
            Assert.Equal(AmtSystemObjState.Connected, system.State);
        }

        public void Dispose() { system.Dispose(); }

        [Fact]
        public void NetworkSettingsAreWrittenAndReadBack()
        {
            AmtGeneralInfo info = system.GeneralInfo;
            Assert.True(info.GetNetworkState());
            Assert.Equal(AmtCallStatus.SUCCESS, info.SetDHCPv6ConfigurationTimeout(45));
            Assert.Equal(45, info.GetDHCPv6ConfigurationTimeout());
            Assert.Equal(AmtCallStatus.SUCCESS, info.SetPreferredAddressFamily(AmtGeneralInfo.AmtIPAddressFamily.IPv6));
            Assert.Equal(AmtGeneralInfo.AmtIPAddressFamily.IPv6, info.GetPreferredAddressFamily());
            Assert.Equal(AmtCallStatus.SUCCESS, info.SetSharedFQDN(false, "hilab-me01", "lab.example"));
            Assert.False(info.GetSharedFQDN());
            Assert.Equal("hilab-me01", device.Server.Device.One("AMT_GeneralSettings")["HostName"]);
            Assert.Equal(AmtCallStatus.SUCCESS, info.SetDDNSSettings(true, 60, 300));
            bool ddns;
            uint interval, ttl;
            Assert.Equal(AmtCallStatus.SUCCESS, info.GetDDNSSettings(out ddns, out interval, out ttl));
            Assert.True(ddns);
            Assert.Equal(60u, interval);
            Assert.Equal(300u, ttl);
            bool vlan;
            ushort tag;
            device.Server.Device.One("AMT_EthernetPortSettings")["VLANTag"] = "12";
            Assert.Equal(AmtCallStatus.SUCCESS, info.GetVlanParameters(out vlan, out tag));
            Assert.Equal(12, tag);
        }

        [Fact]
        public void AuditLogIsRead()
        {
            AmtGeneralInfo info = system.GeneralInfo;
            AmtGeneralInfo.AmtAuditLogStatus status;
            Assert.Equal(AmtCallStatus.SUCCESS, info.GetAuditLogStatus(out status));
            Assert.Equal((uint)device.Server.Device.Audit.Count, status.NumberOfRecords);
            Assert.Equal(new DateTime(2026, 12, 5, 14, 12, 41), status.TimeOfLastRecord.ToUniversalTime());
            Assert.False(status.Disabled || status.Full);
            AmtGeneralInfo.AmtAuditLogRecord[] records;
            Assert.Equal(AmtCallStatus.SUCCESS, info.ReadAuditLog(out records));
            Assert.Equal(3, records.Length);
            Assert.True(records[0].TimeStamp > records[2].TimeStamp);                  // newest first
            Assert.Equal(AmtAuditLog.AmtAuditApplicationName.SecurityAdmin, records[2].AuditAppID);
            Assert.Equal("admin", records[2].HttpDigestUsername);
            Assert.Equal("127.0.0.1", records[0].Address);
            AuditPolicyType[] policy;
            Assert.Equal(AmtCallStatus.SUCCESS, info.GetAuditPolicy(out policy));
            Assert.Equal(3, policy.Length);
        }
    }
}
