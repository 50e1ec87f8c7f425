// A plain stand-in for the local Management Engine (a device these machines lack), so the project's
// code can run here: a HeciWrapper whose messages go to this object instead of the ME driver. It
// answers the AMT host interface commands that HeciMeInfo, HeciClientConnect and HostBasedSetup send,
// from its own state below, with replies in the byte layouts those classes parse. Commands that set
// something (unprovision, start configuration, DNS suffix, profiles, connection) change that state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using ManageabilityStack;

namespace MeStandIn
{
    /// <summary>
    /// Answers each request as soon as it is sent, from the public fields below, and queues the
    /// framed reply. ReceiveMessage then hands the replies back in the order they were sent, and it
    /// returns null at once when none are waiting, whatever timeout it is given. Three kinds of
    /// request get a reply with a status and no body: one whose stated length disagrees with its
    /// payload, a command not listed in Answer, and a command that Answer refuses.
    /// </summary>
    public class StandInMe : HeciWrapper
    {
        public class HashEntry
        {
            public string Name;
            public HeciMeInfo.HashAlgorithmEnum Algorithm;
            public byte[] Hash;
            public bool IsDefault;
            public bool IsActive;
        }

        public class Profile
        {
            public uint Handle;
            public string Name;
            public ushort Port;
            public uint Timeout;
            public string Gateway;
        }

        public string Bios = "SA-ME.86B.0042.2011";
        public string[,] CodeVersions = { { "AMT", "7.1.20" }, { "ME", "7.1.20" }, { "Flash", "7.1.20.1119" }, { "Netstack", "7.1.20" } };
        public MeProvisioningMode.ProvisioningModeEnum Mode = MeProvisioningMode.ProvisioningModeEnum.Enterprise;
        public HeciMeInfo.ProvisioningStateEnum State = HeciMeInfo.ProvisioningStateEnum.Post;
        public int ControlMode = 1;
        public byte[] DedicatedMac = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x01 };
        public byte[] HostMac = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x02 };
        public bool ZeroTouch = true;
        public HeciMeInfo.RandomGeneratorStatus RandomGenerator = HeciMeInfo.RandomGeneratorStatus.NotExist;
        public string PkiSuffix = "example.test";
        public string ConfigurationServer = "provision.example.test";
        public string Pid = "";
        public string Otp = "";
        public List<HashEntry> Hashes = new List<HashEntry>();
        public string LocalUser = "$$uStandIn";
        public string LocalPassword = Guid.NewGuid().ToString("N");

        // Audit record of the last provisioning; none before the first.
        public bool Audited = true;
        public HeciMeInfo.ProvisioningTlsModeEnum AuditTlsMode = HeciMeInfo.ProvisioningTlsModeEnum.PKI;
        public bool AuditSecureDns = true;
        public bool AuditHostInitiated = false;
        public bool AuditOemDefault = true;
        public IPAddress AuditServer = IPAddress.Loopback;
        public DateTime AuditTlsStart = new DateTime(2011, 4, 1, 9, 30, 0);
        public string AuditServerFqdn = "provision.example.test";

        public RemoteAccessStatus.AMT_NETWORK_CONNECTION Connection = RemoteAccessStatus.AMT_NETWORK_CONNECTION.OUTSIDE_ENTERPRISE;
        public RemoteAccessStatus.REMOTE_ACCESS_CONNECTION_STATUS ConnectionStatus = RemoteAccessStatus.REMOTE_ACCESS_CONNECTION_STATUS.NOT_CONNECTED;
        public RemoteAccessStatus.REMOTE_ACCESS_CONNECTION_TRIGGER Trigger = RemoteAccessStatus.REMOTE_ACCESS_CONNECTION_TRIGGER.TRIGGER_PERIODIC;
        public string Mps = "mps.example.test";
        public EnrollementState.ENROLLMENT_STATE Enrollment = EnrollementState.ENROLLMENT_STATE.ENROLLMENT_STATE_ENROLLED;
        public string MspName = "Example MSP";
        public List<Profile> Profiles = new List<Profile>();
        public uint ActiveProfile;

        private Queue<byte[]> replies = new Queue<byte[]>();

        /// <summary>
        /// An ME in client control mode with two trusted root hashes and two remote-access
        /// profiles. The HECI driver version it reports is 7.1.0.
        /// </summary>
        public StandInMe() : base(7, 1, 0)
        {
            Hashes.Add(new HashEntry { Name = "Example Root CA", Algorithm = HeciMeInfo.HashAlgorithmEnum.SHA1, Hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes("Example Root CA")), IsDefault = true, IsActive = true });
            Hashes.Add(new HashEntry { Name = "Example Root CA 2", Algorithm = HeciMeInfo.HashAlgorithmEnum.SHA256, Hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Example Root CA 2")), IsDefault = false, IsActive = true });
            Profiles.Add(new Profile { Handle = 1, Name = "Office", Port = 4433, Timeout = 300, Gateway = "mps.example.test" });
            Profiles.Add(new Profile { Handle = 2, Name = "Travel", Port = 443, Timeout = 600, Gateway = "gw.example.test" });
        }

        /// <summary>
        /// Takes a request (12-byte header, then the payload) and queues its reply.
        /// </summary>
        public override int SendHeciMessage(byte[] buffer, int timeout)
        {
            int command = BitConverter.ToInt32(buffer, 4);
            BinaryReader request = new BinaryReader(new MemoryStream(buffer, 12, buffer.Length - 12));
            BinaryWriter body = new BinaryWriter(new MemoryStream());
            HeciWrapper.AMTSTATUS status = (BitConverter.ToInt32(buffer, 8) != buffer.Length - 12) ? HeciWrapper.AMTSTATUS.INVALID_MESSAGE_LENGTH : Answer(command, request, body);
            byte[] data = ((MemoryStream)body.BaseStream).ToArray();
            if (status != HeciWrapper.AMTSTATUS.SUCCESS) { data = new byte[0]; }
            BinaryWriter reply = new BinaryWriter(new MemoryStream());
            reply.Write(buffer, 0, 4);
            reply.Write(command | 0x00800000);
            reply.Write(4 + data.Length);
            reply.Write((int)status);
            reply.Write(data);
            replies.Enqueue(((MemoryStream)reply.BaseStream).ToArray());
            return buffer.Length;
        }

        public override byte[] ReceiveMessage(int timeout)
        {
            return (replies.Count == 0) ? null : replies.Dequeue();
        }

        private HeciWrapper.AMTSTATUS Answer(int command, BinaryReader r, BinaryWriter w)
        {
            switch (command)
            {
                case 0x01000001: // AMT state: the reply itself tells that AMT answers
                    break;
                case 0x0400001A: // code versions
                    w.Write(Fixed(Bios, 65));
                    w.Write(CodeVersions.GetLength(0));
                    for (int i = 0; i < CodeVersions.GetLength(0); i++)
                    {
                        w.Write((ushort)Encoding.UTF8.GetByteCount(CodeVersions[i, 0])); w.Write(Fixed(CodeVersions[i, 0], 20));
                        w.Write((ushort)Encoding.UTF8.GetByteCount(CodeVersions[i, 1])); w.Write(Fixed(CodeVersions[i, 1], 20));
                    }
                    break;
                case 0x04000008: w.Write((int)Mode); w.Write(0); break;
                case 0x04000011: w.Write((int)State); break;
                case 0x04000025: w.Write(DedicatedMac); w.Write(HostMac); break;
                case 0x04000028: RandomGenerator = HeciMeInfo.RandomGeneratorStatus.Exists; break;
                case 0x0400002E: w.Write((int)RandomGenerator); break;
                case 0x04000030: w.Write(ZeroTouch ? 1 : 0); break;
                case 0x0400002B: w.Write((int)AuditTlsMode); break;
                case 0x04000029: // start configuration
                    if (State != HeciMeInfo.ProvisioningStateEnum.Pre) { return HeciWrapper.AMTSTATUS.INVALID_AMT_MODE; }
                    State = HeciMeInfo.ProvisioningStateEnum.In;
                    break;
                case 0x0400002A: Otp = Rest(r); break;
                case 0x0400002F: PkiSuffix = Rest(r); break;
                case 0x0400002C: // hash handles are 1-based list positions
                    w.Write(Hashes.Count);
                    for (int i = 0; i < Hashes.Count; i++) { w.Write((uint)(i + 1)); }
                    break;
                case 0x0400002D:
                    int handle = r.ReadInt32();
                    if (handle < 1 || handle > Hashes.Count) { return HeciWrapper.AMTSTATUS.INTERNAL_ERROR; }
                    HashEntry hash = Hashes[handle - 1];
                    w.Write(hash.IsDefault ? 1 : 0); w.Write(hash.IsActive ? 1 : 0);
                    byte[] hashField = new byte[64]; hash.Hash.CopyTo(hashField, 0);
                    w.Write(hashField); w.Write((byte)hash.Algorithm);
                    w.Write((short)Encoding.UTF8.GetByteCount(hash.Name)); w.Write(Encoding.UTF8.GetBytes(hash.Name));
                    break;
                case 0x04000036: w.Write(Encoding.UTF8.GetBytes(PkiSuffix)); break;
                case 0x04000027: if (Audited) { WriteAuditRecord(w); } break;
                case 0x0400003B: w.Write(Encoding.UTF8.GetBytes(Pid)); break;
                case 0x04000033: w.Write((ushort)Encoding.UTF8.GetByteCount(ConfigurationServer)); w.Write(Encoding.UTF8.GetBytes(ConfigurationServer)); break;
                case 0x04000067: // local system account, only once provisioned
                    if (State != HeciMeInfo.ProvisioningStateEnum.Post) { return HeciWrapper.AMTSTATUS.NOT_PERMITTED; }
                    w.Write(Fixed(LocalUser, 33)); w.Write(Fixed(LocalPassword, 33));
                    break;
                case 0x04000010: // host-based unprovision: client control mode only
                    if (ControlMode != 1) { return HeciWrapper.AMTSTATUS.NOT_PERMITTED; }
                    State = HeciMeInfo.ProvisioningStateEnum.Pre;
                    Mode = MeProvisioningMode.ProvisioningModeEnum.None;
                    ControlMode = 0;
                    break;
                case 0x0400006B: w.Write(ControlMode); break;
                case 0x04000046: // remote access connection status
                    w.Write((int)Connection); w.Write((int)ConnectionStatus); w.Write((int)Trigger);
                    w.Write((ushort)Encoding.UTF8.GetByteCount(Mps)); w.Write(Encoding.UTF8.GetBytes(Mps));
                    break;
                case 0x07000006: w.Write((int)Enrollment); w.Write(Fixed(MspName, 33)); break;
                case 0x07000000:
                    w.Write((byte)Profiles.Count);
                    foreach (Profile p in Profiles) { w.Write(p.Handle); }
                    break;
                case 0x07000001:
                    uint profileHandle = r.ReadUInt32();
                    Profile profile = Profiles.Find(p => p.Handle == profileHandle);
                    if (profile == null) { return HeciWrapper.AMTSTATUS.INTERNAL_ERROR; }
                    w.Write(Fixed(profile.Name, 33)); w.Write(profile.Port); w.Write(profile.Timeout);
                    w.Write((ushort)Encoding.UTF8.GetByteCount(profile.Gateway)); w.Write(Encoding.UTF8.GetBytes(profile.Gateway));
                    break;
                case 0x07000005: ActiveProfile = r.ReadUInt32(); break;
                case 0x07000008:
                    Profiles.Clear();
                    Enrollment = EnrollementState.ENROLLMENT_STATE.ENROLLMENT_STATE_UNENROLLED;
                    break;
                case 0x04000044:
                    ConnectionStatus = RemoteAccessStatus.REMOTE_ACCESS_CONNECTION_STATUS.CONNECTED;
                    Trigger = RemoteAccessStatus.REMOTE_ACCESS_CONNECTION_TRIGGER.USER_INITIATED;
                    break;
                case 0x04000045: ConnectionStatus = RemoteAccessStatus.REMOTE_ACCESS_CONNECTION_STATUS.NOT_CONNECTED; break;
                default: return HeciWrapper.AMTSTATUS.INTERNAL_ERROR;
            }
            return HeciWrapper.AMTSTATUS.SUCCESS;
        }

        /// <summary>
        /// Layout as MeAuditRecord reads it; the hash and CA serial fields are left zero.
        /// </summary>
        private void WriteAuditRecord(BinaryWriter w)
        {
            w.Write((byte)AuditTlsMode); w.Write(AuditSecureDns); w.Write(AuditHostInitiated); w.Write((byte)0);
            w.Write(new byte[64 + 48 + 1]);
            w.Write(AuditOemDefault); w.Write(true);
            byte[] ip = AuditServer.GetAddressBytes();
            w.Write((ip.Length == 4) ? ip : new byte[4]); w.Write((ip.Length == 16) ? ip : new byte[16]);
            DateTime t = AuditTlsStart;
            foreach (int v in new int[] { t.Year, t.Month, (int)t.DayOfWeek, t.Day, t.Hour, t.Minute, t.Second }) { w.Write((ushort)v); }
            w.Write((ushort)Encoding.UTF8.GetByteCount(AuditServerFqdn)); w.Write(Encoding.UTF8.GetBytes(AuditServerFqdn));
        }

        private static byte[] Fixed(string text, int size)
        {
            byte[] field = new byte[size];
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            Array.Copy(bytes, field, Math.Min(bytes.Length, size - 1));
            return field;
        }

        private static string Rest(BinaryReader r)
        {
            return Encoding.UTF8.GetString(r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position)));
        }
    }
}
