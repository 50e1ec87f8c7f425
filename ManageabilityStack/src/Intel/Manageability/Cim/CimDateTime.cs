using System;
using System.Globalization;
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim
{
    /// <summary>A CIM datetime value, as the device sends it (cim:Datetime, e.g. "2009-03-09T16:00:00Z", or cim:Interval, e.g. "P1DT2H").</summary>
    public class CimDateTime
    {
        private const string COMMON = "http://schemas.dmtf.org/wbem/wscim/1/common";

        private string value;

        internal CimDateTime(string value)
        {
            this.value = value;
        }

        /// <summary>A point in time, sent in UTC.</summary>
        public CimDateTime(DateTime value) : this(value.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture)) { }

        /// <summary>An interval, sent as an xs:duration.</summary>
        public CimDateTime(TimeSpan interval) : this(XmlConvert.ToString(interval)) { }

        public string StringValue()
        {
            return this.value;
        }

        /// <summary>Writes the value as the content of a property element: cim:Interval for a duration, else cim:Datetime.</summary>
        internal void WriteTo(XmlElement e)
        {
            WsManClient.Add(e, "c", this.value.StartsWith("P") ? "Interval" : "Datetime", COMMON, this.value);
        }
    }
}
