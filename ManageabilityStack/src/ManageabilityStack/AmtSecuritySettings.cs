/*
 * Takes a one-time snapshot of a device's version, interface, certificate, access-control and
 * power settings by calling a series of getters on an AmtSecurityAdmin in the constructor and
 * storing each answer in a public field. An optional AmtRedirect adds the redirection listener
 * state. Values are not refreshed afterwards, so a new instance is needed to see later changes.
 */
using ManageabilityStack;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace ManageabilityStack
{
    public class AmtSecuritySettings
    {
        public string CoreVersion;
        public float CoreVersionDec;
        public AmtSecurityAdmin.EnabledInterfaces EnabledInterfaces;
        public AmtSecurityAdmin.AmtPowerPackage[] PowerPackages;
        public AmtSecurityAdmin.AmtPowerPackage ActivePowerPackage;
        public AmtSecurityAdmin.ProvisioningMode ProvisioningMode;
        public CrlType[] Crls;
        public string[] TrustedFqdnCN;
        public PkiCapsType PkiCapabilities;
        public string DigestRealm;
        public X509Certificate2[] TLSCertificate;
        public X509Certificate2[] TrustedRootCertificates;
        public TlsAthenticationType TlsAthenticationLocal;
        public TlsAthenticationType TlsAthenticationRemote;
        public KerberosOptionsType KerberosOptions;
        public string AdminAclEntry;
        public AmtSecurityAdmin.AmtUserAcl[] UserAclEntries;
        public int ActiveStateAC;
        public int WakeOnNetAccessThresholdAC;
        public int WakeOnNetAccessSleepTimer;
        /// <summary>
        /// Holds the listener state reported by the redirect object, or false when no redirect
        /// object was supplied.
        /// </summary>
        public bool RedirectionPort;

        /// <summary>
        /// Every field is filled here; secAdmin must be usable, while redirect may be null.
        /// </summary>
        public AmtSecuritySettings(AmtSecurityAdmin secAdmin, AmtRedirect redirect)
        {
            // Version
            CoreVersion = secAdmin.GetCoreVersion();
            // Starts at zero so that a version string whose parts do not parse as integers leaves
            // the value at 0.
            CoreVersionDec = 0f;
            string[] coreVersionSplit = CoreVersion.Split('.');
            int majorVersionInt;
            if (coreVersionSplit.Length > 0 && int.TryParse(coreVersionSplit[0], out majorVersionInt))
            {
                CoreVersionDec = majorVersionInt;
            }
            int minorVersionInt;
            if (coreVersionSplit.Length > 1 && int.TryParse(coreVersionSplit[1], out minorVersionInt))
            {
                // The minor part is added as tenths, so "6.2.1" becomes 6 + 2/10 = 6.2 and any
                // third part is ignored. If only the major part fails to parse, the tenths are
                // still added to zero.
                CoreVersionDec += minorVersionInt / 10f;
            }

            // Package settings
            EnabledInterfaces = secAdmin.GetEnabledInterfaces();
            PowerPackages = secAdmin.GetPowerPackages();
            ActivePowerPackage = secAdmin.GetActivePowerPackage();
            ProvisioningMode = secAdmin.GetProvisioningMode();
            // Several settings come back through out parameters rather than return values, so the
            // call itself assigns the field.
            secAdmin.GetCRL(out Crls);
            TrustedFqdnCN = secAdmin.GetTrustedFqdnCN();

            // Certificates
            PkiCapabilities = secAdmin.GetPkiCapabilities();
            DigestRealm = secAdmin.GetDigestRealm();
            TLSCertificate = secAdmin.GetTLSCertificate();
            TrustedRootCertificates = secAdmin.GetTrustedRootCertificates();
            // The first out value fills the local TLS authentication setting and the second fills
            // the remote one.
            secAdmin.GetTlsOptions(out TlsAthenticationLocal, out TlsAthenticationRemote);
            secAdmin.GetKerberosOptions(out KerberosOptions);

            // Access Settings
            AdminAclEntry = secAdmin.GetAdminAclEntry();
            secAdmin.GetUserAclEntries(out UserAclEntries);

            // Power Management
            secAdmin.GetPowerSavingOptions(out ActiveStateAC, out WakeOnNetAccessThresholdAC, out WakeOnNetAccessSleepTimer);

            // Serial Redirect
            if (redirect != null) { RedirectionPort = redirect.GetRedirectionListenerState(); } else { RedirectionPort = false; }
        }
    }

}
