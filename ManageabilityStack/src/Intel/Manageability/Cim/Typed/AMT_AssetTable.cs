/*
 * Read-only view of one asset table, whose TableData comes through PropOctets as a byte array
 * rather than through Prop.
 */
using System.Collections.ObjectModel;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>A hardware asset table: its type and its raw data.</summary>
    public class AMT_AssetTable : CimBase
    {
        /// <summary>
        /// The constructor is internal, so code outside this assembly gets instances only from
        /// Enumerate, which returns EnumerateAll's collection.
        /// </summary>
        internal AMT_AssetTable(WsManClient client) : base(client, AMT) { }

        public ushort TableType { get { return Prop<ushort>("TableType"); } }
        public byte[] TableData { get { return PropOctets("TableData"); } }

        public static Collection<AMT_AssetTable> Enumerate(WsManClient client) { return EnumerateAll<AMT_AssetTable>(client); }
    }
}
