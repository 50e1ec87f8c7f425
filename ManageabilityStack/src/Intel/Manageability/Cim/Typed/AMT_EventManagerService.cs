/*
 * Holds DefaultCommunityString, read with Get and written back with Put. The setter only calls
 * Set, so Put must follow for a change to be written.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Alert settings.</summary>
    public class AMT_EventManagerService : CimBase
    {
        public AMT_EventManagerService(WsManClient client) : base(client, AMT) { }

        public string DefaultCommunityString { get { return Prop<string>("DefaultCommunityString"); } set { Set("DefaultCommunityString", value); } }

        public void Get() { Read(null); }
        public void Put() { Write(); }
    }
}
