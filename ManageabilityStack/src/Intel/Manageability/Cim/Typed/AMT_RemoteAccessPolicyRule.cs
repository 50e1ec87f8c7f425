/*
 * Read-only policy rule fetched by CimReference, such as the PolicyRule that
 * AMT_RemoteAccessService.AddRemoteAccessPolicyRule returns. Its Trigger, TunnelLifeTime and
 * ExtendedData share names with that method's inputs.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A remote access policy.</summary>
    public class AMT_RemoteAccessPolicyRule : CimBase
    {
        public AMT_RemoteAccessPolicyRule(WsManClient client) : base(client, AMT, "CreationClassName", "PolicyRuleName", "SystemCreationClassName", "SystemName") { }

        public byte Trigger { get { return Prop<byte>("Trigger"); } }
        public uint TunnelLifeTime { get { return Prop<uint>("TunnelLifeTime"); } }
        /// <summary>
        /// ExtendedData comes through PropOctets as bytes; ExtendedDataExist says whether it is
        /// present.
        /// </summary>
        public byte[] ExtendedData { get { return PropOctets("ExtendedData"); } }
        public bool ExtendedDataExist { get { return Has("ExtendedData"); } }

        public CimReference Reference { get { return Ref(); } }

        public void Get(CimReference reference) { Read(reference); }
    }
}
