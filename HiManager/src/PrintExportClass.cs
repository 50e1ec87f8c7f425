/*
 * Collects a device's hardware inventory as flat { section, name, value } rows, then renders them
 * either as HTML tables or as an XML tree. Each asset kind that exists becomes rows through Add,
 * which pairs alternating names and values and turns each value into text. Repeated kinds get
 * numbered sections such as "Processor 1". Both renderers start a new table or Section element
 * whenever the section name changes from the previous row, so the rows of one section must stay
 * consecutive; this holds because each Add call appends a whole section at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

using ManageabilityStack;

namespace Hi_Manager
{
    public static class PrintExportClass
    {
        /// <summary>
        /// Writes the device's hardware inventory, in the sections of the device information
        /// panel, to fileName: an HTML page for a .htm or .html name, XML for any other. Nothing
        /// is needed beside the program, so exeFolder is not used.
        /// </summary>
        public static void SaveHardwareAssetToFile(AmtSystem amt, string fileName, string exeFolder)
        {
            // Each row is { section, name, value }.
            List<string[]> rows = new List<string[]>();
            // A null system, board or BIOS leaves out its whole section rather than writing empty
            // rows.
            AmtHardwareComputerSystem system = amt.Assets.GetComputerSystem();
            if (system != null) Add(rows, "Computer", "Manufacturer", system.Manufacturer, "Product", system.Product, "Version", system.Version, "Serial Number", system.SerialNumber, "UUID", system.UUID);
            AmtHardwareBaseBoard board = amt.Assets.GetBaseBoard();
            // When ReplaceableSpecified is false the value is the text Unknown; the cast to object
            // lets both branches share one type.
            if (board != null) Add(rows, "MotherBoard", "Manufacturer", board.Manufacturer, "Product", board.Product, "Version", board.Version, "Serial Number", board.SerialNumber, "Asset Tag", board.AssetTag, "Replaceable", board.ReplaceableSpecified ? (object)board.Replaceable : "Unknown");
            AmtHardwareBios bios = amt.Assets.GetBios();
            // The release date is shifted to UTC before formatting, and the characteristics are
            // uppercase hex, e.g. 31 becomes 0x1F.
            if (bios != null) Add(rows, "BIOS", "Vendor", bios.Vendor, "Version", bios.Version, "Release Date", bios.ReleaseDate.ToUniversalTime().ToShortDateString(), "Characteristics", "0x" + bios.Characteristics.ToString("X"));
            // n restarts at 0 before each kind, so numbering is per kind and starts at 1.
            int n = 0;
            foreach (AmtHardwareProcessor p in amt.Assets.GetProcessors())
                Add(rows, "Processor " + (++n), "Socket Designation", p.SocketDesignation, "Manufacturer", p.Manufacturer, "Max Socket Speed (MHz)", p.MaxSocketSpeed, "Current Speed (MHz)", p.CurrentSpeed, "Identifier", p.ID.ToString("X"), "Socket Populated", p.SocketPopulated, "Status", p.Status, "Type", p.Type, "Family", p.Family, "Upgrade Information", p.UpgradeInformation, "Version", p.Version);
            n = 0;
            foreach (AmtHardwareMemoryModule m in amt.Assets.GetMemoryModules())
                Add(rows, "Memory Bank " + (++n), "Size (KB)", m.Size, "Form Factor", m.FormFactor, "Type Detail", m.TypeDetailStr, "Type", m.Type, "Manufacturer", m.Manufacturer, "Product", m.PartNumber, "Serial", m.SerialNumber, "Speed (MHz)", m.Speed, "Asset Tag", m.AssetTag);
            n = 0;
            foreach (AmtHardwareModule m in amt.Assets.GetHardwareModules())
                Add(rows, "Hardware Module " + (++n), "Vendor", m.VendorIdStr, "Device", m.DeviceIdStr, "Device_ID", "0x" + m.DeviceID.ToString("X"), "Revision ID", "0x" + m.RevisionID.ToString("X"), "Prog. Interface", "0x" + m.ProgIf.ToString("X"), "Subclass", "0x" + m.Subclass.ToString("X"), "Base Class", "0x" + m.Baseclass.ToString("X"), "Subvendor ID", "0x" + m.SubvendorID.ToString("X"), "Subsystem ID", "0x" + m.SubsystemID.ToString("X"), "Device Location", "0x" + m.DeviceLocation.ToString("X"));
            n = 0;
            // Only non-empty capability strings are joined: "A", null, "C" gives "A, C", and none
            // at all gives an empty value.
            foreach (AmtHardwareMediaDevice m in amt.Assets.GetMediaDevices())
                Add(rows, "Media Device " + (++n), "Model Number", m.ModelNumber, "Serial Number", m.SerialNumber, "Max Media Size", m.MaxMediaSizeLStr, "Supported Capabilities", string.Join(", ", Array.FindAll(new string[] { m.CapabilitiesStr1, m.CapabilitiesStr2, m.CapabilitiesStr3 }, c => !string.IsNullOrEmpty(c))));
            n = 0;
            // A date equal to DateTime.MinValue is shown as Not Set, and an error value of 255 as
            // Unknown.
            foreach (AmtHardwareBattery b in amt.Assets.GetBatteries())
                Add(rows, "Battery " + (++n), "SBDS Manufacture Date", b.SBDSManufactureDate != DateTime.MinValue ? b.SBDSManufactureDate.ToLongDateString() : "Not Set", "Design Capacity", b.DesignCapacity, "Design Voltage (mV)", b.DesignVoltage, "SBDS Serial Number", b.SBDSSerialNumber, "Device Chemistry", b.DeviceChemistry, "Maximum Error In Battery Data (%)", b.MaximumErrorInBatteryData != 255 ? (object)b.MaximumErrorInBatteryData : "Unknown", "Serial Number", b.SerialNumber, "SBDS Version Number", b.SBDSVersionNumber, "Location", b.Location, "Manufacturer", b.Manufacturer, "Manufacture Date", b.ManufactureDate, "Device Name", b.DeviceName, "SBDS Device Chemistry", b.SBDSDeviceChemistry);

            // amt.Tag must be an ArrayList whose first element is a string; any other Tag makes a
            // cast throw.
            string device = (string)((ArrayList)amt.Tag)[0];
            // The extension is compared in lower case, so Report.HTML also gives HTML; a name
            // without an extension gives XML.
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext == ".htm" || ext == ".html")
            {
                StringBuilder html = new StringBuilder();
                // The device name, the host name and every section, name and value below go
                // through HtmlEncode, so characters such as < and & cannot break the markup.
                html.AppendFormat("<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body style=\"font-family: Arial\">\r\n<h2>{0} ({1})</h2>\r\n", WebUtility.HtmlEncode(device), WebUtility.HtmlEncode(amt.HostName));
                string section = null;
                foreach (string[] row in rows)
                {
                    // A change of section closes the previous table, if any, and opens a new
                    // heading and table. With no rows at all, only the title is written.
                    if (row[0] != section)
                    {
                        if (section != null) html.Append("</table>\r\n");
                        section = row[0];
                        html.AppendFormat("<h3>{0}</h3>\r\n<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\r\n", WebUtility.HtmlEncode(section));
                    }
                    html.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>\r\n", WebUtility.HtmlEncode(row[1]), WebUtility.HtmlEncode(row[2]));
                }
                if (section != null) html.Append("</table>\r\n");
                html.Append("</body></html>\r\n");
                File.WriteAllText(fileName, html.ToString(), Encoding.UTF8);
                return;
            }

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter xml = XmlWriter.Create(fileName, settings))
            {
                xml.WriteStartElement("HardwareAsset");
                xml.WriteAttributeString("Device", device);
                xml.WriteAttributeString("Host", amt.HostName);
                string section = null;
                foreach (string[] row in rows)
                {
                    if (row[0] != section)
                    {
                        // Each Section stays open until the next one starts; WriteEndDocument
                        // closes the last Section and the root together.
                        if (section != null) xml.WriteEndElement();
                        section = row[0];
                        xml.WriteStartElement("Section");
                        xml.WriteAttributeString("Name", section);
                    }
                    xml.WriteStartElement("Item");
                    xml.WriteAttributeString("Name", row[1]);
                    xml.WriteString(row[2]);
                    xml.WriteEndElement();
                }
                xml.WriteEndDocument();
            }
        }

        // Adds name/value pairs to one section; a null value is written as empty.
        private static void Add(List<string[]> rows, string section, params object[] pairs)
        {
            // The loop stops at the last full pair, so a trailing name without a value is dropped.
            // Example: section BIOS with ("Vendor", null, "Version", "1.0") adds {BIOS, Vendor,
            // ""} and {BIOS, Version, 1.0}.
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                rows.Add(new string[] { section, (string)pairs[i], pairs[i + 1] == null ? "" : pairs[i + 1].ToString() });
        }
    }
}
