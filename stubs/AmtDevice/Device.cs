// A plain stand-in for an AMT device, so the project's code can run here (the device is hardware these
// machines lack). This file holds the device's state: the instances read from its data file, the event
// and audit logs, the clock, and the PET traps it sends to subscribers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;

namespace AmtDevice
{
    /// <summary>One instance: its class and its properties, in order; each value is kept as XML content
    /// (escaped text, or a canonical endpoint reference). Names starting with '_' are private to the device.</summary>
    public class Inst
    {
        public string Class;
        public List<KeyValuePair<string, string>> P = new List<KeyValuePair<string, string>>();

        public Inst(string cls) { Class = cls; }

        public string this[string name]
        {
            get { string raw = P.Where(p => p.Key == name).Select(p => p.Value).FirstOrDefault(); return raw == null ? null : Text(raw); }
            set { Remove(name); if (value != null) Add(name, SecurityElement.Escape(value)); }
        }

        public List<string> Raws(string name) { return P.Where(p => p.Key == name).Select(p => p.Value).ToList(); }
        public void Add(string name, string raw) { P.Add(new KeyValuePair<string, string>(name, raw)); }
        public void Remove(string name) { P.RemoveAll(p => p.Key == name); }
        public bool Has(string name) { return P.Any(p => p.Key == name); }
        public uint U(string name) { uint v; return uint.TryParse(this[name], out v) ? v : 0; }
        public bool B(string name) { string v = this[name]; return v == "true" || v == "1"; }

        public static string Text(string raw) { return raw.StartsWith("<") ? raw : WebUtility.HtmlDecode(raw); }
    }

    public partial class Device
    {
        public const string AMT = "http://intel.com/wbem/wscim/1/amt-schema/1/";
        public const string CIM = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/";
        public const string IPS = "http://intel.com/wbem/wscim/1/ips-schema/1/";

        public readonly List<Inst> Items = new List<Inst>();
        // Classes named in the data file: they answer even with no instance.
        public readonly HashSet<string> Classes = new HashSet<string>();
        public readonly List<byte[]> Events = new List<byte[]>();
        public readonly List<byte[]> Audit = new List<byte[]>();
        public Inst Settings;
        public string Address;
        public bool Frozen;
        long clockOffset;
        int next = 100;

        public Device(string dataFile, string address)
        {
            Address = address;
            Inst cur = null;
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string l = line.Trim();
                if (l.Length == 0 || l.StartsWith("#")) continue;
                if (l.StartsWith("[")) { cur = new Inst(l.Trim('[', ']')); Classes.Add(cur.Class); Items.Add(cur); continue; }
                int eq = l.IndexOf('=');
                cur.Add(l.Substring(0, eq), SecurityElement.Escape(l.Substring(eq + 1)));
            }
            Items.RemoveAll(i => i.P.Count == 0);
            Settings = One("Device") ?? new Inst("Device");
            // "@Class" or "@Class?Key=Value&Key=Value" values are references to other instances.
            foreach (Inst i in Items)
                for (int k = 0; k < i.P.Count; k++)
                    if (i.P[k].Value.StartsWith("@"))
                    {
                        string[] r = Inst.Text(i.P[k].Value).Substring(1).Split('?');
                        Inst target = Find(r[0], r.Length > 1 ? r[1].Split('&').Select(s => s.Split('=')).ToDictionary(s => s[0], s => s[1]) : null).FirstOrDefault();
                        i.P[k] = new KeyValuePair<string, string>(i.P[k].Key, Epr(target));
                    }
            foreach (string e in Settings.Raws("Event").Select(Inst.Text))
            {
                string[] f = e.Split(' ');
                byte[] rec = new byte[21];
                BitConverter.GetBytes(Clock(f[0])).CopyTo(rec, 0);
                for (int k = 1; k < f.Length && k < 18; k++) rec[k + 3] = Convert.ToByte(f[k], 16);
                Events.Add(rec);
            }
            foreach (string a in Settings.Raws("Audit").Select(Inst.Text))
            {
                string[] f = a.Split(' ');
                AddAudit(ushort.Parse(f[0]), ushort.Parse(f[1]), f[2], Clock(f[3]), f[4]);
            }
            Counts();
        }

        static uint Clock(string iso)
        {
            DateTime t = DateTime.Parse(iso, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            return (uint)(t - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public uint Now { get { return (uint)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + clockOffset); } set { clockOffset = value - DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }
        public int NextHandle() { return next++; }

        public IEnumerable<Inst> Of(string cls) { return Items.Where(i => i.Class == cls); }
        public Inst One(string cls) { return Of(cls).FirstOrDefault(); }

        public IEnumerable<Inst> Find(string cls, IDictionary<string, string> keys)
        {
            return Of(cls).Where(i => keys == null || keys.All(k => i[k.Key] == k.Value)).ToList();
        }

        public static string Uri(string cls)
        {
            string schema = cls.StartsWith("AMT_") ? AMT : cls.StartsWith("CIM_") ? CIM : cls.StartsWith("IPS_") ? IPS : null;
            return schema == null ? null : schema + cls;
        }

        static readonly string[] KeyNames = { "CreationClassName", "Name", "SystemCreationClassName", "SystemName", "DeviceID", "PolicyRuleName", "Tag" };

        /// <summary>The keys that name an instance: InstanceID where it has one, else the CIM key properties it has.</summary>
        public static IEnumerable<string> Keys(Inst i)
        {
            return i.Has("InstanceID") ? new[] { "InstanceID" } : KeyNames.Where(i.Has);
        }

        /// <summary>A canonical endpoint reference to an instance (prefixes a: and w: are declared on every reply).</summary>
        public string Epr(Inst i)
        {
            StringBuilder s = new StringBuilder("<a:Address>http://" + Address + "/wsman</a:Address><a:ReferenceParameters><w:ResourceURI>" + Uri(i.Class) + "</w:ResourceURI><w:SelectorSet>");
            foreach (string k in Keys(i)) s.Append("<w:Selector Name=\"" + k + "\">" + SecurityElement.Escape(i[k]) + "</w:Selector>");
            return s.Append("</w:SelectorSet></a:ReferenceParameters>").ToString();
        }

        /// <summary>Keeps the record counts of the logs in their instances.</summary>
        void Counts()
        {
            Inst log = One("AMT_MessageLog");
            if (log != null) log["CurrentNumberOfRecords"] = Events.Count.ToString();
            Inst audit = One("AMT_AuditLog");
            if (audit != null)
            {
                audit["CurrentNumberOfRecords"] = Audit.Count.ToString();
                audit["PercentageFree"] = (100 - Audit.Count * 100 / Math.Max(1, (int)Settings.U("AuditCapacity"))).ToString();
            }
        }

        public void ClearEvents() { Events.Clear(); Counts(); }

        void AddAudit(ushort app, ushort evt, string user, uint time, string address)
        {
            List<byte> b = new List<byte> { (byte)(app >> 8), (byte)app, (byte)(evt >> 8), (byte)evt, 0, (byte)user.Length };
            b.AddRange(Encoding.UTF8.GetBytes(user));
            b.AddRange(new[] { (byte)(time >> 24), (byte)(time >> 16), (byte)(time >> 8), (byte)time, (byte)0, (byte)address.Length });
            b.AddRange(Encoding.UTF8.GetBytes(address));
            b.Add(0);
            Audit.Add(b.ToArray());
            Inst log = One("AMT_AuditLog");
            if (log != null) log["TimeOfLastRecord"] = new DateTime(1970, 1, 1).AddSeconds(time).ToString("yyyy-MM-ddTHH:mm:ssZ");
            Counts();
        }

        /// <summary>Logs an event (unless the log is frozen) and sends a PET trap to each subscriber whose
        /// policy has an enabled filter that matches the event and asks for an alert.</summary>
        public void LogEvent(byte sensorType, byte eventType, byte offset, byte entity, byte severity)
        {
            byte[] rec = new byte[21];
            BitConverter.GetBytes(Now).CopyTo(rec, 0);
            rec[4] = 0x68; rec[5] = sensorType; rec[6] = eventType; rec[7] = offset; rec[8] = 0x68; rec[9] = severity; rec[10] = 0xFF; rec[11] = entity;
            // Events are appended with no limit on how many are kept, unlike a real AMT device,
            // whose event log holds a fixed number of records.
            if (!Frozen) { Events.Add(rec); Counts(); }
            foreach (Inst f in Of("AMT_PETFilterSetting").Where(f => f.B("EnableFilter") && f.B("SendAlert")
                && Match(f, "EventSensorType", sensorType) && Match(f, "EventType", eventType) && Match(f, "EventOffset", offset) && Match(f, "Entity", entity)))
                foreach (Inst s in Of("AMT_SNMPEventSubscriber").Where(s => s["PolicyID"] == f["PolicyID"]))
                    Trap(s["AccessInfo"], s["CommunityString"] ?? "public", rec);
        }

        static bool Match(Inst f, string name, byte value) { uint v = f.U(name); return v == 0xFF || v == value; }

        /// <summary>Sends an SNMPv1 trap carrying the PET frame of an event record to address[:port] (by default the
        /// port of the TrapPort setting, else 162).</summary>
        void Trap(string to, string community, byte[] rec)
        {
            string[] hp = to.Split(':');
            IPAddress ip;
            if (hp.Length > 2 || !IPAddress.TryParse(hp[0], out ip)) return;
            int port = hp.Length > 1 ? int.Parse(hp[1]) : Settings.U("TrapPort") > 0 ? (int)Settings.U("TrapPort") : 162;
            List<byte> pet = new List<byte>(Guid.Parse(Settings["Uuid"]).ToByteArray());
            pet.AddRange(new byte[] { 0, (byte)(next & 0xFF) });                         // sequence number
            uint since1998 = BitConverter.ToUInt32(rec, 0) - 883612800;
            pet.AddRange(BitConverter.GetBytes(since1998).Reverse());                     // local time: seconds since 1998 (big-endian)
            pet.AddRange(new byte[] { 0xFF, 0xFF });                                      // UTC offset: unspecified
            pet.AddRange(new[] { (byte)0x20, rec[8], rec[9], rec[4], rec[10], rec[11], rec[12] }); // trap source, event source, severity, device, sensor, entity, instance
            pet.AddRange(rec.Skip(13));                                                   // event data
            pet.AddRange(new byte[] { 0x19, 0, 0, 0x01, 0x57, 0, 0 });                     // language, IANA 343, system id
            next++;
            byte[] pdu = Tlv(0xA4, Oid(1, 3, 6, 1, 4, 1, 3183, 1, 1), Tlv(0x40, Ip(Address.Split(':')[0])), Int(6),
                Int((rec[5] << 16) | (rec[6] << 8) | rec[7]), Tlv(0x43, BitConverter.GetBytes((uint)Environment.TickCount / 10).Reverse().ToArray()),
                Tlv(0x30, Tlv(0x30, Oid(1, 3, 6, 1, 4, 1, 3183, 1, 1, 1), Tlv(0x04, pet.ToArray()))));
            byte[] msg = Tlv(0x30, Int(0), Tlv(0x04, Encoding.ASCII.GetBytes(community)), pdu);
            using (UdpClient udp = new UdpClient(new IPEndPoint(new IPAddress(Ip(Address.Split(':')[0])), 0))) udp.Send(msg, msg.Length, new IPEndPoint(ip, port));
        }

        static byte[] Ip(string a) { IPAddress ip; return IPAddress.TryParse(a, out ip) ? ip.GetAddressBytes() : new byte[4]; }

        static byte[] Tlv(byte tag, params byte[][] parts)
        {
            byte[] body = parts.SelectMany(p => p).ToArray();
            List<byte> r = new List<byte> { tag };
            if (body.Length < 128) r.Add((byte)body.Length); else r.AddRange(new[] { (byte)0x82, (byte)(body.Length >> 8), (byte)body.Length });
            r.AddRange(body);
            return r.ToArray();
        }

        static byte[] Int(int v)
        {
            List<byte> b = BitConverter.GetBytes(v).Reverse().ToList();
            while (b.Count > 1 && b[0] == 0 && b[1] < 0x80) b.RemoveAt(0);
            return Tlv(0x02, b.ToArray());
        }

        static byte[] Oid(params int[] n)
        {
            List<byte> b = new List<byte> { (byte)(n[0] * 40 + n[1]) };
            foreach (int v in n.Skip(2))
            {
                List<byte> part = new List<byte> { (byte)(v & 0x7F) };
                for (int x = v >> 7; x > 0; x >>= 7) part.Insert(0, (byte)(0x80 | (x & 0x7F)));
                b.AddRange(part);
            }
            return Tlv(0x06, b.ToArray());
        }
    }
}
