using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ManageabilityStack
{
    /// <summary>
    /// Names of the platform event fields (IPMI entity ids, event types and sensor types).
    /// </summary>
    public class AmtEventData
    {
        private static string[] EntityNames = {
            "Unspecified", "Other", "Unknown", "Processor", "Disk", "Peripheral bay", "System management module",
            "System board", "Memory module", "Processor module", "Power supply", "Add-in card", "Front panel board",
            "Back panel board", "Power system board", "Drive backplane", "System internal expansion board",
            "Other system board", "Processor board", "Power unit", "Power module", "Power management",
            "Chassis back panel board", "System chassis", "Sub-chassis", "Other chassis board", "Disk drive bay",
            "Peripheral bay", "Device bay", "Fan", "Cooling unit", "Cable", "Memory device",
            "System management software", "BIOS", "Operating system", "System bus", "Group",
            "Remote management communication device", "External environment", "Battery" };

        private static string[] SensorTypeNames = {
            "Reserved", "Temperature", "Voltage", "Current", "Fan", "Physical security", "Platform security violation",
            "Processor", "Power supply", "Power unit", "Cooling device", "Other units-based sensor", "Memory",
            "Drive slot", "POST memory resize", "System firmware progress", "Event logging disabled", "Watchdog",
            "System event", "Critical interrupt", "Button", "Module/board", "Microcontroller", "Add-in card",
            "Chassis", "Chip set", "Other FRU", "Cable/interconnect", "Terminator", "System boot initiated",
            "Boot error", "OS boot", "OS critical stop", "Slot/connector", "System ACPI power state", "Watchdog",
            "Platform alert", "Entity presence", "Monitor ASIC", "LAN", "Management subsystem health", "Battery",
            "Session audit", "Version change", "FRU state" };

        public static string GetEntityTypeStr(byte entity)
        {
            if (entity < EntityNames.Length) return EntityNames[entity];
            return string.Format("Entity 0x{0:X2}", entity);
        }

        public static string GetEventTypeStr(byte eventType)
        {
            if (eventType == 0x01) return "Threshold";
            if (eventType >= 0x02 && eventType <= 0x0C) return "Generic discrete";
            if (eventType == 0x6F) return "Sensor specific";
            if (eventType >= 0x70 && eventType <= 0x7F) return "OEM";
            return string.Format("Event type 0x{0:X2}", eventType);
        }

        public static string GetEventSensorTypeStr(byte sensorType)
        {
            if (sensorType < SensorTypeNames.Length) return SensorTypeNames[sensorType];
            return string.Format("Sensor type 0x{0:X2}", sensorType);
        }
    }

    /// <summary>
    /// One record of a system's event log. The raw record is 21 bytes: time stamp (4, little-endian
    /// seconds since 1970), device address, sensor type, event type, event offset, source type,
    /// severity, sensor number, entity, entity instance, then 8 bytes of event data.
    /// </summary>
    public class AmtEvent
    {
        public DateTime TimeStamp;
        public byte DeviceAddress;
        public byte EventSensorType;
        public byte EventType;
        public byte EventOffset;
        public byte EventSourceType;
        public byte EventSeverity;
        public byte SensorNumber;
        public byte Entity;
        public byte EntityInstance;
        public byte[] EventData;

        public AmtEvent(byte[] rawRecord)
        {
            if (rawRecord.Length < 21) throw new ArgumentException("Event record too short");
            TimeStamp = Utils.ClockToDate(BitConverter.ToUInt32(rawRecord, 0));
            DeviceAddress = rawRecord[4];
            EventSensorType = rawRecord[5];
            EventType = rawRecord[6];
            EventOffset = rawRecord[7];
            EventSourceType = rawRecord[8];
            EventSeverity = rawRecord[9];
            SensorNumber = rawRecord[10];
            Entity = rawRecord[11];
            EntityInstance = rawRecord[12];
            EventData = new byte[8];
            Array.Copy(rawRecord, 13, EventData, 0, 8);
        }

        public AmtEvent(EventLogRecordType record)
        {
            TimeStamp = Utils.ClockToDate(record.TimeStamp);
            DeviceAddress = record.DeviceAddress;
            EventSensorType = record.EventSensorType;
            EventType = record.EventType;
            EventOffset = record.EventOffset;
            EventSourceType = record.EventSourceType;
            EventSeverity = record.EventSeverity;
            SensorNumber = record.SensorNumber;
            Entity = record.Entity;
            EntityInstance = record.EntityInstance;
            EventData = record.EventData ?? new byte[8];
        }

        public string EntityTypeStr
        {
            get { return AmtEventData.GetEntityTypeStr(Entity) + ((EntityInstance != 0) ? " " + EntityInstance : ""); }
        }

        /// <summary>What happened: the sensor type, and the event offset with whether it was asserted.</summary>
        public string EventDetailStr
        {
            get
            {
                string s = AmtEventData.GetEventSensorTypeStr(EventSensorType) + ", " + AmtEventData.GetEventTypeStr(EventType);
                if (EventOffset > 127) return s + string.Format(" (Offset {0}, {1})", EventOffset - 128, Properties.Resources.Deassert);
                return s + string.Format(" (Offset {0})", EventOffset);
            }
        }
    }

    /// <summary>A sensor of a system that can raise events.</summary>
    public class AmtEventSensor
    {
        public SensorAttributesType Attributes;

        public AmtEventSensor(SensorAttributesType attributes)
        {
            Attributes = attributes;
        }
    }

    /// <summary>
    /// An alert received as a platform event trap. The trap's specific-trap field holds the sensor type, event type
    /// and event offset; its data is the platform event: system GUID (16), sequence number (2, big-endian), time
    /// stamp (4, big-endian seconds since 1998-01-01), UTC offset (2), trap source type, event source type,
    /// severity, sensor device, sensor number, entity, entity instance, 8 bytes of event data.
    /// </summary>
    public class AmtAlert
    {
        public Guid SystemGuid;
        public uint SequenceNumber;
        public AmtEvent Event;

        public AmtAlert(byte[] packet)
        {
            uint trap;
            byte[] data = AmtTrapListener.GetTrapData(packet, out trap);
            if (data.Length < 39) throw new ArgumentException("Platform event too short");
            byte[] guid = new byte[16];
            Array.Copy(data, 0, guid, 0, 16);
            SystemGuid = new Guid(guid);
            SequenceNumber = (uint)((data[16] << 8) + data[17]);
            byte[] record = new byte[21];
            uint time = (uint)((data[18] << 24) + (data[19] << 16) + (data[20] << 8) + data[21]);
            BitConverter.GetBytes(time + 883612800).CopyTo(record, 0);   // seconds from 1970 to 1998
            record[4] = data[27];          // sensor device
            record[5] = (byte)(trap >> 16);
            record[6] = (byte)(trap >> 8);
            record[7] = (byte)trap;
            record[8] = data[25];          // event source type
            record[9] = data[26];          // severity
            record[10] = data[28];         // sensor number
            record[11] = data[29];         // entity
            record[12] = data[30];         // entity instance
            Array.Copy(data, 31, record, 13, 8);
            Event = new AmtEvent(record);
        }
    }

    /// <summary>
    /// Receives the platform event traps (SNMP v1 traps on UDP port 162) that systems send to this
    /// machine and hands each on as an AmtAlert. When the port can't be bound, no alert arrives and
    /// nothing else changes.
    /// </summary>
    public class AmtTrapListener
    {
        public delegate void AmtTrapHandler(IPEndPoint endpoint, AmtAlert alert);
        public event AmtTrapHandler AmtNetworkEvent;

        public static AmtTrapListener TrapListener = new AmtTrapListener(162);

        private UdpClient client;

        public AmtTrapListener(int port)
        {
            try
            {
                client = new UdpClient(port);
                Thread thread = new Thread(new ThreadStart(Listen));
                thread.IsBackground = true;
                thread.Start();
            }
            catch (SocketException)
            {
                client = null;
            }
        }

        private void Listen()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet;
                try { packet = client.Receive(ref from); } catch (Exception) { return; }
                AmtAlert alert;
                try { alert = new AmtAlert(packet); } catch (Exception) { continue; }
                AmtTrapHandler handler = AmtNetworkEvent;
                if (handler != null) handler(from, alert);
            }
        }

        /// <summary>Returns the first octet string of the trap's variable bindings, the platform event data, and the specific trap.</summary>
        public static byte[] GetTrapData(byte[] packet, out uint specificTrap)
        {
            int pos = 0;
            specificTrap = 0;
            return FindOctetString(packet, ref pos, packet.Length, 0, ref specificTrap);
        }

        private static byte[] FindOctetString(byte[] b, ref int pos, int end, int depth, ref uint specificTrap)
        {
            while (pos < end)
            {
                byte tag = b[pos++];
                int len = b[pos++];
                if ((len & 0x80) != 0)
                {
                    int n = len & 0x7F;
                    len = 0;
                    while (n-- > 0) len = (len << 8) + b[pos++];
                }
                if (pos + len > end) throw new ArgumentException("Malformed trap");
                // In the trap PDU (depth 2) the specific trap is the integer after the generic trap.
                if (tag == 0x02 && depth == 2)
                {
                    specificTrap = 0;
                    for (int i = pos; i < pos + len; i++) specificTrap = (specificTrap << 8) | b[i];
                }
                // The community string (depth 1) is an octet string too; the event data is within the trap PDU.
                if (tag == 0x04 && depth > 1)
                {
                    byte[] data = new byte[len];
                    Array.Copy(b, pos, data, 0, len);
                    return data;
                }
                if (tag == 0x30 || tag == 0xA4)
                {
                    int inner = pos;
                    byte[] found = FindOctetString(b, ref inner, pos + len, depth + 1, ref specificTrap);
                    if (found != null) return found;
                }
                pos += len;
            }
            return null;
        }
    }
}
