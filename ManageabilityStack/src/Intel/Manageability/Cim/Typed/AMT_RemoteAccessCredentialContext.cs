/*
 * Association linking two references, of which only ElementInContext is settable; Put writes the
 * change. The constructor is internal, so editing means enumerating, picking an instance, setting
 * ElementInContext and calling Put.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Links a remote access server to its credential.</summary>
    public class AMT_RemoteAccessCredentialContext : CimBase
    {
        internal AMT_RemoteAccessCredentialContext(WsManClient client) : base(client, AMT) { }

        public CimReference ElementInContext { get { return Prop<CimReference>("ElementInContext"); } set { Set("ElementInContext", value); } }
        public CimReference ElementProvidingContext { get { return Prop<CimReference>("ElementProvidingContext"); } }

        public void Put() { Write(); }
        public static Collection<AMT_RemoteAccessCredentialContext> Enumerate(WsManClient client) { return EnumerateAll<AMT_RemoteAccessCredentialContext>(client); }
    }
}
