/*
 * Holds one CIM instance as an XML element whose children are its properties, and moves it to and
 * from the device through the WsManClient. Read replaces the body with the device's copy, Prop and
 * Has read children by local name, Set edits them in place, and Write sends the body back. New
 * sends the body to create an instance. Call wraps name, value pairs in a method input element and
 * invokes the method. Write and Call address the instance through Ref: the reference given to Read
 * if there was one, else selectors built from the key properties now in the body.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim
{
    /// <summary>
    /// The common part of the typed CIM classes: one instance of the class named like the typed class,
    /// kept as its XML body (one child element per property), read and written through a WsManClient.
    /// </summary>
    public abstract class CimBase
    {
        internal const string AMT = "http://intel.com/wbem/wscim/1/amt-schema/1/";
        internal const string CIM = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/";
        internal const string IPS = "http://intel.com/wbem/wscim/1/ips-schema/1/";
        private const string XSI = "http://www.w3.org/2001/XMLSchema-instance";

        private WsManClient client;
        private string resourceUri;
        private string[] keyNames;
        private XmlElement instance;
        // The reference the instance was read with; without one, its keys name it.
        private CimReference source;

        internal CimBase(WsManClient client, string schema, params string[] keyNames)
        {
            this.client = client;
            // Each typed class maps to one resource: for example, CIM plus "CIM_BootService" gives
            // ".../cim-schema/2/CIM_BootService".
            this.resourceUri = schema + GetType().Name;
            this.keyNames = keyNames;
            // Until Read runs, the body is this empty element in its own document. Set adds
            // children to it, and New creates the instance from whatever was set.
            this.instance = new XmlDocument().CreateElement("p", GetType().Name, this.resourceUri);
        }

        /// <summary>WS-Transfer Get of the instance named by the reference, or of the only instance when it is null.</summary>
        protected void Read(CimReference reference)
        {
            // With a null reference no selectors are sent. The returned element replaces the whole
            // body, so any earlier Set calls are lost.
            this.instance = this.client.Get(this.resourceUri, reference == null ? null : reference.referenceParameters.keys);
            this.source = reference;
        }

        protected void Write()
        {
            // Selectors come from Ref, so after Read(null) they are rebuilt from the key
            // properties in the current body.
            this.client.Put(this.resourceUri, Ref().referenceParameters.keys, this.instance);
        }

        protected void New()
        {
            this.client.Create(this.resourceUri, this.instance);
        }

        protected CimReference Ref()
        {
            if (this.source != null) return this.source;
            CimReference r = new CimReference();
            r.Address = this.client.Address;
            r.referenceParameters.ResourceURI = this.resourceUri;
            // A key missing from the body, or set to nil, is left out of the selector set.
            foreach (string key in this.keyNames)
            {
                // Key values are read as strings, so they are not trimmed.
                if (Has(key)) r.referenceParameters.keys.Add(new Key(key, Prop<string>(key)));
            }
            return r;
        }

        internal static Collection<T> EnumerateAll<T>(WsManClient client) where T : CimBase
        {
            Collection<T> list = new Collection<T>();
            // The first instance is made only to learn the resource URI. Each enumerated item then
            // gets its own object with no source reference, so its keys name it.
            foreach (XmlElement item in client.Enumerate(Create<T>(client).resourceUri))
            {
                T t = Create<T>(client);
                t.instance = item;
                list.Add(t);
            }
            return list;
        }

        // Classes that are only enumerated have an internal constructor.
        private static T Create<T>(WsManClient client)
        {
            // NonPublic lets this reach internal constructors; each typed class must have a
            // constructor taking only a WsManClient.
            return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { client }, null);
        }

        /// <summary>Invokes a method; arguments are name, value pairs (a null value is left out).</summary>
        protected XmlElement Call(string method, params object[] args)
        {
            XmlElement input = new XmlDocument().CreateElement("p", method + "_INPUT", this.resourceUri);
            for (int i = 0; i < args.Length; i += 2)
            {
                // Even indexes are names and odd ones are values. Children follow the order of the
                // arguments: for example, "BootConfigSetting", ref, "Role", 1 gives
                // SetBootConfigRole_INPUT containing BootConfigSetting then Role.
                foreach (XmlElement e in Build(input, (string)args[i], args[i + 1])) input.AppendChild(e);
            }
            return this.client.Invoke(this.resourceUri, method, Ref().referenceParameters.keys, input);
        }

        protected static uint Result(XmlElement output)
        {
            // A reply without ReturnValue reads as 0.
            return Out<uint>(output, "ReturnValue");
        }

        protected bool Has(string name)
        {
            return Find(this.instance, name).Count > 0;
        }

        protected T Prop<T>(string name)
        {
            return Out<T>(this.instance, name);
        }

        protected byte[] PropOctets(string name)
        {
            return OutOctets(this.instance, name);
        }

        /// <summary>Sets a property in place (so the order of the body is kept); null is sent as xsi:nil, so it overwrites.</summary>
        protected void Set(string name, object value)
        {
            // Nil elements are included here so that an old nil value is replaced too.
            List<XmlElement> old = Find(this.instance, name, true);
            List<XmlElement> set = Build(this.instance, name, value);
            if (value == null)
            {
                // For null, Build returns nothing, so this nil element is the only entry and
                // set[0] is it.
                set.Add(this.instance.OwnerDocument.CreateElement(this.instance.Prefix, name, this.instance.NamespaceURI));
                set[0].Attributes.Append(this.instance.OwnerDocument.CreateAttribute("xsi", "nil", XSI)).Value = "true";
            }
            foreach (XmlElement e in set)
            {
                // The new elements go where the first old one was. For example, setting B to {2,3}
                // in A, B=1, C gives A, B=2, B=3, C.
                if (old.Count > 0) this.instance.InsertBefore(e, old[0]); else this.instance.AppendChild(e);
            }
            foreach (XmlElement e in old) this.instance.RemoveChild(e);
        }

        /// <summary>Reads a value (an array from repeated elements); a missing one gives the default.</summary>
        protected static T Out<T>(XmlElement bag, string name)
        {
            List<XmlElement> found = Find(bag, name);
            if (typeof(T).IsArray)
            {
                Type type = typeof(T).GetElementType();
                // A missing array property gives an empty array, not null.
                Array a = Array.CreateInstance(type, found.Count);
                for (int i = 0; i < found.Count; i++) a.SetValue(Parse(found[i], type), i);
                return (T)(object)a;
            }
            if (found.Count == 0) return default(T);
            return (T)Parse(found[0], typeof(T));
        }

        /// <summary>Reads an octet string (base64, xs:base64Binary).</summary>
        protected static byte[] OutOctets(XmlElement bag, string name)
        {
            List<XmlElement> found = Find(bag, name);
            // The text is trimmed before decoding. A missing or nil property gives null.
            return found.Count == 0 ? null : Convert.FromBase64String(found[0].InnerText.Trim());
        }

        private static object Parse(XmlElement e, Type type)
        {
            if (type == typeof(CimReference)) return CimReference.FromXml(e);
            if (type == typeof(CimDateTime)) return new CimDateTime(e.InnerText.Trim());
            // Strings keep their whitespace; every other type is trimmed and converted with the
            // invariant culture, so " 5 " read as ushort gives 5.
            if (type == typeof(string)) return e.InnerText;
            return Convert.ChangeType(e.InnerText.Trim(), type, CultureInfo.InvariantCulture);
        }

        private static List<XmlElement> Build(XmlElement owner, string name, object value)
        {
            List<XmlElement> list = new List<XmlElement>();
            if (value == null) return list;
            // A byte[] is not split into elements; it becomes a single base64 element.
            if (value is Array && !(value is byte[]))
            {
                foreach (object item in (Array)value) list.AddRange(Build(owner, name, item));
                return list;
            }
            XmlElement e = owner.OwnerDocument.CreateElement(owner.Prefix, name, owner.NamespaceURI);
            if (value is CimReference) ((CimReference)value).WriteTo(e);
            else if (value is CimDateTime) ((CimDateTime)value).WriteTo(e);
            else if (value is byte[]) e.InnerText = Convert.ToBase64String((byte[])value);
            else if (value is bool) e.InnerText = (bool)value ? "true" : "false";
            else if (value is IFormattable) e.InnerText = ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            else e.InnerText = value.ToString();
            list.Add(e);
            return list;
        }

        // A nil element is a property without a value: it is found only to be replaced.
        private static List<XmlElement> Find(XmlElement bag, string name, bool nil = false)
        {
            List<XmlElement> found = new List<XmlElement>();
            if (bag == null) return found;
            foreach (XmlNode node in bag.ChildNodes)
            {
                // Only direct children are matched, by local name alone, whatever their namespace.
                if (node is XmlElement && node.LocalName == name && (nil || ((XmlElement)node).GetAttribute("nil", XSI) != "true")) found.Add((XmlElement)node);
            }
            return found;
        }
    }
}
