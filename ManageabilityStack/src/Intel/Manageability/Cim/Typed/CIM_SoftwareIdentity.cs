/*
 * Firmware component instances, listed through Enumerate because the constructor is internal. Each
 * has an InstanceID that identifies the component and a VersionString. VersionStringExist tells
 * whether the version is present at all.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A firmware component and its version.</summary>
    public class CIM_SoftwareIdentity : CimBase
    {
        internal CIM_SoftwareIdentity(WsManClient client) : base(client, CIM) { }

        public string VersionString { get { return Prop<string>("VersionString"); } }
        public bool VersionStringExist { get { return Has("VersionString"); } }
        public string InstanceID { get { return Prop<string>("InstanceID"); } }

        public static Collection<CIM_SoftwareIdentity> Enumerate(WsManClient client) { return EnumerateAll<CIM_SoftwareIdentity>(client); }
    }
}
