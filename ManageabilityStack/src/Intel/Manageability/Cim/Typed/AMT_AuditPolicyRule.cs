/*
 * Read-only audit policy: after Get calls Read(null), AuditApplicationEventID comes back as a uint
 * array and PolicyType as a byte array, both through Prop.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Which events the audit log records.</summary>
    public class AMT_AuditPolicyRule : CimBase
    {
        public AMT_AuditPolicyRule(WsManClient client) : base(client, AMT) { }

        public uint[] AuditApplicationEventID { get { return Prop<uint[]>("AuditApplicationEventID"); } }
        public byte[] PolicyType { get { return Prop<byte[]>("PolicyType"); } }

        public void Get() { Read(null); }
    }
}
