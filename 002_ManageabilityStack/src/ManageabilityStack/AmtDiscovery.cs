using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace ManageabilityStack
{
    /// <summary>
    /// Finds AMT devices in a range of addresses: each address is sent an unauthenticated WS-Management
    /// Identify request, and a device that answers as AMT is reported with its version.
    /// </summary>
    public class AmtDiscovery
    {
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
        public event AmtDiscoveryEventHandler OnDiscoveryEvent;

        private const string IdentifyRequest = "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:wsmid=\"http://schemas.dmtf.org/wbem/wsman/identity/1/wsmanidentity.xsd\"><s:Header/><s:Body><wsmid:Identify/></s:Body></s:Envelope>";
        private const int Timeout = 2000;

        private Thread thread;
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

        public void Start(IPAddress startAddr, IPAddress endAddr, int port)
        {
            if (IsRunning) return;
            stop = false;
            long first = ToLong(startAddr), last = ToLong(endAddr);
            thread = new Thread(delegate() { Scan(first, last, port); });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            stop = true;
        }

        private void Raise(IPEndPoint ep, AmtDiscoveryEvent e, AmtDiscoveredComputer computer)
        {
            AmtDiscoveryEventHandler handler = OnDiscoveryEvent;
            if (handler != null) handler(this, ep, e, computer);
        }

        private void Scan(long first, long last, int port)
        {
            Raise(null, AmtDiscoveryEvent.Start, null);
            for (long a = first; a <= last && !stop; a++)
            {
                IPEndPoint ep = new IPEndPoint(new IPAddress(new byte[] { (byte)(a >> 24), (byte)(a >> 16), (byte)(a >> 8), (byte)a }), port);
                AmtDiscoveredComputer computer = Probe(ep);
                Raise(ep, computer == null ? AmtDiscoveryEvent.NotAMT : AmtDiscoveryEvent.Found, computer);
            }
            Raise(null, AmtDiscoveryEvent.Done, null);
        }

        /// <summary>Asks the address to identify itself; null when nothing answers as AMT.</summary>
        public static AmtDiscoveredComputer Probe(IPEndPoint ep)
        {
            string version;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ep + "/wsman");
                request.Method = "POST";
                request.ContentType = "application/soap+xml;charset=UTF-8";
                request.Timeout = Timeout;
                request.Proxy = null;
                byte[] body = Encoding.UTF8.GetBytes(IdentifyRequest);
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
                XmlDocument reply = new XmlDocument();
                using (WebResponse response = request.GetResponse()) reply.Load(response.GetResponseStream());
                XmlNodeList vendor = reply.GetElementsByTagName("ProductVendor", "http://schemas.dmtf.org/wbem/wsman/identity/1/wsmanidentity.xsd");
                XmlNodeList product = reply.GetElementsByTagName("ProductVersion", "http://schemas.dmtf.org/wbem/wsman/identity/1/wsmanidentity.xsd");
                if (vendor.Count == 0 || product.Count == 0 || !vendor[0].InnerText.StartsWith("Intel")) return null;
                version = product[0].InnerText.Trim();
            }
            catch (Exception)
            {
                return null;
            }
            // The product version reads "AMT major.minor".
            if (!version.StartsWith("AMT ")) return null;
            string[] parts = version.Substring(4).Split('.');
            AmtDiscoveredComputer computer = new AmtDiscoveredComputer();
            UInt32.TryParse(parts[0], out computer.AmtRev);
            if (parts.Length > 1) UInt32.TryParse(parts[1], out computer.AmtRevMin);
            // Versions 2.5, 2.6 and 4.x were made for mobile platforms only.
            computer.IsMobile = (computer.AmtRev == 4) || (computer.AmtRev == 2 && computer.AmtRevMin >= 5);
            computer.UseTls = IsOpen(new IPEndPoint(ep.Address, ep.Port + 1));
            try
            {
                computer.Entry = Dns.GetHostEntry(ep.Address);
                computer.Hostname = computer.Entry.HostName;
            }
            catch (Exception)
            {
                computer.Entry = new IPHostEntry();
                computer.Entry.AddressList = new IPAddress[] { ep.Address };
                computer.Hostname = ep.Address.ToString();
            }
            computer.Info = version + (computer.UseTls ? ", TLS" : "");
            return computer;
        }

        private static bool IsOpen(IPEndPoint ep)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    IAsyncResult r = client.BeginConnect(ep.Address, ep.Port, null, null);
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
