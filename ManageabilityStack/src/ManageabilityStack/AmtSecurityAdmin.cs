/*
 * Reads a system's security settings. Getters that have both paths try WS-Management first and
 * fall back to the SOAP security administration service when WsMan is null or the call throws,
 * reporting the exception to WsmanException before falling back. Other getters use only the SOAP
 * service, CertStoreGetCertificates uses only WS-Management, and the version and interface queries
 * are passed to AmtGeneralInfo. SOAP status codes are compared with AmtCallStatus.SUCCESS cast to
 * uint; a failure becomes null, "Unknown", or the status passed back as AmtCallStatus.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// Security administration of a system: versions, control mode and power saving options, over
    /// WS-Management where the system has it and the security administration SOAP service otherwise.
    /// </summary>
    public class AmtSecurityAdmin
    {
        /// <summary>The control mode the system was provisioned in.</summary>
        public enum ProvisioningMode
        {
            /// <summary>
            /// GetProvisioningMode casts the WS-Management CurrentControlMode straight to this
            /// enum, so these numbers are the ones that value is read as.
            /// </summary>
            None = 0,
            Client = 1,
            Admin = 2,
        }

        /// <summary>Which of the web user interface, serial over LAN and IDE redirection are enabled.</summary>
        public class EnabledInterfaces
        {
            public bool WebUI;
            public bool SerialOverLAN;
            public bool IdeRedirection;
        }

        private SecurityAdministrationService service;
        private AmtSystem system;
        private AmtGeneralInfo generalInfo;

        public AmtSecurityAdmin(SecurityAdministrationService service, AmtSystem system, AmtGeneralInfo generalInfo)
        {
            this.service = service;
            this.system = system;
            this.generalInfo = generalInfo;
        }

        public string GetCoreVersion()
        {
            return generalInfo.GetCoreVersion();
        }

        public string GetBuildNum()
        {
            return generalInfo.GetBuildNum();
        }

        public ProvisioningMode GetProvisioningMode()
        {
            if (system.WsMan != null)
            {
                try
                {
                    IPS_HostBasedSetupService setup = new IPS_HostBasedSetupService(system.WsMan.Client);
                    setup.Get();
                    // A value outside 0 to 2 becomes an enum value with no name rather than an
                    // error.
                    return (ProvisioningMode)setup.CurrentControlMode;
                }
                catch (Exception e)
                {
                    // After the report, control falls through to the SOAP service.
                    system.WsMan.WsmanException(e);
                }
            }
            // The SOAP service reports 1 for enterprise (admin) and 2 for small business (client) mode.
            uint mode;
            if (service.GetProvisioningMode(out mode) != (uint)AmtCallStatus.SUCCESS) return ProvisioningMode.None;
            // The SOAP codes are swapped relative to the enum: 1 gives Admin, 2 gives Client, and
            // anything else gives None.
            return (mode == 1) ? ProvisioningMode.Admin : (mode == 2) ? ProvisioningMode.Client : ProvisioningMode.None;
        }

        public AmtCallStatus GetPowerSavingOptions(out int activeStateAC, out int wakeOnNetAccessThresholdAC, out int wakeOnNetAccessSleepTimer)
        {
            PowerStateType active, threshold;
            bool thresholdSpecified, timerSpecified;
            ushort timer;
            AmtCallStatus status = (AmtCallStatus)service.GetPowerSavingOptions(out active, out threshold, out thresholdSpecified, out timer, out timerSpecified);
            activeStateAC = (int)active;
            // -1 marks a value the service did not specify, so a missing threshold reads as -1
            // rather than 0.
            wakeOnNetAccessThresholdAC = thresholdSpecified ? (int)threshold : -1;
            wakeOnNetAccessSleepTimer = timerSpecified ? timer : -1;
            return status;
        }

        public string GetPowerSavingOptionsStr()
        {
            try
            {
                int active, threshold, timer;
                if (GetPowerSavingOptions(out active, out threshold, out timer) != AmtCallStatus.SUCCESS) return "Unknown";
                // Only the active state's enum name is returned; the threshold and timer are read
                // but not shown.
                return ((PowerStateType)active).ToString();
            }
            catch (Exception)
            {
                return "Unknown";
            }
        }

        /// <summary>A power package: the power states the firmware stays on in, named by its GUID.</summary>
        public class AmtPowerPackage
        {
            public byte[] PolicyGUID;
            public string PolicyDescriptor;
        }

        /// <summary>A user access control entry: its handle, its user name and the realms it may use.</summary>
        public class AmtUserAcl
        {
            public uint Handle;
            public string Username;
            public uint[] Realms;
        }

        public EnabledInterfaces GetEnabledInterfaces()
        {
            return generalInfo.GetEnabledInterfaces();
        }

        public AmtPowerPackage[] GetPowerPackages()
        {
            byte[][] guids;
            // Null when the enumeration fails or returns no list.
            if (service.EnumeratePowerPackages(out guids) != (uint)AmtCallStatus.SUCCESS || guids == null) return null;
            List<AmtPowerPackage> packages = new List<AmtPowerPackage>();
            foreach (byte[] guid in guids)
            {
                AmtPowerPackage package = new AmtPowerPackage();
                package.PolicyGUID = guid;
                // A package whose descriptor can't be read is left out, so the result can be
                // shorter than the GUID list.
                if (service.GetPowerPackage(guid, out package.PolicyDescriptor) == (uint)AmtCallStatus.SUCCESS) packages.Add(package);
            }
            return packages.ToArray();
        }

        public AmtPowerPackage GetActivePowerPackage()
        {
            AmtPowerPackage package = new AmtPowerPackage();
            if (service.GetActivePowerPackage(out package.PolicyGUID) != (uint)AmtCallStatus.SUCCESS) return null;
            // This status is not checked, so the package is returned with whatever descriptor the
            // call set.
            service.GetPowerPackage(package.PolicyGUID, out package.PolicyDescriptor);
            return package;
        }

        public AmtCallStatus GetCRL(out CrlType[] crls)
        {
            return (AmtCallStatus)service.GetCRL(out crls);
        }

        public string[] GetTrustedFqdnCN()
        {
            string[] suffixes;
            return (service.GetTrustedFqdnCN(out suffixes) == (uint)AmtCallStatus.SUCCESS) ? suffixes : null;
        }

        public PkiCapsType GetPkiCapabilities()
        {
            PkiCapsType caps;
            return (service.GetPkiCapabilities(out caps) == (uint)AmtCallStatus.SUCCESS) ? caps : null;
        }

        public string GetDigestRealm()
        {
            if (system.WsMan != null)
            {
                try
                {
                    AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                    settings.Get();
                    return settings.DigestRealm;
                }
                catch (Exception e)
                {
                    system.WsMan.WsmanException(e);
                }
            }
            // Reached when WS-Management is missing or its read threw.
            string realm;
            return (service.GetDigestRealm(out realm) == (uint)AmtCallStatus.SUCCESS) ? realm : null;
        }

        /// <summary>The certificate chain the TLS server presents, leaf first; null if none is set.</summary>
        public X509Certificate2[] GetTLSCertificate()
        {
            CertificateChainType chain;
            // Null when the call fails or returns no chain or no certificates.
            if (service.GetTLSCertificate(out chain) != (uint)AmtCallStatus.SUCCESS || chain == null || chain.Certificate == null) return null;
            X509Certificate2[] certs = new X509Certificate2[chain.Certificate.Length];
            // Each entry's bytes become one certificate, in the order the service gave them.
            for (int i = 0; i < certs.Length; i++) certs[i] = new X509Certificate2(chain.Certificate[i]);
            return certs;
        }

        public X509Certificate2[] GetTrustedRootCertificates()
        {
            List<X509Certificate2> roots = new List<X509Certificate2>();
            if (system.WsMan != null)
            {
                try
                {
                    foreach (AMT_PublicKeyCertificate cert in AMT_PublicKeyCertificate.Enumerate(system.WsMan.Client))
                    {
                        // Only certificates flagged as trusted roots and carrying certificate
                        // bytes are kept.
                        if (cert.TrustedRootCertficate && cert.X509Certificate != null) roots.Add(new X509Certificate2(cert.X509Certificate));
                    }
                    // A successful enumeration returns here even if it found no roots; the SOAP
                    // path is used only after an exception.
                    return roots.ToArray();
                }
                catch (Exception e)
                {
                    system.WsMan.WsmanException(e);
                    // Roots added before the exception are dropped so the SOAP path does not add
                    // them twice.
                    roots.Clear();
                }
            }
            uint[] handles;
            // Null when the handles can't be enumerated.
            if (service.EnumerateTrustedRootCertificates(out handles) != (uint)AmtCallStatus.SUCCESS) return null;
            foreach (uint handle in handles)
            {
                CertificateType1 cert;
                // A root whose fetch fails is skipped and the rest are still returned.
                if (service.GetTrustedRootCertificate(handle, out cert) == (uint)AmtCallStatus.SUCCESS) roots.Add(new X509Certificate2(cert.X509cert));
            }
            return roots.ToArray();
        }

        /// <summary>The TLS authentication of the local (host) and of the network interface.</summary>
        public AmtCallStatus GetTlsOptions(out TlsAthenticationType local, out TlsAthenticationType remote)
        {
            local = TlsAthenticationType.NoAuth;
            remote = TlsAthenticationType.NoAuth;
            TlsOptionsType[] options;
            AmtCallStatus status = (AmtCallStatus)service.GetTlsOptions(out options);
            if (status != AmtCallStatus.SUCCESS || options == null) return status;
            foreach (TlsOptionsType option in options)
            {
                // Any interface other than the local host one counts as remote, and if several
                // match, the last one wins; unlisted interfaces keep NoAuth.
                if (option.Interface == InterfaceType.LocalHostInterface) local = option.TlsAuthentication; else remote = option.TlsAuthentication;
            }
            return status;
        }

        public AmtCallStatus GetKerberosOptions(out KerberosOptionsType options)
        {
            return (AmtCallStatus)service.GetKerberosOptions(out options);
        }

        public string GetAdminAclEntry()
        {
            string username;
            return (service.GetAdminAclEntry(out username) == (uint)AmtCallStatus.SUCCESS) ? username : null;
        }

        /// <summary>Reads every user entry, a page of handles at a time (StartIndex counts from 1).</summary>
        public AmtCallStatus GetUserAclEntries(out AmtUserAcl[] entries)
        {
            entries = null;
            List<AmtUserAcl> list = new List<AmtUserAcl>();
            uint total, count;
            uint[] handles;
            do
            {
                // The start index follows what has been read: with a total of 5 and pages of 3,
                // the first call starts at 1 and the second at 4, and the loop ends at 5.
                AmtCallStatus status = (AmtCallStatus)service.EnumerateUserAclEntries((uint)list.Count + 1, out total, out count, out handles);
                if (status != AmtCallStatus.SUCCESS) return status;
                // An empty page ends the loop even below the total, so fewer entries than the
                // total can be returned.
                if (handles == null || handles.Length == 0) break;
                foreach (uint handle in handles)
                {
                    UserAclEntryType entry;
                    status = (AmtCallStatus)service.GetUserAclEntry(handle, out entry);
                    // One entry that can't be read aborts the whole call and leaves entries null.
                    if (status != AmtCallStatus.SUCCESS) return status;
                    AmtUserAcl acl = new AmtUserAcl();
                    acl.Handle = handle;
                    acl.Username = entry.Username;
                    acl.Realms = entry.Realms;
                    list.Add(acl);
                }
            } while (list.Count < total);
            entries = list.ToArray();
            return AmtCallStatus.SUCCESS;
        }

        /// <summary>A certificate in the device's store: the reference that names it and its handle.</summary>
        public class AmtStoredCert
        {
            public Intel.Manageability.Cim.CimReference Endpoint;
            public uint Handle;
        }

        /// <summary>Lists the device's certificate store over WS-Management; the handle is the number that ends each InstanceID.</summary>
        public AmtCallStatus CertStoreGetCertificates(out AmtStoredCert[] certs)
        {
            certs = null;
            // Without WS-Management there is no SOAP path here; NO_WSMAN is returned and certs
            // stays null.
            if (system.WsMan == null) return AmtCallStatus.NO_WSMAN;
            try
            {
                Collection<AMT_PublicKeyCertificate> found = AMT_PublicKeyCertificate.Enumerate(system.WsMan.Client);
                certs = new AmtStoredCert[found.Count];
                for (int i = 0; i < found.Count; i++)
                {
                    string id = found[i].InstanceID;
                    certs[i] = new AmtStoredCert();
                    certs[i].Endpoint = found[i].Reference;
                    // The handle is the text after the last space or colon, so "Cert: 7" gives 7;
                    // a tail that isn't a number throws, and the catch turns that into
                    // FAILED_WEB_CALL.
                    certs[i].Handle = uint.Parse(id.Substring(id.LastIndexOfAny(new char[] { ' ', ':' }) + 1));
                }
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception e)
            {
                system.WsMan.WsmanException(e);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }
    }
}
