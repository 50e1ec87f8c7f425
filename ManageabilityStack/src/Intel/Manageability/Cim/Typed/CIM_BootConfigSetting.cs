/*
 * A boot configuration setting, built with InstanceID passed to the base class. Reference yields a
 * reference to it and Get reads it. ChangeBootOrder sends the Source references in array order and
 * returns a Job reference with the status.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The boot configuration: its boot order.</summary>
    public class CIM_BootConfigSetting : CimBase
    {
        public CIM_BootConfigSetting(WsManClient client) : base(client, CIM, "InstanceID") { }

        public CimReference Reference { get { return Ref(); } }

        public void Get() { Read(null); }

        public uint ChangeBootOrder(CimReference[] Source, out CimReference Job)
        {
            XmlElement o = Call("ChangeBootOrder", "Source", Source);
            Job = Out<CimReference>(o, "Job");
            return Result(o);
        }
    }
}
