// A plain stand-in for an AMT device, so the project's code can run here. This file holds what the device
// does with a Put beyond storing it: the KVM password (RFB, 8 characters) is kept but never read back.
using System.Linq;
using System.Xml;

namespace AmtDevice
{
    public partial class Device
    {
        /// <summary>Takes out of a Put body what the device keeps to itself; a fault when a value is refused.</summary>
        void Putting(Inst i, XmlElement body)
        {
            XmlElement password = body.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "RFBPassword");
            if (i.Class != "IPS_KVMRedirectionSettingData" || password == null) return;
            if (password.InnerText.Length != 8)
                throw new WsManFault("Sender", "w:InvalidRepresentation", "The XML content was invalid.", "InvalidValues");
            i["_RFBPassword"] = password.InnerText;
            body.RemoveChild(password);
        }
    }
}
