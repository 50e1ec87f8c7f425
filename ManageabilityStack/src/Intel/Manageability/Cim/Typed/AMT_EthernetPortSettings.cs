/*
 * Read-only port settings, reachable only through Enumerate because the constructor is internal.
 * VLANTagExist, backed by Has, tells whether VLANTag is present before it is relied on.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Settings of a network port.</summary>
    public class AMT_EthernetPortSettings : CimBase
    {
        internal AMT_EthernetPortSettings(WsManClient client) : base(client, AMT) { }

        public ushort VLANTag { get { return Prop<ushort>("VLANTag"); } }
        public bool VLANTagExist { get { return Has("VLANTag"); } }

        public static Collection<AMT_EthernetPortSettings> Enumerate(WsManClient client) { return EnumerateAll<AMT_EthernetPortSettings>(client); }
    }
}
