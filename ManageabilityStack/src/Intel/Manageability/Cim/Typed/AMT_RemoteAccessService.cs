/*
 * Creates remote access servers and policy rules, and closes the remote connection. AddMpServer
 * returns a reference to the new server, and AddRemoteAccessPolicyRule takes an array of such
 * references, so servers are added before the rule that names them.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Adds remote access servers and policies.</summary>
    public class AMT_RemoteAccessService : CimBase
    {
        public AMT_RemoteAccessService(WsManClient client) : base(client, AMT) { }

        /// <summary>
        /// Certificate is a CimReference, for example AMT_PublicKeyCertificate.Reference. All eight
        /// inputs go to Call as name/value pairs in one request.
        /// </summary>
        public uint AddMpServer(string AccessInfo, ushort InfoFormat, ushort Port, uint AuthMethod, CimReference Certificate, string Username, string Password, string CN, out CimReference MpServer)
        {
            XmlElement o = Call("AddMpServer", "AccessInfo", AccessInfo, "InfoFormat", InfoFormat, "Port", Port, "AuthMethod", AuthMethod, "Certificate", Certificate, "Username", Username, "Password", Password, "CN", CN);
            MpServer = Out<CimReference>(o, "MpServer");
            return Result(o);
        }

        /// <summary>
        /// ExtendedData goes as a byte array and MpServer as a reference array, for example two
        /// references from two AddMpServer calls.
        /// </summary>
        public uint AddRemoteAccessPolicyRule(ushort Trigger, uint TunnelLifeTime, byte[] ExtendedData, CimReference[] MpServer, out CimReference PolicyRule)
        {
            XmlElement o = Call("AddRemoteAccessPolicyRule", "Trigger", Trigger, "TunnelLifeTime", TunnelLifeTime, "ExtendedData", ExtendedData, "MpServer", MpServer);
            PolicyRule = Out<CimReference>(o, "PolicyRule");
            return Result(o);
        }

        public uint CloseRemoteAccessConnection()
        {
            return Result(Call("CloseRemoteAccessConnection"));
        }
    }
}
