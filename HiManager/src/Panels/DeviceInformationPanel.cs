/*
 * Builds a plain-text hardware inventory of a connected device, shows it in a read-only multi-line
 * box, and can export it to a file. Setup clears the box and starts a 500 ms timer. The timer's
 * first tick calls UpdatePanel once and switches itself off, so the inventory is rendered a single
 * time per Setup. UpdatePanel reads each asset group from the device's Assets: computer system,
 * board, BIOS, processors, memory, PCI modules, media drives and batteries. It formats every field
 * through InfoTextAdd as a heading line followed by an indented value, and skips any group that
 * returns null or no items.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using ManageabilityStack;

namespace Hi_Manager.Panels
{
    public partial class DeviceInformationPanel : UserControl, PanelInterface
    {
        private MainForm mainform;
        private AmtSystem computer;

        public DeviceInformationPanel()
        {
            this.InitializeComponent();
        }

        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            // obj1 must be an AmtSystem or null; any other type makes this cast throw
            // InvalidCastException.
            this.computer = (AmtSystem)obj1;
            // UpdatePanel appends to the text, so the last device's inventory goes first.
            this.textBoxDeviceInfo.Text = "";
            // The inventory is not built inside Setup but on the first tick, about 500 ms later,
            // once the panel is on screen.
            this.refreshTimer.Enabled = true;
        }

        public void Cleanup()
        {
            this.computer = null;
            // The refresh timer is left running. If it still fires after this, UpdatePanel sees
            // the null device and returns without writing anything.
            this.textBoxDeviceInfo.Text = "";
        }

        public void UpdatePanel()
        {
            // Nothing is written for a device that is missing or not connected. Because the tick
            // that called this also disables the timer, this panel does not retry later.
            if (computer == null || computer.State != AmtSystemObjState.Connected) return;
            StringBuilder s = new StringBuilder("");
            // Each Assets getter may return null, and a null result drops its whole section from
            // the text.
            AmtHardwareComputerSystem computersystem = computer.Assets.GetComputerSystem();

            if (computersystem != null)
            {
                // A header is passed with an empty value, so it renders as the banner line
                // followed by a line of four spaces.
                s.Append(InfoTextAdd("====================Computer====================", ""));
                s.Append(InfoTextAdd("Manufacturer", computersystem.Manufacturer));
                s.Append(InfoTextAdd("Product", computersystem.Product));
                s.Append(InfoTextAdd("Version", computersystem.Version));
                s.Append(InfoTextAdd("Serial Number", computersystem.SerialNumber));
                s.Append(InfoTextAdd("UUID", computersystem.UUID.ToString()));
                // InfoTextAdd("\n", "") produces "\n\r\n    \r\n", which leaves a visual gap
                // between blocks. The Append("") that follows adds nothing.
                s.Append(InfoTextAdd("\n", ""));
                s.Append("");
            }

            AmtHardwareBaseBoard baseboard = computer.Assets.GetBaseBoard();
            if( baseboard != null )
            {
                s.Append(InfoTextAdd("====================MotherBoard====================", ""));
                s.Append(InfoTextAdd("Manufacturer", baseboard.Manufacturer));
                s.Append(InfoTextAdd("Product", baseboard.Product));
                // Version is written only when present. The other string fields are written even
                // when null, and InfoTextAdd turns a null into an empty indented line.
                if( null != baseboard.Version ) { s.Append(InfoTextAdd("Version", baseboard.Version )); }
                s.Append(InfoTextAdd("Serial Number", baseboard.SerialNumber));
                s.Append(InfoTextAdd("Asset Tag", baseboard.AssetTag));
                // When ReplaceableSpecified is false, the Replaceable value is shown as "Unknown"
                // instead of its default boolean.
                if (baseboard.ReplaceableSpecified != false)
                {
                    s.Append(InfoTextAdd("Replaceable", baseboard.Replaceable.ToString()));
                }
                else
                {
                    s.Append(InfoTextAdd("Replaceable", "Unknown"));
                }
                s.Append(InfoTextAdd("\n", ""));
                s.Append("");
            }

            AmtHardwareBios bios = computer.Assets.GetBios();
            if (bios != null)
            {
                s.Append(InfoTextAdd("====================BIOS====================", ""));
                s.Append(InfoTextAdd("Vendor", bios.Vendor));
                s.Append(InfoTextAdd("Version", bios.Version));
                // The release date is converted to UTC before ToShortDateString formats it in the
                // current culture.
                s.Append(InfoTextAdd("Release Date", bios.ReleaseDate.ToUniversalTime().ToShortDateString()));
                // Format "X" gives uppercase hex without leading zeros, for example 255 becomes
                // "0xFF".
                s.Append(InfoTextAdd("Characteristics", ("0x" + bios.Characteristics.ToString("X"))));
                s.Append(InfoTextAdd("\n", ""));
                s.Append("");
            }

            // Hardware - Processors
            var processors = computer.Assets.GetProcessors();
            // The banner is written once, then one block per processor, each closed by a blank
            // gap.
            if ( processors != null && processors.Length > 0 )
            {
                s.Append(InfoTextAdd("====================Processor====================", ""));
                foreach ( AmtHardwareProcessor processor in processors )
                {
                    s.Append(InfoTextAdd("Socket Designation", processor.SocketDesignation));
                    s.Append(InfoTextAdd("Manufacturer", processor.Manufacturer));
                    s.Append(InfoTextAdd("Max Socket Speed", string.Format("{0} Megahertz", processor.MaxSocketSpeed.ToString())));
                    s.Append(InfoTextAdd("Current Speed", string.Format("{0} Megahertz", processor.CurrentSpeed.ToString())));
                    // The identifier is shown in hex without the "0x" prefix that the other hex
                    // fields carry.
                    s.Append(InfoTextAdd("Identifier", processor.ID.ToString("X")));
                    s.Append(InfoTextAdd("Socket Populated", processor.SocketPopulated.ToString()));
                    s.Append(InfoTextAdd("Status", processor.Status.ToString()));
                    s.Append(InfoTextAdd("Type", processor.Type.ToString()));
                    s.Append(InfoTextAdd("Family", processor.Family.ToString()));
                    s.Append(InfoTextAdd("Upgrade Information", processor.UpgradeInformation.ToString()));
                    if (processor.Version != null) s.Append(InfoTextAdd("Version", processor.Version.ToString()));
                    s.Append(InfoTextAdd("\n", ""));
                    s.Append("");
                }
            }
            
            // Hardware - Physical memory banks
            var memorymodules = computer.Assets.GetMemoryModules();
            if( memorymodules != null && memorymodules.Length > 0 )
            {
                s.Append(InfoTextAdd("====================Memory Bank====================", ""));
                foreach ( AmtHardwareMemoryModule memorymodule in memorymodules)
                {
                    // A module of size 0 counts as an empty slot and shows only its form factor
                    // and type.
                    if (memorymodule.Size != 0)
                    {
                        // Megabytes come from integer division, so the result is truncated. For
                        // example, 8388608 KB gives 8192 MB and 1500 KB gives 1 MB.
                        s.Append(InfoTextAdd("Size", string.Format("{0} Kilobytes ({1} Megabytes)", memorymodule.Size.ToString(), (memorymodule.Size / 1024).ToString())));
                        s.Append(InfoTextAdd("Form Factor", memorymodule.FormFactor.ToString()));
                        if( !string.IsNullOrEmpty(memorymodule.TypeDetailStr) ) s.Append(InfoTextAdd("Type Detail", memorymodule.TypeDetailStr));
                        s.Append(InfoTextAdd("Type", memorymodule.Type.ToString()));
                        s.Append(InfoTextAdd("Manufacturer", memorymodule.Manufacturer));
                        s.Append(InfoTextAdd("Product", memorymodule.PartNumber));
                        s.Append(InfoTextAdd("Serial", memorymodule.SerialNumber));
                        // A speed of 0 is treated as not reported, so the line is left out.
                        if (memorymodule.Speed != 0) s.Append(InfoTextAdd("Speed", string.Format("{0} Megahertz", memorymodule.Speed.ToString())));
                        if( memorymodule.AssetTag != null ) s.Append(InfoTextAdd("Asset Tag", memorymodule.AssetTag));
                    }
                    else
                    {
                        // Empty
                        s.Append(InfoTextAdd("Form Factor", memorymodule.FormFactor.ToString()));
                        s.Append(InfoTextAdd("Type", memorymodule.Type.ToString()));
                    }
                    s.Append(InfoTextAdd("\n", ""));
                    s.Append("");
                }
            }

            // Hardware - PCI devices
            var hardwaremodules = computer.Assets.GetHardwareModules();
            if( hardwaremodules != null && hardwaremodules.Length > 0 )
            {
                s.Append(InfoTextAdd("====================Hardware Module====================", ""));
                foreach (AmtHardwareModule module in hardwaremodules)
                {
                    s.Append(InfoTextAdd("Vendor", module.VendorIdStr));
                    s.Append(InfoTextAdd("Device", module.DeviceIdStr));
                    // Every PCI identifier below is shown as "0x" followed by uppercase hex.
                    s.Append(InfoTextAdd("Device_ID", "0x" + module.DeviceID.ToString("X")));
                    s.Append(InfoTextAdd("Revision ID", "0x" + module.RevisionID.ToString("X")));
                    s.Append(InfoTextAdd("Prog. Interface", "0x" + module.ProgIf.ToString("X")));
                    s.Append(InfoTextAdd("Subclass", "0x" + module.Subclass.ToString("X")));
                    s.Append(InfoTextAdd("Base Class", "0x" + module.Baseclass.ToString("X")));
                    s.Append(InfoTextAdd("Subvendor ID", "0x" + module.SubvendorID.ToString("X")));
                    s.Append(InfoTextAdd("Subsystem ID", "0x" + module.SubsystemID.ToString("X")));
                    s.Append(InfoTextAdd("Device Location", "0x" + module.DeviceLocation.ToString("X")));
                    s.Append(InfoTextAdd("\n", ""));
                    s.Append("");
                }
            }

            // Hardware - Media device details (CD,DVD,Blu-Ray drives etc) 
            var mediadevices = computer.Assets.GetMediaDevices();
            if (mediadevices != null && mediadevices.Length > 0)
            {
                s.Append(InfoTextAdd("====================Media Device====================", ""));
                foreach (AmtHardwareMediaDevice mediadevice in mediadevices)
                {
                    s.Append(InfoTextAdd("Model Number", mediadevice.ModelNumber));
                    s.Append(InfoTextAdd("Serial Number", mediadevice.SerialNumber));
                    s.Append(InfoTextAdd("Max Media Size", mediadevice.MaxMediaSizeLStr));
                    // The capabilities entry is written only when at least one of the three
                    // strings is non-empty.
                    if ( (mediadevice.CapabilitiesStr1.Length + mediadevice.CapabilitiesStr2.Length + mediadevice.CapabilitiesStr3.Length) > 0 )
                    {
                        // Each comma-separated list is split onto its own lines, and InfoTextAdd
                        // then indents every line. For example, "Read, Write" becomes "
                        // Read\r\n    Write". The three groups are joined with CRLF, so an empty
                        // group leaves a blank indented line.
                        s.Append(InfoTextAdd("Supported Capabilities", mediadevice.CapabilitiesStr1.Replace(", ", "\r\n") + "\r\n" + mediadevice.CapabilitiesStr2.Replace(", ", "\r\n") + "\r\n" + mediadevice.CapabilitiesStr3.Replace(", ", "\r\n") ));
                    }
                    s.Append(InfoTextAdd("\n", ""));
                    s.Append("");
                }
            }

            // Hardware - Batteries
            var batteries = computer.Assets.GetBatteries();
            if ( batteries != null && batteries.Length > 0 )
            {
                s.Append(InfoTextAdd("====================Battery====================", ""));
                foreach (AmtHardwareBattery battery in batteries)
                {
                    // DateTime.MinValue marks a manufacture date the device did not set.
                    if (battery.SBDSManufactureDate != DateTime.MinValue)
                    {
                        s.Append(InfoTextAdd("SBDS Manufacture Date", battery.SBDSManufactureDate.ToLongDateString()));
                    }
                    else
                    {
                        s.Append(InfoTextAdd("SBDS Manufacture Date", "Not Set"));
                    }

                    // Zero marks an unreported value here and for voltage and the SBDS serial
                    // number below, and each shows as "Unknown".
                    if (battery.DesignCapacity != 0)
                    {
                        s.Append(InfoTextAdd("Design Capacity", string.Format("{0} mWatt-hours", battery.DesignCapacity.ToString())));
                    }
                    else
                    {
                        s.Append(InfoTextAdd("Design Capacity", "Unknown"));
                    }

                    if (battery.DesignVoltage != 0)
                    {
                        s.Append(InfoTextAdd("Design Voltage", string.Format("{0} mVolts", battery.DesignVoltage.ToString())));
                    }
                    else
                    {
                        s.Append(InfoTextAdd("Design Voltage", "Unknown"));
                    }

                    if (battery.SBDSSerialNumber != 0)
                    {
                        s.Append(InfoTextAdd("SBDS SerialNumber", battery.SBDSSerialNumber.ToString()));
                    }
                    else
                    {
                        s.Append(InfoTextAdd("SBDS SerialNumber", "Unknown"));
                    }

                    s.Append(InfoTextAdd("Device Chemistry", battery.DeviceChemistry));

                    // The value 255 is treated as unknown instead of being shown as a percentage.
                    if (battery.MaximumErrorInBatteryData != 255)
                    {
                        s.Append(InfoTextAdd("Maximum Error In Battery Data", battery.MaximumErrorInBatteryData.ToString() + "%"));
                    }
                    else
                    {
                        s.Append(InfoTextAdd("Maximum Error In Battery Data", "Unknown"));
                    }

                    s.Append(InfoTextAdd("Serial Number", battery.SerialNumber));
                    s.Append(InfoTextAdd("SBDS Version Number", battery.SBDSVersionNumber));
                    s.Append(InfoTextAdd("Location", battery.Location));
                    s.Append(InfoTextAdd("Manufacturer", battery.Manufacturer));
                    s.Append(InfoTextAdd("Manufacture Date", battery.ManufactureDate));
                    s.Append(InfoTextAdd("Device Name", battery.DeviceName));
                    s.Append(InfoTextAdd("SBDS Device Chemistry", battery.SBDSDeviceChemistry));
                    s.Append("");
                }
            }

            // The text is appended, not replaced. This is why Setup and Cleanup clear the box, so
            // a second render would not repeat the inventory.
            this.textBoxDeviceInfo.Text += s;
        }

        public void PerformAction(String command, object[] args)
        {

        }

        public void ForceUpdatePanel()
        {

        }

        // Adds the header, value pair to a multi-line string that will be displayed in the UI.
        public string InfoTextAdd( string title, string value)
        {
            if( value == null ){value="";}
            // A null value becomes empty. Every CRLF inside the value is followed by four spaces,
            // so multi-line values stay indented. For example, ("Vendor", "A\r\nB") gives
            // "Vendor\r\n    A\r\n    B\r\n". A bare "\n" is not indented.
            return string.Format("{0}\r\n    {1}\r\n", title, value.Replace("\r\n","\r\n    "));
        }

        private void btnSave_Click(Object sender, EventArgs e)
        {
            // Export runs only for a connected device, the same condition UpdatePanel uses before
            // it writes anything.
            if (this.computer == null || this.computer.State != AmtSystemObjState.Connected) return;

            // Setup the save file dialog
            this.saveFileDialog.Title = "Save Device Information";
            // The suggested file name is the selected tree node's text with ".xml" appended.
            this.saveFileDialog.FileName = mainform.treeView.SelectedNode.Text + ".xml";
            this.saveFileDialog.DefaultExt = ".xml";
            // The dialog offers HTML first and XML second. Only the chosen path is passed on, not
            // the selected filter.
            this.saveFileDialog.Filter = "HTML File (*.htm, *.html)|*.htm;*.html|XML File (*.xml)|*.xml";
            // Show the save dialog box
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The exporter receives the device, the chosen path and the folder that holds the
                // running executable.
                PrintExportClass.SaveHardwareAssetToFile(computer, saveFileDialog.FileName, new FileInfo(Assembly.GetEntryAssembly().Location).Directory.ToString());
            }
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            this.UpdatePanel();
            // Disabling the timer on its first tick turns it into a one-shot delay, so the
            // inventory is built once per Setup.
            this.refreshTimer.Enabled = false;
        }
    }
}
