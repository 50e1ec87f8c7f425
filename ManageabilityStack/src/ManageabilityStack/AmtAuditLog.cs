/*
 * Gives names to the numeric codes found in a system's security audit log, and turns entries of
 * the redirection session log into a console address, port and start time. An entry can come
 * either from a comma-separated text line or from a typed session log record. Parsing a text line
 * throws no error on bad fields; any field that fails to parse keeps its default value.
 */
using System;
using System.Net;

namespace ManageabilityStack
{
    /// <summary>
    /// Names of the applications and events that a system's security audit log records. An event number is
    /// the application number times 1000 plus the event's number within the application.
    /// </summary>
    public class AmtAuditLog
    {
        /// <summary>
        /// Values run from 16 to 30. Dividing an event number by 1000 gives one of these values.
        /// For example, SolSessionOpened is 18004, and 18004 / 1000 = 18, which is
        /// RedirectionManager.
        /// </summary>
        public enum AmtAuditApplicationName
        {
            SecurityAdmin = 16,
            RemoteControl = 17,
            RedirectionManager = 18,
            FirmwareUpdateManager = 19,
            SecurityAuditLog = 20,
            NetworkTime = 21,
            NetworkAdministration = 22,
            StorageAdministration = 23,
            EventManager = 24,
            CircuitBreakerManager = 25,
            AgentPresenceManager = 26,
            WirelessConfiguration = 27,
            EndpointAccessControl = 28,
            KeyboardVideoMouse = 29,
            UserOptIn = 30,
        }

        /// <summary>
        /// The KVM session events (18008 to 18011) fall under RedirectionManager. The 29xxx block
        /// under KeyboardVideoMouse holds only the KVM opt-in, password and consent events.
        /// </summary>
        public enum AmtAuditEventName
        {
            ProvisioningStarted = 16000,
            ProvisioningCompleted = 16001,
            AclEntryAdded = 16002,
            AclEntryModified = 16003,
            AclEntryRemoved = 16004,
            AclAccessWithInvalidCredentials = 16005,
            AclEntryStateChanged = 16006,
            TlsStateChanged = 16007,
            TlsServerCertificateSet = 16008,
            TlsServerCertificateRemove = 16009,
            TlsTrustedRootCertificateAdded = 16010,
            TlsTrustedRootCertificateRemoved = 16011,
            TlsPreSharedKeySet = 16012,
            KerberosSettingsModified = 16013,
            KerberosMasterKeyModified = 16014,
            FlashWearOutCountersReset = 16015,
            PowerPackageModified = 16016,
            SetRealmAuthenticationMode = 16017,
            UpgradeClientToAdminControlMode = 16018,
            Unprovisioning = 16019,
            PerformedPowerUp = 17000,
            PerformedPowerDown = 17001,
            PerformedPowerCycle = 17002,
            PerformedReset = 17003,
            SetBootOptions = 17004,
            IderSessionOpened = 18000,
            IderSessionClosed = 18001,
            IderEnabled = 18002,
            IderDisabled = 18003,
            SolSessionOpened = 18004,
            SolSessionClosed = 18005,
            SolEnabled = 18006,
            SolDisabled = 18007,
            KvmSessionStarted = 18008,
            KvmSessionEnded = 18009,
            KvmEnabled = 18010,
            KvmDisabled = 18011,
            FirmwareUpdated = 19000,
            FirmwareUpdateFailed = 19001,
            SecurityAuditLogCleared = 20000,
            SecurityAuditPolicyModified = 20001,
            SecurityAuditLogDisabled = 20002,
            SecurityAuditLogEnabled = 20003,
            SecurityAuditLogExported = 20004,
            SecurityAuditLogRecovered = 20005,
            NetworkTimeSet = 21000,
            TcpIpParametersSet = 22000,
            HostNameSet = 22001,
            DomainNameSet = 22002,
            VlanParametersSet = 22003,
            LinkPolicySet = 22004,
            IPv6ParametersSet = 22005,
            GlobalStorageAttributesSet = 23000,
            StorageEaclModified = 23001,
            StorageFpaclModified = 23002,
            StorageWriteOperation = 23003,
            AlertSubscribed = 24000,
            AlertUnsubscribed = 24001,
            EventLogCleared = 24002,
            EventLogFrozen = 24003,
            CbFilterAdded = 25000,
            CbFilterRemoved = 25001,
            CbPolicyAdded = 25002,
            CbPolicyRemoved = 25003,
            CbDefaultPolicySet = 25004,
            CbHeuristicsOptionSet = 25005,
            CbHeuristicsStateCleared = 25006,
            AgentWatchdogAdded = 26000,
            AgentWatchdogRemoved = 26001,
            AgentWatchdogActionSet = 26002,
            WirelessProfileAdded = 27000,
            WirelessProfileRemoved = 27001,
            WirelessProfileUpdated = 27002,
            EacPostureSignerSet = 28000,
            EacEnabled = 28001,
            EacDisabled = 28002,
            EacPostureStateUpdate = 28003,
            EacSetOptions = 28004,
            KvmOptInEnabled = 29000,
            KvmOptInDisabled = 29001,
            KvmPasswordChanged = 29002,
            KvmConsentSucceeded = 29003,
            KvmConsentFailed = 29004,
            OptInPolicyChange = 30000,
            SendConsentCodeEvent = 30001,
            StartOptInBlockedEvent = 30002,
        }
    }

    /// <summary>
    /// One entry of a system's redirection session log: the console's address and port, and when the session started.
    /// </summary>
    public class AmtRedirectEvent
    {
        /// <summary>
        /// Holds the address as text. From a log line it is whatever stands before the first comma,
        /// with spaces trimmed.
        /// </summary>
        public string ConsoleAddress;
        /// <summary>
        /// Stays 0 when the port field is missing, is not a number, or is above 65535.
        /// </summary>
        public ushort Port;
        /// <summary>
        /// Stays DateTime.MinValue when the time field is missing or fails to parse.
        /// </summary>
        public DateTime TimeStamp;

        /// <summary>An access log entry reads "address,port,time" (time as yyyy-MM-ddTHH:mm:ssZ).</summary>
        public AmtRedirectEvent(string accessLogEntry)
        {
            // Split always returns at least one element, so parts[0] exists even when there is no
            // comma. A null entry throws.
            string[] parts = accessLogEntry.Split(',');
            ConsoleAddress = parts[0].Trim();
            // If TryParse fails, it still writes 0 to Port.
            if (parts.Length > 1) ushort.TryParse(parts[1].Trim(), out Port);
            // Parses with the invariant culture so the result does not depend on the machine's
            // locale. AdjustToUniversal makes a time ending in Z come out as UTC.
            if (parts.Length > 2) DateTime.TryParse(parts[2].Trim(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out TimeStamp);
        }

        /// <summary>
        /// Builds the same fields from a typed session log record, where the address is held as an
        /// integer.
        /// </summary>
        public AmtRedirectEvent(GenInfoIderSessionLogEntryType entry)
        {
            // HostToNetworkOrder followed by GetBytes yields the integer's most significant byte
            // first, on either byte order. For example, 0x0A000001 becomes 10.0.0.1.
            ConsoleAddress = new IPAddress(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)entry.ConsoleAddress))).ToString();
            Port = entry.Port;
            TimeStamp = Utils.ClockToDate(entry.TimeStamp);
        }
    }
}
