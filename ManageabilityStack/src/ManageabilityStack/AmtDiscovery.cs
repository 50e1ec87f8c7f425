/*
 * Scans an inclusive range of IPv4 addresses on a background thread, probing each address and
 * raising an event with the result. Start converts both ends of the range to integers and runs
 * Scan on the thread. Scan raises Start, then Found or NotAMT for each address, then Done. Stop
 * only sets a flag, which Scan checks before each address. Probe is static and can also be called
 * on its own for a single endpoint.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ManageabilityStack
{
    /// <summary>
    /// Finds AMT devices in a range of addresses: each address is asked for its web page, and a device
    /// whose answer names AMT as its server is reported with its version.
    /// </summary>
    public class AmtDiscovery
    {
        /// <summary>
        /// For Start and Done the endpoint and computer arguments are null. For NotAMT only the
        /// computer is null.
        /// </summary>
        public enum AmtDiscoveryEvent
        {
            Start,
            Done,
            Found,
            NotAMT,
        }

        public class AmtDiscoveredComputer
        {
            public string Hostname;
            public IPHostEntry Entry;
            public bool UseTls;
            public UInt32 AmtRev;
            public UInt32 AmtRevMin;
            public bool IsMobile;
            public string Info;
        }

        public delegate void AmtDiscoveryEventHandler(AmtDiscovery amtDiscovery, IPEndPoint ep, AmtDiscoveryEvent e, AmtDiscoveredComputer computer);
        /// <summary>
        /// Handlers run on the scan thread, not on the thread that called Start.
        /// </summary>
        public event AmtDiscoveryEventHandler OnDiscoveryEvent;

        /// <summary>
        /// The trailing space means a match needs the version to follow right after the name.
        /// </summary>
        private const string ServerName = "Intel(R) Active Management Technology ";
        /// <summary>
        /// Given in milliseconds. It bounds both the HTTP request and the wait for the TLS port
        /// check.
        /// </summary>
        private const int Timeout = 2000;

        private Thread thread;
        /// <summary>
        /// Marked volatile so that the scan thread sees a write made by Stop on another thread.
        /// </summary>
        private volatile bool stop;

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        /// <summary>The number of addresses after the first one up to the last, negative for a reversed range.</summary>
        public static long GetAddressDiff(IPAddress a, IPAddress b)
        {
            return ToLong(b) - ToLong(a);
        }

        private static long ToLong(IPAddress address)
        {
            byte[] bytes = address.GetAddressBytes();
            long value = 0;
            foreach (byte x in bytes) value = (value << 8) + x;
            return value;
        }

        /// <summary>
        /// Does nothing while a scan is already running. If the start address is after the end
        /// address, only Start and Done are raised.
        /// </summary>
        public void Start(IPAddress startAddr, IPAddress endAddr, int port)
        {
            if (IsRunning) return;
            // Clears any earlier Stop so that the new scan does not end at once.
            stop = false;
            long first = ToLong(startAddr), last = ToLong(endAddr);
            thread = new Thread(delegate() { Scan(first, last, port); });
            // As a background thread, it does not keep the process alive.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Returns at once. The current probe finishes first, and Done is still raised.
        /// </summary>
        public void Stop()
        {
            stop = true;
        }

        private void Raise(IPEndPoint ep, AmtDiscoveryEvent e, AmtDiscoveredComputer computer)
        {
            // Copies the event to a local so that an unsubscribe between the null check and the
            // call cannot cause a null call.
            AmtDiscoveryEventHandler handler = OnDiscoveryEvent;
            if (handler != null) handler(this, ep, e, computer);
        }

        private void Scan(long first, long last, int port)
        {
            Raise(null, AmtDiscoveryEvent.Start, null);
            for (long a = first; a <= last && !stop; a++)
            {
                // Rebuilds four bytes from the low 32 bits, most significant first. For example,
                // 167772161 gives 10.0.0.1.
                IPEndPoint ep = new IPEndPoint(new IPAddress(new byte[] { (byte)(a >> 24), (byte)(a >> 16), (byte)(a >> 8), (byte)a }), port);
                AmtDiscoveredComputer computer = Probe(ep);
                Raise(ep, computer == null ? AmtDiscoveryEvent.NotAMT : AmtDiscoveryEvent.Found, computer);
            }
            Raise(null, AmtDiscoveryEvent.Done, null);
        }

        /// <summary>Asks the address for its web page; null when nothing answers as AMT.</summary>
        public static AmtDiscoveredComputer Probe(IPEndPoint ep)
        {
            string server = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ep + "/");
                request.Timeout = Timeout;
                // Setting the proxy to null sends the request directly to the address.
                request.Proxy = null;
                using (WebResponse response = request.GetResponse()) server = response.Headers["Server"];
            }
            catch (WebException e)
            {
                // A device asks for its credentials first; the refusal names it all the same.
                if (e.Response == null) return null;
                // An error response, such as a demand for credentials, still carries the Server
                // header.
                server = e.Response.Headers["Server"];
                // Closes the response to release its connection.
                e.Response.Close();
            }
            catch (Exception)
            {
                // Any other failure, such as a bad address, counts as not AMT.
                return null;
            }
            // The server reads "Intel(R) Active Management Technology major.minor.build".
            if (server == null || !server.StartsWith(ServerName)) return null;
            // For example, "Intel(R) Active Management Technology 2.6.3" gives version "2.6.3",
            // AmtRev 2 and AmtRevMin 6, so IsMobile is true.
            string version = server.Substring(ServerName.Length).Trim();
            string[] parts = version.Split('.');
            AmtDiscoveredComputer computer = new AmtDiscoveredComputer();
            // A part that is not a number leaves the field at 0.
            UInt32.TryParse(parts[0], out computer.AmtRev);
            if (parts.Length > 1) UInt32.TryParse(parts[1], out computer.AmtRevMin);
            // Versions 2.5, 2.6 and 4.x were made for mobile platforms only.
            computer.IsMobile = (computer.AmtRev == 4) || (computer.AmtRev == 2 && computer.AmtRevMin >= 5);
            // TLS is reported when the next port up accepts a TCP connection. For example, port
            // 16992 is checked at 16993.
            computer.UseTls = IsOpen(new IPEndPoint(ep.Address, ep.Port + 1));
            try
            {
                // Does a reverse lookup. If it fails, the address itself is used as the host name.
                computer.Entry = Dns.GetHostEntry(ep.Address);
                computer.Hostname = computer.Entry.HostName;
            }
            catch (Exception)
            {
                computer.Entry = new IPHostEntry();
                computer.Entry.AddressList = new IPAddress[] { ep.Address };
                computer.Hostname = ep.Address.ToString();
            }
            // For example, this gives "AMT 2.6.3, TLS".
            computer.Info = "AMT " + version + (computer.UseTls ? ", TLS" : "");
            return computer;
        }

        /// <summary>
        /// Disposing the client closes its socket, and with it any connection attempt still
        /// pending.
        /// </summary>
        private static bool IsOpen(IPEndPoint ep)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    IAsyncResult r = client.BeginConnect(ep.Address, ep.Port, null, null);
                    // WaitOne returning true only means the attempt has ended. Connected tells
                    // success apart from refusal.
                    return r.AsyncWaitHandle.WaitOne(Timeout) && client.Connected;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
