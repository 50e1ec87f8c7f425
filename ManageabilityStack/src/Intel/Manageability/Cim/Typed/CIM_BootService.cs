using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The boot service: makes a boot configuration the one used at the next boot.</summary>
    public class CIM_BootService : CimBase
    {
        public CIM_BootService(WsManClient client) : base(client, CIM) { }

        public uint SetBootConfigRole(CimReference BootConfigSetting, ushort Role, out CimReference Job)
        {
            XmlElement o = Call("SetBootConfigRole", "BootConfigSetting", BootConfigSetting, "Role", Role);
            Job = Out<CimReference>(o, "Job");
            return Result(o);
        }
    }
}
