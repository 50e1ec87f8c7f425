/*
 * Builds and lists event filters. To make a new filter, construct this class, set its byte codes,
 * flags, ElementName and InstanceID through Set, then call Create, which calls New. Enumerate
 * returns existing filters, and Reference returns whatever Ref() gives. The class has no Get or
 * Put, so a filter is only created, listed or referenced through it.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A platform event filter.</summary>
    public class AMT_PETFilterSetting : CimBase
    {
        /// <summary>
        /// InstanceID is the only name passed to the base constructor besides AMT, whereas the
        /// watchdog, policy rule and subscriber classes pass four names.
        /// </summary>
        public AMT_PETFilterSetting(WsManClient client) : base(client, AMT, "InstanceID") { }

        /// <summary>
        /// Every property here has a setter, unlike AMT_PETCapabilities, because the values are set
        /// before Create.
        /// </summary>
        public byte PolicyID { get { return Prop<byte>("PolicyID"); } set { Set("PolicyID", value); } }
        public byte DeviceAddress { get { return Prop<byte>("DeviceAddress"); } set { Set("DeviceAddress", value); } }
        public byte Entity { get { return Prop<byte>("Entity"); } set { Set("Entity", value); } }
        public byte EntityInstance { get { return Prop<byte>("EntityInstance"); } set { Set("EntityInstance", value); } }
        public byte EventOffset { get { return Prop<byte>("EventOffset"); } set { Set("EventOffset", value); } }
        public byte EventSensorType { get { return Prop<byte>("EventSensorType"); } set { Set("EventSensorType", value); } }
        public byte EventSeverity { get { return Prop<byte>("EventSeverity"); } set { Set("EventSeverity", value); } }
        public byte EventSourceType { get { return Prop<byte>("EventSourceType"); } set { Set("EventSourceType", value); } }
        public byte EventType { get { return Prop<byte>("EventType"); } set { Set("EventType", value); } }
        public byte SensorNumber { get { return Prop<byte>("SensorNumber"); } set { Set("SensorNumber", value); } }
        public bool SendAlert { get { return Prop<bool>("SendAlert"); } set { Set("SendAlert", value); } }
        public bool LogOnEvent { get { return Prop<bool>("LogOnEvent"); } set { Set("LogOnEvent", value); } }
        public bool EnableFilter { get { return Prop<bool>("EnableFilter"); } set { Set("EnableFilter", value); } }
        public bool OEMFilter { get { return Prop<bool>("OEMFilter"); } set { Set("OEMFilter", value); } }
        public string ElementName { get { return Prop<string>("ElementName"); } set { Set("ElementName", value); } }
        public string InstanceID { get { return Prop<string>("InstanceID"); } set { Set("InstanceID", value); } }

        /// <summary>
        /// Reference comes from Ref(), a CimReference that can be handed to methods taking one.
        /// </summary>
        public CimReference Reference { get { return Ref(); } }

        public void Create() { New(); }
        public static Collection<AMT_PETFilterSetting> Enumerate(WsManClient client) { return EnumerateAll<AMT_PETFilterSetting>(client); }
    }
}
