/*
 * Read-only association pairing a PolicySet reference with a ManagedElement reference. Instances
 * exist only as results of Enumerate because the constructor is internal, and neither property has
 * a setter.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Links a remote access policy to a server.</summary>
    public class AMT_RemoteAccessPolicyAppliesToMPS : CimBase
    {
        internal AMT_RemoteAccessPolicyAppliesToMPS(WsManClient client) : base(client, AMT) { }

        public CimReference PolicySet { get { return Prop<CimReference>("PolicySet"); } }
        public CimReference ManagedElement { get { return Prop<CimReference>("ManagedElement"); } }

        public static Collection<AMT_RemoteAccessPolicyAppliesToMPS> Enumerate(WsManClient client) { return EnumerateAll<AMT_RemoteAccessPolicyAppliesToMPS>(client); }
    }
}
