/*
 * Exposes the web interface's EnabledState property, with Get reading the instance through the
 * base class's Read.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The web interface.</summary>
    public class AMT_WebUIService : CimBase
    {
        public AMT_WebUIService(WsManClient client) : base(client, AMT) { }

        public ushort EnabledState { get { return Prop<ushort>("EnabledState"); } }

        public void Get() { Read(null); }
    }
}
