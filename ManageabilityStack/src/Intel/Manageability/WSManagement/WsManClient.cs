/*
 * Builds each WS-Management request as a SOAP 1.2 envelope, posts it over HTTP with Digest
 * credentials from the ConnectionInfo, and turns the reply body into its first element or an
 * exception. Every operation here goes through Send. The operations differ only in the action URI,
 * the selector list and the body content; Invoke uses the resource URI plus the method name as its
 * action. Enumerate chains one Enumerate request with Pull requests, carrying the enumeration
 * context from each reply into the next. Add and Child are shared XML helpers that Fault also
 * uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Intel.Manageability.Cim;
using ManageabilityStack;

namespace Intel.Manageability.WSManagement
{
    /// <summary>
    /// WS-Management client over SOAP 1.2 and HTTP Digest: WS-Transfer Get, Put, Create and Delete,
    /// WS-Enumeration Enumerate and Pull, and method invocation, on the endpoint of a ConnectionInfo.
    /// </summary>
    public class WsManClient
    {
        internal const string SOAP = "http://www.w3.org/2003/05/soap-envelope";
        internal const string WSA = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        internal const string WSMAN = "http://schemas.dmtf.org/wbem/wsman/1/wsman.xsd";
        internal const string WSEN = "http://schemas.xmlsoap.org/ws/2004/09/enumeration";
        internal const string TRANSFER = "http://schemas.xmlsoap.org/ws/2004/09/transfer/";
        internal const string ANONYMOUS = WSA + "/role/anonymous";

        // Items asked for by each Pull; the device may return fewer.
        private const int PULL_SIZE = 20;

        /// <summary>
        /// Endpoint, user name, password and optional proxy; Send reads them on each request.
        /// </summary>
        private ConnectionInfo info;

        public WsManClient(ConnectionInfo connection)
        {
            this.info = connection;
        }

        internal string Address
        {
            get { return this.info.HostUri.ToString(); }
        }

        public void Delete(CimReference reference)
        {
            // The reference supplies both the resource URI and the selector keys, so an instance
            // can be deleted from its reference alone.
            Send(TRANSFER + "Delete", reference.referenceParameters.ResourceURI, reference.referenceParameters.keys, null);
        }

        internal XmlElement Get(string resourceUri, List<Key> selectors)
        {
            return Send(TRANSFER + "Get", resourceUri, selectors, null);
        }

        internal void Put(string resourceUri, List<Key> selectors, XmlElement instance)
        {
            Send(TRANSFER + "Put", resourceUri, selectors, instance);
        }

        internal void Create(string resourceUri, XmlElement instance)
        {
            // Create sends no selectors; the new instance travels as the body.
            Send(TRANSFER + "Create", resourceUri, null, instance);
        }

        internal XmlElement Invoke(string resourceUri, string method, List<Key> selectors, XmlElement input)
        {
            // A method call's action is the resource URI, a slash and the method name; for
            // example, RequestStateChange on resource URI R gives the action R/RequestStateChange.
            return Send(resourceUri + "/" + method, resourceUri, selectors, input);
        }

        /// <summary>Enumerates every instance of the class, pulling until the end of the sequence.</summary>
        internal List<XmlElement> Enumerate(string resourceUri)
        {
            List<XmlElement> items = new List<XmlElement>();
            XmlDocument doc = new XmlDocument();
            // The Enumerate reply carries the EnumerationContext that the first Pull needs.
            // Because response is then overwritten, each later Pull reads its context from the
            // previous Pull's reply.
            XmlElement response = Send(WSEN + "/Enumerate", resourceUri, null, doc.CreateElement("wsen", "Enumerate", WSEN));
            while (true)
            {
                XmlElement pull = doc.CreateElement("wsen", "Pull", WSEN);
                // Every reply before the last must carry an EnumerationContext, since its text is
                // read with no null check.
                Add(pull, "wsen", "EnumerationContext", WSEN, Child(response, "EnumerationContext", WSEN).InnerText);
                // With PULL_SIZE 20, 45 instances take at least three Pulls (20, 20 and 5) if the
                // device fills each one.
                Add(pull, "wsen", "MaxElements", WSEN, PULL_SIZE.ToString());
                response = Send(WSEN + "/Pull", resourceUri, null, pull);
                XmlElement list = Child(response, "Items", WSEN);
                // A Pull reply may lack Items. Only element children are collected, so whitespace
                // and comment nodes are skipped.
                if (list != null)
                {
                    foreach (XmlNode item in list.ChildNodes)
                    {
                        if (item is XmlElement) items.Add((XmlElement)item);
                    }
                }
                // EndOfSequence is the only exit, and the items of that final reply have already
                // been added before returning.
                if (Child(response, "EndOfSequence", WSEN) != null) return items;
            }
        }

        /// <summary>
        /// Sends one request and returns the first element of the reply body (null when the body is
        /// empty). A SOAP fault is raised as WSManException, or as CimException when its detail
        /// carries a CIM_Error; any other HTTP failure (such as a refused password) stays a WebException.
        /// </summary>
        private XmlElement Send(string action, string resourceUri, List<Key> selectors, XmlElement content)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement envelope = doc.CreateElement("s", "Envelope", SOAP);
            doc.AppendChild(envelope);
            // Declaring the wsa and wsman namespaces on the envelope lets the header children
            // serialize with those short prefixes.
            envelope.SetAttribute("xmlns:wsa", WSA);
            envelope.SetAttribute("xmlns:wsman", WSMAN);
            XmlElement header = Add(envelope, "s", "Header", SOAP, null);
            // Action, To, ResourceURI and MessageID carry mustUnderstand in the SOAP namespace, so
            // the device must process them or fault.
            Add(header, "wsa", "Action", WSA, action).SetAttribute("mustUnderstand", SOAP, "true");
            Add(header, "wsa", "To", WSA, Address).SetAttribute("mustUnderstand", SOAP, "true");
            Add(header, "wsman", "ResourceURI", WSMAN, resourceUri).SetAttribute("mustUnderstand", SOAP, "true");
            // A fresh GUID per request gives every message its own MessageID.
            Add(header, "wsa", "MessageID", WSA, "uuid:" + Guid.NewGuid().ToString().ToUpper()).SetAttribute("mustUnderstand", SOAP, "true");
            // The anonymous ReplyTo address has the reply come back on the same HTTP response.
            Add(Add(header, "wsa", "ReplyTo", WSA, null), "wsa", "Address", WSA, ANONYMOUS);
            AddSelectors(header, selectors);
            // PT60S is an ISO 8601 duration of 60 seconds, given as the time allowed for the
            // operation.
            Add(header, "wsman", "OperationTimeout", WSMAN, "PT60S");
            XmlElement body = Add(envelope, "s", "Body", SOAP, null);
            // Content belongs to another XmlDocument, so it is deep-imported first; appending a
            // node from a different document would throw.
            if (content != null) body.AppendChild(doc.ImportNode(content, true));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.info.HostUri);
            request.Method = "POST";
            request.ContentType = "application/soap+xml;charset=UTF-8";
            CredentialCache credentials = new CredentialCache();
            // The cache holds only a Digest credential for this URI, so the request can answer a
            // Digest challenge and no other scheme.
            credentials.Add(this.info.HostUri, "Digest", new NetworkCredential(this.info.UserName, this.info.Password));
            request.Credentials = credentials;
            if (this.info.Proxy != null) request.Proxy = this.info.Proxy;
            string xml = doc.OuterXml;
            AmtDebugForm.LogHttpCall(AmtDebugForm.EventType.CallAttempt, action, xml);
            // UTF8Encoding(false) writes no byte-order mark, and ContentLength is the byte count,
            // not the character count.
            byte[] data = new UTF8Encoding(false).GetBytes(xml);
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            XmlDocument reply = new XmlDocument();
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    reply.Load(response.GetResponseStream());
                }
            }
            catch (WebException e)
            {
                // Faults come back with an error status; anything that is not a SOAP reply is rethrown.
                if (e.Response == null || e.Response.ContentType == null || !e.Response.ContentType.Contains("soap+xml")) throw;
                // The exception's response still holds the fault reply; it is loaded and then
                // disposed.
                using (WebResponse response = e.Response)
                {
                    reply.Load(response.GetResponseStream());
                }
            }
            XmlElement replyBody = Child(reply.DocumentElement, "Body", SOAP);
            XmlElement result = null;
            foreach (XmlNode node in replyBody.ChildNodes)
            {
                if (node is XmlElement) { result = (XmlElement)node; break; }
            }
            // A fault is recognized by its local name and the SOAP namespace together, so an
            // element named Fault in another namespace is returned as a normal result.
            bool failed = result != null && result.LocalName == "Fault" && result.NamespaceURI == SOAP;
            // The reply is logged before any exception is thrown, so failed calls are logged too.
            AmtDebugForm.LogHttpCall(failed ? AmtDebugForm.EventType.CallFailed : AmtDebugForm.EventType.CallCompleted, action, reply.OuterXml);
            if (failed)
            {
                Fault fault = new Fault(result);
                // The search matches CIM_Error in any namespace at any depth of the fault, such as
                // inside Detail, and CimException takes precedence over WSManException.
                if (result.GetElementsByTagName("CIM_Error", "*").Count > 0) throw new Intel.Manageability.Exceptions.CimException(fault);
                throw new WSManException(fault);
            }
            return result;
        }

        internal static void AddSelectors(XmlElement parent, List<Key> selectors)
        {
            // Null and empty selector lists both leave out the SelectorSet element.
            if (selectors == null || selectors.Count == 0) return;
            XmlElement set = Add(parent, "wsman", "SelectorSet", WSMAN, null);
            foreach (Key key in selectors)
            {
                // Each key becomes a Selector element whose Name attribute is the key name and
                // whose text is the key value.
                Add(set, "wsman", "Selector", WSMAN, key.Value).SetAttribute("Name", key.Name);
            }
        }

        internal static XmlElement Add(XmlElement parent, string prefix, string name, string ns, string text)
        {
            // The element is created in the parent's own document, so it can be appended without
            // import. Null text leaves it empty to hold child elements.
            XmlElement e = parent.OwnerDocument.CreateElement(prefix, name, ns);
            if (text != null) e.InnerText = text;
            parent.AppendChild(e);
            return e;
        }

        internal static XmlElement Child(XmlElement parent, string name, string ns)
        {
            // A null parent yields null, so lookups can be chained, as Fault does for a Reason
            // with no Text. A null ns matches any namespace, and only direct children are
            // searched.
            if (parent == null) return null;
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == name && (ns == null || node.NamespaceURI == ns)) return (XmlElement)node;
            }
            return null;
        }
    }
}
