/*
 * Tests network settings and the audit log of a connected system against one test device shared by
 * the whole class. The fixture starts the device once. Each test gets its own connected system
 * from the constructor, which xUnit disposes after the test, while anything written to the device
 * persists for later tests. Some steps write to the device's stored objects directly: this shows
 * that the library reads live values, or forces a paged audit read to fail. A separate class
 * parses one packed audit record built byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ManageabilityStack;
using Tests;
using Xunit;

namespace LibraryTests
{
    public class GeneralInfoDevice : IDisposable
    {
        public const string Address = "127.0.0.22";
        public const int Port = 16992;
        /// <summary>
        /// The field initializer starts the device when xUnit creates the fixture, before the
        /// class's first test; Dispose stops it after the last one.
        /// </summary>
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
            // Each test needs a live connection; failing here stops the test before its body runs.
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
            // The host name is checked in the device's stored general settings object, so the set
            // call must have reached the device.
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
            // The tag is changed on the device behind the library's back. Reading 12 shows the
            // VLAN parameters come from the device, not from an earlier read.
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
            // The time is compared after ToUniversalTime, so the status hands it back in local
            // time.
            Assert.Equal(new DateTime(2026, 12, 5, 14, 12, 41), status.TimeOfLastRecord.ToUniversalTime());
            Assert.False(status.Disabled || status.Full);
            // The device starts with three records; eight copies of the first make 11, which needs
            // a second page of reads.
            device.Server.Device.Audit.InsertRange(0, Enumerable.Repeat(device.Server.Device.Audit[0], 8));   // more than a page of 10
            AmtGeneralInfo.AmtAuditLogRecord[] records;
            device.Server.Device.Audit.Add(new byte[] { 0 });                         // the second page can't be read
            Assert.Equal(AmtCallStatus.FAILED_WEB_CALL, info.ReadAuditLog(out records));
            // A failure on any page leaves nothing cached.
            Assert.False(info.IsAuditLogCached());
            device.Server.Device.Audit.RemoveAt(device.Server.Device.Audit.Count - 1);
            Assert.Equal(AmtCallStatus.SUCCESS, info.ReadAuditLog(out records));
            // With the unreadable record removed, both pages are read: 10 records plus 1.
            Assert.Equal(11, records.Length);
            Assert.True(records[0].TimeStamp > records[2].TimeStamp);                  // newest first
            Assert.Equal(AmtAuditLog.AmtAuditApplicationName.SecurityAdmin, records[2].AuditAppID);
            Assert.Equal("admin", records[2].HttpDigestUsername);
            Assert.Equal("127.0.0.1", records[0].Address);
            AuditPolicyType[] policy;
            Assert.Equal(AmtCallStatus.SUCCESS, info.GetAuditPolicy(out policy));
            Assert.Equal(3, policy.Length);
        }
    }

    /// <summary>The packed audit record: fields by initiator, padded IPv4 console addresses, extended data.</summary>
    public class AuditRecordTests
    {
        [Fact]
        public void KerberosRecordIsParsed()
        {
            List<byte> buf = new List<byte> { 0x00, 0x11, 0x00, 0x02, 0x01 };     // remote control, event 2, Kerberos
            buf.AddRange(new byte[] { 0x15, 0xCD, 0x5B, 0x07, 3 });                // user in domain, domain length
            buf.AddRange(Encoding.UTF8.GetBytes("LAB"));
            buf.AddRange(new byte[] { 0x4A, 0x23, 0xC2, 0xC0, 0, 15 });            // 2009-06-01 12:00 UTC, IPv4 console, address length
            buf.AddRange(Encoding.UTF8.GetBytes("010.000.000.005"));
            buf.AddRange(new byte[] { 2, 0xAA, 0xBB });                           // extended data
            AmtGeneralInfo.AmtAuditLogRecord r = new AmtGeneralInfo.AmtAuditLogRecord(buf.ToArray());
            Assert.Equal(AmtAuditLog.AmtAuditApplicationName.RemoteControl, r.AuditAppID);
            // The event ID joins application and event numbers: application 0x11 = 17 and event 2
            // give 17 × 1000 + 2 = 17002.
            Assert.Equal(17002, (int)r.EventID);
            Assert.Equal(AmtGeneralInfo.AmtAuditlogInitiator.Kerberos, r.Initiator);
            Assert.Equal("LAB", r.KerberosDomain);
            Assert.Equal(new DateTime(2009, 6, 1, 12, 0, 0), r.TimeStamp);
            // The address is stored as a 15-character, zero-padded dotted quad; parsing drops the
            // leading zeros.
            Assert.Equal("10.0.0.5", r.Address);
            Assert.Equal(new byte[] { 0xAA, 0xBB }, r.ExtendedData);
            // Five, five, three and six bytes come before the 15-byte address. That is 19, so 20
            // bytes end one byte into the address, and parsing must throw.
            Assert.ThrowsAny<Exception>(() => new AmtGeneralInfo.AmtAuditLogRecord(buf.Take(20).ToArray()));
        }
    }
}
