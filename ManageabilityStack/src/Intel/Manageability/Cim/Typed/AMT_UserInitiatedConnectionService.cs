/*
 * Typed view of the user-initiated connection service. EnabledState is read as a property, and
 * Enumerate lists every instance through EnumerateAll. RequestStateChange sends the requested
 * state with a TimeoutPeriod and returns a Job reference from the reply, alongside the status from
 * Result.
 */
using System.Collections.ObjectModel;
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The user-initiated connection interfaces.</summary>
    public class AMT_UserInitiatedConnectionService : CimBase
    {
        public AMT_UserInitiatedConnectionService(WsManClient client) : base(client, AMT) { }

        public ushort EnabledState { get { return Prop<ushort>("EnabledState"); } }

        public static Collection<AMT_UserInitiatedConnectionService> Enumerate(WsManClient client) { return EnumerateAll<AMT_UserInitiatedConnectionService>(client); }

        public uint RequestStateChange(ushort RequestedState, CimDateTime TimeoutPeriod, out CimReference Job)
        {
            XmlElement o = Call("RequestStateChange", "RequestedState", RequestedState, "TimeoutPeriod", TimeoutPeriod);
            Job = Out<CimReference>(o, "Job");
            return Result(o);
        }
    }
}
