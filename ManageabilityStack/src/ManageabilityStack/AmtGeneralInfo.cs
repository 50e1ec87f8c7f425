/*
 * Reads, and for a few settings writes, general information about a managed AMT device: host name
 * and FQDN sharing, DDNS and DHCPv6 settings, firmware versions, UUID, provisioning state and
 * mode, enabled redirection interfaces, VLAN, password model, and audit log status, policy and
 * records. Many methods pick their transport by whether system.WsMan is set: with it they build
 * typed CIM/AMT objects on system.WsMan.Client and pass any exception to
 * system.WsMan.WsmanException before returning a default or a failure status; without it they call
 * the GeneralInfoService given to the constructor. Results are kept in private cache fields that a
 * getter fills on first success and returns afterwards, and ClearCache, ClearAuditLogCache and
 * ClearAuditLogStatusCache reset different subsets of them. FetchCache warms several caches in one
 * pass. Audit records arrive as packed byte buffers, base64 text on the WS-Management path, which
 * AmtAuditLogRecord decodes and ReadAuditLog sorts newest first.
 */
using System;
using System.Net;
using System.Text;
using System.Collections;
using System.Collections.ObjectModel;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    //This class may also be used as GUI backend (instead upcomming GeneralInfo class)

    /// <summary>
    /// This manageability stack admin class represents the general info
    /// about the connected AMT target, ie. addressing (host name and domain), etc.
    /// </summary>
    /// 
    public class AmtGeneralInfo
    {
        /// <summary>
        /// Connection context read by nearly every method: WsMan chooses the transport, and
        /// CoreVersion, AmtRev, LimitedFeatures and WsManOnly gate features. It must be non-null,
        /// because methods dereference system.WsMan before any null check on system.
        /// </summary>
        private AmtSystem system;
        /// <summary>
        /// Used on every path where system.WsMan is null. Dispose sets it to null, so after Dispose
        /// those paths must not be called.
        /// </summary>
        private GeneralInfoService generalInfoService;



        /// <summary>
        /// Only stores the two references; nothing is fetched until a getter runs.
        /// </summary>
        public AmtGeneralInfo(AmtSystem system, GeneralInfoService service)
        {
            this.system = system;
            this.generalInfoService = service;
        }


        /// <summary>
        /// Only the service is disposed; the WS-Management client belongs to the AmtSystem and is
        /// left alone. Calling Dispose twice is harmless because the null check skips the second
        /// call.
        /// </summary>
        public void Dispose()
        {
            if (generalInfoService != null)
            {
                generalInfoService.Dispose();
            }
            generalInfoService = null;

        }

        /// <summary>
        /// Set to true only at the end of FetchCache and reset to false by ClearCache. The
        /// individual getters never touch it.
        /// </summary>
        private bool cached = false;

        /// <summary>
        /// Return whether we have pre-fetched the administrative information
        /// about the access monitoring events. This is useful for a CLI 
        /// application that likes to prefetch all the information to
        /// retrireve it once, or to store geter information into a file.
        /// </summary>
        /// <returns></returns>
        public bool IsCached()
        {
            return cached;
        }

        /// <summary>
        /// Clears all cached information
        /// </summary>
        public void ClearCache()
        {

            // Resets the core version, firmware version, provisioning, audit log, audit status and
            // host name caches. UuidCache, MeCapabilitiesCache, VersionsCache,
            // EnabledInterfacesCache and IderSessionLogCache keep their values across this call.
            cached = false;
            CoreVersionCache = null;
            // Clearing this alone is enough to make GetVersions query again, because GetVersions
            // uses FirmwareVersionCache, not VersionsCache, to decide whether it has already
            // fetched.
            FirmwareVersionCache = null;
            ProvisioningStateCacheSet = false;
            // UInt32.MaxValue is the "not fetched" marker that GetProvisioningMode checks for.
            ProvisioningModeCache = UInt32.MaxValue;
            ReadAuditLogCache = null;
            AuditLogStatusCache = null;

            HostNameCache = null;
        }

        /// <summary>
        /// Prefetch the data into cache.
        /// Usefull for GUI front ends that prefer to retrieve all 
        /// the event data in one cycle instead of going the container
        /// multiple round trips. Events are generel types, therefore, coming
        /// at a cost of parsing them all from the server. This is also
        /// preferred, when suer wished to have all the audit log events in a file
        /// </summary>

        public void FetchCache()
        {
            // The calls run in this order. Each fills its own cache, and the out values are
            // discarded here.
            try
            {
                GetCoreVersion();
                GetProvisioningState();
                GetProvisioningMode();
                GetVersions();
                GetHostName();
                AmtAuditLogRecord[] records;
                ReadAuditLog(out records);
                AmtAuditLogStatus auditLogStatus;
                GetAuditLogStatus(out auditLogStatus);
                Guid uuid;
                GetUuid(out uuid);

                // Reached whenever none of the calls throws, even if some of them returned a
                // failure status or a default value, because most of them catch their own
                // WS-Management exceptions.
                cached = true;
            }
            catch (Exception)
            {
                // An exception from any call ends the prefetch silently. Whatever was cached
                // before the throw stays, but the flag stays false.
                return;
            }
        }


        /// <summary>
        /// Get the timeout for DHCPv6 Configuration
        /// </summary>
        public UInt16 GetDHCPv6ConfigurationTimeout()
        {
            // A return of 0 covers three cases the caller cannot tell apart: no WS-Management
            // connection, no timeout value reported, and a failed call.
            if (system.WsMan == null) return 0;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                // Get loads the current AMT_GeneralSettings instance. The Exist flag then tells
                // whether the device supplied the property.
                settings.Get();
                if (settings.DHCPv6ConfigurationTimeoutExist)
                {
                    return settings.DHCPv6ConfigurationTimeout;
                }
                return 0;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Set the timeout for DHCPv6 Configuration
        /// </summary>
        public AmtCallStatus SetDHCPv6ConfigurationTimeout(UInt16 timeout)
        {
            if (system.WsMan == null) return AmtCallStatus.NO_WSMAN;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                // The current instance is read first so that Put writes back the other general
                // settings along with the one field changed here.
                settings.Get();
                settings.DHCPv6ConfigurationTimeout = timeout;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        /// <summary>
        /// Get the preferred address family
        /// </summary>
        public AmtIPAddressFamily GetPreferredAddressFamily()
        {
            if (system.WsMan == null) return AmtIPAddressFamily.IPv4;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                if (settings.PreferredAddressFamilyExist)
                {
                    // Goes through the number's text: a stored 1 becomes "1", which parses to
                    // IPv6. A numeric string with no named member, such as "5", still parses,
                    // giving an unnamed enum value.
                    return (AmtIPAddressFamily)Enum.Parse(typeof(AmtIPAddressFamily), settings.PreferredAddressFamily.ToString());
                }
                return AmtIPAddressFamily.IPv4;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtIPAddressFamily.IPv4;
            }
        }

        /// <summary>
        /// Set the preferred address family
        /// </summary>
        public AmtCallStatus SetPreferredAddressFamily(AmtIPAddressFamily preferredAddrFamily)
        {
            if (system.WsMan == null) return AmtCallStatus.NO_WSMAN;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                // The enum's underlying numbers (IPv4 = 0, IPv6 = 1) are written as-is.
                settings.PreferredAddressFamily = (uint) preferredAddrFamily;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }


        /// <summary>
        /// Get the Share FQDN field value
        /// </summary>
        public Boolean GetSharedFQDN()
        {
            // Returns true when there is no WS-Management connection, when the property is absent,
            // or when the call fails.
            if (system.WsMan == null) return true;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                if (settings.SharedFQDNExist)
                {
                    return settings.SharedFQDN;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return true;
            }
        }

        /// <summary>
        /// Set the Share FQDN associated with the ME
        /// </summary>
        public AmtCallStatus SetSharedFQDN(Boolean enable, string hostname, string domainName)
        {
            if (system.WsMan == null) return AmtCallStatus.NO_WSMAN;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                settings.SharedFQDN = enable;
                // The host name and domain are overwritten in the same Put as the flag, so callers
                // must pass the current values if they only mean to toggle sharing.
                settings.HostName = hostname;
                settings.DomainName = domainName;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        /// <summary>
        /// Get the DDNS parameters
        /// </summary>
        public AmtCallStatus GetDDNSSettings(out Boolean DDNSUpdateEnabled,
                                             out UInt32 DDNSPeriodicUpdateInterval,
                                             out UInt32 DDNSTTL)
        {
            // The out values are assigned before any early return, so NO_WSMAN and FAILED_WEB_CALL
            // leave the caller with false and zeros.
            DDNSUpdateEnabled = false;
            DDNSPeriodicUpdateInterval = 0;
            DDNSTTL = 0;

            if (system.WsMan == null) return AmtCallStatus.NO_WSMAN;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                // Each value is copied only when its Exist flag is set. A missing property keeps
                // the default from above while the status is still SUCCESS.
                if (settings.DDNSUpdateEnabledExist)
                {
                    DDNSUpdateEnabled = settings.DDNSUpdateEnabled;
                }
                if (settings.DDNSPeriodicUpdateIntervalExist)
                {
                    DDNSPeriodicUpdateInterval = settings.DDNSPeriodicUpdateInterval;
                }
                if (settings.DDNSTTLExist)
                {
                    DDNSTTL = settings.DDNSTTL;
                }
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }         
        }

        /// <summary>
        /// Set the DDNS parameters
        /// </summary>
        public AmtCallStatus SetDDNSSettings(Boolean DDNSUpdateEnabled,
                                             UInt32 DDNSPeriodicUpdateInterval,
                                             UInt32 DDNSTTL)
        {
            if (system.WsMan == null) return AmtCallStatus.NO_WSMAN;

            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                // All three DDNS values are replaced together. There is no way to change one and
                // keep the device's current value for the others.
                settings.Get();
                settings.DDNSUpdateEnabled = DDNSUpdateEnabled;
                settings.DDNSPeriodicUpdateInterval = DDNSPeriodicUpdateInterval;
                settings.DDNSTTL = DDNSTTL;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }         
        }

        /// <summary>
        /// Null means "not yet known". An empty string is a valid cached result meaning the device
        /// reported no version string.
        /// </summary>
        string CoreVersionCache = null;


        /// <summary>
        /// Return the core version string - language independent
        /// </summary>
        public string GetCoreVersion()
        {
            // Once set, the cached string is returned without checking the transport again.
            if (CoreVersionCache != null) return CoreVersionCache;

            if (system.WsMan != null)
            {
                // GetCoreVersionWSMAN also writes CoreVersionCache on success, so the assignment
                // here only changes it when that call returns null.
                CoreVersionCache = GetCoreVersionWSMAN();
            }
            else
            {
                CoreVersionCache = GetCoreVersionSOAP();
            }
            return CoreVersionCache;
        }

        /// <summary>
        /// Return the core version string - language independent
        /// </summary>
        public string GetCoreVersionWSMAN()
        {
            // Returns an empty string, not null, when called without a WS-Management connection.
            if (system.WsMan == null) return "";

            try
            {
                Collection<CIM_SoftwareIdentity> identities = CIM_SoftwareIdentity.Enumerate(system.WsMan.Client);
                // No software identities gives null. GetCoreVersion then caches nothing, and the
                // next call queries again.
                if (identities.Count == 0)
                {
                    return null;
                }
                // Only the first enumerated identity is taken as the core version. GetVersions
                // reads the same enumeration but keeps all of the entries.
                CoreVersionCache = identities[0].VersionStringExist ? identities[0].VersionString : String.Empty;
                return CoreVersionCache;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return null;
            }

        }

        /// <summary>
        /// Return the core version string - language independent
        /// </summary>
        public string GetCoreVersionSOAP()
        {
            // The service writes straight into the cache field, so whatever it returns, including
            // null, becomes the cached value.
            generalInfoService.GetCoreVersion(out CoreVersionCache);
            return CoreVersionCache;
        }


        /// <summary>
        /// The numbers match what the preferred address family setting stores: 0 for IPv4 and 1 for
        /// IPv6.
        /// </summary>
        public enum AmtIPAddressFamily
        {
            IPv4 = 0,
            IPv6 = 1
        }

        /// <summary>
        /// GetProvisioningMode casts the device's number straight to this enum. Its WS-Management
        /// path only ever stores 1 or 2.
        /// </summary>
        public enum ProvisioningMode
        {
            Current = 0,
            Enterprise = 1,
            SmallBusiness = 2
        }


        /// <summary>
        /// Get the UUID 
        /// </summary>

        public AmtCallStatus GetUuid(out Guid uniqueIdentifier)
        {
            // Guid.Empty marks "not fetched", so the caller receives Guid.Empty on every failure
            // path below.
            uniqueIdentifier = UuidCache;
            if (UuidCache != Guid.Empty)
                return AmtCallStatus.SUCCESS;
            // Devices reporting a core version below 4.0 are refused before any call is made.
            if (system.CoreVersion < 4.0F)
                return AmtCallStatus.NOT_PERMITTED;

            if (system.WsMan != null)
            {
                try
                {
                    byte[] uuid;
                    // The service's numeric return value is cast straight to AmtCallStatus. Any
                    // nonzero status is returned without caching.
                    AmtCallStatus status = (AmtCallStatus)new AMT_SetupAndConfigurationService(system.WsMan.Client).GetUuid(out uuid);
                    if (status != AmtCallStatus.SUCCESS)
                        return status;

                    // new Guid(byte[]) needs exactly 16 bytes. Any other length throws, which the
                    // catch below turns into FAILED_WEB_CALL.
                    UuidCache = uniqueIdentifier = new Guid(uuid);
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // Unlike the WS-Management branch, this branch has no try, so exceptions from the
                // service or from the Guid constructor reach the caller.
                byte[] uuid;
                AmtCallStatus status = (AmtCallStatus)generalInfoService.GetUuid(out uuid);
                if (status != AmtCallStatus.SUCCESS)
                    return status;
                uniqueIdentifier = UuidCache = new Guid(uuid);
                return status;
            }
        }

        private Guid UuidCache = Guid.Empty;
        /// <summary>
        /// Null means "not fetched". GetMeCapabilities fills it directly through the service's out
        /// parameter.
        /// </summary>
        private CapabilityDataType[] MeCapabilitiesCache = null;

        /// <summary>
        /// Get the ME Capabilities
        /// </summary>
        public AmtCallStatus GetMeCapabilities(out CapabilityDataType[] capabilities)
        {
            // Refused for core versions below 5.0, and for WS-Management-only systems, because
            // this query exists only on the service.
            if (system.CoreVersion < 5.0F || system.WsManOnly)
            {
                capabilities = null;
                return AmtCallStatus.NOT_PERMITTED;
            }
            if (MeCapabilitiesCache != null)
            {
                capabilities = MeCapabilitiesCache;
                return AmtCallStatus.SUCCESS;
            }
            // The service writes the cache field directly. A later call returns the cache without
            // checking the status of the call that filled it.
            UInt32 status = generalInfoService.GetMeCapabilities(out MeCapabilitiesCache);
            capabilities = MeCapabilitiesCache;
            return (AmtCallStatus)status;
        }

        /// <summary>
        /// Whether GetVersions has run successfully is decided from this field, not from
        /// VersionsCache.
        /// </summary>
        private string FirmwareVersionCache = null;
        /// <summary>
        /// Holds one entry per software identity, with InstanceID as the description.
        /// GetStandardManagibilitySKU and GetBuildNum search it by description.
        /// </summary>
        private FirmwareVersionType[] VersionsCache = null;

        /// <summary>
        /// Gets the firmware version information
        /// </summary>
        public FirmwareVersionType[] GetVersions()
        {
            // If the BIOS version was missing on an earlier call, this check fails and the full
            // enumeration runs again even though VersionsCache is already filled.
            if (FirmwareVersionCache != null) return VersionsCache;

            if (system.WsMan != null)
            {
                try
                {
                    // get firmware version and flavor (AMT only)
                    Collection<CIM_SoftwareIdentity> identities = CIM_SoftwareIdentity.Enumerate(system.WsMan.Client);
                    ArrayList versions = new ArrayList();
                    // Every identity becomes an entry; a missing VersionString becomes an empty
                    // string.
                    foreach (CIM_SoftwareIdentity identity in identities)
                    {
                        FirmwareVersionType version = new FirmwareVersionType();
                        version.Description = identity.InstanceID;
                        version.Version = identity.VersionStringExist ? identity.VersionString : String.Empty;

                        versions.Add(version);
                    }
                    // VersionsCache is replaced before the BIOS query, so it stays updated even if
                    // that query throws.
                    VersionsCache = (FirmwareVersionType[])versions.ToArray(typeof(FirmwareVersionType));

                    

                    // get firmware version
                    Collection<CIM_BIOSElement> biosElements = CIM_BIOSElement.Enumerate(system.WsMan.Client);
                    // Only the first BIOS element is used. With none, FirmwareVersionCache stays
                    // null, and GetFirmwareVersion will trigger another GetVersions on its next
                    // call.
                    if (biosElements.Count > 0) FirmwareVersionCache = biosElements[0].Version;

                    return VersionsCache; 
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return null;
                }

            }
            else
            {
                // The service fills both caches in one call.
                generalInfoService.GetCodeVersions(out FirmwareVersionCache, out VersionsCache);
                return VersionsCache;
            }
        }

        /// <summary>
        /// Return the manageability firmware version.
        /// May return null if the information is not available.
        /// </summary>
        public string GetFirmwareVersion()
        {
            // Calls GetVersions only for its side effect of filling FirmwareVersionCache, and
            // ignores its return value.
            if (FirmwareVersionCache == null) GetVersions();
            return FirmwareVersionCache;
        }

        /// <summary>
        /// Reads the SKU bit mask from the first version entry whose description contains "Sku" and
        /// tests bit 0x10. A version of "24" (0x18) has the bit, so the result is true; "8" does
        /// not, so the result is false.
        /// </summary>
        public bool GetStandardManagibilitySKU()
        {
            bool retVal = false;

            FirmwareVersionType[] firmwareInfo = GetVersions();
            // The Contains test is case-sensitive, so only descriptions with that exact casing
            // match.
            foreach (FirmwareVersionType fv in firmwareInfo)
            {
                if (fv.Description.Contains("Sku"))
                {
                    int skuNum = 0;
                    if (int.TryParse(fv.Version, out skuNum))
                    {
                        // The mask comes from a decimal string. A value that is not an integer
                        // leaves the result false.
                        if ((skuNum & 16) == 16)
                        {
                            retVal = true;
                        }
                    }
                    // The search stops at the first matching entry whether or not its version
                    // parsed.
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Return the manageability firmware build number.
        /// May return null if the information is not available.
        /// </summary>
        public string GetBuildNum()
        {
            // Returns the version of the last entry whose description contains "Build Number".
            // With no match, the result stays null.
            string buildNum = null;

            FirmwareVersionType[] firmwareInfo = GetVersions();
            foreach (FirmwareVersionType fv in firmwareInfo)
            {
                // There is no break here, so a later matching entry overwrites an earlier one.
                if (fv.Description.Contains("Build Number"))
                {
                    buildNum = fv.Version;
                }
            }

            return buildNum;
        }

        /// <summary>
        /// Internal, so other classes in the assembly can read or set the cached host name.
        /// ClearCache resets it.
        /// </summary>
        internal string HostNameCache = null;

        /// <summary>
        /// Get the host name.
        /// May return null if information is not available
        /// </summary>
        public string GetHostName()
        {
            // When the core version is exactly zero, the host name held by the AmtSystem is
            // returned and neither the device nor the cache is consulted.
            if (system.CoreVersion == 0.0F) return system.HostName;
            if (HostNameCache != null) return HostNameCache;

            if (system.WsMan != null)
            {
                try
                {
                    AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                    settings.Get();
                    // Whatever the device returns is cached, including null. A null is not treated
                    // as "cached", so the device is queried again on the next call.
                    HostNameCache = settings.HostName;
                    return HostNameCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return null;
                }
            }
            else
            {
                string hostName;
                generalInfoService.GetHostName(out hostName);
                HostNameCache = hostName;
                return HostNameCache;
            }
        }

        /// <summary>
        /// Return network interface state
        /// </summary>
        public bool GetNetworkState()
        {
            // Nothing is cached; each call queries the device again.
            if (system.WsMan != null)
            {
                try
                {
                    AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                    settings.Get();
                    // A missing property is reported as a disabled interface.
                    if (!settings.NetworkInterfaceEnabledExist)
                        return false;

                    return settings.NetworkInterfaceEnabled;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return false;
                }
            }
            else
            {
                // The service's status is ignored. The result is whatever the service wrote to the
                // out value.
                bool isEnabled;
                generalInfoService.GetNetworkState(out isEnabled);
                return isEnabled;
            }
        }

        /// <summary>
        /// Is Serial over LAN enabled?
        /// </summary>
        public bool SerialOverLanEnabled
        {
            get
            {
                // Each of these three properties goes through the shared interface cache, so after
                // the first success repeated reads make no further calls. A null result, meaning
                // the query failed, reads as false.
                AmtSecurityAdmin.EnabledInterfaces enabledInterfaces = GetEnabledInterfaces();
                return enabledInterfaces != null ? enabledInterfaces.SerialOverLAN : false;
            }
        }

        /// <summary>
        /// Is IDE Redirect enabled?
        /// </summary>
        public bool IdeRedirectEnabled
        {
            get
            {
                AmtSecurityAdmin.EnabledInterfaces enabledInterfaces = GetEnabledInterfaces();
                return enabledInterfaces != null ? enabledInterfaces.IdeRedirection : false;
            }
        }

        /// <summary>
        /// Is WebUI enabled?
        /// </summary>
        public bool WebUiEnabled
        {
            get
            {
                AmtSecurityAdmin.EnabledInterfaces enabledInterfaces = GetEnabledInterfaces();
                return enabledInterfaces != null ? enabledInterfaces.WebUI : false;
            }
        }

        /// <summary>
        /// Null means "not fetched or last fetch failed". Every successful path below stores its
        /// result here, and ClearCache does not reset it.
        /// </summary>
        private AmtSecurityAdmin.EnabledInterfaces EnabledInterfacesCache = null;

        /// <summary>
        /// returns on or more enabled interfaces in a class that one can retrieve
        /// properties from, a null or exception indicates a W-Call Error
        /// </summary>
        /// <returns>returns the current state of the interfaces including WebUI</returns>
        public AmtSecurityAdmin.EnabledInterfaces GetEnabledInterfaces()
        {
            // The checks that follow run in a fixed order: AmtRev 0, then LimitedFeatures, then
            // AmtRev 1, then a live query. The first match decides the result.
            if (EnabledInterfacesCache != null)
                return EnabledInterfacesCache;

            // All three flags start false, so any interface the later steps do not report stays
            // disabled.
            AmtSecurityAdmin.EnabledInterfaces enabledInterfaces = new AmtSecurityAdmin.EnabledInterfaces();
            enabledInterfaces.IdeRedirection = false;
            enabledInterfaces.SerialOverLAN = false;
            enabledInterfaces.WebUI = false;

            // For AmtRev 0 the result is fixed: only Serial over LAN is enabled.
            if (system.AmtRev == 0)
            {
                enabledInterfaces.IdeRedirection = false;
                enabledInterfaces.SerialOverLAN = true;
                enabledInterfaces.WebUI = false;

                EnabledInterfacesCache = enabledInterfaces;

                return EnabledInterfacesCache;
            }
            
            // With limited features, only IDE redirection is read from the device. Serial over LAN
            // and WebUI are always reported as enabled.
            if (system.LimitedFeatures)
            {
                enabledInterfaces.IdeRedirection = false;

                // get IDER information from AMT_BootCapabilities
                if (system.WsMan != null)
                {
                    try
                    {
                        AMT_BootCapabilities bootCaps = new AMT_BootCapabilities(system.WsMan.Client);
                        bootCaps.Get();
                        // If this query throws, IDE redirection stays false and the result is
                        // still cached. The limited-features path never returns null.
                        enabledInterfaces.IdeRedirection = bootCaps.IDER;

                    }
                    catch (Exception ex)
                    {
                        if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                        // fail silently since the only apps using these are Logo and HostNameVerifier
                    }
                }

                enabledInterfaces.SerialOverLAN = true;
                enabledInterfaces.WebUI = true;

                EnabledInterfacesCache = enabledInterfaces;

                return EnabledInterfacesCache;
            }

            // For AmtRev 1, all three interfaces are reported as enabled without querying.
            if (system.AmtRev == 1)
            {
                enabledInterfaces.IdeRedirection = true;
                enabledInterfaces.SerialOverLAN = true;
                enabledInterfaces.WebUI = true;

                EnabledInterfacesCache = enabledInterfaces;

                return EnabledInterfacesCache;
            }

            if (system.WsMan != null)
            {
                try
                {
                    AMT_WebUIService webuisvc = new AMT_WebUIService(system.WsMan.Client);
                    webuisvc.Get();

                    // Only EnabledState 2 counts as enabled for the WebUI. Any other value means
                    // disabled.
                    enabledInterfaces.WebUI = (webuisvc.EnabledState == 2);

                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    // A failure here returns null without caching, so the next call repeats both
                    // queries.
                    return null;
                }

                try
                {
                    AMT_RedirectionService redirsvc = new AMT_RedirectionService(system.WsMan.Client);
                    // EnabledState encodes both interfaces at once. For example, 32770 means
                    // Serial over LAN on and IDE redirection off, and 32769 means the reverse.
                    redirsvc.Get();

                    // IDER and SOL both enabled
                    if (redirsvc.EnabledState == 2 || redirsvc.EnabledState == 32771)
                    {
                        enabledInterfaces.SerialOverLAN = true;
                        enabledInterfaces.IdeRedirection = true;
                    }
                    // IDER and SOL both disabled
                    else if (redirsvc.EnabledState == 3 || redirsvc.EnabledState == 32768)
                    {
                        enabledInterfaces.SerialOverLAN = false;
                        enabledInterfaces.IdeRedirection = false;
                    }
                    // only IDER enabled
                    else if (redirsvc.EnabledState == 32769)
                    {
                        enabledInterfaces.SerialOverLAN = false;
                        enabledInterfaces.IdeRedirection = true;
                    }
                    // only SOL enabled
                    else if (redirsvc.EnabledState == 32770)
                    {
                        enabledInterfaces.SerialOverLAN = true;
                        enabledInterfaces.IdeRedirection = false;
                    }

                    // A state outside the listed values leaves both flags false from the initial
                    // defaults and is cached like any other result.
                    EnabledInterfacesCache = enabledInterfaces;

                    return EnabledInterfacesCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return null;
                }
            }
            else
            {
                EnabledInterfacesType[] interfaces;
                // The service returns a list of the interfaces that are enabled. Anything not in
                // the list stays false.
                generalInfoService.GetEnabledInterfaces(out interfaces);
                foreach (EnabledInterfacesType enabledInterface in interfaces)
                {
                    if (enabledInterface == EnabledInterfacesType.IdeRedirection) enabledInterfaces.IdeRedirection = true;
                    if (enabledInterface == EnabledInterfacesType.SerialOverLAN) enabledInterfaces.SerialOverLAN = true;
                    if (enabledInterface == EnabledInterfacesType.EnabledInterfacesTypeWebUI) enabledInterfaces.WebUI = true;
                }
                EnabledInterfacesCache = enabledInterfaces;
                return EnabledInterfacesCache;
            }
        }

        /// <summary>
        /// Return the VLAN settings
        /// </summary>
        public AmtCallStatus GetVlanParameters(out bool VLanMode, out ushort VLanTag)
        {
            // This initial value is only returned if the service call throws. A successful call
            // replaces it with the service's own status.
            AmtCallStatus status = AmtCallStatus.NOT_PERMITTED;

            VLanMode = false;
            VLanTag = 0;

            if (system.WsMan != null)
            {
                try
                {
                    // Only the first Ethernet port's settings are read.
                    Collection<AMT_EthernetPortSettings> ethernetPortSettings = AMT_EthernetPortSettings.Enumerate(system.WsMan.Client);

                    if (ethernetPortSettings.Count > 0)
                    {
                        // The VLAN mode is derived from whether the port reports a VLAN tag at
                        // all, and the tag is 0 when it does not.
                        VLanMode = ethernetPortSettings[0].VLANTagExist;
                        VLanTag = ethernetPortSettings[0].VLANTagExist ? ethernetPortSettings[0].VLANTag : (UInt16) 0;

                        return AmtCallStatus.SUCCESS;
                    }
                    else
                    {
                        // A device with no Ethernet port settings is reported as a failed call.
                        return AmtCallStatus.FAILED_WEB_CALL;
                    }
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                try
                {
                    // The meaning of the two fixed arguments is defined by the service; they are
                    // passed unchanged.
                    status = (AmtCallStatus)generalInfoService.GetVlanParameters(0, false, out VLanMode, out VLanTag);
                }
                catch (Exception)
                {
                    return status;
                }
            }

            return status;
        }

        /// <summary>
        /// Return AMT password model
        /// </summary>
        public PasswordModelType GetPasswordModel()
        {
            PasswordModelType passwordModel;

            if (system.WsMan != null)
            {
                // get Password model from AMT_SetupAndConfigurationService
                try
                {
                    AMT_SetupAndConfigurationService setup = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    setup.Get();

                    // The device's number is cast straight to PasswordModelType.
                    passwordModel = (PasswordModelType)setup.PasswordModel;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    // A failed query falls back to PasswordModelSeperate. The service branch below
                    // has no such fallback and lets its exceptions through.
                    passwordModel = PasswordModelType.PasswordModelSeperate;
                }
            }
            else
            {
                generalInfoService.GetPasswordModel(out passwordModel);
            }

            return passwordModel;
        }


        /// <summary>
        /// UInt32.MaxValue means "not fetched", since the device's modes are small numbers.
        /// </summary>
        private UInt32 ProvisioningModeCache = UInt32.MaxValue;

        /// <summary>
        /// Returns current provioning mode on the server
        /// </summary>
        public ProvisioningMode GetProvisioningMode()
        {
            // With a cached value, no query is made.
            if (ProvisioningModeCache != UInt32.MaxValue) return (ProvisioningMode)ProvisioningModeCache;

            if (system.WsMan != null)
            {
                try
                {
                    AMT_SetupAndConfigurationService setup = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    setup.Get();

                    // Only modes 1 and 2 are cached. Any other reported value leaves the marker in
                    // place, so the next call queries again.
                    if (setup.ProvisioningMode == 1) ProvisioningModeCache = 1;
                    if (setup.ProvisioningMode == 2) ProvisioningModeCache = 2;

                    return (ProvisioningMode)ProvisioningModeCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return (ProvisioningMode)ProvisioningModeCache;
                }
            }
            else
            {
                // The service writes straight into the cache field, so its value is cached as
                // delivered.
                generalInfoService.GetProvisioningMode(out ProvisioningModeCache);
                return (ProvisioningMode)ProvisioningModeCache;
            }
        }


        /// <summary>
        /// The default value is never used as a marker. ProvisioningStateCacheSet below records
        /// whether it holds a fetched value.
        /// </summary>
        ProvisioningStateType ProvisioningStateCache = ProvisioningStateType.ProvisioningStatePost;
        /// <summary>
        /// A separate flag is needed because every value of ProvisioningStateType is a possible
        /// real state.
        /// </summary>
        bool ProvisioningStateCacheSet = false;

        public ProvisioningStateType GetProvisioningState()
        {
            if (ProvisioningStateCacheSet) return ProvisioningStateCache;

            if (system.WsMan != null)
            {
                try
                {
                    AMT_SetupAndConfigurationService setup = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    setup.Get();

                    // The device's number is cast straight to ProvisioningStateType.
                    ProvisioningStateCache = (ProvisioningStateType)setup.ProvisioningState;
                    ProvisioningStateCacheSet = true;
                    
                    return ProvisioningStateCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    // After a failure nothing is cached, and ProvisioningStatePost is returned as
                    // the fallback.
                    ProvisioningStateCacheSet = false;
                    return ProvisioningStateType.ProvisioningStatePost;
                }
            }
            else
            {
                // The service's status is not checked. Whatever it writes is marked as cached.
                generalInfoService.GetProvisioningState(out ProvisioningStateCache);
                ProvisioningStateCacheSet = true;
                return ProvisioningStateCache;
            }
        }

        /// <summary>
        /// Returns the state of the security parameters
        /// </summary>
        public AmtCallStatus GetSecurityParameters(
            out bool EnterpriseMode,
            out bool TlsEnabled,
            out bool HwCryptoEnabled,
            out ProvisioningStateType ProvisioningState,
            out bool NetworkInterfaceEnabled,
            out bool SOLEnabled,
            out bool IDEREnabled,
            out bool FWUpdateEnabled,
            out bool LinkIsUp)
        {
            if (system.WsMan != null)
            {
                try
                {
                    // If GetEnabledInterfaces returns null, reading its fields throws. The catch
                    // below then reports every value as false.
                    AmtSecurityAdmin.EnabledInterfaces ei = GetEnabledInterfaces();
                    SOLEnabled = ei.SerialOverLAN;
                    IDEREnabled = ei.IdeRedirection;

                    // Get AMT state
                    ProvisioningState = GetProvisioningState();

                    EnterpriseMode = (GetProvisioningMode() == ProvisioningMode.Enterprise);
                    // On this path TLS and hardware crypto are always reported as false, and
                    // network, firmware update and link as true. None of them is queried from the
                    // device.
                    TlsEnabled = false;
                    HwCryptoEnabled = false;
                    NetworkInterfaceEnabled = true;
                    FWUpdateEnabled = true;
                    LinkIsUp = true;
                }
                catch (Exception ex)
                {
                    // ISSUE: 580544: Assume that these settings are disabled since
                    // migrating one-touch may cause these settings to be false.
                    EnterpriseMode = false;
                    // Every out parameter is assigned here because C# requires it on each path
                    // that returns.
                    TlsEnabled = false;
                    HwCryptoEnabled = false;
                    ProvisioningState = ProvisioningStateType.ProvisioningStatePost;
                    NetworkInterfaceEnabled = false;
                    SOLEnabled = false;
                    IDEREnabled = false;
                    FWUpdateEnabled = false;
                    LinkIsUp = false;

                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                return AmtCallStatus.SUCCESS;
            }
            else
            {
                // The service branch fills all nine values itself and returns its own status.
                return (AmtCallStatus)generalInfoService.GetSecurityParameters(
                    out EnterpriseMode,
                    out TlsEnabled,
                    out HwCryptoEnabled,
                    out ProvisioningState,
                    out NetworkInterfaceEnabled,
                    out SOLEnabled,
                    out IDEREnabled,
                    out FWUpdateEnabled,
                    out LinkIsUp);
            }
        }

        /// <summary>
        /// Holds the last log read. A zero-length array means an empty log, and null means not read
        /// or last read failed.
        /// </summary>
        private AmtRedirectEvent[] IderSessionLogCache = null;

        /// <summary>
        /// Get the IDE Redirect session log - this is considered part of the storage subsystem in GenInfo.pdf
        /// </summary>
        public AmtRedirectEvent[] GetIderSessionLog()
        {
            return GetIderSessionLog(false);
        }

        /// <summary>
        /// Get the IDE Redirect session log, supplying a parameter to prevent caching
        /// </summary>
        /// <param name="nocache"></param>
        /// <returns></returns>
        public AmtRedirectEvent[] GetIderSessionLog(bool nocache)
        {
            // Devices with AmtRev 1 always get null.
            if (system.AmtRev == 1) return null;
            // Passing nocache as true bypasses the cache, and the fresh result replaces the cached
            // one.
            if (IderSessionLogCache != null && !nocache) return IderSessionLogCache;

            if (system.WsMan != null)
            {
                try
                {
                    AMT_RedirectionService service = new AMT_RedirectionService(system.WsMan.Client);
                    service.Get();

                    // A missing or empty access log is cached as a zero-length array, so later
                    // calls return it without querying.
                    if (!service.AccessLogExist || service.AccessLog.Length == 0)
                    {
                        IderSessionLogCache = new AmtRedirectEvent[0];
                        return IderSessionLogCache;
                    }

                    IderSessionLogCache = new AmtRedirectEvent[service.AccessLog.Length];
                    for (int x = 0; x < service.AccessLog.Length; x++)
                    {
                        // Each access log entry is converted one-to-one, in the order the device
                        // returns them.
                        IderSessionLogCache[x] = new AmtRedirectEvent(service.AccessLog[x]);
                    }

                    return IderSessionLogCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    // The previous cache is dropped on failure, so a failed refresh does not leave
                    // old data behind.
                    IderSessionLogCache = null;
                    return null;
                }
            }
            else
            {
                GenInfoIderSessionLogEntryType[] logs;
                generalInfoService.GetIderSessionLog(out logs);

                // A null log from the service is treated as an empty log.
                if (logs == null)
                {
                    IderSessionLogCache = new AmtRedirectEvent[0];
                    return IderSessionLogCache;
                }

                IderSessionLogCache = new AmtRedirectEvent[logs.Length];
                for (int x = 0; x < logs.Length; x++)
                {
                    IderSessionLogCache[x] = new AmtRedirectEvent(logs[x]);
                }
                return IderSessionLogCache;
            }
        }

        /// <summary>
        /// Bit masks for the audit state value; several can be set at once. A state of 0x0C, for
        /// example, sets both ALMOST_FULL and FULL.
        /// </summary>
        public enum AmtAuditLogStateMask
        {
            /// <summary>Audit log is disable</summary>
            DISABLED = 0x01,
            /// <summary> Audit log is locked</summary>
            LOCKED = 0x02,
            /// <summary> Audit log is 90% full</summary>
            ALMOST_FULL = 0x04,
            /// <summary> Audit log is 100% full</summary>
            FULL = 0x08,
            /// <summary>The Audit log is Don't have key</summary>
            NO_KEY = 0x10
        }

        /// <summary>
        /// A plain holder filled by GetAuditLogStatus and kept in AuditLogStatusCache. Callers that
        /// change its fields change the cached copy.
        /// </summary>
        public class AmtAuditLogStatus
        {
            /// <summary>
            /// audit log status
            /// </summary>    
            public uint PercentageFree;
            /// <summary>
            /// On the WS-Management path this is the device's current record count; on the service
            /// path it is written straight by the service call.
            /// </summary>
            public uint NumberOfRecords;
            /// <summary>
            /// This stays at its default, DateTime.MinValue, when the device reports no last-record
            /// time, and it is also set to MinValue when the value cannot be parsed.
            /// </summary>
            public DateTime TimeOfLastRecord;
            public bool Disabled;
            public bool Locked;
            public bool AlmostFull;
            public bool Full;
            public bool NoKey;
            public uint MaxAllowedAuditors;

        }

        /// <summary>
        /// Retrieves on demand the cached result of the status from a previous
        /// call. Useful for GUI issue.
        /// </summary>
        public void ClearAuditLogStatusCache()
        {
            // ClearAuditLogCache also resets this status along with the records.
            AuditLogStatusCache = null;
        }

        /// <summary>
        /// Null means "not fetched". Only a successful query fills it.
        /// </summary>
        private AmtAuditLogStatus AuditLogStatusCache = null;

        public AmtCallStatus GetAuditLogStatus(out AmtAuditLogStatus auditLogStatus)
        {
            auditLogStatus = null;

            // Devices below core version 4.0, and those with limited features, are refused.
            // ReadAuditLog and GetAuditPolicy apply the same gate.
            if (system.CoreVersion < 4.0F || system.LimitedFeatures)
            {
                auditLogStatus = null;
                return AmtCallStatus.NOT_PERMITTED;
            }

            if (AuditLogStatusCache != null)
            {
                auditLogStatus = AuditLogStatusCache;
                return AmtCallStatus.SUCCESS;
            }

            if (system.WsMan != null)
            {
                try
                {
                    AMT_AuditLog al = new AMT_AuditLog(system.WsMan.Client);
                    al.Get();
                    auditLogStatus = new AmtAuditLogStatus();
                    // Each flag is one bit of AuditState, tested against the mask enum.
                    auditLogStatus.AlmostFull = ((al.AuditState & (uint) AmtAuditLogStateMask.ALMOST_FULL) != 0);
                    auditLogStatus.Disabled = ((al.AuditState & (uint) AmtAuditLogStateMask.DISABLED) != 0);
                    auditLogStatus.Full = ((al.AuditState & (uint) AmtAuditLogStateMask.FULL) != 0);
                    auditLogStatus.Locked = ((al.AuditState & (uint)AmtAuditLogStateMask.LOCKED) != 0);
                    auditLogStatus.MaxAllowedAuditors = al.MaxAllowedAuditors;
                    auditLogStatus.NoKey = ((al.AuditState & (uint)AmtAuditLogStateMask.NO_KEY) != 0);
                    auditLogStatus.NumberOfRecords = (uint)al.CurrentNumberOfRecords;
                    auditLogStatus.PercentageFree = al.PercentageFree;
                    if (al.TimeOfLastRecordExist)
                    {
                        try
                        {
                            // The text must match the pattern exactly, with a literal T and Z. A
                            // null format provider means the current culture is used.
                            auditLogStatus.TimeOfLastRecord = DateTime.ParseExact(al.TimeOfLastRecord.StringValue(), "yyyy-MM-ddTHH:mm:ssZ", null);
                        }
                        catch (Exception)
                        {
                            // A parse failure does not fail the whole call; only the time is lost.
                            auditLogStatus.TimeOfLastRecord = DateTime.MinValue;
                        }
                    }

                    AuditLogStatusCache = auditLogStatus;

                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                uint state;
                uint lastrecord;

                auditLogStatus = new AmtAuditLogStatus();
                // The service writes three values straight into the new object's fields, and the
                // raw state and time come back separately for decoding below.
                AmtCallStatus status = (AmtCallStatus) generalInfoService.GetAuditLogStatus(out auditLogStatus.PercentageFree,
                                                                                            out auditLogStatus.NumberOfRecords,
                                                                                            out lastrecord, out state,
                                                                                            out auditLogStatus.MaxAllowedAuditors);

                // The partly filled object is dropped, so the caller sees null on failure and
                // nothing is cached.
                if (status != AmtCallStatus.SUCCESS)
                {
                    auditLogStatus = null;
                    return status;
                }

                auditLogStatus.Disabled = ((state & (uint)AmtAuditLogStateMask.DISABLED) != 0);
                auditLogStatus.Locked = ((state & (uint)AmtAuditLogStateMask.LOCKED) != 0);
                auditLogStatus.AlmostFull = ((state & (uint)AmtAuditLogStateMask.ALMOST_FULL) != 0);
                auditLogStatus.Full = ((state & (uint)AmtAuditLogStateMask.FULL) != 0);
                auditLogStatus.NoKey = ((state & (uint)AmtAuditLogStateMask.NO_KEY) != 0);

                // The service reports the time as a number that Utils.ClockToDate converts.
                auditLogStatus.TimeOfLastRecord = Utils.ClockToDate(lastrecord);

                AuditLogStatusCache = auditLogStatus;

                return status;
            }
        }

        /// <summary>
        /// Not cached; each call queries again. Returns NOT_PERMITTED under the same version and
        /// limited-features gate as the audit log status.
        /// </summary>
        public AmtCallStatus GetAuditPolicy(out AuditPolicyType[] auditPolicyRecords)
        {
            if (system.CoreVersion < 4.0F || system.LimitedFeatures)
            {
                auditPolicyRecords = null;
                return AmtCallStatus.NOT_PERMITTED;
            }

            if (system.WsMan != null)
            {
                try
                {
                    AMT_AuditPolicyRule policylogdata = new AMT_AuditPolicyRule(system.WsMan.Client);
                    policylogdata.Get();
                    // One policy entry is created for each packed ID. PolicyType is indexed in
                    // parallel, so it must have at least as many entries.
                    auditPolicyRecords = new AuditPolicyType[policylogdata.AuditApplicationEventID.Length];

                    for (int i = 0; i < policylogdata.AuditApplicationEventID.Length; i++)
                    {
                        auditPolicyRecords[i] = new AuditPolicyType();
                        // The high 16 bits hold the application ID and the low 16 the event ID.
                        // 0x00100003 gives AuditedAppID 16 and EventId 3.
                        auditPolicyRecords[i].AuditedAppID = (ushort)(policylogdata.AuditApplicationEventID[i] >> 16);
                        auditPolicyRecords[i].EventId = (ushort)(policylogdata.AuditApplicationEventID[i] & 0xFFFF);
                        // FlagSpecified is set so that the flag counts as present on every entry
                        // built here.
                        auditPolicyRecords[i].Flag = policylogdata.PolicyType[i];
                        auditPolicyRecords[i].FlagSpecified = true;
                    }

                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    auditPolicyRecords = null;
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // The service branch fills the array and returns its own status.
                return (AmtCallStatus) generalInfoService.GetAuditPolicy(out auditPolicyRecords);
            }
        }

        /// <summary>Defines the location of the management console</summary>
        public enum AmtAuditLogMCLocation
        {
            /// <summary> IP v4 address </summary>
            IPv4Address = 0,
            /// <summary> IP v6 address </summary>
            IPv6Address,
            /// <summary> Host name </summary>
            HostName
        }

        /// <summary>
        /// Indicates the initiator of the audit event
        /// </summary>
        public enum AmtAuditlogInitiator
        {
            /// <summary>
            /// The record's initiator byte is cast to this enum. It decides whether a user name, a
            /// Kerberos user and domain, or nothing follows.
            /// </summary>
            HttpDigest = 0,
            Kerberos,
            Local
        }

        /// <summary>
        /// Indicates the Audit Record
        /// </summary>
        public class AmtAuditLogRecord
        {
            /// <summary> The Application the Event Occured in </summary>
            public AmtAuditLog.AmtAuditApplicationName AuditAppID;
            /// <summary> The Event that occurred</summary>
            public AmtAuditLog.AmtAuditEventName EventID;
            /// <summary> How the ACL related API was Authenticated </summary>
            public AmtGeneralInfo.AmtAuditlogInitiator Initiator;
            /// <summary> HTTP Digest Username of API initiator </summary>
            public string HttpDigestUsername;
            /// <summary> Kerberos user name value in Domain\Username format</summary>
            public uint KerberosUserInDomain;
            /// <summary> Kerberos Domain in Domain\Username format</summary>
            public string KerberosDomain;
            /// <summary> Time the Event Occurred</summary>
            public DateTime TimeStamp;
            /// <summary> Location the Event Occurred. </summary>
            public AmtGeneralInfo.AmtAuditLogMCLocation ConsoleLocation;
            /// <summary> Addres of the location 'string containing the address of 
            /// the management console. Type is indicated by the Console Address Type</summary>
            public String Address;
            /// <summary> Extended Data. This byte[] is a packed byte[] that appeneds additional 
            /// data about the event that occured. If no data was present parseing will simply 
            /// stop parseing after the console address</summary>
            public byte[] ExtendedData;

            /// <summary>
            /// Constructor for the class. Used to parse a buffer containing a log event
            /// </summary>
            /// <param name="buf">The buffer to parse out</param>
            public AmtAuditLogRecord(byte[] buf)
            {

                // Fields are read in a fixed order, and bufOffset advances past each one. Any
                // length byte that points beyond the buffer makes the constructor throw.
                int bufOffset = 0;

                // Two bytes, high byte first: 0x00 0x10 gives 16.
                AuditAppID = (AmtAuditLog.AmtAuditApplicationName)((buf[bufOffset++] << 8) + (buf[bufOffset++]));
                // The event name folds in the application: its value is the event's two-byte
                // number plus AuditAppID times 1000. For example, app 16 with event bytes 0x00
                // 0x03 gives 16003.
                EventID = (AmtAuditLog.AmtAuditEventName)((buf[bufOffset++] << 8) + (buf[bufOffset++]) + ((int)AuditAppID * 1000));
                // One byte selects the initiator. For a Local initiator, no identity fields follow
                // and the timestamp comes next.
                Initiator = (AmtAuditlogInitiator)buf[bufOffset++];

                if (Initiator == AmtAuditlogInitiator.HttpDigest)
                {
                    //http digest auth
                    byte len = buf[bufOffset++];
                    //parse the username. Include a trim incase it is null. null chars were causing issues
                    HttpDigestUsername = Encoding.UTF8.GetString(buf, bufOffset, len);
                    // Only one trailing NUL is removed below; others stay in the string.
                    bufOffset += len;
                    //Maily an issue with Italian Operating System.
                    if (HttpDigestUsername.EndsWith("\0"))
                        HttpDigestUsername = HttpDigestUsername.Substring(0, HttpDigestUsername.Length - 1);
                }
                else if (Initiator == AmtAuditlogInitiator.Kerberos)
                {
                    //Kerberos
                    KerberosUserInDomain = BitConverter.ToUInt32(buf, bufOffset);
                    // BitConverter reads in the machine's byte order, unlike the high-byte-first
                    // fields around it. On a little-endian machine, bytes 01 00 00 00 give 1.
                    bufOffset += 4;
                    byte len = buf[bufOffset++];
                    KerberosDomain = Encoding.UTF8.GetString(buf, bufOffset, len);
                    bufOffset += len;
                }

                // Four bytes, high byte first: 0x00 0x00 0x01 0x2C gives 300, which
                // Utils.ClockToDate turns into a DateTime.
                uint timestamp = (uint)((buf[bufOffset++] << 24) + (buf[bufOffset++] << 16) + (buf[bufOffset++] << 8) + (buf[bufOffset++]));

                TimeStamp = Utils.ClockToDate(timestamp);
                ConsoleLocation = (AmtAuditLogMCLocation)(buf[bufOffset++]);
                // The address length covers the raw bytes. bufOffset is advanced by it only after
                // the text has been normalized below.
                byte addrlen = buf[bufOffset++];
                Address = Encoding.UTF8.GetString(buf, bufOffset, addrlen);
                //Maily an issue with Italian Operating System.
                if (Address.EndsWith("\0"))
                    Address = Address.Substring(0, Address.Length - 1);

                if (ConsoleLocation == AmtAuditLogMCLocation.IPv4Address)
                {
                    // The IPv4 text must have at least four dot-separated numeric parts, or the
                    // parsing below throws.
                    string[] ipBytes = Address.Split(new char[1] {'.'} );

                    Address = String.Format("{0}.{1}.{2}.{3}",
                        Int32.Parse(ipBytes[0]),
                        Int32.Parse(ipBytes[1]),
                        Int32.Parse(ipBytes[2]),
                        Int32.Parse(ipBytes[3]));

                }
                else if (ConsoleLocation == AmtAuditLogMCLocation.IPv6Address)
                {
                    // IPv6 text is parsed and printed back in the platform's standard form. Host
                    // names are kept as received.
                    Address = IPAddress.Parse(Address).ToString();
                }

                // The offset moves by the raw length, not by the normalized string, so the next
                // field is read from the right place.
                bufOffset += addrlen;

                // A length byte of 0 gives an empty ExtendedData array.
                byte extendedLength = buf[bufOffset++];
                ExtendedData = new byte[extendedLength];
                Array.Copy(buf, bufOffset, ExtendedData, 0, extendedLength);
                bufOffset += extendedLength;
            }
        }

        /// <summary>
        /// This class is used to Sort the records in a Decending order
        /// </summary>
        private class AmtAuditLogComparerClass : IComparer
        {
            /// <summary>
            /// Sorts newest first: comparing y's timestamp to x's reverses the usual ascending
            /// order.
            /// </summary>
            int IComparer.Compare(Object x, Object y)
            {
                AmtAuditLogRecord yr = (AmtAuditLogRecord)y;
                AmtAuditLogRecord xr = (AmtAuditLogRecord)x;
                return yr.TimeStamp.CompareTo(xr.TimeStamp);
            }
        }

        /// <summary>
        /// Holds the sorted records from the last successful full read; null means not read.
        /// ClearCache, ClearAuditLogCache and ReadAuditLog are the only places that change it.
        /// </summary>
        private AmtAuditLogRecord[] ReadAuditLogCache = null;

        /// <summary>
        /// Clears both the records and the status, since they describe the same log.
        /// </summary>
        public void ClearAuditLogCache()
        {
            ReadAuditLogCache = null;
            AuditLogStatusCache = null;
        }

        /// <summary>
        /// True once a full read has succeeded, even if the log had zero records, because an empty
        /// array is still not null.
        /// </summary>
        public bool IsAuditLogCached()
        {
            return (ReadAuditLogCache != null);
        }

        /// <summary>
        /// All pages are gathered into one list, sorted newest first and cached. A later call
        /// returns the same array instance without querying.
        /// </summary>
        public AmtCallStatus ReadAuditLog(out AmtAuditLogRecord[] records)
        {
            records = null;
            if (system.CoreVersion < 4.0F || system.LimitedFeatures)
            {
                return AmtCallStatus.NOT_PERMITTED;
            }

            if (ReadAuditLogCache != null)
            {
                records = ReadAuditLogCache;
                return AmtCallStatus.SUCCESS;
            }

            // Records are read in pages. startindex is 1-based and advances by the count each call
            // reports, and the loop ends when it passes the total the firmware reports.
            if (system.WsMan != null)
            {
                // Each call builds a fresh list, so records from an earlier failed attempt are
                // never mixed in.
                ArrayList logs = new ArrayList();

                uint totalnumrecords = 0;
                uint startindex = 1;
                AmtCallStatus status = AmtCallStatus.SUCCESS;

                do
                {
                    string[] pageRecords;
                    uint returnedreadcount;

                    try
                    {
                        AMT_AuditLog auditLog = new AMT_AuditLog(system.WsMan.Client);
                        // One call returns the device's current total, the number of records in
                        // this page, and the records as base64 strings.
                        status = (AmtCallStatus)auditLog.ReadRecords(startindex, out totalnumrecords, out returnedreadcount, out pageRecords);

                        if (status != AmtCallStatus.SUCCESS)
                        {
                            break;
                        }

                        // With 25 records and pages of 10, startindex goes 1, 11, 21, 26, and the
                        // loop stops once it passes 25.
                        startindex += returnedreadcount;

                        foreach (string rec in pageRecords)
                        {
                            // Each string is base64-decoded and parsed. A malformed record throws
                            // and ends the whole read as FAILED_WEB_CALL.
                            logs.Add(new AmtAuditLogRecord(System.Convert.FromBase64String(rec)));
                        }
                    }
                    catch (Exception ex)
                    {
                        if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                        status = AmtCallStatus.FAILED_WEB_CALL;
                        break;
                    }
                } while (startindex <= totalnumrecords && status != AmtCallStatus.FAILED_WEB_CALL);

                // As on the SOAP path, a failed page drops the records gathered so far and nothing
                // is cached.
                if (status != AmtCallStatus.SUCCESS) return status;
                // Sorting happens before caching, so cached and returned arrays are both newest
                // first.
                logs.Sort(new AmtAuditLogComparerClass());
                ReadAuditLogCache = (AmtAuditLogRecord[]) logs.ToArray(typeof(AmtAuditLogRecord));
                records = ReadAuditLogCache;

                return AmtCallStatus.SUCCESS;
            }
            else
            {
                // The service path pages the same way, but it returns raw byte buffers and counts
                // progress by page length.
                ArrayList logs = new ArrayList();

                uint totalnumrecords = 0;
                uint startindex = 1;

                do
                {
                    byte[][] pageRecords;

                    // A non-success status returns at once; the records gathered so far are
                    // dropped and nothing is cached.
                    AmtCallStatus status = (AmtCallStatus)generalInfoService.ReadAuditLogRecords(startindex, out totalnumrecords, out pageRecords);

                    if (status != AmtCallStatus.SUCCESS)
                    {
                        return status;
                    }

                    // A null page adds nothing and leaves startindex unchanged, so the same start
                    // index is requested again.
                    if (pageRecords != null)
                    {
                        // The number of buffers in the page is the count of records returned, so
                        // it advances the 1-based start index.
                        startindex += (uint)pageRecords.Length;
                        foreach (byte[] rec in pageRecords)
                        {
                            logs.Add(new AmtAuditLogRecord(rec));
                        }
                    }

                } while (startindex <= totalnumrecords);
             
                // The cache is set only after every page has been read and sorted.
                logs.Sort(new AmtAuditLogComparerClass());
                ReadAuditLogCache = (AmtAuditLogRecord[]) logs.ToArray(typeof(AmtAuditLogRecord));
                records = ReadAuditLogCache;
                return AmtCallStatus.SUCCESS;
            }
        }
    }
}
