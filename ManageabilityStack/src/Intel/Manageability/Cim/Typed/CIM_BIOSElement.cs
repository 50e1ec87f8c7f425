/*
 * Exposes the BIOS Version string. The constructor is internal, so code outside this assembly gets
 * instances from Enumerate.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The BIOS.</summary>
    public class CIM_BIOSElement : CimBase
    {
        internal CIM_BIOSElement(WsManClient client) : base(client, CIM) { }

        public string Version { get { return Prop<string>("Version"); } }

        public static Collection<CIM_BIOSElement> Enumerate(WsManClient client) { return EnumerateAll<CIM_BIOSElement>(client); }
    }
}
