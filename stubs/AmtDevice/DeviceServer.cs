// A plain stand-in for an AMT device, so the project's code can run here (the device is hardware these
// machines lack). This file is its HTTP side: it listens on the loopback address and port given, asks for
// HTTP Digest (RFC 2617, MD5, qop=auth) with the user and password given, and hands /wsman to the
// WS-Management part and /<Name>Service to the SOAP part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace AmtDevice
{
    public class DeviceServer
    {
        /// <summary>
        /// The realm is the same on every run here, whereas a real AMT device builds its Digest
        /// realm from "Digest:" and an identifier of its own, so the realm differs from one device
        /// to the next.
        /// </summary>
        const string Realm = "Digest:AmtDevice";
        readonly string address, user, password;
        readonly int port;
        readonly HashSet<string> nonces = new HashSet<string>();
        HttpListener listener;

        public Device Device { get; private set; }

        public DeviceServer(string address, int port, string user, string password, string dataFile)
        {
            this.address = address;
            this.port = port;
            this.user = user;
            this.password = password;
            Device = new Device(dataFile, address + ":" + port);
            Device.Settings["AdminUser"] = user;
        }

        public void Start()
        {
            listener = new HttpListener();
            // Only plain HTTP on the one port given is served here; a real AMT device also takes
            // TLS connections on a second port (16993).
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                // The device names itself and its core version in every reply (discovery reads it).
                response.Headers["Server"] = "Intel(R) Active Management Technology " + Device.Version("Core");
                string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                if (!Authorized(context.Request))
                {
                    string nonce = Guid.NewGuid().ToString("N");
                    lock (nonces) { if (nonces.Count > 1000) nonces.Clear(); nonces.Add(nonce); }
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Digest realm=\"" + Realm + "\", nonce=\"" + nonce + "\", qop=\"auth\", algorithm=MD5");
                    Send(response, "text/plain", "Unauthorized");
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                if (path == "/wsman" && context.Request.HttpMethod == "POST")
                {
                    int status;
                    string reply = Device.WsMan(request, out status);
                    response.StatusCode = status;
                    Send(response, "application/soap+xml;charset=UTF-8", reply);
                }
                else if (path.EndsWith("Service") && context.Request.HttpMethod == "POST")
                    Send(response, "text/xml; charset=utf-8", Device.Soap(path.Substring(1, path.Length - 8), request));
                else
                {
                    response.StatusCode = 404;
                    Send(response, "text/plain", "Not found");
                }
            }
            catch (Exception e)
            {
                response.StatusCode = 500;
                Send(response, "text/plain", e.Message);
            }
        }

        static void Send(HttpListenerResponse response, string type, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            response.ContentType = type;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }

        /// <summary>Checks the Digest answer: the user, a nonce this device gave, and the response hash.</summary>
        bool Authorized(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
            Dictionary<string, string> p = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(header.Substring(7), "(\\w+)\\s*=\\s*(?:\"([^\"]*)\"|([^\\s,]*))")) p[m.Groups[1].Value.ToLower()] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
            string[] need = { "username", "realm", "nonce", "uri", "response" };
            if (need.Any(n => !p.ContainsKey(n)) || p["username"] != user || p["realm"] != Realm || !p["uri"].EndsWith(request.RawUrl)) return false;
            lock (nonces) if (!nonces.Contains(p["nonce"])) return false;
            string ha1 = Md5(user + ":" + Realm + ":" + password), ha2 = Md5(request.HttpMethod + ":" + p["uri"]);
            string qop;
            string expected = p.TryGetValue("qop", out qop) && qop == "auth"
                ? Md5(ha1 + ":" + p["nonce"] + ":" + p["nc"] + ":" + p["cnonce"] + ":auth:" + ha2)
                : Md5(ha1 + ":" + p["nonce"] + ":" + ha2);
            return expected == p["response"].ToLower();
        }

        static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        /// <summary>AmtDevice &lt;address&gt; &lt;user&gt; &lt;password&gt; [dataFile] [port]</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: AmtDevice <address> <user> <password> [dataFile] [port]");
                return 1;
            }
            // A data file not found as given is looked for beside the exe, where the build puts device1.txt and device2.txt.
            string data = args.Length > 3 ? args[3] : "device1.txt";
            if (!File.Exists(data)) data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data);
            int port = args.Length > 4 ? int.Parse(args[4]) : 16992;
            DeviceServer server = new DeviceServer(args[0], port, args[1], args[2], data);
            server.Start();
            Console.WriteLine("AMT device stand-in listening on http://" + args[0] + ":" + port + "/ (" + server.Device.One("AMT_GeneralSettings")["HostName"] + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
