using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The power state of the managed system, as its power management service sees it.</summary>
    public class CIM_AssociatedPowerManagementService : CimBase
    {
        internal CIM_AssociatedPowerManagementService(WsManClient client) : base(client, CIM) { }

        public ushort PowerState { get { return Prop<ushort>("PowerState"); } }
        public bool PowerStateExist { get { return Has("PowerState"); } }

        public static Collection<CIM_AssociatedPowerManagementService> Enumerate(WsManClient client) { return EnumerateAll<CIM_AssociatedPowerManagementService>(client); }
    }
}
