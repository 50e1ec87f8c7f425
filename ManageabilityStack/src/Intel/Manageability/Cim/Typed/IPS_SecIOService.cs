/*
 * The consent screen setting. Get reads the instance, DefaultScreen reads or sets its byte value,
 * and Put writes the instance back.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The screen shown to the user during consent.</summary>
    public class IPS_SecIOService : CimBase
    {
        public IPS_SecIOService(WsManClient client) : base(client, IPS) { }

        public byte DefaultScreen { get { return Prop<byte>("DefaultScreen"); } set { Set("DefaultScreen", value); } }

        public void Get() { Read(null); }
        public void Put() { Write(); }
    }
}
