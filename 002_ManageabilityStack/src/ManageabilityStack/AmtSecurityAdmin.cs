using System;
using System.Collections.ObjectModel;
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
                    return (ProvisioningMode)setup.CurrentControlMode;
                }
                catch (Exception e)
                {
                    system.WsMan.WsmanException(e);
                }
            }
            // The SOAP service reports 1 for enterprise (admin) and 2 for small business (client) mode.
            uint mode;
            if (service.GetProvisioningMode(out mode) != (uint)AmtCallStatus.SUCCESS) return ProvisioningMode.None;
            return (mode == 1) ? ProvisioningMode.Admin : (mode == 2) ? ProvisioningMode.Client : ProvisioningMode.None;
        }

        public AmtCallStatus GetPowerSavingOptions(out int activeStateAC, out int wakeOnNetAccessThresholdAC, out int wakeOnNetAccessSleepTimer)
        {
            PowerStateType active, threshold;
            bool thresholdSpecified, timerSpecified;
            ushort timer;
            AmtCallStatus status = (AmtCallStatus)service.GetPowerSavingOptions(out active, out threshold, out thresholdSpecified, out timer, out timerSpecified);
            activeStateAC = (int)active;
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
                return ((PowerStateType)active).ToString();
            }
            catch (Exception)
            {
                return "Unknown";
            }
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
