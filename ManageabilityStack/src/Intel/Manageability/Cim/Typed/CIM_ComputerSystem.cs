/*
 * Computer system instances, built with CreationClassName and Name passed to the base class and
 * listed by Enumerate. NameExist tells whether an instance carries Name at all, and Reference
 * yields a reference to the instance.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A computer system: the managed host, or the management controller.</summary>
    public class CIM_ComputerSystem : CimBase
    {
        internal CIM_ComputerSystem(WsManClient client) : base(client, CIM, "CreationClassName", "Name") { }

        public string Name { get { return Prop<string>("Name"); } }
        public bool NameExist { get { return Has("Name"); } }
        public CimReference Reference { get { return Ref(); } }

        public static Collection<CIM_ComputerSystem> Enumerate(WsManClient client) { return EnumerateAll<CIM_ComputerSystem>(client); }
    }
}
