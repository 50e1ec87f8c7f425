using System;
using System.Collections.Generic;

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
    }
}
