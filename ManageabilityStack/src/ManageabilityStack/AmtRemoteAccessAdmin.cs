/*
 * Reads and changes the Intel AMT remote access settings: MPS servers, the policies that tie
 * triggers to those servers, and the two user-initiated connection switches. Each public method
 * chooses its path with the same test. If a WS-Management client exists and the core version is
 * 5.0 or later, it uses the typed CIM classes; otherwise it calls RemoteAccessAdminService. Reads
 * fill per-object caches, and successful writes usually clear the matching cache so the next read
 * goes back to firmware. Server and policy objects keep the WS-Management references they were
 * read with, so on the newer path updates and removals need objects returned by GetRemoteServers
 * or GetRemoteAccessPolicies.
 */
#region NameSpaces

using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Management;
using System.Security.Cryptography.X509Certificates;

using ManageabilityStack;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;

#endregion NameSpaces

namespace ManageabilityStack
{
    /// <summary>
    /// Encapsulates all AMT remote access admin functions
    /// </summary>
    public class AmtRemoteAccessAdmin
    {
        #region Helper Classes
        /// <summary>
        /// Encapsulates a AMT MPS server connection
        /// </summary>
        [Serializable]
        public class AmtRemoteAccessServer
        {
            /// <summary>
            /// AMT firmware database handle for this server
            /// </summary>
            public uint Handle;
            /// <summary>
            /// Dns based MPS server name.
            /// </summary>
            public string ServerName;
            /// <summary>
            /// IP based MPS server address.
            /// </summary>
            public IPAddress ServerAddress;
            /// <summary>
            /// Common name associated with server certificate that can be matched with ServerAddress.
            /// </summary>
            public string ServerCommonName;
            /// <summary>
            /// TCP port number on the MPS server
            /// </summary>
            public ushort Port;
            /// <summary>
            /// Certificate database handle for client certificate used in AMT to weblogic mutual authentication.
            /// </summary>
            public uint MutualAuthCertHandle;
            /// <summary>
            /// Stored certificate object for mutual authentication. Unused setting is null.
            /// </summary>
            public AmtSecurityAdmin.AmtStoredCert MutualAuthCert;
            /// <summary>
            /// Username for non mutual authentication
            /// </summary>
            public string Username;
            /// <summary>
            /// Password for user authentication
            /// </summary>
            public string Password;
            /// <summary>
            /// WSMAN system access interface
            /// </summary>
            public AMT_RemoteAccessCredentialContext wsmanContext;

            /// <summary>
            /// AmtRemoteAccessServer constructor
            /// </summary>
            public AmtRemoteAccessServer() { }
            /// <summary>
            /// AmtRemoteAccessServer constructor
            /// </summary>
            /// <param name="handle">AMT firmware database handle for this server</param>
            /// <param name="address">Server address structure</param>
            /// <param name="port">MPS server port number</param>
            /// <param name="auth">Server authentication structure</param>
            public AmtRemoteAccessServer(uint handle, MpsAddressType address, ushort port, AuthType auth)
            {
                // Fills the fields from the firmware's choice structures by testing the runtime
                // type of each Item. A string sets ServerName, and an IpAddressType sets
                // ServerAddress and ServerCommonName. A MutualAuthType sets the certificate
                // handle, and a UserNamePwdType sets the credentials. Any other Item type leaves
                // those fields at their defaults.
                Handle = handle;
                if (address.Item.GetType() == typeof(string))
                {
                    ServerName = (string)address.Item;
                }
                if (address.Item.GetType() == typeof(IpAddressType))
                {
                    IpAddressType ipAddress = (IpAddressType)address.Item;
                    // IPAddress.Parse accepts only an IPv4 or IPv6 literal and throws
                    // FormatException otherwise; the exception is not caught here and leaves the
                    // constructor.
                    ServerAddress = IPAddress.Parse(ipAddress.Ip.Item);
                    ServerCommonName = ipAddress.CN;
                }
                // Only one authentication kind is taken. If the Item is a MutualAuthType, Username
                // and Password stay null.
                if (auth.Item.GetType() == typeof(MutualAuthType))
                {
                    MutualAuthType mutualAuth = (MutualAuthType)auth.Item;
                    MutualAuthCertHandle = mutualAuth.TlsCertHandle;
                }
                else if (auth.Item.GetType() == typeof(UserNamePwdType))
                {
                    UserNamePwdType userNamePwd = (UserNamePwdType)auth.Item;
                    Username = userNamePwd.UserName;
                    Password = userNamePwd.Password;
                }
                Port = port;
            }
            /// <summary>
            /// AmtRemoteAccessServer constructor
            /// </summary>
            /// <param name="handle">AMT firmware database handle</param>
            /// <param name="serverName">Dns based MPS server name</param>
            /// <param name="port">TCP port on MPS server</param>
            /// <param name="username">Username for basic authentication</param>
            /// <param name="password">Password for basic authentication</param>
            public AmtRemoteAccessServer(uint handle, string serverName, ushort port, string username, string password)
            {
                // A server reached by DNS name with credentials. ServerAddress stays null, so the
                // Address property reports the name form.
                Handle = handle;
                ServerName = serverName;
                Port = port;
                Username = username;
                Password = password;
            }
            /// <summary>
            /// AmtRemoteAccessServer constructor
            /// </summary>
            /// <param name="handle">AMT firmware database handle</param>
            /// <param name="serverAddress">IP based MPS server address</param>
            /// <param name="commonName">MPS server certificate common name</param>
            /// <param name="port">TCP port on MPS server</param>
            /// <param name="username">Username for basic authentication</param>
            /// <param name="password">Password for basic authentication</param>
            public AmtRemoteAccessServer(uint handle, IPAddress serverAddress, string commonName, ushort port, string username, string password)
            {
                // An IP-addressed server with credentials. Because ServerAddress is set, Address
                // reports the IP form together with this common name.
                Handle = handle;
                ServerAddress = serverAddress;
                ServerCommonName = commonName;
                Port = port;
                Username = username;
                Password = password;
            }
            /// <summary>
            /// AmtRemoteAccessServer constructor
            /// </summary>
            /// <param name="handle">AMT firmware database handle</param>
            /// <param name="serverName">Dns based MPS server name</param>
            /// <param name="port">TCP port on MPS server</param>
            /// <param name="mutualAuthCertHandle">AMT database handle for client certificate</param>
            public AmtRemoteAccessServer(uint handle, string serverName, ushort port, uint mutualAuthCertHandle)
            {
                // A certificate-authenticated server reached by name. Username and Password stay
                // null, so Authentication reports mutual authentication with this certificate
                // handle.
                Handle = handle;
                ServerName = serverName;
                Port = port;
                MutualAuthCertHandle = mutualAuthCertHandle;
            }
            /// <summary>
            /// AmtRemoteAccessServer constructor
            /// </summary>
            /// <param name="handle">AMT firmware database handle</param>
            /// <param name="serverAddress">IP based MPS server address</param>
            /// <param name="commonName">MPS server certificate common name</param>
            /// <param name="port">TCP port on MPS server</param>
            /// <param name="mutualAuthCertHandle">AMT database handle for client certificate</param>
            public AmtRemoteAccessServer(uint handle, IPAddress serverAddress, string commonName, ushort port, uint mutualAuthCertHandle)
            {
                // An IP-addressed server with certificate authentication. Address uses the IP
                // form, and Authentication reports the certificate handle.
                Handle = handle;
                ServerAddress = serverAddress;
                ServerCommonName = commonName;
                Port = port;
                MutualAuthCertHandle = mutualAuthCertHandle;
            }
            /// <summary>
            /// Gets the current server setting structure
            /// </summary>
            public MpsAddressType Address
            {
                get
                {
                    // The IP form wins whenever ServerAddress is set, even if ServerName is also
                    // set. Otherwise the name form is returned, and it holds null if neither was
                    // set.
                    if (ServerAddress != null)
                    {
                        IpAddressType ipAddress = new IpAddressType();
                        ipAddress.Ip = new NodeAddressType();
                        ipAddress.Ip.Item = ServerAddress.ToString();
                        ipAddress.Ip.ItemElementName = EventItemChoiceType.IPv4Address;
                        ipAddress.CN = ServerCommonName;
                        return new MpsAddressType { Item = ipAddress };
                    }
                    else
                    {
                        return new MpsAddressType { Item = ServerName };
                    }
                }
            }
            /// <summary>
            /// Gets the current authentication setting structure
            /// </summary>
            public AuthType Authentication
            {
                get
                {
                    UserNamePwdType up;
                    MutualAuthType ma;
                    // Credentials are reported only when both Username and Password are non-null.
                    // If either is null, the result is mutual authentication with
                    // MutualAuthCertHandle, which is zero if it was never set.
                    if (Username != null && Password != null)
                    {
                        up = new UserNamePwdType();
                        up.UserName = Username;
                        up.Password = Password;
                        return new AuthType { Item = up };
                    }
                    else
                    {
                        ma = new MutualAuthType();
                        ma.TlsCertHandle = MutualAuthCertHandle;
                        return new AuthType { Item = ma };
                    }
                }
            }
        }
        /// <summary>
        /// Encapsulates a AMT remote access policy
        /// </summary>
        public class AmtRemoteAccessPolicy
        {
            /// <summary>
            /// AMT firmware database handle for this policy
            /// </summary>
            public uint Handle;
            /// <summary>
            /// Maximum remote access tunnel lifetime
            /// </summary>
            public uint TunnelLifeTime;
            /// <summary>
            /// Remote access connection trigger type
            /// </summary>
            public AmtRemoteAccessTrigger Trigger;
            /// <summary>
            /// AMT firmware database handle for the remote access servers that the
            /// remote access policy applies to.
            /// </summary>
            public uint[] Servers;
            /// <summary>
            /// Everynow periodic timer value
            /// </summary>
            public uint PeriodicTimer;
            /// <summary>
            /// WSMAN object interface reference for this rule.
            /// </summary>
            public AMT_RemoteAccessPolicyRule WsmanRef;

            /// <summary>
            /// AmtRemoteAccessPolicy constructor
            /// </summary>
            /// <param name="handle">AMT firmware database handle for this policy rule</param>
            /// <param name="tunnelLifeTime">Maximum tunnel lifetime before tunnel must be reestablished</param>
            /// <param name="trigger">Remote access connection trigger type</param>
            /// <param name="servers">AMT firmware database handle for the remote access servers that the
            /// remote access policy applies to.</param>
            /// <param name="data">Extended data</param>
            public AmtRemoteAccessPolicy(uint handle, uint tunnelLifeTime, AmtRemoteAccessTrigger trigger, uint[] servers, byte[] data)
            {
                // Handle is whatever the caller passes. On the WS-Management read path it holds
                // the trigger value; see GetRemoteAccessPolicies.
                Handle = handle;
                TunnelLifeTime = tunnelLifeTime;
                Trigger = trigger;
                Servers = servers;
                // Extended data is decoded only for periodic triggers. Other triggers, null data,
                // or a length other than 4 or 8 bytes (including empty) leave PeriodicTimer at
                // zero.
                if (Trigger == AmtRemoteAccessTrigger.PERIODIC && data != null)
                {
                    if (data.Length == 4)
                    {
                        // ToInt32 reads bytes in host order and NetworkToHostOrder reverses them,
                        // so the four bytes are read as big-endian: 00 00 00 3C gives 60.
                        PeriodicTimer = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, 0));
                    }
                    else if (data.Length == 8)
                    {
                        // Eight bytes are read as a big-endian long in the same way, then cast to
                        // uint, which keeps only the low 32 bits.
                        PeriodicTimer = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt64(data, 0));
                    }
                }
            }
            /// <summary>
            /// Encodes the extended data sent to firmware by the add and update methods.
            /// PeriodicTimer is a uint, which has no HostToNetworkOrder overload of its own, so it
            /// widens to long. The result is eight big-endian bytes: 60 becomes 00 00 00 00 00 00
            /// 00 3C, a form the constructor also accepts. Triggers other than periodic get an
            /// empty array.
            /// </summary>
            public byte[] GetData()
            {
                if (Trigger == AmtRemoteAccessTrigger.PERIODIC)
                {
                    return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(PeriodicTimer));
                }
                return new byte[0];
            }
        }
        /// <summary>
        /// Remote access triggers
        /// </summary>
        public enum AmtRemoteAccessTrigger : int { USERINITIATED = 0, ALERT = 1, PERIODIC = 2 }
        #endregion Helper Classes
        #region Private Data
        /// <summary>
        /// Supplies the path test (WsMan, CoreVersion), the LimitedFeatures switch, and
        /// SecurityAdmin for certificate lookup when a server is added.
        /// </summary>
        private AmtSystem system;
        /// <summary>
        /// True only after FetchCache has read servers, policies and both interface switches
        /// without an exception. ClearCache resets it; the single write methods do not.
        /// </summary>
        bool cached;
        /// <summary>
        /// The older web-service interface, used whenever the WS-Management test fails. Dispose
        /// sets it to null.
        /// </summary>
        RemoteAccessAdminService service;
        /// <summary>
        /// Null means not loaded. An empty array means a loaded, empty list, which the get method
        /// returns without calling firmware.
        /// </summary>
        AmtRemoteAccessPolicy[] RemoteAccessPoliciesCache;
        public bool IsCached() { return cached; }
        AmtRemoteAccessServer[] RemoteServersCache;
        /// <summary>
        /// Indexed by source 0 or 1. A value counts only while the matching entry of the Set array
        /// is true.
        /// </summary>
        private bool[] UserInitiatedInterfaceConfigurationCache = new bool[2];
        /// <summary>
        /// Says per source whether the value array holds a firmware reading; new bool[2] means
        /// neither source is known.
        /// </summary>
        private bool[] UserInitiatedInterfaceConfigurationCacheSet = new bool[2];
        #endregion Private Data
        #region Public Methods
        /// <summary>
        /// AmtRemoteAccessAdmin constructor
        /// </summary>
        /// <param name="system">Object that encapsulates the system</param>
        /// <param name="service">AMT web service interface for remote access admin functions</param>
        public AmtRemoteAccessAdmin(AmtSystem system, RemoteAccessAdminService service)
        {
            // Nothing is loaded here; every list is fetched lazily on the first get call.
            this.system = system;
            this.service = service;
        }
        /// <summary>
        /// Closes windows handles associated with this object.
        /// </summary>
        public void Dispose()
        {
            // A second call finds service already null and does nothing.
            if (service != null)
            {
                service.Dispose();
            }
            service = null;
        }
        /// <summary>
        /// Clears AMT access admin database cache
        /// </summary>
        public void ClearCache()
        {
            // Null lists and fresh flag arrays make every get method query firmware again.
            cached = false;
            RemoteServersCache = null;
            RemoteAccessPoliciesCache = null;
            UserInitiatedInterfaceConfigurationCache = new bool[2];
            UserInitiatedInterfaceConfigurationCacheSet = new bool[2];
        }
        /// <summary>
        /// Updates all information in the AMT access admin database cache
        /// </summary>
        public void FetchCache()
        {
            try
            {
                bool enabled;
                AmtRemoteAccessServer[] serversRef;
                // Each get call fills its own cache as a side effect. A failure partway leaves the
                // earlier caches filled while cached stays false.
                if (GetRemoteServers(out serversRef) != AmtCallStatus.SUCCESS) return;
                AmtRemoteAccessPolicy[] policiesRef;
                if (GetRemoteAccessPolicies(out policiesRef) != AmtCallStatus.SUCCESS) return;
                // The statuses of these two reads are not checked, so a failed interface read
                // still lets cached become true.
                GetUserInitiatedInterfaceConfiguration(0u, out enabled);
                GetUserInitiatedInterfaceConfiguration(1u, out enabled);
                // Set only when both lists were read and no fetch threw. A failed fetch leaves
                // cached false, and the exception is swallowed.
                cached = true;
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Get the list of remote servers from the AMT access admin database
        /// </summary>
        /// <param name="remoteServers">Reference to the MPS server list</param>
        /// <returns>Status of request to get the MPS server list</returns>
        public AmtCallStatus GetRemoteServers(out AmtRemoteAccessServer[] remoteServers)
        {
            // A cached list, including an empty one, is returned as the same array instance, so
            // all callers share it.
            if (RemoteServersCache != null)
            {
                remoteServers = RemoteServersCache;
                return AmtCallStatus.SUCCESS;
            }
            // With limited features, an empty list is cached and reported as success without any
            // firmware call.
            if (system.LimitedFeatures)
            {
                RemoteServersCache = remoteServers = new AmtRemoteAccessServer[0];
                return AmtCallStatus.SUCCESS;
            }
            remoteServers = null;
            // Newer path. Each credential context pairs a remote access point
            // (ElementProvidingContext) with either a username/password record or a certificate
            // (ElementInContext).
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                Collection<AMT_RemoteAccessCredentialContext> context = null;
                try
                {
                    // If enumeration fails, the error goes to the WS-Management handler and the
                    // method returns without touching the cache.
                    context = AMT_RemoteAccessCredentialContext.Enumerate(system.WsMan.Client);
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                ArrayList list = new ArrayList();
                if (context != null && context.Count > 0)
                {
                    foreach (AMT_RemoteAccessCredentialContext c in context)
                    {
                        AmtRemoteAccessServer remoteServer = null;
                        AMT_ManagementPresenceRemoteSAP mpRemoteSAP = null;
                        AMT_MPSUsernamePassword mpsUsernamePassword = null;
                        AMT_PublicKeyCertificate publicKeyCertificate = null;
                        try {
                            mpRemoteSAP = new AMT_ManagementPresenceRemoteSAP(system.WsMan.Client);
                            mpRemoteSAP.Get(c.ElementProvidingContext);
                            // The credential kind is chosen by whether the ResourceURI text of the
                            // reference contains a class name. If it contains neither name, both
                            // credential objects stay null.
                            if (c.ElementInContext.referenceParameters.ResourceURI.Contains("AMT_MPSUsernamePassword"))
                            {
                                mpsUsernamePassword = new AMT_MPSUsernamePassword(system.WsMan.Client);
                                mpsUsernamePassword.Get(c.ElementInContext);
                            }
                            else if (c.ElementInContext.referenceParameters.ResourceURI.Contains("AMT_PublicKeyCertificate"))
                            {
                                publicKeyCertificate = new AMT_PublicKeyCertificate(system.WsMan.Client);
                                publicKeyCertificate.Get(c.ElementInContext);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure reading any part of one context skips only that server;
                            // the rest of the list is still built.
                            if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                            continue;
                        }
                        // CNExist selects the address form. Without a common name, AccessInfo is
                        // kept as a DNS name. With one, AccessInfo is parsed as an IP address and
                        // paired with the CN.
                        if (!mpRemoteSAP.CNExist)
                        {
                            if (mpsUsernamePassword == null)
                            {
                                // Certificate case. Both the server handle and the certificate
                                // handle are the trailing numbers of the firmware names, taken by
                                // GetHandleFromString.
                                remoteServer = new AmtRemoteAccessServer(GetHandleFromString(mpRemoteSAP.Name),
                                    mpRemoteSAP.AccessInfo,
                                    mpRemoteSAP.Port,
                                    GetHandleFromString(publicKeyCertificate.InstanceID));
                            }
                            else
                            {
                                // A missing RemoteID becomes null and a missing Secret becomes an
                                // empty string. With a null username, the Authentication property
                                // would later report mutual authentication.
                                remoteServer = new AmtRemoteAccessServer(GetHandleFromString(mpRemoteSAP.Name),
                                    mpRemoteSAP.AccessInfo,
                                    mpRemoteSAP.Port,
                                    mpsUsernamePassword.RemoteIDExist ? mpsUsernamePassword.RemoteID : null,
                                    mpsUsernamePassword.SecretExist ? mpsUsernamePassword.Secret : string.Empty);
                            }
                        }
                        else
                        {
                            if (mpsUsernamePassword == null)
                            {
                                remoteServer = new AmtRemoteAccessServer(GetHandleFromString(mpRemoteSAP.Name),
                                    IPAddress.Parse(mpRemoteSAP.AccessInfo),
                                    mpRemoteSAP.CN,
                                    mpRemoteSAP.Port,
                                    GetHandleFromString(publicKeyCertificate.InstanceID));
                            }
                            else
                            {
                                remoteServer = new AmtRemoteAccessServer(GetHandleFromString(mpRemoteSAP.Name),
                                    IPAddress.Parse(mpRemoteSAP.AccessInfo),
                                    mpRemoteSAP.CN,
                                    mpRemoteSAP.Port,
                                    mpsUsernamePassword.RemoteIDExist ? mpsUsernamePassword.RemoteID : null,
                                    mpsUsernamePassword.SecretExist ? mpsUsernamePassword.Secret : string.Empty);
                            }
                        }
                        if (remoteServer != null)
                        {
                            // The context is kept so that UpdateRemoteServer and
                            // RemoveRemoteServer can reach this server's WS-Management instances
                            // later.
                            remoteServer.wsmanContext = c;
                            list.Add(remoteServer);
                        }
                    }
                }
                // The cache is filled and success is returned even when some contexts were
                // skipped.
                RemoteServersCache = (AmtRemoteAccessServer[])list.ToArray(typeof(AmtRemoteAccessServer));
                remoteServers = RemoteServersCache;
                return AmtCallStatus.SUCCESS;
            }
            else
            {
                UInt32[] handleList = null;
                // Older path. It lists the handles first and then fetches each entry; a failed
                // enumeration returns its status and caches nothing.
                AmtCallStatus ret = (AmtCallStatus)service.EnumerateMpServers(out handleList);
                if (ret != AmtCallStatus.SUCCESS)
                {
                    return ret;
                }
                ArrayList l = new ArrayList();
                if (handleList != null)
                {
                    foreach (UInt32 handle in handleList)
                    {
                        MpsAddressType address;
                        UInt16 port;
                        AuthType authentication;
                        // An entry whose fetch fails is left out silently, and the overall result
                        // is still success.
                        ret = (AmtCallStatus)service.GetMpServer(handle, out address, out port, out authentication);
                        if (ret == AmtCallStatus.SUCCESS)
                        {
                            l.Add(new AmtRemoteAccessServer(handle, address, port, authentication));
                        }
                    }
                }
                RemoteServersCache = (AmtRemoteAccessServer[])l.ToArray(typeof(AmtRemoteAccessServer));
                remoteServers = RemoteServersCache;
                return AmtCallStatus.SUCCESS;
            }
        }
        /// <summary>
        /// Takes the text after the last colon, then the text after the last space, and parses it
        /// as a number. For "ab:cd 12" the colon loop leaves "cd 12", the space loop leaves "12",
        /// and the result is 12. A trailing space as in "ab 12 " leaves an empty string, so
        /// uint.Parse throws, as it does for non-numeric or too-large text. A null string throws as
        /// soon as IndexOf is called.
        /// </summary>
        public uint GetHandleFromString(string str)
        {
            int i = str.IndexOf(':');
            while (i >= 0)
            {
                str = str.Substring(i+1);
                i = str.IndexOf(':');
            }
            // This loop runs after the colon loop, so spaces that come before the last colon never
            // matter.
            i = str.IndexOf(' ');
            while (i >= 0)
            {
                str = str.Substring(i + 1);
                i = str.IndexOf(' ');
            }

            return uint.Parse(str);
        }
        /// <summary>
        /// Removes the specified remote server from the AMT access admin database.
        /// </summary>
        /// <param name="server">Object that contains the database handle number of the MPS
        /// server that should be removed from the AMT access admin database.</param>
        /// <returns>Status of request to remove the specified server from the AMT
        /// access admin database.</returns>
        public AmtCallStatus RemoveRemoteServer(AmtRemoteAccessServer server)
        {
            // Deletes the access point that the context refers to. On this path the server must
            // come from GetRemoteServers, because a server built by a constructor has no
            // wsmanContext.
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    system.WsMan.Client.Delete(server.wsmanContext.ElementProvidingContext);
                    RemoteServersCache = null;
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // Older path. It removes by Handle and clears the cache only on success.
                uint ret = service.RemoveMpServer(server.Handle);
                if (ret == (uint)AmtCallStatus.SUCCESS) RemoteServersCache = null;
                return (AmtCallStatus)ret;
            }
        }
        /// <summary>
        /// Adds a new remote access server to the AMT access admin database
        /// </summary>
        /// <param name="server">Object that encapsulates the remote server to be added to the AMT
        /// access admin database.</param>
        /// <returns>Status of request to add the specified remote server to the AMT
        /// access admin database.</returns>
        public AmtCallStatus AddRemoteServer(AmtRemoteAccessServer server)
        {
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    AMT_RemoteAccessService remoteAccessService = new AMT_RemoteAccessService(system.WsMan.Client);
                    String accessInfo = null;
                    UInt16 infoFormat;
                    UInt32 authMethod;
                    CimReference cert = null;
                    String username = null;
                    String password = null;
                    String commonName = null;
                    CimReference outReference = null;
                    // An empty common name is sent as null, the same as no name.
                    if (server.ServerCommonName != null && server.ServerCommonName.Length > 0)
                    {
                        commonName = server.ServerCommonName;
                    }
                    // A non-empty Username selects method 2 and sends the credentials. Otherwise
                    // method 1 is used with a certificate, and Password is not sent.
                    if (server.Username != null && server.Username.Length > 0)
                    {
                        authMethod = 2;
                        username = server.Username;
                        password = server.Password;
                    }
                    else
                    {
                        authMethod = 1;
                        // A stored certificate object takes priority over MutualAuthCertHandle.
                        if (server.MutualAuthCert != null)
                        {
                            cert = server.MutualAuthCert.Endpoint;
                        }
                        else
                        {
                            AmtSecurityAdmin.AmtStoredCert[] certs;
                            // Otherwise the handle is looked up in the certificate store. With
                            // duplicate handles the last match wins, and no match returns
                            // FAILED_WEB_CALL before anything is written.
                            if (system.SecurityAdmin.CertStoreGetCertificates(out certs) != AmtCallStatus.SUCCESS)
                            {
                                return AmtCallStatus.FAILED_WEB_CALL;
                            }
                            foreach (AmtSecurityAdmin.AmtStoredCert x in certs)
                            {
                                if (x.Handle == server.MutualAuthCertHandle)
                                {
                                    cert = x.Endpoint;
                                }
                            }
                            if (cert == null)
                            {
                                return AmtCallStatus.FAILED_WEB_CALL;
                            }
                        }
                    }
                    if (server.ServerAddress != null) 
                    {
                        // Format code 3 is used for an IPv4 address, 4 for IPv6, and 201 for a DNS
                        // name when no address is set.
                        infoFormat = 3;
                        if (server.ServerAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            infoFormat = 4;
                        }
                        accessInfo = server.ServerAddress.ToString();
                    }
                    else
                    {
                        infoFormat = 201;
                        accessInfo = server.ServerName;
                    }

                    // outReference is not read, so the new server's handle is known only after the
                    // list is read again.
                    uint ret = remoteAccessService.AddMpServer(accessInfo, infoFormat, server.Port, authMethod, cert, username, password, commonName, out outReference);
                    // The cache is cleared whatever the status, so even a failed add forces a
                    // reload.
                    RemoteServersCache = null;
                    return (AmtCallStatus)ret;
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // The out argument writes the firmware's new handle into the caller's server
                // object.
                uint ret = service.AddMpServer(server.Address, server.Port, server.Authentication, out server.Handle);
                RemoteServersCache = null;
                return (AmtCallStatus)ret;
            }
        }
        /// <summary>
        /// Modifies an existing remote server in the AMT access admin database
        /// </summary>
        /// <param name="server">Object that encapsulates the remote server to be modified in the
        /// AMT access admin database.</param>
        /// <returns>Status of request to modify the specified remote server in the AMT
        /// access admin database.</returns>
        public AmtCallStatus UpdateRemoteServer(AmtRemoteAccessServer server)
        {
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    AMT_ManagementPresenceRemoteSAP mpRemoteSAP = new AMT_ManagementPresenceRemoteSAP(system.WsMan.Client);
                    // Reads the current access point first, so Put writes back every field not
                    // changed here.
                    mpRemoteSAP.Get(server.wsmanContext.ElementProvidingContext);
                    // A non-empty ServerName wins and is written with format 201. Otherwise
                    // ServerAddress must be set, and it is written as format 3 or 4 together with
                    // its common name.
                    if (!String.IsNullOrEmpty(server.ServerName))
                    {
                        mpRemoteSAP.InfoFormat = 201;
                        mpRemoteSAP.AccessInfo = server.ServerName;
                    }
                    else
                    {
                        mpRemoteSAP.InfoFormat = 3;
                        if (server.ServerAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            mpRemoteSAP.InfoFormat = 4;
                        }
                        mpRemoteSAP.AccessInfo = server.ServerAddress.ToString();
                        mpRemoteSAP.CN = server.ServerCommonName;
                    }
                    mpRemoteSAP.Port = server.Port;
                    // Address and port are written before the credential step, so a NOT_PERMITTED
                    // result below still leaves them changed in firmware.
                    mpRemoteSAP.Put();

                    // The authentication kind cannot switch. Credentials are rewritten only when
                    // the stored context already refers to a username/password record.
                    if (!String.IsNullOrEmpty(server.Username) && (server.wsmanContext.ElementInContext.GetReferenceType() == typeof(AMT_MPSUsernamePassword)))
                    {
                        AMT_MPSUsernamePassword mpsUsernamePassword = new AMT_MPSUsernamePassword(system.WsMan.Client);
                        mpsUsernamePassword.Get(server.wsmanContext.ElementInContext);
                        mpsUsernamePassword.RemoteID = server.Username;
                        mpsUsernamePassword.Secret = server.Password;
                        mpsUsernamePassword.Put();
                    }
                    else if (String.IsNullOrEmpty(server.Username) && (server.wsmanContext.ElementInContext.GetReferenceType() == typeof(AMT_PublicKeyCertificate)))
                    {
                        // Certificate case. The context is pointed at the certificate named by
                        // MutualAuthCert, which must be set; if it is null, the exception is
                        // caught and FAILED_WEB_CALL is returned.
                        AMT_PublicKeyCertificate publicKeyCertificate = new AMT_PublicKeyCertificate(system.WsMan.Client);
                        publicKeyCertificate.Get(server.MutualAuthCert.Endpoint);
                        server.wsmanContext.ElementInContext = publicKeyCertificate.Reference;
                        server.wsmanContext.Put();
                    }
                    else
                    {
                        // Reached when the requested authentication kind differs from the one
                        // stored in the context.
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Warning, "Unable to change MPS authentication modes.");
                        return AmtCallStatus.NOT_PERMITTED;
                    }
                    RemoteServersCache = null;
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // Older path. It sends the Address and Authentication structures built from the
                // current fields; those properties decide which form wins.
                uint ret = service.UpdateMpServer(server.Handle, server.Address, server.Port, server.Authentication);
                if (ret == (uint)AmtCallStatus.SUCCESS) RemoteServersCache = null;
                return (AmtCallStatus)ret;
            }
        }
        /// <summary>
        /// Gets the list of remote access policies from the AMT access admin database
        /// </summary>
        /// <param name="remotePolicies">Reference to the list of remote access policies</param>
        /// <returns>Status of request to get the list of remote access policies</returns>
        public AmtCallStatus GetRemoteAccessPolicies(out AmtRemoteAccessPolicy[] remotePolicies)
        {
            // Follows the same cache and limited-features rules as GetRemoteServers.
            if (RemoteAccessPoliciesCache != null)
            {
                remotePolicies = RemoteAccessPoliciesCache;
                return AmtCallStatus.SUCCESS;
            }
            if (system.LimitedFeatures)
            {
                RemoteAccessPoliciesCache = remotePolicies = new AmtRemoteAccessPolicy[0];
                return AmtCallStatus.SUCCESS;
            }
            remotePolicies = null;
            ArrayList list = new ArrayList();
            // Newer path. Each association row links one rule to one access point, so a rule with
            // several servers appears in several rows.
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                Collection<AMT_RemoteAccessPolicyAppliesToMPS> policies = null;
                try
                {
                    policies = AMT_RemoteAccessPolicyAppliesToMPS.Enumerate(system.WsMan.Client);
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                if (policies != null && policies.Count > 0)
                {
                    foreach (AMT_RemoteAccessPolicyAppliesToMPS p in policies)
                    {
                        AMT_RemoteAccessPolicyRule policy = null;
                        AMT_ManagementPresenceRemoteSAP mp = null;
                        try
                        {
                            policy = new AMT_RemoteAccessPolicyRule(system.WsMan.Client);
                            policy.Get(p.PolicySet);

                            mp = new AMT_ManagementPresenceRemoteSAP(system.WsMan.Client);
                            mp.Get(p.ManagedElement);

                            // Rows are merged by trigger value: Handle is set to policy.Trigger,
                            // and a later row with the same trigger appends its server. Two rows
                            // with trigger 2 for access points named "x 1" and "x 3" give one
                            // policy with Handle 2 and Servers {1, 3}.
                            int existingPolicyIndex = -1;
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (((AmtRemoteAccessPolicy)list[i]).Handle == policy.Trigger)
                                {
                                    existingPolicyIndex = i;
                                }
                            }
                            if (existingPolicyIndex >= 0)
                            {
                                AmtRemoteAccessPolicy currentPolicy = (AmtRemoteAccessPolicy)list[existingPolicyIndex];
                                // An array cannot grow, so the server list is copied into a new
                                // array one element longer.
                                UInt32[] servers = new UInt32[currentPolicy.Servers.Length + 1];
                                currentPolicy.Servers.CopyTo(servers, 0);
                                servers[servers.Length - 1] = GetHandleFromString(mp.Name);
                                currentPolicy.Servers = servers;
                            }
                            else
                            {
                                // Missing extended data becomes an empty array, which leaves
                                // PeriodicTimer at zero. WsmanRef keeps the rule read from the
                                // first row with this trigger.
                                AmtRemoteAccessPolicy newPolicy = new AmtRemoteAccessPolicy(policy.Trigger, policy.TunnelLifeTime, (AmtRemoteAccessTrigger)policy.Trigger, new UInt32[] { GetHandleFromString(mp.Name) }, policy.ExtendedDataExist ? policy.ExtendedData : new byte[0]);
                                newPolicy.WsmanRef = policy;
                                list.Add(newPolicy);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failed row is skipped, and rows already merged stay in the list.
                            if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                            continue;
                        }
                    }
                }
            }
            else
            {
                uint[] handleList;
                // Older path. A failed enumeration returns its status with the cache still null,
                // and failed single fetches are left out.
                AmtCallStatus ret = (AmtCallStatus)service.EnumerateRemoteAccessPolicies(out handleList);
                if (ret != AmtCallStatus.SUCCESS)
                {
                    return ret;
                }
                if (handleList != null)
                {
                    foreach (uint handle in handleList)
                    {
                        uint tunnelLifeTime;
                        uint trigger;
                        uint[] remoteServers;
                        byte[] data;
                        ret = (AmtCallStatus)service.GetRemoteAccessPolicy(handle, out tunnelLifeTime, out trigger, out remoteServers, out data);
                        if (ret == AmtCallStatus.SUCCESS)
                        {
                            list.Add(new AmtRemoteAccessPolicy(handle, tunnelLifeTime, (AmtRemoteAccessTrigger)trigger, remoteServers, data));
                        }
                    }
                }
            }
            // Both paths end here, so the cache holds whatever was collected, even if some rows
            // were skipped.
            RemoteAccessPoliciesCache = (AmtRemoteAccessPolicy[])list.ToArray(typeof(AmtRemoteAccessPolicy));
            remotePolicies = RemoteAccessPoliciesCache;
            return AmtCallStatus.SUCCESS;
        }
        /// <summary>
        /// Removes a remote access policy from the AMT access admin database
        /// </summary>
        /// <param name="policy">Object that contains the database handle of the policy to be
        /// removed from the AMT access admin database.</param>
        /// <returns>Status of request to remove the specified remote access policy from the
        /// AMT access admin database.</returns>
        public AmtCallStatus RemoveRemoteAccessPolicy(AmtRemoteAccessPolicy policy)
        {
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    // Deletes the rule itself through WsmanRef, so all of that rule's server links
                    // go with it. The policy must come from GetRemoteAccessPolicies.
                    system.WsMan.Client.Delete(policy.WsmanRef.Reference);
                    RemoteAccessPoliciesCache = null;
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                uint ret = service.RemoveRemoteAccessPolicy(policy.Handle);
                if (ret == (uint)AmtCallStatus.SUCCESS) RemoteAccessPoliciesCache = null;
                return (AmtCallStatus)ret;
            }
        }
        /// <summary>
        /// Adds a new remote access policy to the AMT access admin database
        /// </summary>
        /// <param name="policy">Object that contains the remote access policy to be
        /// added to the AMT access admin database</param>
        /// <returns>Status of request to add the specified remote access policy to the
        /// AMT access admin database</returns>
        public AmtCallStatus AddRemoteAccessPolicy(AmtRemoteAccessPolicy policy)
        {
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    AmtRemoteAccessServer[] remoteServerList;
                    // Server handles must be turned into access-point references, so the server
                    // list is read, from cache if it is loaded.
                    AmtCallStatus serversStatus = GetRemoteServers(out remoteServerList);
                    if (serversStatus != AmtCallStatus.SUCCESS)
                    {
                        return serversStatus;
                    }
                    ArrayList servers = new ArrayList();
                    // A policy handle that matches no server is dropped without error. If none
                    // match, the rule is sent with an empty server array.
                    foreach (uint handle in policy.Servers)
                    {
                        foreach (AmtRemoteAccessServer s in remoteServerList)
                        {
                            if (s.Handle == handle)
                            {
                                servers.Add(s.wsmanContext.ElementProvidingContext);
                            }
                        }
                    }

                    AMT_RemoteAccessService remoteAccessService = new AMT_RemoteAccessService(system.WsMan.Client);
                    CimReference outpolicyRuleRef = null;
                    // The trigger is sent as UInt16 and the extended data comes from GetData; the
                    // returned rule reference is not read.
                    AmtCallStatus ret = (AmtCallStatus)remoteAccessService.AddRemoteAccessPolicyRule((UInt16)policy.Trigger, policy.TunnelLifeTime, policy.GetData(), (CimReference[])servers.ToArray(typeof(CimReference)), out outpolicyRuleRef);
                    if (ret != AmtCallStatus.SUCCESS)
                    {
                        return ret;
                    }
                    // The cache is cleared only on success, so a failed add keeps the old list.
                    RemoteAccessPoliciesCache = null;
                    return ret;
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // The out argument stores the firmware's new handle in policy.Handle.
                uint ret = service.AddRemoteAccessPolicy((uint)policy.Trigger, policy.TunnelLifeTime, policy.Servers, policy.GetData(), out policy.Handle);
                if (ret == (uint)AmtCallStatus.SUCCESS) RemoteAccessPoliciesCache = null;
                return (AmtCallStatus)ret;
            }
        }
        /// <summary>
        /// Modifies an existing remote access policy in the AMT access 
        /// admin database
        /// </summary>
        /// <param name="policy">Object that contains the remote access policy to be added
        /// to the AMT access admin database</param>
        /// <returns>Status of request to modify the specified existing remote access
        /// policy in the AMT access admin database.</returns>
        public AmtCallStatus UpdateRemoteAccessPolicy(AmtRemoteAccessPolicy policy)
        {
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    // The newer path has no in-place update, so the rule is deleted and created
                    // again from the same object. A failed delete returns early. A failed add
                    // returns its status with the old rule already gone and the cache already
                    // cleared by the delete.
                    AmtCallStatus ret = RemoveRemoteAccessPolicy(policy);
                    if (ret != AmtCallStatus.SUCCESS)
                    {
                        return ret;
                    }
                    ret = AddRemoteAccessPolicy(policy);
                    return ret;
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // Older path. It updates in place by Handle and does not send the trigger; the
                // cache is cleared whatever the status.
                uint ret = service.UpdateRemoteAccessPolicy(policy.Handle, policy.TunnelLifeTime, policy.Servers, policy.GetData());
                RemoteAccessPoliciesCache = null;
                return (AmtCallStatus)ret;
            }
        }
        /// <summary>
        /// Closes the active remote access connection
        /// </summary>
        /// <returns>Status of closing the current remote access connection</returns>
        public AmtCallStatus CloseRemoteAccessConnection()
        {
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    AMT_RemoteAccessService remoteAccessService = new AMT_RemoteAccessService(system.WsMan.Client);
                    // The firmware status is returned as is; only exceptions become
                    // FAILED_WEB_CALL.
                    return (AmtCallStatus)remoteAccessService.CloseRemoteAccessConnection();
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                return (AmtCallStatus)service.CloseRemoteAccessConnection();
            }
        }
        /// <summary>
        /// Sets the switch for one source. Only sources 0 and 1 exist, and limited-feature systems
        /// are refused before any firmware call.
        /// </summary>
        public AmtCallStatus EnableUserInitiatedInterface(uint source, bool enabled)
        {
            if (source >= 2||system.LimitedFeatures)
            {
                return AmtCallStatus.NOT_PERMITTED;
            }
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                // Firmware holds both sources in one state value, so the source that is not
                // changing is read first to keep its setting. That read's status is not checked,
                // and a failed read yields false for that source.
                bool enabledUser;
                if (source == 0u)
                {
                    enabledUser = enabled;
                }
                else
                {
                    GetUserInitiatedInterfaceConfiguration(0u, out enabledUser);
                }
                bool enabledServer;
                if (source == 1u)
                {
                    enabledServer = enabled;
                }
                else
                {
                    GetUserInitiatedInterfaceConfiguration(1u, out enabledServer);
                }
                // The state value is 0x8000 plus bit 0 for source 0 and bit 1 for source 1.
                // Turning source 1 on while source 0 is on gives 0x8003; with both off the value
                // stays 0x8000.
                UInt16 enabledState = 0x8000;
                if (enabledUser == true && enabledServer == false) enabledState = 0x8001;
                if (enabledUser == false && enabledServer == true) enabledState = 0x8002;
                if (enabledUser == true && enabledServer == true) enabledState = 0x8003;
                try
                {
                    AMT_UserInitiatedConnectionService uicService = new AMT_UserInitiatedConnectionService(system.WsMan.Client);
                    CimReference job;
                    // The job reference is not read, and a status other than success leaves the
                    // cache flags unchanged.
                    AmtCallStatus ret = (AmtCallStatus)uicService.RequestStateChange(enabledState, null, out job);
                    if (ret != AmtCallStatus.SUCCESS)
                    {
                        return ret;
                    }
                    // Marks both sources as not cached, so the next read of either queries the
                    // firmware again.
                    UserInitiatedInterfaceConfigurationCacheSet = new bool[2];
                    return ret;
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // Older path. It sets one source directly and, on success, caches just that
                // source.
                uint ret = service.EnableUserInitiatedInterface(source, enabled);
                if (ret == (uint)AmtCallStatus.SUCCESS)
                {
                    UserInitiatedInterfaceConfigurationCache[source] = enabled;
                    UserInitiatedInterfaceConfigurationCacheSet[source] = true;
                }
                return (AmtCallStatus)ret;
            }
        }
        /// <summary>
        /// Returns one source's switch from the cache when it is known, otherwise from firmware.
        /// With limited features it reports true without caching.
        /// </summary>
        public AmtCallStatus GetUserInitiatedInterfaceConfiguration(uint source, out bool enabled)
        {
            // The arrays are indexed before any range check, so source must be 0 or 1 here; 2 or
            // more makes this access throw IndexOutOfRangeException.
            if (UserInitiatedInterfaceConfigurationCacheSet[source])
            {
                enabled = UserInitiatedInterfaceConfigurationCache[source];
                return AmtCallStatus.SUCCESS;
            }
            if (system.LimitedFeatures)
            {
                enabled = true;
                return AmtCallStatus.SUCCESS;
            }
            enabled = false;
            if (system.WsMan != null && system.CoreVersion >= 5.0f)
            {
                try
                {
                    // Only the first service instance is read, and one reading fills the cache for
                    // both sources at once.
                    Collection<AMT_UserInitiatedConnectionService> uicServices = AMT_UserInitiatedConnectionService.Enumerate(system.WsMan.Client);
                    if (uicServices != null && uicServices.Count > 0)
                    {
                        // Decodes the same bit layout that EnableUserInitiatedInterface writes:
                        // 0x8001 means source 0 only, 0x8002 source 1 only, and 0x8003 both. Any
                        // other value leaves both arrays as they were, so the result is what the
                        // value array already held, false if it was never filled.
                        if (uicServices[0].EnabledState == 0x8000)
                        {
                            UserInitiatedInterfaceConfigurationCache = new bool[2];
                            UserInitiatedInterfaceConfigurationCacheSet = new bool[] { true, true };
                        }
                        else if (uicServices[0].EnabledState == 0x8001)
                        {
                            UserInitiatedInterfaceConfigurationCache = new bool[] { true, false };
                            UserInitiatedInterfaceConfigurationCacheSet = new bool[] { true, true };
                        }
                        else if (uicServices[0].EnabledState == 0x8002)
                        {
                            UserInitiatedInterfaceConfigurationCache = new bool[] { false, true };
                            UserInitiatedInterfaceConfigurationCacheSet = new bool[] { true, true };
                        }
                        else if (uicServices[0].EnabledState == 0x8003)
                        {
                            UserInitiatedInterfaceConfigurationCache = new bool[] { true, true };
                            UserInitiatedInterfaceConfigurationCacheSet = new bool[] { true, true };
                        }
                        enabled = UserInitiatedInterfaceConfigurationCache[source];
                        return AmtCallStatus.SUCCESS;
                    }
                    else
                    {
                        // Finding no service instance counts as a failed call.
                        return AmtCallStatus.FAILED_WEB_CALL;
                    }
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                if (source >= 2)
                {
                    return AmtCallStatus.NOT_PERMITTED;
                }
                // On success only the requested source is cached; the other source stays unknown.
                uint ret = service.GetUserInitiatedInterfaceConfiguration(source, out enabled);
                if (ret == (uint)AmtCallStatus.SUCCESS)
                {
                    UserInitiatedInterfaceConfigurationCache[source] = enabled;
                    UserInitiatedInterfaceConfigurationCacheSet[source] = true;
                }
                return (AmtCallStatus)ret;
            }
        }
        #endregion Public Methods
    }
}
