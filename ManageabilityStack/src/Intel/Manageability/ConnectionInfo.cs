using System;
using System.Net;

namespace Intel.Manageability
{
    public class ConnectionInfo : ICloneable
    {

        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public Uri HostUri {
            get
            {
                UriBuilder uriBuilder = new UriBuilder((this.Secure ? "https" : "http"), this.Host, this.Port, "wsman");
                return uriBuilder.Uri;
            }
        }
        public bool Secure { get; set; }
        public string Certificate { get; set; }
        public AuthMethod Auth { get; set; }
        public IWebProxy Proxy { get; set; }
        public SocksProxy SoxProxy { get; set; }
        
        public enum AuthMethod
        {
            Digest,
            Kerberos
        }

        public class SocksProxy
        {
            public string Host { get; set; }
            public int Port { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Returns a new ConnectionInfo built through the constructor, so the copy gets the same
        /// empty-string defaults for null user name, password and certificate.
        /// </summary>
        public object Clone()
        {
            ConnectionInfo.SocksProxy socksproxy = null;
            // The SOCKS settings are copied field by field, so changing them on the clone leaves
            // the original untouched; a null SoxProxy stays null.
            if (SoxProxy != null)
            {
                socksproxy = new ConnectionInfo.SocksProxy();
                socksproxy.Host = SoxProxy.Host;
                socksproxy.Password = SoxProxy.Password;
                socksproxy.Port = SoxProxy.Port;
                socksproxy.UserName = SoxProxy.UserName;

            }


            // Host must be non-null here, because the constructor substitutes empty strings only
            // for user name, password and certificate.
            string host = (string)this.Host.Clone();
            string userName = (string)this.UserName.Clone();
            string password = (string)this.Password.Clone();
            string certificate = (string)this.Certificate.Clone();




            // Proxy is passed as the same reference, so both instances share one IWebProxy object.
            return new ConnectionInfo(host, this.Port, userName, password, this.Secure, certificate, this.Auth, this.Proxy, socksproxy);

        }

        /// <summary>
        /// Null user name, password or certificate become empty strings; host, auth and both
        /// proxies are stored exactly as given.
        /// </summary>
        public ConnectionInfo(string host, int port, string userName, string password, bool secure, string certificate, AuthMethod auth, IWebProxy proxy, SocksProxy socksProxy)
        {
            this.Host = host;
            this.Port = port;
            this.UserName = userName;
            if (this.UserName == null)
            {
                this.UserName = "";
            }
            this.Password = password;
            if (this.Password == null)
            {
                this.Password = "";
            }
            this.Secure = secure;
            this.Certificate = certificate;
            if (this.Certificate == null)
            {
                this.Certificate = "";
            }
            this.Auth = auth;
            this.Proxy = proxy;
            this.SoxProxy = socksProxy;
        
        }


    }



}
