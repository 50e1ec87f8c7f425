/*
 * Describes one remote access server through AccessInfo, InfoFormat, Port and CN, all settable,
 * and Name, which has no setter. Get reads a given instance by CimReference and Put writes edits.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A remote access (MPS) server.</summary>
    public class AMT_ManagementPresenceRemoteSAP : CimBase
    {
        public AMT_ManagementPresenceRemoteSAP(WsManClient client) : base(client, AMT) { }

        public string CN { get { return Prop<string>("CN"); } set { Set("CN", value); } }
        public bool CNExist { get { return Has("CN"); } }
        public string Name { get { return Prop<string>("Name"); } }
        public string AccessInfo { get { return Prop<string>("AccessInfo"); } set { Set("AccessInfo", value); } }
        public ushort Port { get { return Prop<ushort>("Port"); } set { Set("Port", value); } }
        public ushort InfoFormat { get { return Prop<ushort>("InfoFormat"); } set { Set("InfoFormat", value); } }

        /// <summary>
        /// The reference can be, for example, the MpServer that AMT_RemoteAccessService.AddMpServer
        /// returns; that method takes these same four settable values.
        /// </summary>
        public void Get(CimReference reference) { Read(reference); }
        public void Put() { Write(); }
    }
}
