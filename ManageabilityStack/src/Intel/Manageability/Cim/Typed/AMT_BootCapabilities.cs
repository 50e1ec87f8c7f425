/*
 * Read-only boot capabilities: Get calls Read(null), and IDER exposes one boolean through Prop.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Boot capabilities.</summary>
    public class AMT_BootCapabilities : CimBase
    {
        public AMT_BootCapabilities(WsManClient client) : base(client, AMT) { }

        public bool IDER { get { return Prop<bool>("IDER"); } }

        public void Get() { Read(null); }
    }
}
