/*
 * Holds the next alarm time and the repeat interval as CimDateTime properties, read through Prop
 * and changed through Set. Get calls Read(null) and Put calls Write, so a change is Get, set, then
 * Put. Each property has an Exist companion backed by Has.
 */
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>The alarm clock that wakes the system: the next alarm time and the repeat interval.</summary>
    public class AMT_AlarmClockService : CimBase
    {
        public AMT_AlarmClockService(WsManClient client) : base(client, AMT) { }

        public CimDateTime NextAMTAlarmTime { get { return Prop<CimDateTime>("NextAMTAlarmTime"); } set { Set("NextAMTAlarmTime", value); } }
        public bool NextAMTAlarmTimeExist { get { return Has("NextAMTAlarmTime"); } }
        public CimDateTime AMTAlarmClockInterval { get { return Prop<CimDateTime>("AMTAlarmClockInterval"); } set { Set("AMTAlarmClockInterval", value); } }
        public bool AMTAlarmClockIntervalExist { get { return Has("AMTAlarmClockInterval"); } }

        public void Get() { Read(null); }
        public void Put() { Write(); }
    }
}
