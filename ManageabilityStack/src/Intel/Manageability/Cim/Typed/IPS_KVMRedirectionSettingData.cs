using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The KVM settings: the standard RFB port 5900 and its password (which is never read back).</summary>
    public class IPS_KVMRedirectionSettingData : CimBase
    {
        public IPS_KVMRedirectionSettingData(WsManClient client) : base(client, IPS) { }

        public bool Is5900PortEnabled { get { return Prop<bool>("Is5900PortEnabled"); } set { Set("Is5900PortEnabled", value); } }
        public string RFBPassword { set { Set("RFBPassword", value); } }

        public void Get() { Read(null); }
        public void Put() { Write(); }
    }
}
