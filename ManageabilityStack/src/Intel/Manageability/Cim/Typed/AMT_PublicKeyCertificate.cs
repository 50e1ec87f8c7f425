/*
 * Read-only view of a stored certificate: X509Certificate comes as bytes via PropOctets, alongside
 * a TrustedRootCertficate flag. Read one certificate with Get by CimReference, or list them all
 * with Enumerate. Reference returns Ref(), which can serve, for example, as AddMpServer's
 * Certificate argument.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A certificate in the device store.</summary>
    public class AMT_PublicKeyCertificate : CimBase
    {
        public AMT_PublicKeyCertificate(WsManClient client) : base(client, AMT, "InstanceID") { }

        public string InstanceID { get { return Prop<string>("InstanceID"); } }

        public CimReference Reference { get { return Ref(); } }

        public void Get(CimReference reference) { Read(reference); }

        public byte[] X509Certificate { get { return PropOctets("X509Certificate"); } }
        public bool TrustedRootCertficate { get { return Prop<bool>("TrustedRootCertficate"); } }

        public static Collection<AMT_PublicKeyCertificate> Enumerate(WsManClient client) { return EnumerateAll<AMT_PublicKeyCertificate>(client); }
    }
}
