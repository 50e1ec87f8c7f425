// A plain stand-in for an AMT device, so the project's code can run here. This file answers
// WS-Management (DMTF WS-Management 1.0 over SOAP 1.2) at /wsman: WS-Transfer Get/Put/Create/Delete,
// WS-Enumeration Enumerate/Pull and method invocation, over the device's instances.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace AmtDevice
{
    public class WsManFault : Exception
    {
        public string Code, Subcode, Detail;
        public WsManFault(string code, string subcode, string reason, string detail) : base(reason) { Code = code; Subcode = subcode; Detail = detail; }
    }

    /// <summary>The input of a method call and the outputs it gives back.</summary>
    public class Call
    {
        public Inst Target;
        public XmlElement Input;
        // SOAP inputs are found at any depth (their structures are flat enough); WS-Management inputs are children.
        public bool Deep;
        public readonly List<KeyValuePair<string, string>> Out = new List<KeyValuePair<string, string>>();

        public string In(string name) { XmlElement e = Ins(name).FirstOrDefault(); return e == null ? null : e.InnerText.Trim(); }
        public uint U(string name) { uint v; return uint.TryParse(In(name), out v) ? v : 0; }
        public IEnumerable<XmlElement> Ins(string name) { return Input == null ? new XmlElement[0] : (Deep ? Input.GetElementsByTagName("*") : Input.ChildNodes).OfType<XmlElement>().Where(e => e.LocalName == name); }
        public void Set(string name, object value)
        {
            if (value is string[]) { foreach (string s in (string[])value) Set(name, s); return; }
            if (value is byte[]) value = Convert.ToBase64String((byte[])value);
            if (value is bool) value = (bool)value ? "true" : "false";
            if (value != null) Out.Add(new KeyValuePair<string, string>(name, SecurityElement.Escape(value.ToString())));
        }
        public void SetEpr(string name, string epr) { Out.Add(new KeyValuePair<string, string>(name, epr)); }
    }

    public partial class Device
    {
        const string SOAP12 = "http://www.w3.org/2003/05/soap-envelope";
        const string WSA = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        const string WSMAN = "http://schemas.dmtf.org/wbem/wsman/1/wsman.xsd";
        const string WSEN = "http://schemas.xmlsoap.org/ws/2004/09/enumeration";
        const string WXF = "http://schemas.xmlsoap.org/ws/2004/09/transfer";
        const string DETAIL = "http://schemas.dmtf.org/wbem/wsman/1/wsman/faultDetail/";

        readonly Dictionary<string, List<string>> enumerations = new Dictionary<string, List<string>>();

        /// <summary>Answers one WS-Management request; status is the HTTP status of the reply.</summary>
        public string WsMan(string request, out int status)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", SOAP12); ns.AddNamespace("a", WSA); ns.AddNamespace("w", WSMAN);
            string action = Text(doc, "/s:Envelope/s:Header/a:Action", ns);
            string messageId = Text(doc, "/s:Envelope/s:Header/a:MessageID", ns);
            string uri = Text(doc, "/s:Envelope/s:Header/w:ResourceURI", ns);
            Dictionary<string, string> selectors = new Dictionary<string, string>();
            foreach (XmlElement s in doc.SelectNodes("/s:Envelope/s:Header/w:SelectorSet/w:Selector", ns)) selectors[s.GetAttribute("Name")] = s.InnerText.Trim();
            XmlElement body = doc.SelectSingleNode("/s:Envelope/s:Body", ns).ChildNodes.OfType<XmlElement>().FirstOrDefault();
            status = 200;
            try
            {
                string reply;
                try { lock (this) reply = Dispatch(action, uri, selectors, body); }
                catch (Exception e) when (!(e is WsManFault)) { throw new WsManFault("Receiver", "w:InternalError", e.Message, null); }
                return Envelope(action + "Response", messageId, reply);
            }
            catch (WsManFault f)
            {
                status = f.Code == "Sender" ? 400 : 500;
                bool wsa = f.Subcode.StartsWith("a:");
                return Envelope(wsa ? WSA + "/fault" : "http://schemas.dmtf.org/wbem/wsman/1/wsman/fault", messageId,
                    "<s:Fault><s:Code><s:Value>s:" + f.Code + "</s:Value><s:Subcode><s:Value>" + f.Subcode + "</s:Value></s:Subcode></s:Code>" +
                    "<s:Reason><s:Text xml:lang=\"en-US\">" + SecurityElement.Escape(f.Message) + "</s:Text></s:Reason>" +
                    "<s:Detail>" + (f.Detail == null ? "" : "<w:FaultDetail>" + DETAIL + f.Detail + "</w:FaultDetail>") + "</s:Detail></s:Fault>");
            }
        }

        static string Text(XmlNode doc, string path, XmlNamespaceManager ns)
        {
            XmlNode n = doc.SelectSingleNode(path, ns);
            return n == null ? null : n.InnerText.Trim();
        }

        static string Envelope(string action, string relatesTo, string body)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><s:Envelope xmlns:s=\"" + SOAP12 + "\" xmlns:a=\"" + WSA + "\" xmlns:w=\"" + WSMAN +
                "\" xmlns:e=\"" + WSEN + "\" xmlns:t=\"" + WXF + "\"><s:Header><a:To>" + WSA + "/role/anonymous</a:To><a:RelatesTo>" + relatesTo +
                "</a:RelatesTo><a:Action s:mustUnderstand=\"true\">" + action + "</a:Action><a:MessageID>uuid:" + Guid.NewGuid().ToString().ToUpper() +
                "</a:MessageID></s:Header><s:Body>" + body + "</s:Body></s:Envelope>";
        }

        /// <summary>The class a resource URI names; a fault for a URI of no class this device has.</summary>
        string ClassOf(string uri)
        {
            string cls = uri == null ? "" : uri.Substring(uri.LastIndexOf('/') + 1);
            if (!Classes.Contains(cls) || Uri(cls) != uri)
                throw new WsManFault("Sender", "a:DestinationUnreachable", "No route can be determined to reach the destination role defined by the WS-Addressing To.", "InvalidResourceURI");
            return cls;
        }

        Inst Target(string cls, Dictionary<string, string> selectors)
        {
            Inst i = Find(cls, selectors.Count == 0 ? null : selectors).FirstOrDefault();
            if (i == null) throw new WsManFault("Sender", "w:InvalidSelectors", "The Selectors for the resource were not valid.", selectors.Count == 0 ? "InsufficientSelectors" : "UnexpectedSelectors");
            return i;
        }

        string Dispatch(string action, string uri, Dictionary<string, string> selectors, XmlElement body)
        {
            string cls = ClassOf(uri);
            switch (action)
            {
                case WXF + "/Get":
                    return Xml(Target(cls, selectors));
                case WXF + "/Put":
                    {
                        Inst i = Target(cls, selectors);
                        Putting(i, body);
                        foreach (string name in body.ChildNodes.OfType<XmlElement>().Select(e => e.LocalName).Distinct()) i.Remove(name);
                        Fill(i, body);
                        return Xml(i);
                    }
                case WXF + "/Create":
                    {
                        Inst i = new Inst(cls);
                        Fill(i, body);
                        Created(i);
                        Items.Add(i);
                        return "<t:ResourceCreated>" + Epr(i) + "</t:ResourceCreated>";
                    }
                case WXF + "/Delete":
                    Delete(Target(cls, selectors));
                    return "";
                case WSEN + "/Enumerate":
                    {
                        string id = "uuid:" + Guid.NewGuid();
                        // Each instance's XML is captured once here, so a later Pull does not
                        // reflect changes made after the Enumerate. The request body is never
                        // read, so any filter in it is ignored. WS-Enumeration instead requires a
                        // source that does not support filtering to fail the request with
                        // wsen:FilteringNotSupported.
                        enumerations[id] = Of(cls).Select(Xml).ToList();
                        return "<e:EnumerateResponse><e:EnumerationContext>" + id + "</e:EnumerationContext></e:EnumerateResponse>";
                    }
                case WSEN + "/Pull":
                    {
                        string id = Child(body, "EnumerationContext");
                        List<string> left;
                        if (id == null || !enumerations.TryGetValue(id, out left))
                            throw new WsManFault("Sender", "e:InvalidEnumerationContext", "The supplied enumeration context is invalid.", null);
                        int max;
                        if (!int.TryParse(Child(body, "MaxElements"), out max) || max < 1) max = 1;
                        string items = string.Concat(left.Take(max));
                        left.RemoveRange(0, Math.Min(max, left.Count));
                        if (left.Count == 0) enumerations.Remove(id);
                        return "<e:PullResponse>" + (left.Count > 0 ? "<e:EnumerationContext>" + id + "</e:EnumerationContext>" : "") +
                            "<e:Items>" + items + "</e:Items>" + (left.Count == 0 ? "<e:EndOfSequence/>" : "") + "</e:PullResponse>";
                    }
            }
            string method = action != null && action.StartsWith(uri + "/") ? action.Substring(uri.Length + 1) : null;
            Func<Device, Call, uint> m;
            if (method == null || !(Methods.TryGetValue(cls + "." + method, out m) || Methods.TryGetValue("*." + method, out m)))
                throw new WsManFault("Sender", "a:ActionNotSupported", "The action is not supported by the service.", "ActionMismatch");
            Call c = new Call { Input = body };
            // An agent registers itself: the watchdog it names comes into being then.
            bool agent = cls == "AMT_AgentPresenceWatchdog" && selectors.ContainsKey("DeviceID");
            c.Target = agent ? Agent(selectors["DeviceID"], method == "RegisterAgent") : Target(cls, selectors);
            uint rv = m(this, c);
            StringBuilder o = new StringBuilder("<h:" + method + "_OUTPUT xmlns:h=\"" + uri + "\">");
            foreach (var p in c.Out) o.Append("<h:" + p.Key + ">" + p.Value + "</h:" + p.Key + ">");
            return o.Append("<h:ReturnValue>" + rv + "</h:ReturnValue></h:" + method + "_OUTPUT>").ToString();
        }

        static string Child(XmlElement e, string name)
        {
            XmlElement c = e == null ? null : e.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == name);
            return c == null ? null : c.InnerText.Trim();
        }

        /// <summary>An instance as its class element, with one child per property.</summary>
        public string Xml(Inst i)
        {
            StringBuilder s = new StringBuilder("<h:" + i.Class + " xmlns:h=\"" + Uri(i.Class) + "\">");
            foreach (var p in i.P.Where(p => !p.Key.StartsWith("_"))) s.Append("<h:" + p.Key + ">" + p.Value + "</h:" + p.Key + ">");
            return s.Append("</h:" + i.Class + ">").ToString();
        }

        /// <summary>Adds the properties of a class element: text, or endpoint references kept in canonical form (a nil one is left out).</summary>
        public void Fill(Inst i, XmlElement body)
        {
            foreach (XmlElement e in body.ChildNodes.OfType<XmlElement>().Where(x => x.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") != "true")) i.Add(e.LocalName, Value(e));
        }

        public string Value(XmlElement e)
        {
            XmlElement rp = e.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == "ReferenceParameters");
            if (rp == null) return SecurityElement.Escape(e.InnerText.Trim());
            Inst target = Resolve(e);
            if (target != null) return Epr(target);
            StringBuilder s = new StringBuilder("<a:Address>" + SecurityElement.Escape(Child(e, "Address")) + "</a:Address><a:ReferenceParameters><w:ResourceURI>" + SecurityElement.Escape(Child(rp, "ResourceURI")) + "</w:ResourceURI><w:SelectorSet>");
            foreach (XmlElement sel in rp.GetElementsByTagName("Selector", WSMAN)) s.Append("<w:Selector Name=\"" + SecurityElement.Escape(sel.GetAttribute("Name")) + "\">" + SecurityElement.Escape(sel.InnerText.Trim()) + "</w:Selector>");
            return s.Append("</w:SelectorSet></a:ReferenceParameters>").ToString();
        }

        /// <summary>The instance an endpoint reference element names, or null.</summary>
        public Inst Resolve(XmlElement epr)
        {
            XmlElement rp = epr.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == "ReferenceParameters");
            string uri = Child(rp, "ResourceURI");
            if (uri == null) return null;
            Dictionary<string, string> keys = new Dictionary<string, string>();
            foreach (XmlElement sel in rp.GetElementsByTagName("Selector", WSMAN)) keys[sel.GetAttribute("Name")] = sel.InnerText.Trim();
            return Find(uri.Substring(uri.LastIndexOf('/') + 1), keys).FirstOrDefault();
        }

        /// <summary>Makes the keys of a new instance unique: a subscriber's name gets a number.</summary>
        void Created(Inst i)
        {
            if (i.Class == "AMT_SNMPEventSubscriber")
            {
                i["_Handle"] = NextHandle().ToString();
                i["Name"] = (i["Name"] ?? "Intel(r) AMT PET Receiver") + " " + i["_Handle"];
            }
            if (Find(i.Class, Keys(i).ToDictionary(k => k, k => i[k])).Any())
                throw new WsManFault("Sender", "w:AlreadyExists", "The sender attempted to create a resource which already exists.", null);
        }

        /// <summary>Deletes an instance and the associations that refer to it (and a server's own credential).</summary>
        public void Delete(Inst i)
        {
            string epr = Epr(i);
            List<Inst> gone = Items.Where(x => x.P.Any(p => p.Value == epr)).ToList();
            Items.Remove(i);
            foreach (Inst x in gone)
            {
                Items.Remove(x);
                if (x.Class == "AMT_RemoteAccessCredentialContext")
                    Items.RemoveAll(c => c.Class == "AMT_MPSUsernamePassword" && x.Raws("ElementInContext").Contains(Epr(c)));
            }
        }
    }
}
