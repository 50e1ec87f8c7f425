/*
 * Read-only description of one event sensor: entity, sensor and event codes as bytes, plus an
 * Index and two assertion flags. Instances come only from Enumerate because the constructor is
 * internal.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A sensor that can raise platform events.</summary>
    public class AMT_PETCapabilities : CimBase
    {
        internal AMT_PETCapabilities(WsManClient client) : base(client, AMT) { }

        /// <summary>
        /// These byte properties, from Entity through DeviceAddress, share names and type with
        /// settable properties of AMT_PETFilterSetting, so one capability's values can be set on a
        /// filter one by one.
        /// </summary>
        public byte Entity { get { return Prop<byte>("Entity"); } }
        public byte EntityInstance { get { return Prop<byte>("EntityInstance"); } }
        public byte EventOffset { get { return Prop<byte>("EventOffset"); } }
        public byte EventSensorType { get { return Prop<byte>("EventSensorType"); } }
        public byte EventSeverity { get { return Prop<byte>("EventSeverity"); } }
        public byte EventSourceType { get { return Prop<byte>("EventSourceType"); } }
        public byte EventType { get { return Prop<byte>("EventType"); } }
        public byte SensorNumber { get { return Prop<byte>("SensorNumber"); } }
        public byte DeviceAddress { get { return Prop<byte>("DeviceAddress"); } }
        public uint Index { get { return Prop<uint>("Index"); } }
        /// <summary>
        /// AssertionEvent and DeassertionEvent are two separate flags read through Prop.
        /// </summary>
        public bool AssertionEvent { get { return Prop<bool>("AssertionEvent"); } }
        public bool DeassertionEvent { get { return Prop<bool>("DeassertionEvent"); } }

        public static Collection<AMT_PETCapabilities> Enumerate(WsManClient client) { return EnumerateAll<AMT_PETCapabilities>(client); }
    }
}
