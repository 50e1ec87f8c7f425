// A plain stand-in for an AMT device, so the project's code can run here. This file answers the older SOAP
// services (SOAP 1.1, document/literal wrapped) at /<Name>Service: the body's first element names the
// operation; the reply is <OpResponse> in the request's namespace, with the status first and then the out
// parameters. Each operation is one table row: the device method that carries it out, and the shape of
// its reply, written as
//   Name                 the method's outputs of that name (repeated when there are several)
//   Name=Src / Name=#Src the outputs named Src / their count, under another name
//   Name{...}            a structure;   Name*{...} one structure per value of its first member
//   Name[Item]           a wrapped array of Item elements;   $Src{...} a structure named by the output Src
// Operations not in the table are answered with status 1 (internal error): the stand-in does not carry them out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace AmtDevice
{
    public partial class Device
    {
        const string TPDS = "AMT_ThirdPartyDataStorageAdministrationService.";
        const string FILTER = "AlertSubscriptionPolicyID,DeviceAddress,Entity,EntityInstance,EventOffset,EventSensorType,EventSeverity,EventSourceType,EventType,SensorNumber,FilterAction,FilterConfiguration";
        const string HANDLES = "TotalCount=#Handles,HandlesCount=#Handles,Handles[Handle]";

        static readonly Dictionary<string, string[]> Ops = new Dictionary<string, string[]>
        {
            // EventManager
            ["ReadEventLogRecords"] = new[] { "EM.ReadEventLogRecords", "NumberOfRecords,RecordsReturned,EventRecords*{TimeStamp,DeviceAddress,EventSensorType,EventType,EventOffset,EventSourceType,EventSeverity,SensorNumber,Entity,EntityInstance,EventData}" },
            ["ClearEventLog"] = new[] { "AMT_MessageLog.ClearLog", "" },
            ["FreezeEventLog"] = new[] { "EM.Freeze", "" },
            ["GetEventLogStatus"] = new[] { "EM.Status", "NumberOfFreeRecords,NumberOfRecords,Time,IsFrozen" },
            ["GetEventLogTimestampClock"] = new[] { "AMT_TimeSynchronizationService.GetLowAccuracyTimeSynch", "CurrentTime=Ta0" },
            ["SetEventLogTimestampClock"] = new[] { "EM.SetClock", "" },
            ["EnumerateSensors"] = new[] { "EM.EnumerateSensors", "TotalCount,HandleCount,Handles" },
            ["GetSensorAttributes"] = new[] { "EM.GetSensorAttributes", "Attributes{DeviceAddress,EventSensorType,EventType,EventOffset,EventSourceType,EventSeverity,SensorNumber,Entity,EntityInstance,Index,AssertionEvent,DeassertionEvent}" },
            ["EnumerateEventFilters"] = new[] { "EM.EnumerateEventFilters", "TotalEventFilterCount,NumberOfEventFilters,EventFilterHandles" },
            ["GetEventFilter"] = new[] { "EM.GetEventFilter", "EventFilter{" + FILTER + "}" },
            ["AddEventFilter"] = new[] { "EM.AddEventFilter", "EventFilterHandle" },
            ["RemoveEventFilter"] = new[] { "EM.RemoveEventFilter", "" },
            ["EnumerateAlertPolicies"] = new[] { "EM.EnumerateAlertPolicies", "TotalCount,PolicyHandleCount,PolicyHandles" },
            ["EnumerateAlertSubscriptions"] = new[] { "EM.EnumerateSubscriptions", "TotalSubscriptionCount=Count,NumberSubscriptionsReturned=Count,SubscriptionHandles=Handles" },
            ["EnumerateGeneralAlertSubscriptions"] = new[] { "EM.EnumerateSubscriptions", "SubscriptionHandle=Handles" },
            ["GetAlertSubscription"] = new[] { "EM.GetSubscription", "SubscriptionInfo{AlertSubscriptionPolicyID,DestinationAddress}" },
            ["GetGeneralAlertSubscription"] = new[] { "EM.GetSubscription", "SubscriptionInfo{PolicyID,$ItemName{Address{IPv4Address,IPv6Address,HostName},CommunityString}}" },
            ["SubscribeForAlert"] = new[] { "EM.SubscribeForAlert", "SubscriptionHandle" },
            ["SubscribeForGeneralAlert"] = new[] { "EM.SubscribeForGeneralAlert", "SubscriptionHandle" },
            ["CancelAlertSubscription"] = new[] { "EM.CancelAlertSubscription", "" },
            ["SetAlertCommunityString"] = new[] { "EM.SetCommunity", "" },
            ["GetAlertCommunityString"] = new[] { "EM.GetCommunity", "Length,AlertCommunityString" },
            // NetworkTime
            ["GetLowAccuracyTimeSynch"] = new[] { "AMT_TimeSynchronizationService.GetLowAccuracyTimeSynch", "Ta0" },
            ["SetHighAccuracyTimeSynch"] = new[] { "AMT_TimeSynchronizationService.SetHighAccuracyTimeSynch", "" },
            // GeneralInfo (and the same reads of SecurityAdministration)
            ["GetCoreVersion"] = new[] { "GI.CoreVersion", "Version" },
            ["GetUuid"] = new[] { "AMT_SetupAndConfigurationService.GetUuid", "UUID" },
            ["GetCodeVersions"] = new[] { "GI.CodeVersions", "BiosVersion,Versions*{Description,Version}" },
            ["GetHostName"] = new[] { "GI.Settings", "HostName" },
            ["GetNetworkState"] = new[] { "GI.Settings", "IsEnabled=NetworkInterfaceEnabled" },
            ["GetEnabledInterfaces"] = new[] { "GI.Settings", "EnabledInterfaces" },
            ["GetVlanParameters"] = new[] { "GI.Settings", "VLanMode,VLanTag" },
            ["GetPasswordModel"] = new[] { "GI.Settings", "PasswordModel" },
            ["GetProvisioningMode"] = new[] { "GI.Settings", "ProvisioningMode" },
            ["GetProvisioningState"] = new[] { "GI.Settings", "ProvisioningState" },
            ["GetSecurityParameters"] = new[] { "GI.Settings", "EnterpriseMode,TlsEnabled,HwCryptoEnabled,ProvisioningState,NetworkInterfaceEnabled,SOLEnabled,IDEREnabled,FWUpdateEnabled,LinkIsUp" },
            ["GetAuditLogStatus"] = new[] { "GI.AuditStatus", "PercentageFree,NumberOfRecords,TimeOfLastRecord,AuditState,MaxAllowedAuditors" },
            ["GetAuditPolicy"] = new[] { "GI.AuditPolicy", "Policies*{AuditedAppID,EventId,Flag}" },
            ["ReadAuditLogRecords"] = new[] { "AMT_AuditLog.ReadRecords", "TotalNumberOfRecords=TotalRecordCount,EventRecords" },
            // Redirection
            ["SetRedirectionListenerState"] = new[] { "set:AMT_RedirectionService.ListenerEnabled", "" },
            ["GetRedirectionListenerState"] = new[] { "GI.Settings", "Enabled=ListenerEnabled" },
            // RemoteAccessAdmin
            ["EnumerateMpServers"] = new[] { "RA.Servers", "Handles" },
            ["AddMpServer"] = new[] { "RA.AddServer", "Handle" },
            ["RemoveMpServer"] = new[] { "RA.RemoveServer", "" },
            ["GetMpServer"] = new[] { "RA.GetServer", "Address,Port,Authentication" },
            ["UpdateMpServer"] = new[] { "RA.UpdateServer", "" },
            ["EnumerateRemoteAccessPolicies"] = new[] { "RA.Policies", "Handles" },
            ["AddRemoteAccessPolicy"] = new[] { "RA.AddPolicy", "Handle" },
            ["RemoveRemoteAccessPolicy"] = new[] { "RA.RemovePolicy", "" },
            ["GetRemoteAccessPolicy"] = new[] { "RA.GetPolicy", "TunnelLifeTime,Trigger,MpsHandles,ExtendedData" },
            ["UpdateRemoteAccessPolicy"] = new[] { "RA.UpdatePolicy", "" },
            ["CloseRemoteAccessConnection"] = new[] { "AMT_RemoteAccessService.CloseRemoteAccessConnection", "" },
            ["EnableUserInitiatedInterface"] = new[] { "RA.EnableUserInitiated", "" },
            ["GetUserInitiatedInterfaceConfiguration"] = new[] { "RA.GetUserInitiated", "IsEnabled" },
            // StorageAdministration
            ["GetGlobalStorageAttributes"] = new[] { TPDS + "GetGlobalStorageAttributes", "Attributes{TotalStorage,TotalAllocatedStorage,MaxPartnerStorage,TotalPartnerAllocatedStorage,MaxNonPartnerStorage,MaxFpaclEntries,MaxAslEntries,MaxEaclEntries,MaxGroupsPerBlock,MaxMembersPerGroup,MaxNonPartnerTotalAllocationSize}" },
            ["SetGlobalStorageAttributes"] = new[] { TPDS + "SetGlobalStorageAttributes", "" },
            ["AdminGetRegisteredApplications"] = new[] { TPDS + "AdminGetRegisteredApplications", "TotalCount=#ApplicationHandles,HandlesCount=#ApplicationHandles,ApplicationHandles[Handle]" },
            ["AdminGetApplicationAttributes"] = new[] { TPDS + "AdminGetApplicationAttributes", "Attributes{AttrType,ApplicationAttr{UUID,VendorName,ApplicationName,EnterpriseName},CurrentAllocationSize,ActiveSession,Partner}" },
            ["AdminRemoveApplication"] = new[] { TPDS + "AdminRemoveApplication", "" },
            ["AddStorageEaclEntry"] = new[] { TPDS + "AddStorageEaclEntry", "Handle" },
            ["RemoveStorageEaclEntry"] = new[] { TPDS + "RemoveStorageEaclEntry", "" },
            ["EnumerateStorageEaclEntries"] = new[] { TPDS + "EnumerateStorageEaclEntries", HANDLES },
            ["GetStorageEaclEntry"] = new[] { TPDS + "GetStorageEaclEntry", "Entry{EnterpriseName}" },
            ["AddStorageFpaclEntry"] = new[] { TPDS + "AddStorageFpaclEntry", "Handle" },
            ["EnumerateStorageAllocEntries"] = new[] { TPDS + "EnumerateStorageAllocEntries", HANDLES },
            ["GetStorageAllocEntry"] = new[] { TPDS + "GetStorageAllocEntry", "Entry{AttrType,StorageAllocSnrpEntry{ApplicationName,VendorName},IsPartner,TotalAllocationSize}" },
            ["UpdateStorageFpaclEntry"] = new[] { TPDS + "UpdateStorageFpaclEntry", "" },
            ["RemoveStorageFpaclEntry"] = new[] { TPDS + "RemoveStorageFpaclEntry", "" },
            // EndpointAccessControl(Admin)
            ["GetEACStatus"] = new[] { "EAC.Status", "Enabled" },
            ["EnableEAC"] = new[] { "EAC.Enable", "" },
            ["UpdatePostureState"] = new[] { "EAC.Update", "" },
            ["GetPosture"] = new[] { "EAC.Posture", "SignedPosture,PostureChangeHash" },
            ["GetPostureHash"] = new[] { "EAC.Posture", "PostureChangeHash" },
            ["GetPostureSigner"] = new[] { "EAC.GetSigner", "SignCertificateHandle" },
            ["SetPostureSigner"] = new[] { "EAC.SetSigner", "" },
            // SecurityAdministration
            ["GetDigestRealm"] = new[] { "GI.Settings", "DigestRealm" },
            ["GetKerberosOptions"] = new[] { "SA.Settings", "KerberosOptions{KerberosRealmName}" },
            ["GetTlsOptions"] = new[] { "SA.Settings", "TlsOptions*{Interface,TlsAuthentication}" },
            ["GetTrustedFqdnCN"] = new[] { "SA.Settings", "FqdnSuffix" },
            ["GetPkiCapabilities"] = new[] { "SA.Settings", "PkiCaps{CrlStoreSize,RootCertMaxInstances,FqdnSuffixMaxEntries}" },
            ["GetTLSCertificate"] = new[] { "SA.Settings", "CertificateChain{Certificate=TlsCertificate}" },
            ["GetCRL"] = new[] { "SA.Settings", "Crl*{Url,SerialNumber}" },
            ["GetAdminAclEntry"] = new[] { "SA.Settings", "Username=AdminUser" },
            ["GetPowerSavingOptions"] = new[] { "SA.Settings", "ActiveStateAC,WakeOnNetAccessThresholdAC,WakeOnNetAccessSleepTimer" },
            ["EnumeratePowerPackages"] = new[] { "SA.PowerPackages", "PolicyGUID" },
            ["GetActivePowerPackage"] = new[] { "SA.PowerPackages", "PolicyGUID=ActiveGUID" },
            ["GetPowerPackage"] = new[] { "SA.PowerPackage", "PolicyDescriptor" },
            ["EnumerateUserAclEntries"] = new[] { "SA.UserAcls", "TotalCount,HandleCount=#Handles,Handles[Handle]" },
            ["GetUserAclEntry"] = new[] { "SA.UserAcl", "Entry{Username,Realms[Realm]}" },
            ["EnumerateTrustedRootCertificates"] = new[] { "SA.Roots", "CertHandle" },
            ["GetTrustedRootCertificate"] = new[] { "SA.Roots", "Certificate{X509cert}" },
            // AgentWatchdogLocal
            ["AgentWatchdogRegister"] = new[] { "WD.Register", "SessionSequenceNumber=SequenceNumber,AgentHeartbeatTime" },
            ["AgentWatchdogHeartbeat"] = new[] { "WD.Heartbeat", "" },
            ["AgentWatchdogShutdown"] = new[] { "WD.Shutdown", "" },
        };

        /// <summary>Answers one SOAP request to /<paramref name="service"/>Service.</summary>
        public string Soap(string service, string request)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            // A request with no Body element, or a Body with no element inside, makes First throw
            // here. No SOAP Fault is built for it, though SOAP 1.1 answers a message the server
            // cannot process with a Fault.
            XmlElement body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
            XmlElement op = body.ChildNodes.OfType<XmlElement>().First();
            string[] spec;
            Ops.TryGetValue(op.LocalName, out spec);
            Call c = new Call { Input = op, Deep = true };
            uint rv = 0;
            lock (this)
            {
                if (spec == null) rv = 1;
                else if (spec[0].StartsWith("set:"))
                {
                    string[] p = spec[0].Substring(4).Split('.');
                    rv = SetFirst(One(p[0]), c, p[1]);
                }
                else rv = Methods[spec[0]](this, c);
            }
            string status = service == "CircuitBreaker" ? "Status" : "StatusCode";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" +
                op.LocalName + "Response xmlns=\"" + op.NamespaceURI + "\"><" + status + ">" + rv + "</" + status + ">" +
                (spec != null && rv == 0 ? Render(spec[1], c, -1) : "") + "</" + op.LocalName + "Response></soap:Body></soap:Envelope>";
        }

        static List<string> Values(Call c, string name) { return c.Out.Where(p => p.Key == name).Select(p => p.Value).ToList(); }

        /// <summary>Writes the outputs of a call in the shape given (see the top of this file); k picks one
        /// value of each name inside a repeated structure.</summary>
        static string Render(string shape, Call c, int k)
        {
            StringBuilder s = new StringBuilder();
            foreach (string item in Split(shape))
            {
                int open = item.IndexOfAny(new[] { '{', '[' });
                string head = open < 0 ? item : item.Substring(0, open), inner = open < 0 ? null : item.Substring(open + 1, item.Length - open - 2);
                bool repeat = head.EndsWith("*");
                string[] ns = head.TrimEnd('*').Split('=');
                string name = ns[0], src = ns.Length > 1 ? ns[1] : ns[0];
                if (name.StartsWith("$")) name = Values(c, name.Substring(1)).FirstOrDefault();
                List<string> vals = src.StartsWith("#") ? new List<string> { Values(c, src.Substring(1)).Count.ToString() } : Values(c, src);
                if (name == null) continue;
                if (inner == null)
                {
                    if (k >= 0) vals = vals.Skip(k).Take(1).ToList();
                    foreach (string v in vals) s.Append("<" + name + ">" + v + "</" + name + ">");
                }
                else if (item[open] == '[')
                    s.Append("<" + name + ">" + string.Concat(vals.Select(v => "<" + inner + ">" + v + "</" + inner + ">")) + "</" + name + ">");
                else if (repeat)
                {
                    int n = Values(c, inner.Split(',', '{', '=')[0]).Count;
                    for (int j = 0; j < n; j++) s.Append("<" + name + ">" + Render(inner, c, j) + "</" + name + ">");
                }
                else s.Append("<" + name + ">" + Render(inner, c, k) + "</" + name + ">");
            }
            return s.ToString();
        }

        /// <summary>Splits a shape at its top-level commas.</summary>
        static IEnumerable<string> Split(string shape)
        {
            int depth = 0, start = 0;
            for (int i = 0; i <= shape.Length; i++)
            {
                if (i == shape.Length || (shape[i] == ',' && depth == 0))
                {
                    if (i > start) yield return shape.Substring(start, i - start);
                    start = i + 1;
                }
                else if (shape[i] == '{' || shape[i] == '[') depth++;
                else if (shape[i] == '}' || shape[i] == ']') depth--;
            }
        }
    }
}
