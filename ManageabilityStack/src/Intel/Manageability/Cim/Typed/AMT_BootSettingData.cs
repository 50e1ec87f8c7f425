using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The settings of the next boot, such as booting from the IDE-redirected drive.</summary>
    public class AMT_BootSettingData : CimBase
    {
        public AMT_BootSettingData(WsManClient client) : base(client, AMT) { }

        public bool UseIDER { get { return Prop<bool>("UseIDER"); } set { Set("UseIDER", value); } }
        public byte IDERBootDevice { get { return Prop<byte>("IDERBootDevice"); } set { Set("IDERBootDevice", value); } }

        public void Get() { Read(null); }
        public void Put() { Write(); }
    }
}
