/*
 * The KVM redirection access point. Get reads the instance, and EnabledState reports its state.
 * RequestStateChange asks for a new state and returns a Job reference with the status; unlike the
 * user-initiated connection service, it sends no timeout.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The KVM redirection access point: enabled or disabled.</summary>
    public class CIM_KVMRedirectionSAP : CimBase
    {
        public CIM_KVMRedirectionSAP(WsManClient client) : base(client, CIM) { }

        public ushort EnabledState { get { return Prop<ushort>("EnabledState"); } }

        public void Get() { Read(null); }

        public uint RequestStateChange(ushort RequestedState, out CimReference Job)
        {
            XmlElement o = Call("RequestStateChange", "RequestedState", RequestedState);
            Job = Out<CimReference>(o, "Job");
            return Result(o);
        }
    }
}
