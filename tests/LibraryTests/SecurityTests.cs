/*
 * Tests network access control and the security settings snapshot of a connected system against
 * one test device shared by the class. Access control goes through two SOAP proxies, an admin one
 * and a reading one, both given the system's own user name and password. One test flips the
 * device's stored enabled flag directly, to show when a posture read comes from the library's
 * cache instead of the device. The snapshot tests build AmtSecuritySettings twice: over
 * WS-Management with a redirection object, and for a system connected over SOAP only without one.
 */
using System;
using System.Linq;
using System.Net;
using ManageabilityStack;
using Tests;
using Xunit;

namespace LibraryTests
{
    public class SecurityDevice : IDisposable
    {
        public const string Address = "127.0.0.20";
        public const int Port = 16992;
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, Port);

        public void Dispose() { Server.Stop(); }
    }

    /// <summary>Network access control and the security settings snapshot, through a connected AmtSystem.</summary>
    public class SecurityTests : IClassFixture<SecurityDevice>, IDisposable
    {
        readonly SecurityDevice device;
        readonly AmtSystem system;

        public SecurityTests(SecurityDevice device)
        {
            this.device = device;
            system = StandIn.Connect(SecurityDevice.Address, SecurityDevice.Port);
            Assert.Equal(AmtSystemObjState.Connected, system.State);
        }

        public void Dispose() { system.Dispose(); }

        // A caller builds the SOAP proxy with the device's address and credentials.
        T Soap<T>(T service) where T : System.Web.Services.Protocols.SoapHttpClientProtocol
        {
            // A plain NetworkCredential, without the CredentialCache and Digest scheme that
            // Callers.Soap sets up.
            service.Credentials = new NetworkCredential(system.Username, system.Password);
            return service;
        }

        [Fact]
        public void AccessControlIsEnabledAndThePostureRead()
        {
            string host = system.HostName + ":" + system.Port;
            AmtNetworkAccessControlAdmin admin = new AmtNetworkAccessControlAdmin(system, Soap(new EndpointAccessControlAdminService(host)));
            AmtNetworkAccessControl eac = new AmtNetworkAccessControl(system, Soap(new EndpointAccessControlService(host)));
            byte[] posture, hash;
            // Before access control is enabled, no posture can be read.
            Assert.NotEqual(AmtCallStatus.SUCCESS, eac.GetPosture(out posture, out hash));
            Assert.Equal(AmtCallStatus.SUCCESS, admin.EnableEAC(true));
            bool enabled;
            Assert.Equal(AmtCallStatus.SUCCESS, eac.GetEACStatus(out enabled));
            Assert.True(enabled);
            Assert.Equal(AmtCallStatus.SUCCESS, eac.GetPosture(out posture, out hash));
            // The hash handed back must be the SHA-1 of the posture bytes.
            Assert.Equal(hash, new System.Security.Cryptography.SHA1Managed().ComputeHash(posture));
            Assert.Equal(AmtCallStatus.SUCCESS, admin.SetPostureSigner(7, true));
            uint signer;
            bool specified;
            // The admin reads back the signer handle 7 that was just set, with its specified flag.
            Assert.Equal(AmtCallStatus.SUCCESS, admin.GetPosture(out signer, out specified));
            Assert.Equal(7u, signer);
            // Switching access control off again must read back as disabled.
            admin.EnableEAC(false);
            admin.GetEACStatus(out enabled);
            Assert.False(enabled);
        }

        [Fact]
        public void OnlyASuccessfulPostureReadIsCached()
        {
            AmtNetworkAccessControl eac = new AmtNetworkAccessControl(system, Soap(new EndpointAccessControlService(system.HostName + ":" + system.Port)));
            byte[] posture, hash;
            // The device's stored flag is changed directly, so each step shows whether the library
            // asked the device or its cache.
            device.Server.Device.Settings["EacEnabled"] = "false";
            Assert.Equal(AmtCallStatus.NOT_PERMITTED, eac.GetPosture(out posture, out hash));
            // A failed read hands back no posture and caches nothing.
            Assert.Null(posture);
            device.Server.Device.Settings["EacEnabled"] = "true";
            Assert.Equal(AmtCallStatus.SUCCESS, eac.GetPosture(out posture, out hash));
            byte[] cached, cachedHash;
            Assert.Equal(AmtCallStatus.SUCCESS, eac.GetPostureHash(out cachedHash));
            device.Server.Device.Settings["EacEnabled"] = "false";
            // The device now refuses, yet the call succeeds with the very same array: the earlier
            // successful read is served from the cache.
            Assert.Equal(AmtCallStatus.SUCCESS, eac.GetPosture(out cached, out cachedHash));
            Assert.Same(posture, cached);
            eac.ClearCache();
            // After ClearCache the device is asked again, and both posture and hash are refused.
            Assert.Equal(AmtCallStatus.NOT_PERMITTED, eac.GetPosture(out cached, out cachedHash));
            Assert.Equal(AmtCallStatus.NOT_PERMITTED, eac.GetPostureHash(out cachedHash));
        }

        [Fact]
        public void SecuritySettingsSnapshotIsRead()
        {
            AmtSecuritySettings settings = new AmtSecuritySettings(system.SecurityAdmin, system.Redirection);
            Assert.Equal(6.2f, settings.CoreVersionDec);
            Assert.True(settings.EnabledInterfaces.WebUI && settings.EnabledInterfaces.SerialOverLAN && settings.EnabledInterfaces.IdeRedirection);
            Assert.Equal(new[] { "Desktop: ON in S0", "Desktop: ON in S0, S3, S4-5" }, settings.PowerPackages.Select(p => p.PolicyDescriptor));
            Assert.Equal(new byte[] { 2 }, settings.ActivePowerPackage.PolicyGUID);
            Assert.Equal(AmtSecurityAdmin.ProvisioningMode.Admin, settings.ProvisioningMode);
            Assert.Equal("http://crl.lab.example/root.crl", settings.Crls.Single().Url);
            Assert.Equal(new[] { "lab.example" }, settings.TrustedFqdnCN);
            Assert.Equal(4u, settings.PkiCapabilities.RootCertMaxInstances);
            Assert.Equal("Digest:AmtDevice", settings.DigestRealm);
            Assert.Equal("CN=hilab-ws01.lab.example", settings.TLSCertificate.Single().Subject);
            Assert.Equal("CN=HiLab Test Root", settings.TrustedRootCertificates.Single().Subject);
            // The TLS certificate must be issued by the single trusted root.
            Assert.Equal(settings.TrustedRootCertificates[0].Subject, settings.TLSCertificate[0].Issuer);
            Assert.Equal(TlsAthenticationType.NoAuth, settings.TlsAthenticationLocal);
            Assert.Equal(TlsAthenticationType.ServerAuth, settings.TlsAthenticationRemote);
            Assert.Equal("LAB.EXAMPLE", settings.KerberosOptions.KerberosRealmName);
            Assert.Equal(StandIn.User, settings.AdminAclEntry);
            Assert.Equal(new[] { "operator", "auditor" }, settings.UserAclEntries.Select(u => u.Username));
            Assert.Equal(new uint[] { 3, 5 }, settings.UserAclEntries[0].Realms);
            Assert.Equal((int)PowerStateType.PowerStateS0, settings.ActiveStateAC);
            Assert.Equal(-1, settings.WakeOnNetAccessThresholdAC);
        }

        [Fact]
        public void SnapshotOfASoapOnlySystem()
        {
            AmtSystem soap = new AmtSystem(SecurityDevice.Address, SecurityDevice.Port, StandIn.User, StandIn.Password, true, false);
            // With WS-Management support off before Connect, the system connects over SOAP only
            // and WsMan stays null.
            soap.WsManSupport = false;
            soap.Connect();
            // Connect returns before the connection is made. The state is polled every 50 ms, up
            // to 200 times (ten seconds), until it leaves Connecting.
            for (int i = 0; i < 200 && soap.State == AmtSystemObjState.Connecting; i++) System.Threading.Thread.Sleep(50);
            try
            {
                Assert.Null(soap.WsMan);
                // With no redirection object, the snapshot still fills in the values read through
                // the SOAP security admin.
                AmtSecuritySettings settings = new AmtSecuritySettings(soap.SecurityAdmin, null);
                Assert.Equal("Digest:AmtDevice", settings.DigestRealm);
                Assert.Equal("CN=HiLab Test Root", settings.TrustedRootCertificates.Single().Subject);
                Assert.Equal(AmtSecurityAdmin.ProvisioningMode.Admin, settings.ProvisioningMode);
            }
            finally
            {
                soap.Dispose();
            }
        }
    }
}
