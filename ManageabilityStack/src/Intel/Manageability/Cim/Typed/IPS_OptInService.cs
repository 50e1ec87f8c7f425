/*
 * User-consent settings and the consent sequence. Get and Put read and write the instance;
 * OptInRequired can be changed here, while OptInState and CanModifyOptInPolicy are only read.
 * StartOptIn, SendOptInCode and CancelOptIn each call the device method of that name and return
 * its status.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>User consent.</summary>
    public class IPS_OptInService : CimBase
    {
        public IPS_OptInService(WsManClient client) : base(client, IPS) { }

        public uint OptInRequired { get { return Prop<uint>("OptInRequired"); } set { Set("OptInRequired", value); } }
        public byte OptInState { get { return Prop<byte>("OptInState"); } }
        public uint CanModifyOptInPolicy { get { return Prop<uint>("CanModifyOptInPolicy"); } }

        public void Get() { Read(null); }
        public void Put() { Write(); }

        /// <summary>
        /// OptInCode is nullable and goes to Call unchanged, so a null code is handed on as null.
        /// </summary>
        public uint SendOptInCode(uint? OptInCode)
        {
            return Result(Call("SendOptInCode", "OptInCode", OptInCode));
        }

        public uint StartOptIn()
        {
            return Result(Call("StartOptIn"));
        }

        public uint CancelOptIn()
        {
            return Result(Call("CancelOptIn"));
        }
    }
}
