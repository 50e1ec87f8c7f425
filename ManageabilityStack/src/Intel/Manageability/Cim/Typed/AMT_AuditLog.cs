/*
 * Exposes the audit log's read-only state, loaded when Get calls Read(null), and a ReadRecords
 * method. ReadRecords takes a StartIndex and reports the total record count and how many records
 * came back.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The audit log.</summary>
    public class AMT_AuditLog : CimBase
    {
        public AMT_AuditLog(WsManClient client) : base(client, AMT) { }

        public ushort AuditState { get { return Prop<ushort>("AuditState"); } }
        public ushort MaxAllowedAuditors { get { return Prop<ushort>("MaxAllowedAuditors"); } }
        public ulong CurrentNumberOfRecords { get { return Prop<ulong>("CurrentNumberOfRecords"); } }
        public byte PercentageFree { get { return Prop<byte>("PercentageFree"); } }
        public CimDateTime TimeOfLastRecord { get { return Prop<CimDateTime>("TimeOfLastRecord"); } }
        public bool TimeOfLastRecordExist { get { return Has("TimeOfLastRecord"); } }

        public void Get() { Read(null); }

        /// <summary>
        /// To walk the whole log, a caller can advance StartIndex by RecordsReturned until
        /// TotalRecordCount is covered. For example, 25 records at 10 per reply take three calls,
        /// each StartIndex 10 above the last.
        /// </summary>
        public uint ReadRecords(uint StartIndex, out uint TotalRecordCount, out uint RecordsReturned, out string[] EventRecords)
        {
            XmlElement o = Call("ReadRecords", "StartIndex", StartIndex);
            TotalRecordCount = Out<uint>(o, "TotalRecordCount");
            RecordsReturned = Out<uint>(o, "RecordsReturned");
            // EventRecords arrives as a string array, and all three outs are taken from the reply
            // before Result runs.
            EventRecords = Out<string[]>(o, "EventRecords");
            return Result(o);
        }
    }
}
