/*
 * Control-mode state of the device. Get reads the instance, and CurrentControlMode and
 * AllowedControlModes come from its properties. DisableClientControlMode calls the device method
 * of that name with no arguments and returns its status.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Control mode.</summary>
    public class IPS_HostBasedSetupService : CimBase
    {
        public IPS_HostBasedSetupService(WsManClient client) : base(client, IPS) { }

        public uint CurrentControlMode { get { return Prop<uint>("CurrentControlMode"); } }
        public byte[] AllowedControlModes { get { return Prop<byte[]>("AllowedControlModes"); } }

        public void Get() { Read(null); }

        public uint DisableClientControlMode()
        {
            return Result(Call("DisableClientControlMode"));
        }
    }
}
