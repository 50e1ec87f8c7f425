/*
 * Two calls on the device clock. GetLowAccuracyTimeSynch yields a Ta0 value, and
 * SetHighAccuracyTimeSynch takes a Ta0 with Tm1 and Tm2. Each call returns the status that Result
 * gives for its reply.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The device clock.</summary>
    public class AMT_TimeSynchronizationService : CimBase
    {
        public AMT_TimeSynchronizationService(WsManClient client) : base(client, AMT) { }

        public uint GetLowAccuracyTimeSynch(out uint Ta0)
        {
            XmlElement o = Call("GetLowAccuracyTimeSynch");
            Ta0 = Out<uint>(o, "Ta0");
            return Result(o);
        }

        public uint SetHighAccuracyTimeSynch(uint Ta0, uint Tm1, uint Tm2)
        {
            return Result(Call("SetHighAccuracyTimeSynch", "Ta0", Ta0, "Tm1", Tm1, "Tm2", Tm2));
        }
    }
}
