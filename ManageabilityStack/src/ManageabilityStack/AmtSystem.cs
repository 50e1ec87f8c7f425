/*
 * Holds one remote device's settings and drives its connection state. Connect moves Idle to
 * Connecting and runs ConnectThread in the background. That thread reads the core version over
 * WS-Management, or over the SOAP general-info service when WsManSupport is false, then builds the
 * per-service wrappers and sets Connected. Every state change goes through SetState, which raises
 * OnStateChanged on whichever thread made the change. Disconnect disposes and clears the wrappers
 * and returns to Idle, which also ends the connect thread's polling loop. AmtWsMan pairs the
 * WS-Management client with exception logging.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;
using Intel.Manageability;
using Intel.Manageability.Cim.Typed;
using Intel.Manageability.WSManagement;
using ManageabilityStack.AmtRemoteControl;

namespace ManageabilityStack
{
    /// <summary>
    /// The WS-Management side of a connected system: the client, and the place where failed calls are reported.
    /// </summary>
    public class AmtWsMan
    {
        public WsManClient Client;

        public AmtWsMan(WsManClient client)
        {
            Client = client;
        }

        /// <summary>
        /// Hands a failed WS-Management call's exception to the debug log, tagged with this client.
        /// </summary>
        public void WsmanException(Exception e)
        {
            AmtDebugForm.LogException(Client, e);
        }
    }

    /// <summary>
    /// One AMT device: its connection settings, its connection state, and once connected the objects
    /// that talk to it over WS-Management and the SOAP services.
    /// </summary>
    public class AmtSystem
    {
        public delegate void ObjectStateHandler(AmtSystem system);
        public event ObjectStateHandler OnStateChanged;

        /// <summary>
        /// Kept private so the Password getter can withhold it; connection code reads this field
        /// directly, so it is used even when RememberPassword is false.
        /// </summary>
        private string password;
        /// <summary>
        /// Cached host lookup result; null until NetworkName resolves it or SetDnsEntryCache
        /// supplies one.
        /// </summary>
        private IPHostEntry dnsEntry;
        private Thread connectThread;

        public string HostName;
        public int Port;
        public string Username;
        public bool RememberPassword;
        public bool UseTls;
        public Guid PlatformId;
        public UInt32 AmtRev;
        public UInt32 AmtRevMin;
        public WebProxy HttpProxy;
        public AmtRedirectorWrapper.SOCKSProxy SocksProxy;
        public object Tag;
        public object ControlForm;
        public object MeshServer = null;
        public bool WsManSupport = true;
        public int RemoteDesktopOverridePort;
        public int RedirectionOverridePort;

        public AmtSystemObjState State { get; private set; }
        public float CoreVersion;
        public bool WsManOnly;
        public bool LimitedFeatures;

        public AmtWsMan WsMan;
        public AmtGeneralInfo GeneralInfo;
        public AmtSecurityAdmin SecurityAdmin;
        public AmtEventManager Events;
        public AmtNetworkTime NetworkTime;
        public AmtAssets Assets;
        public AmtRedirect Redirection;
        public AmtRemote Remote;
        public AmtRedirectorWrapper RedirectorWrapper;

        public AmtSystem(string hostname, int port, string username, string password, bool rememberPassword, bool limitedFeatures)
        {
            HostName = hostname;
            Port = port;
            Username = username;
            this.password = password;
            RememberPassword = rememberPassword;
            LimitedFeatures = limitedFeatures;
            // Tag starts as a three-slot list whose first slot is the host name and whose other
            // two slots are null.
            Tag = new ArrayList(new object[] { hostname, null, null });
            State = AmtSystemObjState.Idle;
            // Built here with the values known at construction; ConnectThread builds it again, so
            // TLS, proxy or override-port changes made later take effect at connect.
            RedirectorWrapper = NewRedirectorWrapper();
        }

        /// <summary>The password; it is handed out for saving only when it is to be remembered.</summary>
        public string Password
        {
            get { return RememberPassword ? password : null; }
            set { password = value; }
        }

        /// <summary>The address the device was reached at, or its host name while it is not resolved.</summary>
        public string NetworkName
        {
            get
            {
                if (dnsEntry == null)
                {
                    // A failed lookup returns the host name and leaves dnsEntry null, so the next
                    // read tries the lookup again.
                    try { dnsEntry = Dns.GetHostEntry(HostName); } catch (Exception) { return HostName; }
                }
                // Only the first address is used; a resolved entry with no addresses falls back to
                // the host name.
                return (dnsEntry.AddressList.Length > 0) ? dnsEntry.AddressList[0].ToString() : HostName;
            }
        }

        public string WebURL
        {
            get { return (UseTls ? "https://" : "http://") + HostName + ":" + Port + "/"; }
        }

        public void SetDnsEntryCache(IPHostEntry entry)
        {
            dnsEntry = entry;
        }

        // Redirection sessions use the redirection port, 16994 (16995 with TLS), unless it is overridden.
        private AmtRedirectorWrapper NewRedirectorWrapper()
        {
            // Example: override 0 with UseTls true gives 16995; any non-zero override wins
            // whatever UseTls is.
            int port = (RedirectionOverridePort != 0) ? RedirectionOverridePort : (UseTls ? 16995 : 16994);
            return new AmtRedirectorWrapper(HostName, port, Username, password, UseTls, SocksProxy);
        }

        private void SetState(AmtSystemObjState state)
        {
            State = state;
            // Handlers run synchronously on the caller's thread, which during a connect is the
            // background thread, not the UI thread.
            if (OnStateChanged != null) OnStateChanged(this);
        }

        /// <summary>Connects on a background thread: Connecting, then Connected or back to Idle.</summary>
        public void Connect()
        {
            // Only an idle system starts a connect; calls while Connecting or Connected are
            // ignored.
            if (State != AmtSystemObjState.Idle) return;
            SetState(AmtSystemObjState.Connecting);
            connectThread = new Thread(new ThreadStart(ConnectThread));
            // A background thread, so the polling loop below does not keep the process alive on
            // exit.
            connectThread.IsBackground = true;
            connectThread.Start();
        }

        private T Soap<T>(T service) where T : SoapHttpClientProtocol
        {
            CredentialCache credentials = new CredentialCache();
            // Digest credentials are registered for the service's original http URL, before the
            // https rewrite below.
            credentials.Add(new Uri(service.Url), "Digest", new NetworkCredential(Username, password));
            service.Credentials = credentials;
            if (UseTls) service.Url = "https" + service.Url.Substring(4);
            if (HttpProxy != null) service.Proxy = HttpProxy;
            return service;
        }

        private void ConnectThread()
        {
            string host = HostName + ":" + Port;
            try
            {
                string version;
                if (WsManSupport)
                {
                    ConnectionInfo info = new ConnectionInfo(HostName, Port, Username, password, UseTls, null, ConnectionInfo.AuthMethod.Digest, HttpProxy, null);
                    WsMan = new AmtWsMan(new WsManClient(info));
                    Collection<CIM_SoftwareIdentity> identities = CIM_SoftwareIdentity.Enumerate(WsMan.Client);
                    // No identities or no version string leave version empty, which later gives
                    // CoreVersion 0.
                    version = (identities.Count > 0 && identities[0].VersionStringExist) ? identities[0].VersionString : "";
                }
                else
                {
                    // A non-success status aborts the connect through the catch block, with
                    // whatever came back in version as the message.
                    if (Soap(new GeneralInfoService(host)).GetCoreVersion(out version) != (uint)AmtCallStatus.SUCCESS) throw new WebException(version);
                }
                // A Disconnect during the version query has already moved the state off
                // Connecting, so the connect stops before any wrappers are built.
                if (State != AmtSystemObjState.Connecting) return;
                string[] parts = version.Split('.');
                // Only major.minor are kept, parsed with the invariant culture so "." is the
                // separator: "6.2.10" gives 6.2, and a version without a dot gives 0.
                CoreVersion = (parts.Length > 1) ? float.Parse(parts[0] + "." + parts[1], System.Globalization.CultureInfo.InvariantCulture) : 0;
                // A preset AmtRev is kept; otherwise "6.2.10" gives AmtRev 6 and AmtRevMin 2, and
                // a non-numeric major leaves AmtRev 0.
                if (AmtRev == 0)
                {
                    UInt32.TryParse(parts[0], out AmtRev);
                    if (parts.Length > 1) UInt32.TryParse(parts[1], out AmtRevMin);
                }

                GeneralInfo = new AmtGeneralInfo(this, Soap(new GeneralInfoService(host)));
                SecurityAdmin = new AmtSecurityAdmin(Soap(new SecurityAdministrationService(host)), this, GeneralInfo);
                Events = new AmtEventManager(Soap(new EventManagerService(host)), this, false);
                NetworkTime = new AmtNetworkTime(Soap(new NetworkTimeService(host)), this);
                Assets = new AmtAssets(this);
                Redirection = new AmtRedirect(this);
                Remote = new AmtRemote(this);
                // Rebuilt so the wrapper picks up the current TLS setting, port override, proxy
                // and credentials.
                RedirectorWrapper = NewRedirectorWrapper();
                // Connected is set only after every wrapper exists, so OnStateChanged handlers can
                // use them.
                SetState(AmtSystemObjState.Connected);
                // While connected, the event caches are filled again whenever they were dropped (a cleared log).
                AmtEventManager events = Events;
                // The loop ends when the state leaves Connected or Events is replaced, as when
                // Disconnect sets it to null; comparing with the captured instance keeps this
                // thread from serving a later connection's manager.
                while (State == AmtSystemObjState.Connected && Events == events)
                {
                    if (!events.IsCached()) events.FetchCache();
                    // Polls once a second.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                // Disconnect runs only while still Connecting; once Connected, an exception here
                // is logged and the state is left as it is.
                if (State == AmtSystemObjState.Connecting) Disconnect();
            }
        }

        /// <summary>Drops the connection objects and goes back to Idle.</summary>
        public void Disconnect()
        {
            if (State == AmtSystemObjState.Idle) return;
            // An active redirection session is stopped before the objects are cleared.
            if (RedirectorWrapper != null && RedirectorWrapper.RedirectActive) RedirectorWrapper.StopRedirect();
            // Only these three wrappers are disposed; the others are just dropped.
            if (Events != null) Events.Dispose();
            if (GeneralInfo != null) GeneralInfo.Dispose();
            if (NetworkTime != null) NetworkTime.Dispose();
            // Clearing Events also ends the connect thread's polling loop on its next pass.
            WsMan = null; GeneralInfo = null; SecurityAdmin = null; Events = null; NetworkTime = null;
            Assets = null; Redirection = null; Remote = null;
            SetState(AmtSystemObjState.Idle);
        }

        /// <summary>
        /// Disconnects before detaching the handlers, so the final change to Idle is still
        /// reported.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
            OnStateChanged = null;
        }
    }
}
