using System;
using System.Net;
using System.Text;

namespace ManageabilityStack
{
    /// <summary>
    /// The ME's record of its last provisioning, from the audit record reply.
    /// Layout after the 16-byte header and status: TLS mode at 16, secure DNS at 17, host
    /// initiated at 18, hash type at 19, 64-byte hash at 20, three 16-byte CA serials at 84,
    /// additional-serials flag at 132, OEM default at 133, time valid at 134, server IPv4 at 135
    /// and IPv6 at 139, TLS start time as seven 16-bit values (year, month, day of week, day, hour,
    /// minute, second) at 155, and a 16-bit server name length at 169 with the name from 171.
    /// </summary>
    public class MeAuditRecord
    {
        public HeciMeInfo.ProvisioningTlsModeEnum ProvisioningTLSMode;
        public bool SecureDNS;
        public bool HostInitiated;
        public bool IsOemDefault;
        public IPAddress ProvServerIP;
        public DateTime TlsStartTime;
        public string ProvServerFQDN;

        public MeAuditRecord(byte[] buffer)
        {
            ProvisioningTLSMode = (HeciMeInfo.ProvisioningTlsModeEnum)buffer[16];
            SecureDNS = buffer[17] != 0;
            HostInitiated = buffer[18] != 0;
            IsOemDefault = buffer[133] != 0;
            byte[] ip = new byte[(BitConverter.ToUInt32(buffer, 135) != 0) ? 4 : 16];
            Array.Copy(buffer, (ip.Length == 4) ? 135 : 139, ip, 0, ip.Length);
            ProvServerIP = new IPAddress(ip);
            // An invalid time is left as DateTime.MinValue.
            if (buffer[134] != 0)
            {
                TlsStartTime = new DateTime(BitConverter.ToUInt16(buffer, 155), BitConverter.ToUInt16(buffer, 157), BitConverter.ToUInt16(buffer, 161),
                    BitConverter.ToUInt16(buffer, 163), BitConverter.ToUInt16(buffer, 165), BitConverter.ToUInt16(buffer, 167));
            }
            ProvServerFQDN = Encoding.UTF8.GetString(buffer, 171, BitConverter.ToUInt16(buffer, 169));
        }
    }
}
