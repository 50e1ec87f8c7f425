/*
 * Wraps the event log: its record count, a ClearLog method, and a two-step read.
 * PositionToFirstRecord yields an IterationIdentifier that GetRecords takes and replaces on each
 * call.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The event log.</summary>
    public class AMT_MessageLog : CimBase
    {
        public AMT_MessageLog(WsManClient client) : base(client, AMT) { }

        public ulong CurrentNumberOfRecords { get { return Prop<ulong>("CurrentNumberOfRecords"); } }
        public bool CurrentNumberOfRecordsExist { get { return Has("CurrentNumberOfRecords"); } }

        public void Get() { Read(null); }

        public uint ClearLog()
        {
            return Result(Call("ClearLog"));
        }

        public uint PositionToFirstRecord(out string IterationIdentifier)
        {
            XmlElement o = Call("PositionToFirstRecord");
            IterationIdentifier = Out<string>(o, "IterationIdentifier");
            return Result(o);
        }

        /// <summary>
        /// Loop by feeding IterationIdentifierOut back in as IterationIdentifier until
        /// NoMoreRecords is true. For example, asking for 10 at a time over 25 records takes three
        /// calls.
        /// </summary>
        public uint GetRecords(string IterationIdentifier, uint MaxReadRecords, out string IterationIdentifierOut, out bool NoMoreRecords, out string[] RecordArray)
        {
            XmlElement o = Call("GetRecords", "IterationIdentifier", IterationIdentifier, "MaxReadRecords", MaxReadRecords);
            // The out identifier is read from the reply element named IterationIdentifier, the
            // same name as the input.
            IterationIdentifierOut = Out<string>(o, "IterationIdentifier");
            NoMoreRecords = Out<bool>(o, "NoMoreRecords");
            RecordArray = Out<string[]>(o, "RecordArray");
            return Result(o);
        }
    }
}
