/*
 * Holds redirection service state. EnabledState and AccessLog are read-only, while ListenerEnabled
 * can be changed with Set and sent by Put after Get.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Serial-over-LAN and IDE redirection.</summary>
    public class AMT_RedirectionService : CimBase
    {
        public AMT_RedirectionService(WsManClient client) : base(client, AMT) { }

        public ushort EnabledState { get { return Prop<ushort>("EnabledState"); } }
        /// <summary>
        /// AccessLog is a string array; check AccessLogExist, backed by Has, before relying on it.
        /// </summary>
        public string[] AccessLog { get { return Prop<string[]>("AccessLog"); } }
        public bool AccessLogExist { get { return Has("AccessLog"); } }

        public bool ListenerEnabled { get { return Prop<bool>("ListenerEnabled"); } set { Set("ListenerEnabled", value); } }
        public bool ListenerEnabledExist { get { return Has("ListenerEnabled"); } }

        public void Get() { Read(null); }
        public void Put() { Write(); }
    }
}
