using System;
using System.Xml;

namespace Intel.Manageability.WSManagement
{
    /// <summary>A SOAP fault returned by the device for a WS-Management request.</summary>
    public class WSManException : Exception
    {
        public Fault WSManFault;

        public WSManException(Fault fault) : base(fault.Reason.Text)
        {
            this.WSManFault = fault;
        }
    }

    /// <summary>The parts of a SOAP 1.2 fault: code with subcode, reason and detail.</summary>
    public class Fault
    {
        public FaultCode Code;
        public FaultText Reason;
        public FaultText Detail;

        internal Fault(XmlElement fault)
        {
            this.Code = new FaultCode(WsManClient.Child(fault, "Code", WsManClient.SOAP));
            // Code.Subcode is read without a check, so it is always there (with a null value when the fault has none).
            if (this.Code.Subcode == null) this.Code.Subcode = new FaultCode(null);
            XmlElement reason = WsManClient.Child(fault, "Reason", WsManClient.SOAP);
            this.Reason = new FaultText(WsManClient.Child(reason, "Text", WsManClient.SOAP));
            this.Detail = new FaultText(WsManClient.Child(fault, "Detail", WsManClient.SOAP));
        }
    }

    public class FaultCode
    {
        public string Value;
        public FaultCode Subcode;

        internal FaultCode(XmlElement code)
        {
            if (code == null) return;
            XmlElement value = WsManClient.Child(code, "Value", WsManClient.SOAP);
            if (value != null) this.Value = value.InnerText.Trim();
            XmlElement subcode = WsManClient.Child(code, "Subcode", WsManClient.SOAP);
            if (subcode != null) this.Subcode = new FaultCode(subcode);
        }
    }

    public class FaultText
    {
        public string Text;

        internal FaultText(XmlElement text)
        {
            if (text != null) this.Text = text.InnerText.Trim();
        }
    }
}
