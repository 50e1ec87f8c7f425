/*
 * Wraps one watchdog instance and its three remote methods. Each method passes its inputs to Call
 * as name/value pairs, then reads any outputs from the XmlElement that Call returns. RegisterAgent
 * yields a SequenceNumber and an AgentHeartbeatTime. AssertPresence and AssertShutdown each take a
 * SequenceNumber as their only input.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The watchdog of one local agent, named by its DeviceID.</summary>
    public class AMT_AgentPresenceWatchdog : CimBase
    {
        public AMT_AgentPresenceWatchdog(WsManClient client) : base(client, AMT, "CreationClassName", "DeviceID", "SystemCreationClassName", "SystemName") { }

        public string DeviceID { get { return Prop<string>("DeviceID"); } set { Set("DeviceID", value); } }

        public uint AssertPresence(uint SequenceNumber)
        {
            return Result(Call("AssertPresence", "SequenceNumber", SequenceNumber));
        }

        public uint RegisterAgent(out uint SequenceNumber, out ushort AgentHeartbeatTime)
        {
            XmlElement o = Call("RegisterAgent");
            // Both out values are read from the same reply element before Result turns that
            // element into the returned uint.
            SequenceNumber = Out<uint>(o, "SequenceNumber");
            AgentHeartbeatTime = Out<ushort>(o, "AgentHeartbeatTime");
            return Result(o);
        }

        public uint AssertShutdown(uint SequenceNumber)
        {
            return Result(Call("AssertShutdown", "SequenceNumber", SequenceNumber));
        }
    }
}
