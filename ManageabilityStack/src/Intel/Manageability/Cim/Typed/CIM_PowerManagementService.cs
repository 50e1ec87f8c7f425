/*
 * Requests a power state change for a managed element. It sends the PowerState code and the
 * ManagedElement reference, such as a computer system's Reference, and returns a Job reference
 * with the status.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Changes the power state of the managed system.</summary>
    public class CIM_PowerManagementService : CimBase
    {
        public CIM_PowerManagementService(WsManClient client) : base(client, CIM) { }

        public uint RequestPowerStateChange(ushort PowerState, CimReference ManagedElement, out CimReference Job)
        {
            XmlElement o = Call("RequestPowerStateChange", "PowerState", PowerState, "ManagedElement", ManagedElement);
            Job = Out<CimReference>(o, "Job");
            return Result(o);
        }
    }
}
