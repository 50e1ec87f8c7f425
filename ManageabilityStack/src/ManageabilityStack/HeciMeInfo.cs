/*
 * Sends management-engine information and provisioning commands through the parent HeciWrapper and
 * turns each reply into a typed value. ExecuteCommand holds the parent's MasterLock around one
 * framed request and its reply, using the same 12-byte header as HeciClientConnect, and picks how
 * to parse by the reply's command code. The public methods pass a command and an optional payload,
 * cast the result back, and map a missing reply to a default such as None, Unknown, NOT_READY,
 * false or an empty array. Code versions are cached after the first successful read.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Collections;
using System.Threading;

namespace ManageabilityStack
{
    /// <summary>
    /// ME information retrival commands
    /// </summary>
    public class HeciMeInfo
    {
        /// <summary>
        /// Provides the transport, plus the MasterLock that is shared with HeciClientConnect when
        /// both use the same wrapper.
        /// </summary>
        private HeciWrapper parent;
        private const UInt32 AMT_MAJOR_VERSION = 1;
        private const UInt32 AMT_MINOR_VERSION = 1;
        /// <summary>
        /// Set by the first GetVersions call that gets a reply; a null result is not kept, so the
        /// next call asks again.
        /// </summary>
        private MeCoreVersions VersionsCache = null;

        /// <summary>
        /// Returns the digest length in bytes for each algorithm (MD5 16, SHA1 20, SHA256 32,
        /// SHA512 64) and 0 for any other value, which MeHashEntry turns into an empty hash.
        /// </summary>
        public static int GetHashSize(HashAlgorithmEnum HashAlgorithm)
        {
            if (HashAlgorithm == HashAlgorithmEnum.MD5) { return 16; }
            else if (HashAlgorithm == HashAlgorithmEnum.SHA1) { return 20; }
            else if (HashAlgorithm == HashAlgorithmEnum.SHA256) { return 32; }
            else if (HashAlgorithm == HashAlgorithmEnum.SHA512) { return 64; }
            return 0;
        }

        public HeciMeInfo(HeciWrapper parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Sends the request and receives the reply in one parent.ExecuteCommand call under
        /// MasterLock, so callers need no lock of their own. The reply's command code at offset 4
        /// selects the parse. The status at 12 is read for every reply, but only the
        /// local-system-account and unprovision cases use it. Returns null when no reply arrives or
        /// the code is not in the switch.
        /// </summary>
        private object ExecuteCommand(HeciCommand command, byte[] data)
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                // A null payload becomes an empty body. The request log leaves out the payload
                // dump for the provisioning-server OTP. The reply log leaves out the dump for the
                // local system account reply, which carries a username and password.
                if (data == null) { data = new byte[0]; }

                // Log event
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Sending HECI request: " + command.ToString(), (command == HeciCommand.SET_PROVISIONING_SERVER_OTP_REQUEST) ? "" : Utils.BytesToHex(data, 8));

                // Package the message
                BinaryWriter b = Utils.GetBinaryWriter();
                // The version bytes, two reserved bytes, the command code at offset 4 and the
                // payload length at offset 8 make up the 12-byte header.
                b.Write((byte)AMT_MAJOR_VERSION);
                b.Write((byte)AMT_MINOR_VERSION);
                b.Write((short)0);
                b.Write((UInt32)command);
                b.Write(data.Length);
                b.Write(data, 0, data.Length);
                byte[] buffer = ((MemoryStream)b.BaseStream).ToArray();
                Utils.RecycleBinaryWriter(b);

                // Send the HECI message
                if ((buffer = parent.ExecuteCommand(buffer, 2000)) == null) { return null; }

                // Parse response
                command = (HeciCommand)BitConverter.ToInt32(buffer, 4);
                // msgLen counts the bytes after the 12-byte header, starting with the 4-byte
                // status; only the MAC address case uses it.
                int msgLen = BitConverter.ToInt32(buffer, 8);
                HeciWrapper.AMTSTATUS status = (HeciWrapper.AMTSTATUS)BitConverter.ToInt32(buffer, 12);

                // Log event
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Got HECI message: " + command.ToString(), (command == HeciCommand.GET_LOCAL_SYSTEM_ACCOUNT_RESPONSE) ? "" : Utils.BytesToHex(buffer, 8));

                switch (command)
                {
                    case HeciCommand.STATE_GET_AMT_STATE_RESPONSE:
                        return true;
                    case HeciCommand.CODE_VERSIONS_RESPONSE:
                        return new MeCoreVersions(buffer);
                    case HeciCommand.PROVISIONING_MODE_RESPONSE:
                        return new MeProvisioningMode(buffer);
                    case HeciCommand.PROVISIONING_STATE_RESPONSE:
                        // 12-15 Status
                        // 16-19 ProvisioningState
                        return (ProvisioningStateEnum)BitConverter.ToInt32(buffer, 16);
                    case HeciCommand.GET_MAC_ADDRESSES_RESPONSE:
                        MeMacAddresses MacAddresses = new MeMacAddresses();
                        // A status plus one 6-byte address needs a msgLen of 10, and a second
                        // address needs 16. A reply with msgLen 10 therefore fills only Dedicated,
                        // and one with msgLen 16 fills both.
                        if (msgLen >= 10) { MacAddresses.Dedicated = new byte[6]; Array.Copy(buffer, 16, MacAddresses.Dedicated, 0, 6); }
                        if (msgLen >= 16) { MacAddresses.Host = new byte[6]; Array.Copy(buffer, 22, MacAddresses.Host, 0, 6); }
                        return MacAddresses;
                    case HeciCommand.GENERATE_RNG_SEED_RESPONSE:
                        return true;
                    case HeciCommand.GET_RNG_SEED_STATUS_RESPONSE:
                        return (RandomGeneratorStatus)BitConverter.ToInt32(buffer, 16);
                    case HeciCommand.GET_ZERO_TOUCH_ENABLED_RESPONSE:
                        return (BitConverter.ToInt32(buffer, 16) != 0);
                    case HeciCommand.GET_PROVISIONING_TLS_MODE_RESPONSE:
                        return (ProvisioningTlsModeEnum)BitConverter.ToInt32(buffer, 16);
                    case HeciCommand.START_CONFIGURATION_RESPONSE:
                        return true;
                    case HeciCommand.SET_PROVISIONING_SERVER_OTP_RESPONSE:
                        return true;
                    case HeciCommand.SET_DNS_SUFFIX_RESPONSE:
                        return true;
                    case HeciCommand.ENUMERATE_HASH_HANDLES_RESPONSE:
                        // The raw reply is returned so EnumerateHashHandles can read the count and
                        // handles itself.
                        return buffer;
                    case HeciCommand.GET_CERTHASH_ENTRY_RESPONSE:
                        return new MeHashEntry(buffer);
                    case HeciCommand.GET_PKI_FQDN_SUFFIX_RESPONSE:
                        // A 16-byte reply holds only the header and status, so there is no string
                        // and the result is null; otherwise all remaining bytes are decoded.
                        return (buffer.Length == 16) ? null : Encoding.UTF8.GetString(buffer, 16, buffer.Length - 16);
                    case HeciCommand.GET_AUDIT_RECORD_RESPONSE:
                        return (buffer.Length == 16) ? null : new MeAuditRecord(buffer);
                    case HeciCommand.GET_PID_RESPONSE:
                        return (buffer.Length == 16) ? null : Encoding.UTF8.GetString(buffer, 16, buffer.Length - 16);
                    case HeciCommand.GET_CONF_SERVER_FQDN_RESPONSE:
                        if (buffer.Length == 16) return null;
                        // This reply puts a 2-byte length at 16 in front of the name, and a zero
                        // length also gives null.
                        UInt16 fqdnLength = BitConverter.ToUInt16(buffer, 16);
                        return (fqdnLength > 0) ? Encoding.UTF8.GetString(buffer, 18, fqdnLength) : null;
                    case HeciCommand.GET_LOCAL_SYSTEM_ACCOUNT_RESPONSE:
                        // Credentials are decoded only on success. Each is a fixed 33-byte field,
                        // with the username at 16-48 and the password at 49-81, cut at the first
                        // NUL and returned as a two-element array in that order.
                        if (status != HeciWrapper.AMTSTATUS.SUCCESS) return null;
                        string username = Encoding.UTF8.GetString(buffer, 16, 33);
                        int i = username.IndexOf('\0');
                        if (i >= 0) { username = username.Substring(0, i); }
                        string password = Encoding.UTF8.GetString(buffer, 49, 33);
                        i = password.IndexOf('\0');
                        if (i >= 0) { password = password.Substring(0, i); }
                        return new String[] { username, password };
                    case HeciCommand.UNPROVISION_RESPONSE:
                        // The status itself is boxed and returned, so Unprovision can report
                        // whatever the firmware answered.
                        return status;
                }
                return null;
            }
            finally
            {
                // Exit Critical Block
                System.Threading.Monitor.Exit(commandMutex);
            }
        }

        /// <summary>
        /// Frames a request the same way as ExecuteCommand but only sends it. It takes no lock,
        /// reads no reply, and returns the value from SendHeciMessage.
        /// </summary>
        private int SendCommand(HeciCommand command, byte[] data)
        {
            if (data == null) { data = new byte[0]; }

            // Log event
            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Sending HECI request: " + command.ToString(), Utils.BytesToHex(data, 8));

            // Package the message
            BinaryWriter b = Utils.GetBinaryWriter();
            b.Write((byte)AMT_MAJOR_VERSION);
            b.Write((byte)AMT_MINOR_VERSION);
            b.Write((short)0);
            b.Write((UInt32)command);
            b.Write(data.Length);
            b.Write(data, 0, data.Length);
            byte[] buffer = ((MemoryStream)b.BaseStream).ToArray();
            Utils.RecycleBinaryWriter(b);

            return parent.SendHeciMessage(buffer, 2000);
        }

        /// <summary>
        /// Takes MasterLock and then calls ExecuteCommand, which enters it again; Monitor locks are
        /// re-entrant, so the same thread does not block itself. The payload is the 16 bytes of the
        /// GUID, and no reply gives false.
        /// </summary>
        public bool GetAmtState()
        {
            // Enter Critical Block
            Object commandMutex = parent.MasterLock; System.Threading.Monitor.Enter(commandMutex);
            try
            {
                // Get protocol ID - Yes!, SOAP AMT Command
                object response = ExecuteCommand(HeciCommand.STATE_GET_AMT_STATE_REQUEST, new Guid("{89EC5009-1CDE-41F2-880A-274BACBC1159}").ToByteArray());
                return (response == null) ? false : (bool)response;
            }
            finally
            {
                // Exit Critical Block
                System.Threading.Monitor.Exit(commandMutex);
            }
        }

        public MeCoreVersions GetVersions()
        {
            // A cached result is returned without a new exchange.
            if (VersionsCache != null) { return VersionsCache; }
            VersionsCache = (MeCoreVersions)ExecuteCommand(HeciCommand.CODE_VERSIONS_REQUEST, null);
            return VersionsCache;
        }

        public MeProvisioningMode GetProvisioningMode()
        {
            return (MeProvisioningMode)ExecuteCommand(HeciCommand.PROVISIONING_MODE_REQUEST, null);
        }

        public ProvisioningStateEnum GetProvisioningState()
        {
            // The value comes from bytes 16-19 of the reply. When no reply arrives the result is
            // None, which shares -1 with MebxUninitialized.
            object r = ExecuteCommand(HeciCommand.PROVISIONING_STATE_REQUEST, null);
            if (r != null) { return (ProvisioningStateEnum)r; }
            return ProvisioningStateEnum.None;
        }

        public MeMacAddresses GetMacAddresses()
        {
            return (MeMacAddresses)ExecuteCommand(HeciCommand.GET_MAC_ADDRESSES_REQUEST, null);
        }

        public bool GenerateRandomSeed()
        {
            // True only when the reply is the generate-seed response; its status field is not
            // checked.
            return true.Equals(ExecuteCommand(HeciCommand.GENERATE_RNG_SEED_REQUEST, null));
        }

        public RandomGeneratorStatus GetRandomGeneratorStatus()
        {
            object r = ExecuteCommand(HeciCommand.GET_RNG_SEED_STATUS_REQUEST, null);
            if (r != null) { return (RandomGeneratorStatus)r; }
            return RandomGeneratorStatus.Unknown;
        }

        public bool GetZeroTouchEnabled()
        {
            object r = ExecuteCommand(HeciCommand.GET_ZERO_TOUCH_ENABLED_REQUEST, null); 
            // The type test makes an unexpected result give false instead of a failed cast.
            return ((r == null) || (r.GetType() != typeof(bool))) ? false : (bool)r;
        }

        public ProvisioningTlsModeEnum GetProvisioningTlsModeRequest()
        {
            object r = ExecuteCommand(HeciCommand.GET_PROVISIONING_TLS_MODE_REQUEST, null);
            if (r != null) { return (ProvisioningTlsModeEnum)r; }
            return ProvisioningTlsModeEnum.Unknown;
        }

        public bool StartConfiguration()
        {
            return true.Equals(ExecuteCommand(HeciCommand.START_CONFIGURATION_REQUEST, null));
        }

        public bool SetProvisioningServerOTP(String password)
        {
            // The password is sent as its UTF-8 bytes with no terminator or padding; the header's
            // length field carries its size.
            return true.Equals(ExecuteCommand(HeciCommand.SET_PROVISIONING_SERVER_OTP_REQUEST, Encoding.UTF8.GetBytes(password)));
        }

        public bool SetDnsSuffix(String suffix)
        {
            return true.Equals(ExecuteCommand(HeciCommand.SET_DNS_SUFFIX_REQUEST, Encoding.UTF8.GetBytes(suffix)));
        }

        /// <summary>
        /// The reply holds a 4-byte count at 16 and 4-byte handles from 20, so a count of 3 puts
        /// the handles at 20, 24 and 28. Each handle is fetched with a separate ExecuteCommand
        /// exchange, and the lock is released between them. No reply, or a reply of 16 bytes or
        /// less, gives an empty array.
        /// </summary>
        public MeHashEntry[] EnumerateHashHandles()
        {
            byte[] response = (byte[])ExecuteCommand(HeciCommand.ENUMERATE_HASH_HANDLES_REQUEST, null);
            if (response == null) return new MeHashEntry[0];
            int c = 0;
            ArrayList handles = new ArrayList();
            if (response.Length > 16)
            {
                c = BitConverter.ToInt32(response, 16);
                for (int i = 0; i < c; i++)
                {
                    UInt32 h = BitConverter.ToUInt32(response, 20 + (i * 4));
                    MeHashEntry entry = GetHashEntry(h);
                    if (entry == null) continue;   // no reply for this handle
                    // MeHashEntry does not parse its handle, so it is set here from the
                    // enumeration.
                    entry.Handle = h;
                    handles.Add(entry);
                }
            }
            return (MeHashEntry[])handles.ToArray(typeof(MeHashEntry));
        }

        private MeHashEntry GetHashEntry(UInt32 handle)
        {
            return (MeHashEntry)ExecuteCommand(HeciCommand.GET_CERTHASH_ENTRY_REQUEST, BitConverter.GetBytes(handle));
        }

        public String GetPkiFqdnSuffix()
        {
            return (String)ExecuteCommand(HeciCommand.GET_PKI_FQDN_SUFFIX_REQUEST, null);
        }

        public MeAuditRecord GetAuditRecord()
        {
            return (MeAuditRecord)ExecuteCommand(HeciCommand.GET_AUDIT_RECORD_REQUEST, null);
        }

        public String GetPID()
        {
            return (String)ExecuteCommand(HeciCommand.GET_PID_REQUEST, null);
        }

        public String GetConfigurationServerFqdn()
        {
            return (String)ExecuteCommand(HeciCommand.GET_CONF_SERVER_FQDN_REQUEST, null);
        }

        public String[] GetLocalSystemAccount()
        {
            // The request payload is 40 zero bytes. The result is null when no reply arrives or
            // the reply status is not SUCCESS; otherwise it is the username followed by the
            // password.
            return (String[])ExecuteCommand(HeciCommand.GET_LOCAL_SYSTEM_ACCOUNT_REQUEST, new byte[40]);
        }

        public HeciWrapper.AMTSTATUS Unprovision(MeProvisioningMode.ProvisioningModeEnum mode)
        {
            // The mode is sent as a 4-byte integer; no reply gives NOT_READY.
            object r = ExecuteCommand(HeciCommand.UNPROVISION_REQUEST, BitConverter.GetBytes((int)mode));
            return (HeciWrapper.AMTSTATUS)((r != null) ? (r) : (HeciWrapper.AMTSTATUS.NOT_READY));
        }

        ///////////////////////////////////////////////////////////////////
        //  ENUM
        ///////////////////////////////////////////////////////////////////

        public enum ProvisioningStateEnum
        {
            /// <summary>
            /// -1 is what GetProvisioningState returns when no reply arrives; MebxUninitialized has
            /// the same value.
            /// </summary>
            None = -1,
            MebxUninitialized = None,
            Pre = 0,
            In = 1,
            Post = 2
        }

        public enum RandomGeneratorStatus
        {
            /// <summary>
            /// Unknown (-1) is what GetRandomGeneratorStatus returns when no reply arrives;
            /// NoStatus has the same value.
            /// </summary>
            Unknown = -1,
            NoStatus = Unknown,
            Exists = 0,
            InProgress = 1,
            NotExist = 2
        }

        public enum ProvisioningTlsModeEnum
        {
            /// <summary>
            /// Unknown is what GetProvisioningTlsModeRequest returns when no reply arrives.
            /// </summary>
            Unknown = -1,
            NotReady = 0,
            PSK = 1,
            PKI = 2
        }

        /// <summary>
        /// Read from byte 88 of a hash entry reply, with each value mapped to a byte count by
        /// GetHashSize.
        /// </summary>
        public enum HashAlgorithmEnum
        {
            MD5 = 0,
            SHA1 = 1,
            SHA256 = 2,
            SHA512 = 3
        }

        /// <summary>
        /// Each response code is its request code with bit 0x00800000 set, so 0x0400001A is
        /// answered by 0x0480001A. A reply whose code is absent from ExecuteCommand's switch gives
        /// null.
        /// </summary>
        public enum HeciCommand : int
        {
            STATE_GET_AMT_STATE_REQUEST = 0x01000001,
            STATE_GET_AMT_STATE_RESPONSE = 0x01800001,
            CODE_VERSIONS_REQUEST = 0x0400001A,
            CODE_VERSIONS_RESPONSE = 0x0480001A,
            PROVISIONING_MODE_REQUEST = 0x04000008,
            PROVISIONING_MODE_RESPONSE = 0x04800008,                // CPIG - Provisioning information
            PROVISIONING_STATE_REQUEST = 0x04000011,
            PROVISIONING_STATE_RESPONSE = 0x04800011,
            GET_MAC_ADDRESSES_REQUEST = 0x04000025,
            GET_MAC_ADDRESSES_RESPONSE = 0x04800025,
            GENERATE_RNG_SEED_REQUEST = 0x04000028,
            GENERATE_RNG_SEED_RESPONSE = 0x04800028,
            GET_RNG_SEED_STATUS_REQUEST = 0x0400002E,
            GET_RNG_SEED_STATUS_RESPONSE = 0x0480002E,
            GET_ZERO_TOUCH_ENABLED_REQUEST = 0x04000030,
            GET_ZERO_TOUCH_ENABLED_RESPONSE = 0x04800030,
            GET_PROVISIONING_TLS_MODE_REQUEST = 0x0400002B,
            GET_PROVISIONING_TLS_MODE_RESPONSE = 0x0480002B,
            START_CONFIGURATION_REQUEST = 0x04000029,                // CPIG - Activation information
            START_CONFIGURATION_RESPONSE = 0x04800029,
            SET_PROVISIONING_SERVER_OTP_REQUEST = 0x0400002A,
            SET_PROVISIONING_SERVER_OTP_RESPONSE = 0x0480002A,
            SET_DNS_SUFFIX_REQUEST = 0x0400002F,
            SET_DNS_SUFFIX_RESPONSE = 0x0480002F,
            ENUMERATE_HASH_HANDLES_REQUEST = 0x0400002C,
            ENUMERATE_HASH_HANDLES_RESPONSE = 0x0480002C,
            GET_CERTHASH_ENTRY_REQUEST = 0x0400002D,
            GET_CERTHASH_ENTRY_RESPONSE = 0x0480002D,
            GET_PKI_FQDN_SUFFIX_REQUEST = 0x04000036,
            GET_PKI_FQDN_SUFFIX_RESPONSE = 0x04800036,
            GET_AUDIT_RECORD_REQUEST = 0x04000027,
            GET_AUDIT_RECORD_RESPONSE = 0x04800027,
            GET_PID_REQUEST = 0x0400003B,
            GET_PID_RESPONSE = 0x0480003B,
            SET_CONF_SERVER_FQDN_REQUEST = 0x04000034,
            SET_CONF_SERVER_FQDN_RESPONSE = 0x04800034,
            GET_CONF_SERVER_FQDN_REQUEST = 0x04000033,
            GET_CONF_SERVER_FQDN_RESPONSE = 0x04800033,
            SET_CERTHASH_STATE_REQUEST = 0x04000037,
            SET_CERTHASH_STATE_RESPONSE = 0x04800037,
            ADD_CERTHASH_ENTRY_REQUEST = 0x04000038,
            ADD_CERTHASH_ENTRY_RESPONSE = 0x04800038,
            DELETE_CERTHASH_ENTRY_REQUEST = 0x04000039,
            DELETE_CERTHASH_ENTRY_RESPONSE = 0x04800039,
            SET_ZTC_MODE_REQUEST = 0x0400003A,
            SET_ZTC_MODE_RESPONSE = 0x0480003A,
            GET_LOCAL_SYSTEM_ACCOUNT_REQUEST = 0x04000067,
            GET_LOCAL_SYSTEM_ACCOUNT_RESPONSE = 0x04800067,
            UNPROVISION_REQUEST = 0x04000010,
            UNPROVISION_RESPONSE = 0x04800010,
        }
    }
}
