/*
 * Exercises remote access administration against one test device shared by the class: management
 * presence servers, access policies, user-initiated interfaces, and helpers that parse handles and
 * policy data. Each test builds its own connected system and an admin over a digest-authenticated
 * SOAP proxy, and disposes both afterwards. Because the device outlives each test, tests remove
 * the servers and policies they add. That keeps lookups expecting a single match or an empty list
 * true whatever ran before. One test drives the admin through a system connected over SOAP only,
 * and one switches its own system to limited features.
 */
using System;
using System.Linq;
using System.Net;
using ManageabilityStack;
using Tests;
using Xunit;
using Server = ManageabilityStack.AmtRemoteAccessAdmin.AmtRemoteAccessServer;
using Policy = ManageabilityStack.AmtRemoteAccessAdmin.AmtRemoteAccessPolicy;
using Trigger = ManageabilityStack.AmtRemoteAccessAdmin.AmtRemoteAccessTrigger;

namespace LibraryTests
{
    public class RemoteAccessDevice : IDisposable
    {
        public const string Address = "127.0.0.11";
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, 16992);
        public void Dispose() { Server.Stop(); }
    }

    /// <summary>Remote access through AmtRemoteAccessAdmin: servers, policies and the user-initiated connection.</summary>
    public class RemoteAccessTests : IClassFixture<RemoteAccessDevice>, IDisposable
    {
        readonly AmtSystem system = StandIn.Connect(RemoteAccessDevice.Address, 16992);
        readonly AmtRemoteAccessAdmin admin;

        /// <summary>
        /// Callers.Soap gives the proxy digest credentials for the device's URL.
        /// </summary>
        public RemoteAccessTests() { admin = new AmtRemoteAccessAdmin(system, Callers.Soap(new RemoteAccessAdminService(RemoteAccessDevice.Address + ":16992"))); }

        public void Dispose() { admin.Dispose(); system.Dispose(); }

        /// <summary>
        /// Lists the servers, requiring SUCCESS, and returns the one that matches. The result is
        /// null when none matches, and SingleOrDefault throws when more than one does.
        /// </summary>
        Server Find(AmtRemoteAccessAdmin from, Func<Server, bool> match)
        {
            Server[] servers;
            Assert.Equal(AmtCallStatus.SUCCESS, from.GetRemoteServers(out servers));
            return servers.SingleOrDefault(match);
        }

        [Fact]
        public void ServerIsAddedUpdatedAndRemoved()
        {
            Assert.Equal(AmtCallStatus.SUCCESS, admin.AddRemoteServer(new Server(0, "mps.lab.test", 4433, "mpsuser", "secret")));
            Server added = Find(admin, s => s.ServerName == "mps.lab.test");
            Assert.Equal("mpsuser", added.Username);
            // The object read back is changed and sent back as it is, so the update reaches the
            // server through its handle.
            added.Port = 4434;
            Assert.Equal(AmtCallStatus.SUCCESS, admin.UpdateRemoteServer(added));
            Assert.Equal(4434, Find(admin, s => s.ServerName == "mps.lab.test").Port);
            Assert.Equal(AmtCallStatus.SUCCESS, admin.RemoveRemoteServer(added));
            Assert.Null(Find(admin, s => s.ServerName == "mps.lab.test"));
        }

        [Fact]
        public void CertificateServerUsesTheStoredCertificate()
        {
            // A certificate handle of 7 fails while 0 succeeds, so the server has to name a
            // certificate the device holds.
            Assert.Equal(AmtCallStatus.FAILED_WEB_CALL, admin.AddRemoteServer(new Server(0, IPAddress.Parse("127.0.0.21"), "mps.lab.test", 4433, 7u)));
            Assert.Equal(AmtCallStatus.SUCCESS, admin.AddRemoteServer(new Server(0, IPAddress.Parse("127.0.0.21"), "mps.lab.test", 4433, 0u)));
            Server added = Find(admin, s => IPAddress.Parse("127.0.0.21").Equals(s.ServerAddress));
            // A certificate-authenticated server keeps its common name and certificate handle and
            // has no user name.
            Assert.Equal(new object[] { "mps.lab.test", 0u, null }, new object[] { added.ServerCommonName, added.MutualAuthCertHandle, added.Username });
            admin.RemoveRemoteServer(added);
        }

        [Fact]
        public void PolicyIsAddedAndRemoved()
        {
            admin.AddRemoteServer(new Server(0, "policy.lab.test", 4433, "mpsuser", "secret"));
            Server server = Find(admin, s => s.ServerName == "policy.lab.test");
            // The server is named by the handle the device assigned, read back through Find.
            // Because the trigger is periodic, the timer goes into the policy data.
            Policy policy = new Policy(0, 300, Trigger.PERIODIC, new[] { server.Handle }, null) { PeriodicTimer = 3600 };
            Assert.Equal(AmtCallStatus.SUCCESS, admin.AddRemoteAccessPolicy(policy));
            Policy[] policies;
            admin.GetRemoteAccessPolicies(out policies);
            // Single holds because every test that adds a policy removes it again.
            Policy read = policies.Single();
            Assert.Equal(new object[] { Trigger.PERIODIC, 300u, 3600u }, new object[] { read.Trigger, read.TunnelLifeTime, read.PeriodicTimer });
            Assert.Equal(new[] { server.Handle }, read.Servers);
            Assert.Equal(AmtCallStatus.SUCCESS, admin.RemoveRemoteAccessPolicy(read));
            admin.GetRemoteAccessPolicies(out policies);
            Assert.Empty(policies);
            admin.RemoveRemoteServer(server);
        }

        [Fact]
        public void UserInitiatedSourceIsSwitchedAndReadBack()
        {
            bool enabled;
            Assert.Equal(AmtCallStatus.SUCCESS, admin.EnableUserInitiatedInterface(1, false));
            Assert.Equal(AmtCallStatus.SUCCESS, admin.GetUserInitiatedInterfaceConfiguration(1, out enabled));
            Assert.False(enabled);
            // Interface 0 is still enabled after interface 1 was turned off, so each interface
            // keeps its own flag.
            admin.GetUserInitiatedInterfaceConfiguration(0, out enabled);
            Assert.True(enabled);
            Assert.Equal(AmtCallStatus.SUCCESS, admin.EnableUserInitiatedInterface(1, true));
            admin.GetUserInitiatedInterfaceConfiguration(1, out enabled);
            Assert.True(enabled);
            Assert.Equal(AmtCallStatus.SUCCESS, admin.CloseRemoteAccessConnection());
        }

        [Fact]
        public void SoapServiceAddsAndReadsAServer()
        {
            AmtSystem soap = Callers.ConnectSoap(RemoteAccessDevice.Address);
            AmtRemoteAccessAdmin legacy = new AmtRemoteAccessAdmin(soap, Callers.Soap(new RemoteAccessAdminService(RemoteAccessDevice.Address + ":16992")));
            Server server = new Server(0, "soap.lab.test", 4433, "mpsuser", "secret");
            Assert.Equal(AmtCallStatus.SUCCESS, legacy.AddRemoteServer(server));
            // The server is found by the handle of the object passed in, so adding a server writes
            // the assigned handle back into that object.
            Server read = Find(legacy, s => s.Handle == server.Handle);
            Assert.Equal(new object[] { "soap.lab.test", (ushort)4433, "mpsuser" }, new object[] { read.ServerName, read.Port, read.Username });
            legacy.RemoveRemoteServer(read);
            soap.Dispose();
        }

        [Fact]
        public void HandleIsTheNumberAfterTheLastSeparator()
        {
            Assert.Equal(3u, admin.GetHandleFromString("Intel(r) AMT:Management Presence Server 3"));
            Assert.Equal(12u, admin.GetHandleFromString("Intel(r) AMT Certificate: Handle: 12"));
            // No number follows the last separator, so parsing throws FormatException.
            Assert.Throws<FormatException>(() => admin.GetHandleFromString("Intel(r) AMT:Server"));
        }

        [Fact]
        public void PeriodicTimerIsBigEndianData()
        {
            Assert.Equal(0x01020304u, new Policy(1, 0, Trigger.PERIODIC, new uint[0], new byte[] { 1, 2, 3, 4 }).PeriodicTimer);
            // Eight bytes whose upper four are zero give 0x05060708 all the same.
            Assert.Equal(0x05060708u, new Policy(1, 0, Trigger.PERIODIC, new uint[0], new byte[] { 0, 0, 0, 0, 5, 6, 7, 8 }).PeriodicTimer);
            // A trigger other than periodic has no timer: the result is 0 whatever the data holds.
            Assert.Equal(0u, new Policy(1, 0, Trigger.ALERT, new uint[0], new byte[] { 1, 2, 3, 4 }).PeriodicTimer);
            byte[] data = new Policy(1, 0, Trigger.PERIODIC, new uint[0], null) { PeriodicTimer = 3600 }.GetData();
            // GetData and the constructor round-trip the timer value.
            Assert.Equal(3600u, new Policy(1, 0, Trigger.PERIODIC, new uint[0], data).PeriodicTimer);
            Assert.Empty(new Policy(1, 0, Trigger.USERINITIATED, new uint[0], null).GetData());
        }

        [Fact]
        public void LimitedFeaturesGiveEmptyListsAndRefuseChanges()
        {
            // Only this test's system changes; the next test builds a fresh one.
            system.LimitedFeatures = true;
            Server[] servers;
            Assert.Equal(AmtCallStatus.SUCCESS, admin.GetRemoteServers(out servers));
            Assert.Empty(servers);
            Assert.Equal(AmtCallStatus.NOT_PERMITTED, admin.EnableUserInitiatedInterface(0, false));
            // The change is refused for both interface numbers and both settings.
            Assert.Equal(AmtCallStatus.NOT_PERMITTED, admin.EnableUserInitiatedInterface(2, true));
        }
    }
}
