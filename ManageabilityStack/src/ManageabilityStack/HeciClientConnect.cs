/*
 * Exchanges binary requests and replies with the parent HeciWrapper to read remote-access
 * connection status and enrollment state, to list and activate profiles, and to unenroll, open or
 * close a connection. Every public method takes the parent's MasterLock, frames a request with
 * SendCommand, then reads and decodes the reply with ReadCommand before releasing the lock, so one
 * exchange finishes before the next starts. Requests carry a 12-byte header holding two version
 * bytes, two reserved bytes, the command code and the payload length, and replies are read at the
 * same offsets, with a firmware status at byte 12. The classes after it decode fixed-offset reply
 * layouts, for this class and for HeciMeInfo.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace ManageabilityStack
{

    public class HeciClientConnect
    {
        /// <summary>
        /// Each response code is its request code with bit 0x00800000 set, so 0x07000006 is
        /// answered by 0x07800006; ReadCommand dispatches on the response value found at byte 4 of
        /// a reply.
        /// </summary>
        public enum HeciCommands : int
        {
            GET_ENROLLMENT_STATE_REQUEST_COMMAND = 0x07000006,
            GET_ENROLLMENT_STATE_RESPONSE_COMMAND = 0x07800006,
            ENUMERATE_PROFILES_REQUEST_COMMAND = 0x07000000,
            ENUMERATE_PROFILES_RESPONSE_COMMAND = 0x07800000,
            GET_PROFILE_REQUEST_COMMAND = 0x07000001,
            GET_PROFILE_RESPONSE_COMMAND = 0x07800001,
            SET_ACTIVE_PROFILE_REQUEST_COMMAND = 0x07000005,
            SET_ACTIVE_PROFILE_RESPONSE_COMMAND = 0x07800005,
            UNENROLL_REQUEST_COMMAND = 0x07000008,
            UNENROLL_RESPONSE_COMMAND = 0x07800008,
            GET_REMOTE_ACCESS_CONNECTION_STATUS_REQUEST_COMMAND = 0x04000046,
            GET_REMOTE_ACCESS_CONNECTION_STATUS_RESPONSE_COMMAND = 0x04800046,
            OPEN_USER_INITIATED_CONNECTION_REQUEST_COMMAND = 0x04000044,
            OPEN_USER_INITIATED_CONNECTION_RESPONSE_COMMAND = 0x04800044,
            CLOSE_USER_INITIATED_CONNECTION_REQUEST_COMMAND = 0x04000045,
            CLOSE_USER_INITIATED_CONNECTION_RESPONSE_COMMAND = 0x04800045
        }

        /// <summary>
        /// Written as single bytes at offsets 0 and 1 of every request header.
        /// </summary>
        private const byte CP_MAJOR_VERSION = 1;
        private const byte CP_MINOR_VERSION = 1;

        private HeciWrapper parent;

        /// <summary>
        /// Constructor to allow the class to access Heci Wrapper classes.
        /// </summary>
        /// <param name="parent"></param>
        public HeciClientConnect(HeciWrapper parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Frames a request without reading any reply, so callers must follow it with ReadCommand
        /// while still holding the lock. The header is 12 bytes, so an empty payload gives a
        /// 12-byte message and a 4-byte handle gives 16 bytes. Returns whatever SendHeciMessage
        /// returns.
        /// </summary>
        private int SendCommand(HeciCommands command, byte[] data)
        {
            // A null payload is sent as a zero-length body. The debug log prints a hex dump of the
            // payload except for SET_ACTIVE_PROFILE, whose payload carries the username and
            // password.
            if (data == null) { data = new byte[0]; }

            // Log event
            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Sending HECI request: " + command.ToString(), (command == HeciCommands.SET_ACTIVE_PROFILE_REQUEST_COMMAND) ? "" : Utils.BytesToHex(data, 8));

            // Package the message
            BinaryWriter b = Utils.GetBinaryWriter();
            b.Write(CP_MAJOR_VERSION);
            b.Write(CP_MINOR_VERSION);
            // Two reserved zero bytes put the command code at offset 4 and the length at offset 8,
            // where ReadCommand and the reply parsers expect them.
            b.Write((short)0);
            b.Write((UInt32)command);
            b.Write(data.Length);
            b.Write(data, 0, data.Length);
            byte[] buffer = ((MemoryStream)b.BaseStream).ToArray();
            Utils.RecycleBinaryWriter(b);

            return parent.SendHeciMessage(buffer, 2000);
        }

        /// <summary>
        /// Waits for one reply, then picks the result by the command code at offset 4. Status,
        /// enrollment and profile replies become parsed objects, and set-active, unenroll, open and
        /// close replies become a bool. The result is null when nothing arrives or the code is not
        /// handled. Callers cast the result to the type they expect.
        /// </summary>
        private object ReadCommand()
        {
            byte[] data;
            if ((data = parent.ReceiveMessage(20000)) == null) { return null; }

            // Parse response
            HeciCommands command = (HeciCommands)BitConverter.ToInt32(data, 4);
            int msgLen = BitConverter.ToInt32(data, 8);

            // Log event
            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Got HECI message: " + command.ToString(), Utils.BytesToHex(data, 8));

            switch (command)
            {
                case HeciCommands.GET_REMOTE_ACCESS_CONNECTION_STATUS_RESPONSE_COMMAND:
                    {
                        return new RemoteAccessStatus(data);
                    }
                case HeciCommands.GET_ENROLLMENT_STATE_RESPONSE_COMMAND:
                    {
                        return new EnrollementState(data);
                    }
                case HeciCommands.ENUMERATE_PROFILES_RESPONSE_COMMAND:
                    {
                        // Byte 16 holds the profile count and 4-byte handles follow from byte 17,
                        // so a count of 2 puts the handles at 17 and 21. Each handle is then
                        // fetched with its own GET_PROFILE exchange through a nested ReadCommand,
                        // still under the lock GetProfiles holds.
                        MspProfile[] res = new MspProfile[data[16]];
                        for (int i = 0; i < res.Length; i++)
                        {
                            UInt32 h = (UInt32)BitConverter.ToInt32(data, 17 + (i * 4));
                            this.SendCommand(HeciCommands.GET_PROFILE_REQUEST_COMMAND, BitConverter.GetBytes(h));
                            res[i] = (MspProfile)ReadCommand();
                            // The profile reply does not carry its handle, so it is copied from
                            // the enumeration reply; SetActiveProfile later sends it back.
                            res[i].Handle = h;
                        }
                        return res;
                    }
                case HeciCommands.GET_PROFILE_RESPONSE_COMMAND:
                    {
                        return new MspProfile(data);
                    }
                case HeciCommands.SET_ACTIVE_PROFILE_RESPONSE_COMMAND:
                    {
                        // Only this reply is checked for status; unenroll, open and close replies
                        // return true whatever their status field holds.
                        return ((HeciWrapper.AMTSTATUS)BitConverter.ToInt32(data, 12) == HeciWrapper.AMTSTATUS.SUCCESS);
                    }
                case HeciCommands.UNENROLL_RESPONSE_COMMAND:
                    {
                        return true;
                    }
                case HeciCommands.OPEN_USER_INITIATED_CONNECTION_RESPONSE_COMMAND:
                    {
                        return true;
                    }
                case HeciCommands.CLOSE_USER_INITIATED_CONNECTION_RESPONSE_COMMAND:
                    {
                        return true;
                    }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no reply arrives, since the cast lets null through.
        /// </summary>
        public RemoteAccessStatus GetConnectionStatus()
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                this.SendCommand(HeciCommands.GET_REMOTE_ACCESS_CONNECTION_STATUS_REQUEST_COMMAND, null);
                return (RemoteAccessStatus)ReadCommand();
            }
            finally { System.Threading.Monitor.Exit(commandMutex); }
        }

        public EnrollementState GetEnrollmentState()
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                this.SendCommand(HeciCommands.GET_ENROLLMENT_STATE_REQUEST_COMMAND, null);
                return (EnrollementState)ReadCommand();
            }
            finally { System.Threading.Monitor.Exit(commandMutex); }
        }

        public MspProfile[] GetProfiles()
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                this.SendCommand(HeciCommands.ENUMERATE_PROFILES_REQUEST_COMMAND, null);
                return (MspProfile[])ReadCommand();
            }
            finally { System.Threading.Monitor.Exit(commandMutex); }
        }

        /// <summary>
        /// Builds the payload as the 4-byte profile handle, then the username and the password,
        /// each in a 16-byte zero-padded field. With username "admin", 5 bytes are written followed
        /// by 11 zeros, and single-byte text gives a 36-byte payload. Both strings are first cut to
        /// 16 characters, and the padding loops only add bytes while the encoded length is below
        /// 16.
        /// </summary>
        public bool SetActiveProfile(MspProfile profile, string username, string password)
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                if (username.Length > 16) username = username.Substring(0, 16);
                if (password.Length > 16) password = password.Substring(0, 16);
                MemoryStream mem = new MemoryStream();
                mem.Write(BitConverter.GetBytes(profile.Handle), 0, 4);
                byte[] usernameBytes = UTF8Encoding.UTF8.GetBytes(username);
                mem.Write(usernameBytes, 0, usernameBytes.Length);
                int pad1 = usernameBytes.Length;
                for (; pad1 < 16; pad1++) mem.WriteByte(0);
                byte[] passwordBytes = UTF8Encoding.UTF8.GetBytes(password);
                mem.Write(passwordBytes, 0, passwordBytes.Length);
                int pad2 = passwordBytes.Length;
                for (; pad2 < 16; pad2++)
                {
                    mem.WriteByte(0);
                }
                byte[] data = mem.ToArray();
                SendCommand(HeciCommands.SET_ACTIVE_PROFILE_REQUEST_COMMAND, data);
                // True only when the firmware answers the request with a success status.
                return true.Equals(ReadCommand());
            }
            finally { System.Threading.Monitor.Exit(commandMutex); }
        }

        public bool Unenroll()
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                this.SendCommand(HeciCommands.UNENROLL_REQUEST_COMMAND, null);
                // The reply is consumed but not inspected.
                ReadCommand();
                return true;
            }
            finally { System.Threading.Monitor.Exit(commandMutex); }
        }

        /// <summary>
        /// Returns true only when the reply is the open-connection response; a missing or different
        /// reply gives false.
        /// </summary>
        public bool OpenConnection()
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                this.SendCommand(HeciCommands.OPEN_USER_INITIATED_CONNECTION_REQUEST_COMMAND, null);
                return true.Equals(ReadCommand());
            }
            finally { System.Threading.Monitor.Exit(commandMutex); }
        }

        public bool CloseConnection()
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                this.SendCommand(HeciCommands.CLOSE_USER_INITIATED_CONNECTION_REQUEST_COMMAND, null);
                return true.Equals(ReadCommand());
            }
            finally { System.Threading.Monitor.Exit(commandMutex); }
        }
		
    }

    public class RemoteAccessStatus
    {
        public enum AMT_NETWORK_CONNECTION : int
        {
            DIRECT = 0,
            VPN = 1,
            OUTSIDE_ENTERPRISE = 2
        }

        public enum REMOTE_ACCESS_CONNECTION_STATUS : int
        {
            NOT_CONNECTED = 0,
            CONNECTING = 1,
            CONNECTED = 2,
            ERROR = 10000

        }

        public enum REMOTE_ACCESS_CONNECTION_TRIGGER : int
        {
            USER_INITIATED = 0,
            TRIGGER_ALERT = 1,
            TRIGGER_PERIODIC = 2,
            TRIGGER_PROVISIONING = 3
        }

        public UInt32 MeStatus = 0;
        public AMT_NETWORK_CONNECTION Connection = AMT_NETWORK_CONNECTION.DIRECT;
        public REMOTE_ACCESS_CONNECTION_STATUS Status = REMOTE_ACCESS_CONNECTION_STATUS.NOT_CONNECTED;
        public REMOTE_ACCESS_CONNECTION_TRIGGER Trigger = REMOTE_ACCESS_CONNECTION_TRIGGER.USER_INITIATED;
        public string MpsHostname;

        /// <summary>
        /// The status is at 12, the connection type at 16, the connection status at 20 and the
        /// trigger at 24. A 2-byte hostname length follows at 28, with the hostname itself from
        /// byte 30.
        /// </summary>
        public RemoteAccessStatus(byte[] buffer)
        {
            MeStatus = (UInt32)BitConverter.ToInt32(buffer, 12);
            Connection = (AMT_NETWORK_CONNECTION)BitConverter.ToInt32(buffer, 16);
            Status = (REMOTE_ACCESS_CONNECTION_STATUS)BitConverter.ToInt32(buffer, 20);
            Trigger = (REMOTE_ACCESS_CONNECTION_TRIGGER)BitConverter.ToInt32(buffer, 24);
            UInt16 MpsNameLength = BitConverter.ToUInt16(buffer, 28);
            MpsHostname = Encoding.UTF8.GetString(buffer, 30, MpsNameLength).Trim();
        }
    }

    public class EnrollementState
    {
        public enum ENROLLMENT_STATE : int
        {
            ENROLLMENT_STATE_UNENROLLED = 0,
            ENROLLMENT_STATE_ENROLLMENT_PENDING = 1,
            ENROLLMENT_STATE_UNENROLLMENT_PENDING = 2,
            ENROLLMENT_STATE_ENROLLED = 3,
            ENROLLMENT_STATE_ERROR = 10000
        }

        public UInt32 MeStatus = 0;
        public ENROLLMENT_STATE EnrollementStatus = ENROLLMENT_STATE.ENROLLMENT_STATE_UNENROLLED;
        public string MspName;

        /// <summary>
        /// Reads the status at 12 and the state at 16, then a fixed 33-byte name field at 20. Trim
        /// does not remove NUL characters, so the name is cut at the first NUL to drop the padding.
        /// </summary>
        public EnrollementState(byte[] buffer)
        {
            MeStatus = (UInt32)BitConverter.ToInt32(buffer, 12);
            EnrollementStatus = (ENROLLMENT_STATE)BitConverter.ToInt32(buffer, 16);
            MspName = Encoding.UTF8.GetString(buffer, 20, 33).Trim();
            int i = MspName.IndexOf("\0"); if (i >= 0) { MspName = MspName.Substring(0, i); }
        }
    }

    public class MspProfile
    {
        public UInt32 Handle = 0;
        public UInt32 MeStatus = 0;
        public string FriendlyName;
        public UInt16 Port = 0;
        public UInt32 InactivityTimeout = 0;
        public string GatewayFqdn;

        /// <summary>
        /// The status is at 12, then a 33-byte NUL-padded name at 16-48, a 2-byte port at 49, a
        /// 4-byte inactivity timeout at 51, and a 2-byte gateway name length at 55 with the gateway
        /// name from 57. Handle stays 0 here; ReadCommand fills it in from the enumeration reply.
        /// </summary>
        public MspProfile(byte[] buffer)
        {
            MeStatus = (UInt32)BitConverter.ToInt32(buffer, 12);
            FriendlyName = Encoding.UTF8.GetString(buffer, 16, 33).Trim();
            int i = FriendlyName.IndexOf("\0"); if (i >= 0) { FriendlyName = FriendlyName.Substring(0, i); }
            Port = (UInt16)(BitConverter.ToInt16(buffer, 49));
            InactivityTimeout = (UInt32)BitConverter.ToInt32(buffer, 51);
            UInt16 GatewayFqdnLen = (UInt16)(BitConverter.ToInt16(buffer, 55));
            GatewayFqdn = Encoding.UTF8.GetString(buffer, 57, GatewayFqdnLen).Trim();
            i = GatewayFqdn.IndexOf("\0"); if (i >= 0) { GatewayFqdn = GatewayFqdn.Substring(0, i); }
        }
    }

    /// <summary>
    /// Each address is a 6-byte array, left null when the reply is too short to contain it;
    /// HeciMeInfo.ExecuteCommand fills it.
    /// </summary>
    public class MeMacAddresses
    {
        public byte[] Host = null;
        public byte[] Dedicated = null;
    }

    public class MeCoreVersions
    {
        public string BiosVersion;                  // Version and build number of the Intel AMT BIOS extensions firmware.
        public Hashtable Versions;                  // All Code Version. Keys may include "AMT", "ME", "PBA", "Netstack", ...

        /// <summary>
        /// The BIOS version is a fixed 65-byte field at 16-80, cut at the first NUL. The entry
        /// count follows at 81 and the entries start at 85.
        /// </summary>
        public MeCoreVersions(byte[] buffer)
        {
            // Parse current BIOS version
            BiosVersion = Encoding.UTF8.GetString(buffer, 16, 65);
            int i = BiosVersion.IndexOf("\0"); if (i >= 0) { BiosVersion = BiosVersion.Substring(0, i); }

            // Parse the GUID to string table
            UInt32 numberOfEntry = (uint)BitConverter.ToInt32(buffer, 81);
            int ptr = 85;
            Versions = new Hashtable();
            // Each entry takes 44 bytes: a 2-byte name length with a 20-byte name field, then a
            // 2-byte version length with a 20-byte version field. The first entry has its name at
            // 87, its version length at 107 and its version at 109, and the next entry starts at
            // 129. A repeated name overwrites the earlier version in the table.
            for (int c = 0; c < numberOfEntry; c++)
            {
                UInt16 nameLen = BitConverter.ToUInt16(buffer, ptr);
                ptr += 2;
                string name = Encoding.UTF8.GetString(buffer, ptr, nameLen);
                // The pointer moves past the whole 20-byte field, not by nameLen, so every entry
                // keeps the same stride.
                ptr += 20;
                UInt16 versionLen = BitConverter.ToUInt16(buffer, ptr);
                ptr += 2;
                string version = Encoding.UTF8.GetString(buffer, ptr, versionLen);
                ptr += 20;
                Versions[name] = version;
            }
        }
    }

    public class MeProvisioningMode
    {
        public enum ProvisioningModeEnum
        {
            None = 0,
            Enterprise = 1,
            Smb = 2
        }

        public ProvisioningModeEnum ProvisioningMode;
        public bool LegacyMode;

        public MeProvisioningMode(byte[] buffer)
        {
            // 16-19 Form Factor
            ProvisioningMode = (ProvisioningModeEnum)BitConverter.ToInt32(buffer, 16);
            // 20 Legacy Mode (0 - No, non-zero - Yes)
            LegacyMode = (BitConverter.ToInt32(buffer, 20) != 0);
        }
    }

    public class MeHashEntry
    {
        public uint Handle;
        public bool IsDefault;
        public bool IsActive;
        public byte[] Hash;
        public HeciMeInfo.HashAlgorithmEnum HashAlgorithm;
        public string Name;

        /// <summary>
        /// The hash field starts at 24 and the algorithm byte sits at 88, so the field spans 64
        /// bytes, the largest size GetHashSize returns. The algorithm is read first because it sets
        /// how many bytes are copied, so SHA256 copies 32 bytes, and an unknown algorithm gives an
        /// empty Hash. The name length is at 89, with the name from 91. Handle is not parsed here;
        /// EnumerateHashHandles sets it.
        /// </summary>
        public MeHashEntry(byte[] buffer)
        {
            IsDefault = BitConverter.ToInt32(buffer, 16) != 0;
            IsActive = BitConverter.ToInt32(buffer, 20) != 0;
            HashAlgorithm = (HeciMeInfo.HashAlgorithmEnum)buffer[88];
            int hashSize = HeciMeInfo.GetHashSize(HashAlgorithm);
            Hash = new byte[hashSize];
            Array.Copy(buffer, 24, Hash, 0, hashSize);
            Int16 nameLength = BitConverter.ToInt16(buffer, 89);
            Name = Encoding.UTF8.GetString(buffer, 91, nameLength); // This string may not be a proper Unicode
        }
    }
}
