// A plain stand-in for an AMT device, so the project's code can run here. This file holds the methods the
// device carries out, one entry per method: WS-Management methods are named Class.Method (public AMT/DMTF
// schema names); the entries with a short prefix (EM, GI, RA, WD, EAC, SA) serve only the SOAP services.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace AmtDevice
{
    public partial class Device
    {
        const uint INVALID_HANDLE = 0x805, INVALID_PARAMETER = 0x24, NOT_PERMITTED = 0x10, MAX_LIMIT = 0x17;
        static readonly string[] Sensor = { "DeviceAddress", "EventSensorType", "EventType", "EventOffset", "EventSourceType", "EventSeverity", "SensorNumber", "Entity", "EntityInstance" };

        /// <summary>The code shown to the user while consent is asked for; null when none is shown.</summary>
        public string OptInCode;
        uint postureCount;

        public Inst Add(Inst i) { Items.Add(i); Classes.Add(i.Class); return i; }
        Inst ByHandle(string cls, uint h) { return Of(cls).FirstOrDefault(i => i.U("_Handle") == h); }
        uint[] Handles(string cls) { return Of(cls).Select(i => i.U("_Handle")).ToArray(); }
        Inst Storage { get { return One("StorageGlobal"); } }

        /// <summary>Changes the power state as CIM_PowerManagementService.RequestPowerStateChange asks
        /// (2 on, 5/9/10/14-16 cycle or reset, 6/8/12/13 off) and logs the change.</summary>
        uint Power(uint requested)
        {
            Inst p = One("CIM_AssociatedPowerManagementService");
            bool on = p.U("PowerState") == 2, wantOn = new uint[] { 2, 5, 9, 10, 11, 14, 15, 16 }.Contains(requested);
            if (!new uint[] { 2, 5, 6, 8, 9, 10, 11, 12, 13, 14, 15, 16 }.Contains(requested)) return 5;
            if (on == (requested == 2) || (!on && wantOn && requested != 2)) return 2;
            p["PowerState"] = wantOn ? "2" : requested == 6 || requested == 13 ? "6" : "8";
            p.Remove("AvailableRequestedPowerStates");
            foreach (string s in (wantOn ? "8 5 10 6 12 13 14 15 16" : "2").Split(' ')) p.Add("AvailableRequestedPowerStates", s);
            LogEvent(0x22, 0x6F, (byte)(wantOn ? 0 : 5), 7, 2);
            return 0;
        }

        Inst AddServer(Call c, string accessInfo, uint format, string cn, uint auth)
        {
            uint h = (uint)NextHandle();
            Inst cred;
            if (auth == 2)
            {
                cred = Add(new Inst("AMT_MPSUsernamePassword"));
                cred["InstanceID"] = "Intel(r) AMT:MPS Username Password " + h;
                cred["RemoteID"] = c.In("Username") ?? c.In("UserName");
                cred["_Secret"] = c.In("Password");
            }
            else
            {
                XmlElement e = c.Ins("Certificate").FirstOrDefault();
                cred = e != null ? Resolve(e) : Of("AMT_PublicKeyCertificate").FirstOrDefault(x => x.U("_Handle") == c.U("TlsCertHandle"));
                if (cred == null) return null;
            }
            Inst sap = Add(new Inst("AMT_ManagementPresenceRemoteSAP"));
            sap["CreationClassName"] = sap.Class;
            sap["Name"] = "Intel(r) AMT:Management Presence Server " + h;
            sap["SystemCreationClassName"] = "CIM_ComputerSystem";
            sap["SystemName"] = "Intel(r) AMT";
            sap["AccessInfo"] = accessInfo;
            sap["InfoFormat"] = format.ToString();
            sap["Port"] = c.In("Port");
            sap["CN"] = cn;
            sap["_Handle"] = h.ToString();
            Inst ctx = Add(new Inst("AMT_RemoteAccessCredentialContext"));
            ctx.Add("ElementInContext", Epr(cred));
            ctx.Add("ElementProvidingContext", Epr(sap));
            return sap;
        }

        Inst AddPolicy(uint trigger, uint lifeTime, string extended, IEnumerable<Inst> servers)
        {
            uint h = (uint)NextHandle();
            Inst rule = Add(new Inst("AMT_RemoteAccessPolicyRule"));
            rule["CreationClassName"] = rule.Class;
            rule["PolicyRuleName"] = "Intel(r) AMT:Remote Access Policy " + h;
            rule["SystemCreationClassName"] = "CIM_ComputerSystem";
            rule["SystemName"] = "Intel(r) AMT";
            rule["Trigger"] = trigger.ToString();
            rule["TunnelLifeTime"] = lifeTime.ToString();
            rule["ExtendedData"] = extended;
            rule["_Handle"] = h.ToString();
            foreach (Inst s in servers)
            {
                Inst a = Add(new Inst("AMT_RemoteAccessPolicyAppliesToMPS"));
                a.Add("PolicySet", Epr(rule));
                a.Add("ManagedElement", Epr(s));
                a["OrderOfAccess"] = "0";
                a["MpsType"] = "2";
            }
            return rule;
        }

        /// <summary>The subscription the SOAP handle names, with its address split by kind.</summary>
        uint Subscription(Call c, Inst s)
        {
            if (s == null) return INVALID_HANDLE;
            string a = s["AccessInfo"];
            System.Net.IPAddress ip;
            bool isIp = System.Net.IPAddress.TryParse(a, out ip);
            c.Set("PolicyID", s["PolicyID"]);
            c.Set("AlertSubscriptionPolicyID", s["PolicyID"]);
            c.Set("ItemName", s["_ItemName"] ?? "AlertSubscriptionSNMP");
            c.Set(!isIp ? "HostName" : ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork ? "IPv4Address" : "IPv6Address", a);
            c.Set("CommunityString", s["CommunityString"]);
            if (isIp && ip.GetAddressBytes().Length == 4) c.Set("DestinationAddress", ip.GetAddressBytes().Aggregate(0u, (x, b) => (x << 8) | b));
            return 0;
        }

        Inst Subscribe(string address, string policy, string community, string itemName)
        {
            uint h = (uint)NextHandle();
            Inst s = Add(new Inst("AMT_SNMPEventSubscriber"));
            s["CreationClassName"] = s.Class;
            s["Name"] = "Intel(r) AMT PET Receiver " + h;
            s["SystemCreationClassName"] = "CIM_ComputerSystem";
            s["SystemName"] = "Intel(r) AMT";
            s["AccessInfo"] = address;
            s["InfoFormat"] = address.Contains(":") ? "4" : System.Net.IPAddress.TryParse(address, out _) ? "3" : "201";
            s["PolicyID"] = policy;
            s["CommunityString"] = community ?? "public";
            s["_ItemName"] = itemName;
            s["_Handle"] = h.ToString();
            return s;
        }

        static byte Bit(bool b, int v) { return (byte)(b ? v : 0); }

        static uint Set(Inst i, Call c, params string[] names)
        {
            foreach (string n in names) if (c.In(n) != null) i[n] = c.In(n);
            return 0;
        }

        /// <summary>Reads the first input value into a property (SOAP setters).</summary>
        static uint SetFirst(Inst i, Call c, string name)
        {
            XmlElement e = c.Input.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            i[name] = e == null ? null : e.InnerText.Trim();
            return 0;
        }

        static readonly Dictionary<string, Func<Device, Call, uint>> Methods = new Dictionary<string, Func<Device, Call, uint>>
        {
            // Event log
            ["AMT_MessageLog.ClearLog"] = (d, c) => { d.ClearEvents(); return 0; },
            ["AMT_MessageLog.PositionToFirstRecord"] = (d, c) => { if (d.Events.Count > 0) c.Set("IterationIdentifier", "1"); return 0; },
            ["AMT_MessageLog.GetRecords"] = (d, c) =>
            {
                int start = (int)c.U("IterationIdentifier") - 1, max = (int)c.U("MaxReadRecords");
                if (start < 0 || start > d.Events.Count) return INVALID_PARAMETER;
                int capacity = (int)d.One("AMT_MessageLog").U("MaxNumberOfRecords");
                if (max == 0 || max > capacity) max = capacity;
                List<byte[]> recs = d.Events.Skip(start).Take(max).ToList();
                c.Set("IterationIdentifier", (start + recs.Count + 1).ToString());
                c.Set("NoMoreRecords", start + recs.Count >= d.Events.Count);
                c.Set("RecordArray", recs.Select(Convert.ToBase64String).ToArray());
                return 0;
            },
            ["EM.ReadEventLogRecords"] = (d, c) =>
            {
                int start = Math.Max(1, (int)c.U("StartIndex")) - 1;
                List<byte[]> recs = d.Events.Skip(start).Take(10).ToList();
                c.Set("NumberOfRecords", d.Events.Count);
                c.Set("RecordsReturned", recs.Count);
                foreach (byte[] r in recs)
                {
                    c.Set("TimeStamp", BitConverter.ToUInt32(r, 0));
                    for (int k = 0; k < Sensor.Length; k++) c.Set(Sensor[k], r[k + 4]);
                    c.Set("EventData", r.Skip(13).ToArray());
                }
                return 0;
            },
            ["EM.Freeze"] = (d, c) => { d.Frozen = c.In("NewState") == "true"; return 0; },
            ["EM.Status"] = (d, c) =>
            {
                c.Set("NumberOfFreeRecords", d.One("AMT_MessageLog").U("MaxNumberOfRecords") - d.Events.Count); c.Set("NumberOfRecords", d.Events.Count);
                c.Set("Time", d.Now); c.Set("IsFrozen", d.Frozen); return 0;
            },
            ["EM.SetClock"] = (d, c) => { d.Now = c.U("CurrentTime"); return 0; },
            // Sensors, filters, subscriptions
            ["EM.EnumerateSensors"] = (d, c) =>
            {
                int n = d.Of("AMT_PETCapabilities").Count();
                c.Set("TotalCount", n); c.Set("HandleCount", n);
                for (int k = 1; k <= n; k++) c.Set("Handles", k);
                return 0;
            },
            ["EM.GetSensorAttributes"] = (d, c) =>
            {
                Inst s = d.Of("AMT_PETCapabilities").ElementAtOrDefault((int)c.U("Handle") - 1);
                if (s == null) return INVALID_HANDLE;
                foreach (string n in Sensor.Concat(new[] { "Index", "AssertionEvent", "DeassertionEvent" })) c.Set(n, s[n]);
                return 0;
            },
            ["EM.EnumerateEventFilters"] = (d, c) =>
            {
                uint[] h = d.Of("AMT_PETFilterSetting").Where(f => c.In("AlertSubscriptionPolicyID") == null || f["PolicyID"] == c.In("AlertSubscriptionPolicyID")).Select(f => f.U("InstanceID")).ToArray();
                c.Set("TotalEventFilterCount", h.Length); c.Set("NumberOfEventFilters", h.Length);
                foreach (uint x in h) c.Set("EventFilterHandles", x);
                return 0;
            },
            ["EM.GetEventFilter"] = (d, c) =>
            {
                Inst f = d.Find("AMT_PETFilterSetting", new Dictionary<string, string> { ["InstanceID"] = c.In("EventFilterHandle") }).FirstOrDefault();
                if (f == null) return INVALID_HANDLE;
                c.Set("AlertSubscriptionPolicyID", f["PolicyID"]);
                foreach (string n in Sensor) c.Set(n, f[n]);
                c.Set("FilterAction", Bit(f.B("SendAlert"), 1) | Bit(f.B("LogOnEvent"), 0x80));
                c.Set("FilterConfiguration", Bit(f.B("EnableFilter"), 0x80) | Bit(f.B("OEMFilter"), 0x40));
                return 0;
            },
            ["EM.AddEventFilter"] = (d, c) =>
            {
                int h = d.NextHandle();
                Inst f = d.Add(new Inst("AMT_PETFilterSetting"));
                f["InstanceID"] = h.ToString();
                f["ElementName"] = "Intel(r) AMT PET Filter " + h;
                f["PolicyID"] = c.In("AlertSubscriptionPolicyID");
                foreach (string n in Sensor) f[n] = c.In(n);
                uint action = c.U("FilterAction"), config = c.U("FilterConfiguration");
                f["SendAlert"] = ((action & 1) != 0).ToString().ToLower(); f["LogOnEvent"] = ((action & 0x80) != 0).ToString().ToLower();
                f["EnableFilter"] = ((config & 0x80) != 0).ToString().ToLower(); f["OEMFilter"] = ((config & 0x40) != 0).ToString().ToLower();
                c.Set("EventFilterHandle", h);
                return 0;
            },
            ["EM.RemoveEventFilter"] = (d, c) =>
            {
                Inst f = d.Find("AMT_PETFilterSetting", new Dictionary<string, string> { ["InstanceID"] = c.In("EventFilterHandle") }).FirstOrDefault();
                if (f == null) return INVALID_HANDLE;
                d.Delete(f); return 0;
            },
            ["EM.EnumerateAlertPolicies"] = (d, c) =>
            {
                byte[] ids = d.Of("AMT_PETFilterSetting").Select(f => (byte)f.U("PolicyID")).Distinct().ToArray();
                c.Set("TotalCount", ids.Length); c.Set("PolicyHandleCount", ids.Length); c.Set("PolicyHandles", ids);
                return 0;
            },
            ["EM.EnumerateSubscriptions"] = (d, c) =>
            {
                string p = c.In("AlertSubscriptionPolicyID") ?? c.In("PolicyID");
                uint[] h = d.Of("AMT_SNMPEventSubscriber").Where(s => p == null || s["PolicyID"] == p).Select(s => s.U("_Handle")).ToArray();
                c.Set("Count", h.Length);
                foreach (uint x in h) c.Set("Handles", x);
                return 0;
            },
            ["EM.GetSubscription"] = (d, c) => d.Subscription(c, d.ByHandle("AMT_SNMPEventSubscriber", c.U("SubscriptionHandle"))),
            ["EM.SubscribeForAlert"] = (d, c) =>
            {
                uint a = c.U("DestinationAddress");
                Inst s = d.Subscribe(new System.Net.IPAddress(BitConverter.GetBytes(a).Reverse().ToArray()).ToString(), c.In("AlertSubscriptionPolicyID"), null, null);
                c.Set("SubscriptionHandle", s["_Handle"]); return 0;
            },
            ["EM.SubscribeForGeneralAlert"] = (d, c) =>
            {
                XmlElement item = c.Input.GetElementsByTagName("*").OfType<XmlElement>().FirstOrDefault(e => e.ChildNodes.OfType<XmlElement>().Any(x => x.LocalName == "Address"));
                string a = c.In("IPv4Address") ?? c.In("IPv6Address") ?? c.In("HostName");
                if (a == null || item == null) return INVALID_PARAMETER;
                Inst s = d.Subscribe(a, c.In("PolicyID"), c.In("CommunityString"), item.LocalName);
                c.Set("SubscriptionHandle", s["_Handle"]); return 0;
            },
            ["EM.CancelAlertSubscription"] = (d, c) =>
            {
                Inst s = d.ByHandle("AMT_SNMPEventSubscriber", c.U("SubscriptionHandle"));
                if (s == null) return INVALID_HANDLE;
                d.Delete(s); return 0;
            },
            ["EM.SetCommunity"] = (d, c) =>
            {
                d.One("AMT_EventManagerService")["DefaultCommunityString"] = Encoding.UTF8.GetString(Convert.FromBase64String(c.In("AlertCommunityString") ?? ""));
                return 0;
            },
            ["EM.GetCommunity"] = (d, c) =>
            {
                byte[] s = Encoding.UTF8.GetBytes(d.One("AMT_EventManagerService")["DefaultCommunityString"] ?? "");
                c.Set("Length", s.Length); c.Set("AlertCommunityString", s); return 0;
            },
            // Clock
            ["AMT_TimeSynchronizationService.GetLowAccuracyTimeSynch"] = (d, c) => { c.Set("Ta0", d.Now); return 0; },
            ["AMT_TimeSynchronizationService.SetHighAccuracyTimeSynch"] = (d, c) =>
            {
                if (c.In("Ta0") == null || c.In("Tm1") == null) return INVALID_PARAMETER;
                // Ta0 only has to be present, Tm2 is never read, and the clock is set straight to
                // Tm1; the real method also takes Tm2 as an input.
                d.Now = c.U("Tm1"); return 0;
            },
            // Power and state changes
            ["CIM_PowerManagementService.RequestPowerStateChange"] = (d, c) => d.Power(c.U("PowerState")),
            ["*.RequestStateChange"] = (d, c) => { c.Target["EnabledState"] = c.In("RequestedState"); return 0; },
            ["CIM_BootConfigSetting.ChangeBootOrder"] = (d, c) =>
            {
                Inst src = c.Ins("Source").Select(d.Resolve).FirstOrDefault();
                // Only the first Source reference is kept, and an empty list leaves null; the real
                // method takes the Source list as an ordered boot order.
                c.Target["_BootSource"] = src == null ? null : src["InstanceID"];
                return 0;
            },
            ["CIM_BootService.SetBootConfigRole"] = (d, c) => { c.Target["_Role"] = c.In("Role"); return 0; },
            // Identity, setup and consent
            ["AMT_SetupAndConfigurationService.GetUuid"] = (d, c) => { c.Set("UUID", Guid.Parse(d.Settings["Uuid"]).ToByteArray()); return 0; },
            ["IPS_HostBasedSetupService.DisableClientControlMode"] = (d, c) =>
            {
                if (c.Target.U("CurrentControlMode") != 1) return NOT_PERMITTED;
                c.Target["CurrentControlMode"] = "0"; return 0;
            },
            ["IPS_OptInService.StartOptIn"] = (d, c) =>
            {
                if (c.Target.U("OptInState") != 0) return 2;
                d.OptInCode = new Random().Next(100000, 999999).ToString();
                // The consent code goes to this stub's console; a real device shows it on the
                // managed host's own screen, where the user there reads it out.
                Console.WriteLine("user consent code: " + d.OptInCode);
                c.Target["OptInState"] = "2"; return 0;
            },
            ["IPS_OptInService.SendOptInCode"] = (d, c) =>
            {
                if (c.Target.U("OptInState") != 2) return 2;
                if (c.In("OptInCode") != d.OptInCode) return 2066;
                c.Target["OptInState"] = "3"; return 0;
            },
            ["IPS_OptInService.CancelOptIn"] = (d, c) => { c.Target["OptInState"] = "0"; d.OptInCode = null; return 0; },
            // Audit log
            ["AMT_AuditLog.ReadRecords"] = (d, c) =>
            {
                int start = (int)c.U("StartIndex");
                if (start < 1 || start > d.Audit.Count + 1) return INVALID_PARAMETER;
                List<byte[]> recs = d.Audit.Skip(start - 1).Take(10).ToList();
                c.Set("TotalRecordCount", d.Audit.Count); c.Set("RecordsReturned", recs.Count);
                c.Set("EventRecords", recs.Select(Convert.ToBase64String).ToArray());
                return 0;
            },
            // Agent watchdogs
            ["AMT_AgentPresenceWatchdog.RegisterAgent"] = (d, c) =>
            {
                c.Target["CurrentState"] = "2"; c.Target["_Seq"] = "0";
                c.Set("SequenceNumber", 0); c.Set("AgentHeartbeatTime", c.Target["TimeoutInterval"]); return 0;
            },
            ["AMT_AgentPresenceWatchdog.AssertPresence"] = (d, c) =>
            {
                if (c.Target == null || c.Target.U("CurrentState") != 2) return INVALID_HANDLE;
                if (Sequence(c) < c.Target.U("_Seq")) return INVALID_PARAMETER;
                c.Target["_Seq"] = (Sequence(c) + 1).ToString(); return 0;
            },
            ["AMT_AgentPresenceWatchdog.AssertShutdown"] = (d, c) =>
            {
                if (c.Target == null || c.Target.U("CurrentState") != 2) return INVALID_HANDLE;
                c.Target["CurrentState"] = "1"; return 0;
            },
            // Remote access
            ["AMT_RemoteAccessService.AddMpServer"] = (d, c) =>
            {
                Inst sap = d.AddServer(c, c.In("AccessInfo"), c.U("InfoFormat"), c.In("CN"), c.U("AuthMethod"));
                if (sap == null) return INVALID_PARAMETER;
                c.SetEpr("MpServer", d.Epr(sap)); return 0;
            },
            ["AMT_RemoteAccessService.AddRemoteAccessPolicyRule"] = (d, c) =>
            {
                List<Inst> servers = c.Ins("MpServer").Select(d.Resolve).ToList();
                if (servers.Count == 0 || servers.Contains(null)) return INVALID_PARAMETER;
                c.SetEpr("PolicyRule", d.Epr(d.AddPolicy(c.U("Trigger"), c.U("TunnelLifeTime"), c.In("ExtendedData"), servers)));
                return 0;
            },
            ["AMT_RemoteAccessService.CloseRemoteAccessConnection"] = (d, c) => 0,
            ["RA.Servers"] = (d, c) => { foreach (uint h in d.Handles("AMT_ManagementPresenceRemoteSAP")) c.Set("Handles", h); return 0; },
            ["RA.AddServer"] = (d, c) =>
            {
                string host = c.In("HostName") ?? c.In("IPv4Address") ?? c.Ins("Address").Select(e => e.InnerText.Trim()).FirstOrDefault();
                Inst sap = d.AddServer(c, host, c.In("CN") != null ? 3u : 201u, c.In("CN"), c.In("UserName") != null ? 2u : 1u);
                if (sap == null) return INVALID_PARAMETER;
                sap["_Address"] = Local(c.Ins("Address").First()); sap["_Auth"] = Local(c.Ins("Authentication").First());
                c.Set("Handle", sap["_Handle"]); return 0;
            },
            ["RA.GetServer"] = (d, c) =>
            {
                Inst s = d.ByHandle("AMT_ManagementPresenceRemoteSAP", c.U("Handle"));
                if (s == null) return INVALID_HANDLE;
                c.SetEpr("Address", s["_Address"]); c.Set("Port", s["Port"]); c.SetEpr("Authentication", s["_Auth"]); return 0;
            },
            ["RA.RemoveServer"] = (d, c) =>
            {
                Inst s = d.ByHandle("AMT_ManagementPresenceRemoteSAP", c.U("Handle"));
                if (s == null) return INVALID_HANDLE;
                d.Delete(s); return 0;
            },
            ["RA.UpdateServer"] = (d, c) =>
            {
                Inst s = d.ByHandle("AMT_ManagementPresenceRemoteSAP", c.U("Handle"));
                if (s == null) return INVALID_HANDLE;
                s["AccessInfo"] = c.In("HostName") ?? c.In("IPv4Address"); s["CN"] = c.In("CN"); s["Port"] = c.In("Port");
                s["_Address"] = Local(c.Ins("Address").First()); s["_Auth"] = Local(c.Ins("Authentication").First());
                return 0;
            },
            ["RA.Policies"] = (d, c) => { foreach (uint h in d.Handles("AMT_RemoteAccessPolicyRule")) c.Set("Handles", h); return 0; },
            ["RA.AddPolicy"] = (d, c) =>
            {
                List<Inst> servers = c.Ins("MpsHandles").Select(e => d.ByHandle("AMT_ManagementPresenceRemoteSAP", uint.Parse(e.InnerText))).ToList();
                if (servers.Contains(null)) return INVALID_HANDLE;
                c.Set("Handle", d.AddPolicy(c.U("Trigger"), c.U("TunnelLifeTime"), c.In("ExtendedData"), servers)["_Handle"]); return 0;
            },
            ["RA.GetPolicy"] = (d, c) =>
            {
                Inst r = d.ByHandle("AMT_RemoteAccessPolicyRule", c.U("PolicyHandle"));
                if (r == null) return INVALID_HANDLE;
                c.Set("TunnelLifeTime", r["TunnelLifeTime"]); c.Set("Trigger", r["Trigger"]);
                string epr = d.Epr(r);
                foreach (Inst a in d.Of("AMT_RemoteAccessPolicyAppliesToMPS").Where(a => a.Raws("PolicySet").Contains(epr)))
                    c.Set("MpsHandles", d.Of("AMT_ManagementPresenceRemoteSAP").First(s => a.Raws("ManagedElement").Contains(d.Epr(s)))["_Handle"]);
                c.Set("ExtendedData", r["ExtendedData"]); return 0;
            },
            ["RA.RemovePolicy"] = (d, c) =>
            {
                Inst r = d.ByHandle("AMT_RemoteAccessPolicyRule", c.U("Handle"));
                if (r == null) return INVALID_HANDLE;
                d.Delete(r); return 0;
            },
            ["RA.UpdatePolicy"] = (d, c) =>
            {
                Inst r = d.ByHandle("AMT_RemoteAccessPolicyRule", c.U("PolicyHandle"));
                List<Inst> servers = c.Ins("MpsHandles").Select(e => d.ByHandle("AMT_ManagementPresenceRemoteSAP", uint.Parse(e.InnerText))).ToList();
                if (r == null || servers.Contains(null)) return INVALID_HANDLE;
                uint trigger = r.U("Trigger");
                d.Delete(r);
                d.AddPolicy(trigger, c.U("TunnelLifeTime"), c.In("ExtendedData"), servers)["_Handle"] = c.In("PolicyHandle");
                return 0;
            },
            ["RA.EnableUserInitiated"] = (d, c) =>
            {
                Inst u = d.One("AMT_UserInitiatedConnectionService");
                uint bit = 1u << (int)c.U("Source"), state = u.U("EnabledState") | 0x8000;
                u["EnabledState"] = (c.In("IsEnabled") == "true" ? state | bit : state & ~bit).ToString();
                return 0;
            },
            ["RA.GetUserInitiated"] = (d, c) => { c.Set("IsEnabled", (d.One("AMT_UserInitiatedConnectionService").U("EnabledState") & (1u << (int)c.U("Source"))) != 0); return 0; },
            // Third-party data storage
            ["AMT_ThirdPartyDataStorageAdministrationService.GetGlobalStorageAttributes"] = (d, c) =>
            {
                Inst g = d.Storage;
                List<Inst> apps = d.Of("StorageApplication").ToList();
                c.Set("TotalStorage", g["TotalStorage"]);
                c.Set("TotalAllocatedStorage", apps.Sum(a => a.U("CurrentAllocationSize")));
                c.Set("MaxPartnerStorage", g["MaxPartnerStorage"]);
                c.Set("TotalPartnerAllocatedStorage", apps.Where(a => a.B("Partner")).Sum(a => a.U("CurrentAllocationSize")));
                foreach (string n in new[] { "MaxNonPartnerStorage", "MaxFpaclEntries", "MaxAslEntries", "MaxEaclEntries", "MaxGroupsPerBlock", "MaxMembersPerGroup", "MaxNonPartnerTotalAllocationSize" }) c.Set(n, g[n]);
                return 0;
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.SetGlobalStorageAttributes"] = (d, c) =>
            {
                if (c.In("MaxPartnerStorage") != null && c.U("MaxPartnerStorage") > d.Storage.U("TotalStorage")) return INVALID_PARAMETER;
                return Set(d.Storage, c, "MaxPartnerStorage", "MaxNonPartnerTotalAllocationSize");
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.AdminGetRegisteredApplications"] = (d, c) => { c.Set("ApplicationHandles", d.Handles("StorageApplication").Select(h => h.ToString()).ToArray()); return 0; },
            ["AMT_ThirdPartyDataStorageAdministrationService.AdminGetApplicationAttributes"] = (d, c) =>
            {
                Inst a = d.ByHandle("StorageApplication", c.U("Handle"));
                if (a == null) return INVALID_HANDLE;
                c.Set("AttrType", a["AttrType"]); c.Set("UUID", Guid.Parse(a["UUID"]).ToByteArray());
                foreach (string n in new[] { "VendorName", "ApplicationName", "EnterpriseName", "CurrentAllocationSize", "ActiveSession", "Partner" }) c.Set(n, a[n]);
                return 0;
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.AdminRemoveApplication"] = (d, c) => d.Remove("StorageApplication", c.U("Handle")),
            ["AMT_ThirdPartyDataStorageAdministrationService.AddStorageEaclEntry"] = (d, c) =>
            {
                if (d.Of("StorageEacl").Count() >= d.Storage.U("MaxEaclEntries")) return MAX_LIMIT;
                Inst e = d.Add(new Inst("StorageEacl"));
                e["EnterpriseName"] = c.In("EnterpriseName"); e["_Handle"] = d.NextHandle().ToString();
                c.Set("Handle", e["_Handle"]); return 0;
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.EnumerateStorageEaclEntries"] = (d, c) => { c.Set("Handles", d.Handles("StorageEacl").Select(h => h.ToString()).ToArray()); return 0; },
            ["AMT_ThirdPartyDataStorageAdministrationService.GetStorageEaclEntry"] = (d, c) =>
            {
                Inst e = d.ByHandle("StorageEacl", c.U("Handle"));
                if (e == null) return INVALID_HANDLE;
                c.Set("EnterpriseName", e["EnterpriseName"]); return 0;
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.RemoveStorageEaclEntry"] = (d, c) => d.Remove("StorageEacl", c.U("Handle")),
            ["AMT_ThirdPartyDataStorageAdministrationService.AddStorageFpaclEntry"] = (d, c) =>
            {
                if (d.Of("StorageFpacl").Count() >= d.Storage.U("MaxFpaclEntries")) return MAX_LIMIT;
                if (c.U("TotalAllocationSize") > d.Storage.U(c.In("IsPartner") == "true" ? "MaxPartnerStorage" : "MaxNonPartnerTotalAllocationSize")) return INVALID_PARAMETER;
                Inst e = d.Add(new Inst("StorageFpacl"));
                Set(e, c, "AttrType", "ApplicationName", "VendorName", "IsPartner", "TotalAllocationSize");
                e["_Handle"] = d.NextHandle().ToString();
                c.Set("Handle", e["_Handle"]); return 0;
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.EnumerateStorageAllocEntries"] = (d, c) => { c.Set("Handles", d.Handles("StorageFpacl").Select(h => h.ToString()).ToArray()); return 0; },
            ["AMT_ThirdPartyDataStorageAdministrationService.GetStorageAllocEntry"] = (d, c) =>
            {
                Inst e = d.ByHandle("StorageFpacl", c.U("Handle"));
                if (e == null) return INVALID_HANDLE;
                foreach (string n in new[] { "AttrType", "ApplicationName", "VendorName", "IsPartner", "TotalAllocationSize" }) c.Set(n, e[n]);
                return 0;
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.UpdateStorageFpaclEntry"] = (d, c) =>
            {
                Inst e = d.ByHandle("StorageFpacl", c.U("Handle"));
                if (e == null) return INVALID_HANDLE;
                if (c.U("NewAllocationSize") > d.Storage.U(e.B("IsPartner") ? "MaxPartnerStorage" : "MaxNonPartnerTotalAllocationSize")) return INVALID_PARAMETER;
                e["TotalAllocationSize"] = c.In("NewAllocationSize"); return 0;
            },
            ["AMT_ThirdPartyDataStorageAdministrationService.RemoveStorageFpaclEntry"] = (d, c) => d.Remove("StorageFpacl", c.U("Handle")),
            // Third-party data storage sessions: an application with an FPACL entry registers, then allocates blocks within it.
            ["AMT_ThirdPartyDataStorageService.RegisterApplication"] = (d, c) =>
            {
                Inst f = d.Of("StorageFpacl").FirstOrDefault(e => e["VendorName"] == c.In("VendorName") && e["ApplicationName"] == c.In("ApplicationName"));
                if (f == null) return NOT_PERMITTED;
                Inst a = d.Of("StorageApplication").FirstOrDefault(x => new[] { "VendorName", "ApplicationName", "EnterpriseName" }.All(n => x[n] == c.In(n)));
                if (a == null)
                {
                    a = d.Add(new Inst("StorageApplication"));
                    a["_Handle"] = d.NextHandle().ToString(); a["AttrType"] = f["AttrType"]; a["UUID"] = new Guid(Convert.FromBase64String(c.In("CallerUUID"))).ToString();
                    Set(a, c, "VendorName", "ApplicationName", "EnterpriseName"); a["CurrentAllocationSize"] = "0"; a["Partner"] = f["IsPartner"];
                }
                a["ActiveSession"] = "true";
                Inst s = d.Add(new Inst("StorageSession"));
                s["_Handle"] = d.NextHandle().ToString(); s["_App"] = a["_Handle"];
                c.Set("SessionHandle", s["_Handle"]); return 0;
            },
            ["AMT_ThirdPartyDataStorageService.UnregisterApplication"] = (d, c) => d.InSession(c, s =>
            {
                Inst a = d.ByHandle("StorageApplication", s.U("_App"));
                if (a != null) a["ActiveSession"] = "false";
                return d.Remove("StorageSession", s.U("_Handle"));
            }),
            ["AMT_ThirdPartyDataStorageService.GetCurrentApplicationHandle"] = (d, c) => d.InSession(c, s => { c.Set("ApplicationHandle", s["_App"]); return 0; }),
            ["AMT_ThirdPartyDataStorageService.GetRegisteredApplications"] = (d, c) => d.InSession(c, s => Methods[TPDS + "AdminGetRegisteredApplications"](d, c)),
            ["AMT_ThirdPartyDataStorageService.GetApplicationAttributes"] = (d, c) => d.InSession(c, s => Methods[TPDS + "AdminGetApplicationAttributes"](d, c)),
            ["AMT_ThirdPartyDataStorageService.GetAllocatedBlocks"] = (d, c) => d.InSession(c, s =>
            {
                c.Set("BlockHandles", d.Of("StorageBlock").Where(b => b["_App"] == c.In("BlockOwnerApplication")).Select(b => b["_Handle"]).ToArray()); return 0;
            }),
            ["AMT_ThirdPartyDataStorageService.AllocateBlock"] = (d, c) => d.InSession(c, s =>
            {
                Inst a = d.ByHandle("StorageApplication", s.U("_App"));
                Inst f = d.Of("StorageFpacl").FirstOrDefault(e => e["VendorName"] == a["VendorName"] && e["ApplicationName"] == a["ApplicationName"]);
                uint size = a.U("CurrentAllocationSize") + c.U("BytesRequested");
                if (f == null || size > f.U("TotalAllocationSize")) return MAX_LIMIT;
                Inst b = d.Add(new Inst("StorageBlock"));
                b["_Handle"] = d.NextHandle().ToString(); b["_App"] = a["_Handle"]; b["BlockName"] = c.In("BlockName"); b["BlockSize"] = c.In("BytesRequested");
                a["CurrentAllocationSize"] = size.ToString();
                c.Set("BlockHandle", b["_Handle"]); return 0;
            }),
            // General information (SOAP)
            ["GI.CoreVersion"] = (d, c) => { c.Set("Version", d.Version("Core")); return 0; },
            ["GI.CodeVersions"] = (d, c) =>
            {
                c.Set("BiosVersion", d.One("CIM_BIOSElement")["Version"]);
                foreach (Inst v in d.Of("CIM_SoftwareIdentity")) { c.Set("Description", v["InstanceID"]); c.Set("Version", v["VersionString"]); }
                return 0;
            },
            ["GI.Settings"] = (d, c) =>
            {
                Inst g = d.One("AMT_GeneralSettings"), e = d.One("AMT_EthernetPortSettings"), s = d.One("AMT_SetupAndConfigurationService");
                uint redir = d.One("AMT_RedirectionService").U("EnabledState");
                c.Set("HostName", g["HostName"]); c.Set("DomainName", g["DomainName"]); c.Set("DigestRealm", g["DigestRealm"]); c.Set("PingResponseEnabled", g["PingResponseEnabled"]);
                c.Set("NetworkInterfaceEnabled", g["NetworkInterfaceEnabled"]); c.Set("ListenerEnabled", d.One("AMT_RedirectionService")["ListenerEnabled"]);
                c.Set("VLanMode", e.U("VLANTag") != 0); c.Set("VLanTag", e.U("VLANTag"));
                bool sol = redir == 2 || redir == 32770 || redir == 32771, ider = redir == 2 || redir == 32769 || redir == 32771;
                if (ider) c.Set("EnabledInterfaces", "IdeRedirection");
                if (sol) c.Set("EnabledInterfaces", "SerialOverLAN");
                if (d.One("AMT_WebUIService").U("EnabledState") == 2) c.Set("EnabledInterfaces", "WebUI");
                c.Set("SOLEnabled", sol); c.Set("IDEREnabled", ider);
                c.Set("PasswordModel", new[] { "PasswordModelCoupled", "PasswordModelSeperate", "PasswordModelSeperateHash" }[s.U("PasswordModel")]);
                c.Set("ProvisioningMode", s["ProvisioningMode"]);
                c.Set("ProvisioningState", new[] { "ProvisioningStatePre", "ProvisioningStateIn", "ProvisioningStatePost" }[s.U("ProvisioningState")]);
                c.Set("EnterpriseMode", s.U("ProvisioningMode") == 1);
                c.Set("TlsEnabled", (d.Settings["TlsNetwork"] ?? "NoAuth") != "NoAuth"); c.Set("HwCryptoEnabled", d.Settings.B("HwCryptoEnabled"));
                c.Set("FWUpdateEnabled", d.Settings.B("FWUpdateEnabled")); c.Set("LinkIsUp", e.B("LinkIsUp"));
                return 0;
            },
            ["GI.AuditStatus"] = (d, c) =>
            {
                Inst a = d.One("AMT_AuditLog");
                c.Set("PercentageFree", a["PercentageFree"]); c.Set("NumberOfRecords", d.Audit.Count);
                c.Set("TimeOfLastRecord", d.Audit.Count == 0 ? 0u : d.Audit.Last().Skip(6 + d.Audit.Last()[5]).Take(4).Aggregate(0u, (x, b) => (x << 8) | b));
                c.Set("AuditState", a["AuditState"]); c.Set("MaxAllowedAuditors", a["MaxAllowedAuditors"]);
                return 0;
            },
            ["GI.AuditPolicy"] = (d, c) =>
            {
                Inst p = d.One("AMT_AuditPolicyRule");
                List<string> ids = p.Raws("AuditApplicationEventID").Select(Inst.Text).ToList(), types = p.Raws("PolicyType").Select(Inst.Text).ToList();
                for (int k = 0; k < ids.Count; k++) { uint id = uint.Parse(ids[k]); c.Set("AuditedAppID", id >> 16); c.Set("EventId", id & 0xFFFF); c.Set("Flag", types[k]); }
                return 0;
            },
            // Agent watchdogs and network access control (SOAP)
            ["WD.Register"] = (d, c) => { c.Target = d.Agent(c.In("AgentID"), true); return Methods["AMT_AgentPresenceWatchdog.RegisterAgent"](d, c); },
            ["WD.Heartbeat"] = (d, c) => { c.Target = d.Agent(c.In("AgentID"), false); return Methods["AMT_AgentPresenceWatchdog.AssertPresence"](d, c); },
            ["WD.Shutdown"] = (d, c) => { c.Target = d.Agent(c.In("AgentID"), false); return Methods["AMT_AgentPresenceWatchdog.AssertShutdown"](d, c); },
            ["EAC.Status"] = (d, c) => { c.Set("Enabled", d.Settings.B("EacEnabled")); return 0; },
            ["EAC.Enable"] = (d, c) => { d.Settings["EacEnabled"] = c.In("Enabled"); return 0; },
            ["EAC.Update"] = (d, c) => { d.postureCount++; return 0; },
            ["EAC.Posture"] = (d, c) =>
            {
                if (!d.Settings.B("EacEnabled")) return NOT_PERMITTED;
                // SignedPosture gets these plain bytes with no signature, beside a SHA-1 hash of
                // them; a real device signs the posture it reports.
                byte[] posture = Encoding.UTF8.GetBytes(d.Version("Core") + ";" + d.One("CIM_BIOSElement")["Version"] + ";" + d.postureCount);
                using (SHA1 sha = SHA1.Create()) { c.Set("SignedPosture", posture); c.Set("PostureChangeHash", sha.ComputeHash(posture)); }
                return 0;
            },
            ["EAC.GetSigner"] = (d, c) => { c.Set("SignCertificateHandle", d.Settings["PostureSigner"]); return 0; },
            ["EAC.SetSigner"] = (d, c) => { d.Settings["PostureSigner"] = c.In("SignCertificateHandle"); return 0; },
            // Security administration (SOAP)
            ["SA.Settings"] = (d, c) =>
            {
                Inst s = d.Settings;
                foreach (string n in new[] { "KerberosRealmName", "CrlStoreSize", "RootCertMaxInstances", "FqdnSuffixMaxEntries", "ActiveStateAC", "WakeOnNetAccessThresholdAC", "WakeOnNetAccessSleepTimer", "AdminUser", "TlsCertificate" })
                    c.Set(n, s.Raws(n).Select(Inst.Text).ToArray());
                c.Set("FqdnSuffix", s.Raws("TrustedFqdn").Select(Inst.Text).ToArray());
                if (s.Has("TlsNetwork")) { c.Set("Interface", "NetworkInterface"); c.Set("TlsAuthentication", s["TlsNetwork"]); }
                if (s.Has("TlsLocal")) { c.Set("Interface", "LocalHostInterface"); c.Set("TlsAuthentication", s["TlsLocal"]); }
                foreach (Inst crl in d.Of("Crl")) { c.Set("Url", crl["Url"]); c.Set("SerialNumber", crl["SerialNumber"]); }
                return 0;
            },
            ["SA.PowerPackages"] = (d, c) =>
            {
                foreach (Inst p in d.Of("AMT_SystemPowerScheme")) { c.Set("PolicyGUID", p["SchemeGUID"]); if (p.B("_Active")) c.Set("ActiveGUID", p["SchemeGUID"]); }
                return 0;
            },
            ["SA.PowerPackage"] = (d, c) =>
            {
                Inst p = d.Of("AMT_SystemPowerScheme").FirstOrDefault(x => x["SchemeGUID"] == c.In("PolicyGUID"));
                if (p == null) return INVALID_PARAMETER;
                c.Set("PolicyDescriptor", p["Description"]); return 0;
            },
            ["SA.Roots"] = (d, c) =>
            {
                List<Inst> roots = d.Of("AMT_PublicKeyCertificate").Where(x => x.B("TrustedRootCertficate") && (c.In("CertHandle") == null || x["_Handle"] == c.In("CertHandle"))).ToList();
                if (c.In("CertHandle") != null && roots.Count == 0) return INVALID_HANDLE;
                foreach (Inst r in roots) { c.Set("CertHandle", r["_Handle"]); c.Set("X509cert", r["X509Certificate"]); }
                return 0;
            },
            ["SA.UserAcls"] = (d, c) =>
            {
                uint[] h = d.Handles("UserAcl");
                c.Set("TotalCount", h.Length);
                foreach (uint x in h.Skip((int)Math.Max(1, c.U("StartIndex")) - 1)) c.Set("Handles", x);
                return 0;
            },
            ["SA.UserAcl"] = (d, c) =>
            {
                Inst a = d.ByHandle("UserAcl", c.U("Handle"));
                if (a == null) return INVALID_HANDLE;
                c.Set("Username", a["Username"]); c.Set("Realms", a.Raws("Realm").Select(Inst.Text).ToArray());
                return 0;
            },
        };

        /// <summary>Runs a storage call in the session its SessionHandle names.</summary>
        uint InSession(Call c, Func<Inst, uint> then)
        {
            Inst s = ByHandle("StorageSession", c.U("SessionHandle"));
            return s == null ? INVALID_HANDLE : then(s);
        }

        uint Remove(string cls, uint handle)
        {
            Inst i = ByHandle(cls, handle);
            if (i == null) return INVALID_HANDLE;
            Items.Remove(i); return 0;
        }

        /// <summary>The version string of the CIM_SoftwareIdentity whose InstanceID names it (e.g. "Core").</summary>
        public string Version(string what)
        {
            Inst v = Of("CIM_SoftwareIdentity").FirstOrDefault(i => i["InstanceID"].Contains(what));
            return v == null ? null : v["VersionString"];
        }

        /// <summary>The watchdog an agent's ID names (as DeviceID over WS-Management); registering creates it.</summary>
        Inst Agent(string id, bool create)
        {
            Inst w = Find("AMT_AgentPresenceWatchdog", new Dictionary<string, string> { ["DeviceID"] = id }).FirstOrDefault();
            if (w != null || !create) return w;
            w = Add(new Inst("AMT_AgentPresenceWatchdog"));
            w["DeviceID"] = id;
            w["TimeoutInterval"] = Settings["WatchdogHeartbeat"] ?? "30";
            return w;
        }

        static uint Sequence(Call c) { uint v; uint.TryParse(c.In("SequenceNumber") ?? c.In("SessionSequenceNumber"), out v); return v; }

        /// <summary>An element's content as XML with local names only (it is put back under the reply's namespace).</summary>
        static string Local(XmlElement e)
        {
            if (!e.ChildNodes.OfType<XmlElement>().Any()) return System.Security.SecurityElement.Escape(e.InnerText.Trim());
            return string.Concat(e.ChildNodes.OfType<XmlElement>().Select(x => "<" + x.LocalName + ">" + Local(x) + "</" + x.LocalName + ">"));
        }
    }
}
