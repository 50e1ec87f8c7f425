/*
 * Holds a remote ID and a secret, each with an Exist companion backed by Has. Unlike the singleton
 * classes, Get needs a CimReference naming the instance to read, and Put writes edits back.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A user name and password for a remote access server.</summary>
    public class AMT_MPSUsernamePassword : CimBase
    {
        public AMT_MPSUsernamePassword(WsManClient client) : base(client, AMT) { }

        public string RemoteID { get { return Prop<string>("RemoteID"); } set { Set("RemoteID", value); } }
        public bool RemoteIDExist { get { return Has("RemoteID"); } }
        public string Secret { get { return Prop<string>("Secret"); } set { Set("Secret", value); } }
        public bool SecretExist { get { return Has("Secret"); } }

        public void Get(CimReference reference) { Read(reference); }
        public void Put() { Write(); }
    }
}
