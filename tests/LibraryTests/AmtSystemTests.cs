using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using ManageabilityStack;
using ManageabilityStack.AmtRemoteControl;
using Tests;
using Xunit;

namespace LibraryTests
{
    public class DeviceFixture : IDisposable
    {
        public const string Address = "127.0.0.4";
        public const int Port = 16992;
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, Port);

        public void Dispose() { Server.Stop(); }
    }

    /// <summary>The library's jobs through a connected AmtSystem, against a device stand-in.</summary>
    public class AmtSystemTests : IClassFixture<DeviceFixture>, IDisposable
    {
        readonly DeviceFixture device;
        readonly AmtSystem system;

        public AmtSystemTests(DeviceFixture device)
        {
            this.device = device;
            system = StandIn.Connect(DeviceFixture.Address, DeviceFixture.Port);
            Assert.Equal(AmtSystemObjState.Connected, system.State);
        }

        public void Dispose() { system.Dispose(); }

        [Fact]
        public void ConnectsThroughTheStatesAndDisconnects()
        {
            AmtSystem other = new AmtSystem(DeviceFixture.Address, DeviceFixture.Port, StandIn.User, StandIn.Password, true, false);
            List<AmtSystemObjState> states = new List<AmtSystemObjState>();
            other.OnStateChanged += s => { lock (states) states.Add(s.State); };
            other.Connect();
            for (int i = 0; i < 200 && other.State == AmtSystemObjState.Connecting; i++) Thread.Sleep(50);
            Assert.Equal(6.2f, other.CoreVersion);
            Assert.Equal("6.2.10", other.SecurityAdmin.GetCoreVersion());
            Assert.Equal("1028", other.SecurityAdmin.GetBuildNum());
            other.Disconnect();
            Assert.Equal(new[] { AmtSystemObjState.Connecting, AmtSystemObjState.Connected, AmtSystemObjState.Idle }, states.ToArray());
            Assert.Null(other.WsMan);
        }

        [Fact]
        public void WrongPasswordFallsBackToIdle()
        {
            AmtSystem other = StandIn.Connect(DeviceFixture.Address, DeviceFixture.Port, "wrong");
            Assert.Equal(AmtSystemObjState.Idle, other.State);
        }

        [Fact]
        public void EventLogIsReadAndCleared()
        {
            for (int i = 0; i < 100 && !system.Events.IsCached(); i++) Thread.Sleep(50);
            AmtEvent[] events = system.Events.GetEventLog();
            Assert.Equal(device.Server.Device.Events.Count, events.Length);
            Assert.True(events.Length >= 4);
            Assert.True(events[0].TimeStamp >= events[1].TimeStamp);
            system.Events.ClearLog();
            Assert.Empty(device.Server.Device.Events);
            Assert.Empty(system.Events.GetEventLog(true));
        }

        [Fact]
        public void DeviceClockIsReadAndSet()
        {
            DateTime time;
            Assert.Equal(AmtCallStatus.SUCCESS, system.NetworkTime.GetLowAccuracyTimeSynch(out time));
            Assert.InRange((time - DateTime.UtcNow).TotalSeconds, -60, 60);
            DateTime set = new DateTime(2030, 1, 2, 3, 4, 5);
            Assert.Equal(AmtCallStatus.SUCCESS, system.NetworkTime.SetHighAccuracyTimeSynch(set));
            system.NetworkTime.GetLowAccuracyTimeSynch(out time);
            Assert.InRange((time - set).TotalSeconds, 0, 5);
        }

        [Fact]
        public void PowerStateIsReadAndChanged()
        {
            AmtPowerStates state;
            bool battery, lockup;
            Assert.Equal(AmtCallStatus.SUCCESS, system.Remote.GetSystemPowerStateEx(out state, out battery, out lockup));
            Assert.Equal(AmtPowerStates.S0, state);
            system.Remote.SendRemoteControl(0x12, 0x157, 0, 0, 0, 0);
            Assert.Equal("8", device.Server.Device.One("CIM_AssociatedPowerManagementService")["PowerState"]);
            system.Remote.GetSystemPowerStateEx(out state, out battery, out lockup);
            Assert.Equal(AmtPowerStates.S5, state);
            system.Remote.SendRemoteControl(0x11, 0x157, 0, 0, 0, 0);
            Assert.Equal("2", device.Server.Device.One("CIM_AssociatedPowerManagementService")["PowerState"]);
        }

        [Fact]
        public void RedirectionListenerIsTurnedOffAndOn()
        {
            system.Redirection.SetRedirectionListenerState(false);
            Assert.False(system.Redirection.GetRedirectionListenerState());
            system.Redirection.SetRedirectionListenerState(true);
            Assert.True(system.Redirection.GetRedirectionListenerState());
            Assert.Equal("true", device.Server.Device.One("AMT_RedirectionService")["ListenerEnabled"]);
        }

        [Fact]
        public void InventoryIsRead()
        {
            AmtHardwareComputerSystem computer = system.Assets.GetComputerSystem();
            Assert.Equal(new Guid(device.Server.Device.Settings["Uuid"]), computer.UUID);
            Assert.Equal("HiLab 7450", computer.Product);
            AmtHardwareBaseBoard board = system.Assets.GetBaseBoard();
            Assert.True(board.ReplaceableSpecified && board.Replaceable);
            Assert.Equal(new DateTime(2010, 4, 15), system.Assets.GetBios().ReleaseDate.ToUniversalTime().Date);
            AmtHardwareProcessor cpu = system.Assets.GetProcessors().Single();
            Assert.Equal(2933, cpu.CurrentSpeed);
            Assert.True(cpu.SocketPopulated);
            AmtHardwareMemoryModule[] memory = system.Assets.GetMemoryModules();
            Assert.Equal(new ulong[] { 2048 * 1024, 2048 * 1024 }, memory.Select(m => m.Size));
            Assert.Equal("Synchronous", memory[0].TypeDetailStr);
            Assert.Equal(2, system.Assets.GetHardwareModules().Length);
            Assert.Equal("ST3500418AS", system.Assets.GetMediaDevices().Single().ModelNumber);
            Assert.Empty(system.Assets.GetBatteries());
        }
    }

    public class DiscoveryTests
    {
        [Fact]
        public void FindsTheStandInsAndNothingElse()
        {
            AmtDevice.DeviceServer a = StandIn.Start("127.0.0.2", 16998), b = StandIn.Start("127.0.0.3", 16998, "device2.txt");
            try
            {
                AmtDiscovery discovery = new AmtDiscovery();
                List<string> seen = new List<string>();
                List<AmtDiscovery.AmtDiscoveredComputer> found = new List<AmtDiscovery.AmtDiscoveredComputer>();
                ManualResetEvent done = new ManualResetEvent(false);
                discovery.OnDiscoveryEvent += (d, ep, e, c) =>
                {
                    lock (seen) seen.Add(e + (ep == null ? "" : " " + ep.Address));
                    if (c != null) found.Add(c);
                    if (e == AmtDiscovery.AmtDiscoveryEvent.Done) done.Set();
                };
                discovery.Start(IPAddress.Parse("127.0.0.1"), IPAddress.Parse("127.0.0.5"), 16998);
                Assert.True(done.WaitOne(30000));
                Assert.Equal(new[] { "Start", "NotAMT 127.0.0.1", "Found 127.0.0.2", "Found 127.0.0.3", "NotAMT 127.0.0.4", "NotAMT 127.0.0.5", "Done" }, seen);
                Assert.Equal(new uint[] { 6, 6 }, found.Select(c => c.AmtRev));
                Assert.Equal(new uint[] { 2, 2 }, found.Select(c => c.AmtRevMin));
            }
            finally
            {
                a.Stop();
                b.Stop();
            }
        }

        [Fact]
        public void AddressDiffIsTheCountAfterTheFirst()
        {
            Assert.Equal(253, AmtDiscovery.GetAddressDiff(IPAddress.Parse("192.0.2.1"), IPAddress.Parse("192.0.2.254")));
            Assert.Equal(257, AmtDiscovery.GetAddressDiff(IPAddress.Parse("10.0.0.255"), IPAddress.Parse("10.0.2.0")));
            Assert.True(AmtDiscovery.GetAddressDiff(IPAddress.Parse("10.0.0.9"), IPAddress.Parse("10.0.0.1")) < 0);
        }
    }

    /// <summary>The rules the jobs rest on: state and status names, event records, platform event traps.</summary>
    public class RecordTests
    {
        [Fact]
        public void StateAndStatusShowTheirMainNames()
        {
            Assert.Equal(AmtSystemObjState.Connected, AmtSystemObjState.Joined);
            Assert.Equal(AmtSystemObjState.Connected, AmtSystemObjState.Resolved);
            Assert.Equal(AmtSystemObjState.Idle, AmtSystemObjState.Disconnected);
            Assert.Equal("Connected", AmtSystemObjState.Joined.ToString());
            Assert.Equal("Idle", AmtSystemObjState.Disconnected.ToString());
            Assert.Equal("SUCCESS", AmtCallStatus.Ok.ToString());
        }

        [Fact]
        public void EventRecordIsParsed()
        {
            byte[] raw = { 0x80, 0x51, 0x01, 0x00, 0x68, 0x05, 0x6F, 0x82, 0x68, 0x10, 0xFF, 0x17, 0x01, 0x40, 0, 0, 0, 0, 0, 0, 0 };
            AmtEvent e = new AmtEvent(raw);
            Assert.Equal(new DateTime(1970, 1, 1).AddSeconds(0x15180), e.TimeStamp);
            Assert.Equal(0x10, e.EventSeverity);
            Assert.Equal("System chassis 1", e.EntityTypeStr);
            Assert.StartsWith("Physical security, Sensor specific (Offset 2, ", e.EventDetailStr);
            Assert.Throws<ArgumentException>(() => new AmtEvent(new byte[20]));
        }

        [Fact]
        public void TrapDataIsFoundAndParsed()
        {
            byte[] pet = new byte[39];
            pet[16] = 0x01; pet[17] = 0x02;            // sequence number 258
            pet[26] = 0x10;                            // critical
            pet[29] = 0x07;                            // system board
            // SNMP v1 trap: community "public", PDU with an enterprise OID and one binding holding the event.
            List<byte> pdu = new List<byte> { 0x06, 0x01, 0x2B, 0x40, 0x04, 127, 0, 0, 1, 0x02, 0x01, 6, 0x02, 0x01, 1, 0x43, 0x01, 0 };
            List<byte> binding = new List<byte> { 0x06, 0x01, 0x2B, 0x04, 39 };
            binding.AddRange(pet);
            pdu.AddRange(new byte[] { 0x30, (byte)(binding.Count + 2), 0x30, (byte)binding.Count });
            pdu.AddRange(binding);
            List<byte> message = new List<byte> { 0x02, 0x01, 0x00, 0x04, 0x06 };
            message.AddRange(System.Text.Encoding.ASCII.GetBytes("public"));
            message.Add(0xA4); message.Add((byte)pdu.Count); message.AddRange(pdu);
            message.InsertRange(0, new byte[] { 0x30, (byte)message.Count });
            AmtAlert alert = new AmtAlert(message.ToArray());
            Assert.Equal(258u, alert.SequenceNumber);
            Assert.Equal(0x10, alert.Event.EventSeverity);
            Assert.Equal("System board", alert.Event.EntityTypeStr);
            message[1] = 0x7F;
            Assert.Throws<ArgumentException>(() => new AmtAlert(message.ToArray()));
        }
    }
}
