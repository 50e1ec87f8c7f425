using System;
using System.Collections.Generic;
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim
{
    /// <summary>A selector of a WS-Management endpoint reference: a key property and its value.</summary>
    public class Key
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public Key() { }
        public Key(string name, string value) { Name = name; Value = value; }
    }

    /// <summary>The reference parameters of an endpoint reference: the resource URI and its selectors.</summary>
    public class ReferenceParameters
    {
        public string ResourceURI;
        public List<Key> keys = new List<Key>();
    }

    /// <summary>A WS-Addressing endpoint reference to a CIM instance.</summary>
    public class CimReference
    {
        public string Address;
        public ReferenceParameters referenceParameters = new ReferenceParameters();

        /// <summary>The typed class named by the last part of the resource URI, or null when there is none.</summary>
        public Type GetReferenceType()
        {
            string uri = referenceParameters.ResourceURI;
            return typeof(CimReference).Assembly.GetType("Intel.Manageability.Cim.Typed." + uri.Substring(uri.LastIndexOf('/') + 1));
        }

        /// <summary>Reads wsa:Address and wsa:ReferenceParameters (wsman:ResourceURI, wsman:SelectorSet) from an EPR element.</summary>
        internal static CimReference FromXml(XmlElement epr)
        {
            CimReference r = new CimReference();
            XmlElement address = WsManClient.Child(epr, "Address", WsManClient.WSA);
            if (address != null) r.Address = address.InnerText.Trim();
            XmlElement parameters = WsManClient.Child(epr, "ReferenceParameters", WsManClient.WSA);
            XmlElement uri = WsManClient.Child(parameters, "ResourceURI", WsManClient.WSMAN);
            if (uri != null) r.referenceParameters.ResourceURI = uri.InnerText.Trim();
            XmlElement set = WsManClient.Child(parameters, "SelectorSet", WsManClient.WSMAN);
            if (set != null)
            {
                foreach (XmlNode n in set.ChildNodes)
                {
                    XmlElement selector = n as XmlElement;
                    if (selector != null && selector.LocalName == "Selector") r.referenceParameters.keys.Add(new Key(selector.GetAttribute("Name"), selector.InnerText.Trim()));
                }
            }
            return r;
        }

        /// <summary>Writes this reference as the content of an EPR element.</summary>
        internal void WriteTo(XmlElement epr)
        {
            WsManClient.Add(epr, "wsa", "Address", WsManClient.WSA, Address ?? WsManClient.ANONYMOUS);
            XmlElement parameters = WsManClient.Add(epr, "wsa", "ReferenceParameters", WsManClient.WSA, null);
            WsManClient.Add(parameters, "wsman", "ResourceURI", WsManClient.WSMAN, referenceParameters.ResourceURI);
            WsManClient.AddSelectors(parameters, referenceParameters.keys);
        }
    }
}
