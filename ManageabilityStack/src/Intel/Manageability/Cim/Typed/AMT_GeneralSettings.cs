/*
 * Groups host naming, DHCPv6 timeout, preferred address family and dynamic DNS settings as
 * properties read through Prop and changed through Set. A change is one Get, set, Put cycle. Seven
 * of the ten properties have an Exist companion backed by Has; HostName, DomainName and
 * DigestRealm have none. NetworkInterfaceEnabled and DigestRealm have no setter, so they are
 * read-only here.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>General network settings.</summary>
    public class AMT_GeneralSettings : CimBase
    {
        public AMT_GeneralSettings(WsManClient client) : base(client, AMT) { }

        /// <summary>
        /// Setters only call Set; nothing is written until Put calls Write.
        /// </summary>
        public ushort DHCPv6ConfigurationTimeout { get { return Prop<ushort>("DHCPv6ConfigurationTimeout"); } set { Set("DHCPv6ConfigurationTimeout", value); } }
        public bool DHCPv6ConfigurationTimeoutExist { get { return Has("DHCPv6ConfigurationTimeout"); } }
        public uint PreferredAddressFamily { get { return Prop<uint>("PreferredAddressFamily"); } set { Set("PreferredAddressFamily", value); } }
        public bool PreferredAddressFamilyExist { get { return Has("PreferredAddressFamily"); } }
        public bool SharedFQDN { get { return Prop<bool>("SharedFQDN"); } set { Set("SharedFQDN", value); } }
        public bool SharedFQDNExist { get { return Has("SharedFQDN"); } }
        public string HostName { get { return Prop<string>("HostName"); } set { Set("HostName", value); } }
        public string DomainName { get { return Prop<string>("DomainName"); } set { Set("DomainName", value); } }
        public bool DDNSUpdateEnabled { get { return Prop<bool>("DDNSUpdateEnabled"); } set { Set("DDNSUpdateEnabled", value); } }
        public bool DDNSUpdateEnabledExist { get { return Has("DDNSUpdateEnabled"); } }
        public uint DDNSPeriodicUpdateInterval { get { return Prop<uint>("DDNSPeriodicUpdateInterval"); } set { Set("DDNSPeriodicUpdateInterval", value); } }
        public bool DDNSPeriodicUpdateIntervalExist { get { return Has("DDNSPeriodicUpdateInterval"); } }
        public uint DDNSTTL { get { return Prop<uint>("DDNSTTL"); } set { Set("DDNSTTL", value); } }
        public bool DDNSTTLExist { get { return Has("DDNSTTL"); } }
        public bool NetworkInterfaceEnabled { get { return Prop<bool>("NetworkInterfaceEnabled"); } }
        public bool NetworkInterfaceEnabledExist { get { return Has("NetworkInterfaceEnabled"); } }
        public string DigestRealm { get { return Prop<string>("DigestRealm"); } }

        /// <summary>
        /// Get calls Read(null) with no reference, as the other singleton classes here do; classes
        /// whose Get takes a CimReference pass one instead.
        /// </summary>
        public void Get() { Read(null); }
        public void Put() { Write(); }
    }
}
