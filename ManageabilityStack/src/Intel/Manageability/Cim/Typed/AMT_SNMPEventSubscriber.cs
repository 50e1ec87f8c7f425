/*
 * Describes an alert receiver by address, format, community string and policy ID. The four naming
 * properties passed to the base constructor are all settable here. To make a new subscriber, set
 * the properties and call Create, which calls New. Enumerate lists existing subscribers and
 * Reference returns Ref().
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A receiver of platform event alerts.</summary>
    public class AMT_SNMPEventSubscriber : CimBase
    {
        public AMT_SNMPEventSubscriber(WsManClient client) : base(client, AMT, "CreationClassName", "Name", "SystemCreationClassName", "SystemName") { }

        /// <summary>
        /// Only IPv6 is named, and InfoFormat is a plain ushort, so other values can be set
        /// directly.
        /// </summary>
        public enum InfoFormat_Values : ushort
        {
            IPv6 = 4
        }

        public string AccessInfo { get { return Prop<string>("AccessInfo"); } set { Set("AccessInfo", value); } }
        public string CommunityString { get { return Prop<string>("CommunityString"); } set { Set("CommunityString", value); } }
        public string CreationClassName { get { return Prop<string>("CreationClassName"); } set { Set("CreationClassName", value); } }
        public string Name { get { return Prop<string>("Name"); } set { Set("Name", value); } }
        /// <summary>
        /// PolicyID is a byte, as AMT_PETFilterSetting.PolicyID is.
        /// </summary>
        public byte PolicyID { get { return Prop<byte>("PolicyID"); } set { Set("PolicyID", value); } }
        public string SystemCreationClassName { get { return Prop<string>("SystemCreationClassName"); } set { Set("SystemCreationClassName", value); } }
        public string SystemName { get { return Prop<string>("SystemName"); } set { Set("SystemName", value); } }
        /// <summary>
        /// Set it with (ushort)InfoFormat_Values.IPv6, which sends 4, because the property takes a
        /// ushort rather than the enum.
        /// </summary>
        public ushort InfoFormat { get { return Prop<ushort>("InfoFormat"); } set { Set("InfoFormat", value); } }

        public CimReference Reference { get { return Ref(); } }

        public void Create() { New(); }
        public static Collection<AMT_SNMPEventSubscriber> Enumerate(WsManClient client) { return EnumerateAll<AMT_SNMPEventSubscriber>(client); }
    }
}
