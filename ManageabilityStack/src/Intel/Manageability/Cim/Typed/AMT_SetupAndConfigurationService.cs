/*
 * Reads setup state (password model, provisioning mode and provisioning state) after Get calls
 * Read(null). GetUuid returns the device UUID as bytes.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Setup and provisioning state.</summary>
    public class AMT_SetupAndConfigurationService : CimBase
    {
        public AMT_SetupAndConfigurationService(WsManClient client) : base(client, AMT) { }

        public uint PasswordModel { get { return Prop<uint>("PasswordModel"); } }
        public ushort ProvisioningMode { get { return Prop<ushort>("ProvisioningMode"); } }
        public uint ProvisioningState { get { return Prop<uint>("ProvisioningState"); } }

        public void Get() { Read(null); }

        public uint GetUuid(out byte[] UUID)
        {
            XmlElement o = Call("GetUuid");
            // UUID is read with OutOctets, the byte-array form, rather than Out<T>. It is assigned
            // before Result, so it holds a value whatever Result returns.
            UUID = OutOctets(o, "UUID");
            return Result(o);
        }
    }
}
