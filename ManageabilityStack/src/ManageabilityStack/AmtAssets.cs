/*
 * Decodes the device's hardware asset tables into plain inventory objects. AmtAssets fetches all
 * asset tables once through the system's WS-Management client and caches the list; each Get method
 * filters that list by table type. SMBIOS types 0, 1, 2, 4, 17 and 22 are parsed by byte offset
 * from their formatted area and string set, while types 0x80 and 0x81 hold fixed PCI records and
 * ATA identify data. GetComputerSystem, GetBaseBoard and GetBios use only the first table of their
 * type and return null when there is none; the others return one object per table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>The computer system (SMBIOS type 1).</summary>
    public class AmtHardwareComputerSystem
    {
        public string Manufacturer, Product, Version, SerialNumber;
        /// <summary>
        /// Left as Guid.Empty when the formatted length is below 0x18 and the structure holds no
        /// UUID.
        /// </summary>
        public Guid UUID;
    }

    /// <summary>The base board (SMBIOS type 2).</summary>
    public class AmtHardwareBaseBoard
    {
        public string Manufacturer, Product, Version, SerialNumber, AssetTag;
        /// <summary>
        /// ReplaceableSpecified tells whether the formatted area reaches the feature flags byte at
        /// offset 9; when it does not, Replaceable is false.
        /// </summary>
        public bool Replaceable, ReplaceableSpecified;
    }

    /// <summary>The BIOS (SMBIOS type 0).</summary>
    public class AmtHardwareBios
    {
        public string Vendor, Version;
        /// <summary>
        /// Stays DateTime.MinValue when the release date string does not parse.
        /// </summary>
        public DateTime ReleaseDate;
        /// <summary>
        /// Left zero when the structure is shorter than 0x12 bytes.
        /// </summary>
        public ulong Characteristics;
    }

    /// <summary>A processor (SMBIOS type 4).</summary>
    public class AmtHardwareProcessor
    {
        /// <summary>
        /// Implicit numbering from Other = 1 lets the raw type byte cast straight in; for example,
        /// 3 is CentralProcessor. Bytes outside the list cast to unnamed values.
        /// </summary>
        public enum ProcessorType { Other = 1, Unknown, CentralProcessor, MathProcessor, DspProcessor, VideoProcessor }
        /// <summary>
        /// Status takes the low three bits of the status byte: Unknown 0, Enabled 1, DisabledByUser
        /// 2, DisabledByBios 3, Idle 4 and Other 7; 5 and 6 have no name.
        /// </summary>
        public enum ProcessorStatus { Unknown, Enabled, DisabledByUser, DisabledByBios, Idle, Other = 7 }

        public string SocketDesignation, Manufacturer, Version;
        public ushort MaxSocketSpeed, CurrentSpeed;
        /// <summary>
        /// Stays zero when the structure is shorter than 0x10 bytes.
        /// </summary>
        public ulong ID;
        public bool SocketPopulated;
        public ProcessorStatus Status;
        public ProcessorType Type;
        public byte Family, UpgradeInformation;
    }

    /// <summary>A memory device (SMBIOS type 17).</summary>
    public class AmtHardwareMemoryModule
    {
        /// <summary>
        /// Numbered 1 to 15 in order, so the raw byte casts directly; for example, 9 is DIMM.
        /// </summary>
        public enum MemoryFormFactor { Other = 1, Unknown, SIMM, SIP, Chip, DIP, ZIP, ProprietaryCard, DIMM, TSOP, RowOfChips, RIMM, SODIMM, SRIMM, FBDIMM }
        /// <summary>
        /// Implicit numbering runs from Other = 1 to DDR2FBDIMM = 0x14. DDR3 restarts at 0x18,
        /// which makes FBD2 0x19 and DDR4 0x1A and leaves 0x15 to 0x17 unnamed.
        /// </summary>
        public enum MemoryType { Other = 1, Unknown, DRAM, EDRAM, VRAM, SRAM, RAM, ROM, FLASH, EEPROM, FEPROM, EPROM, CDRAM, RAM3D, SDRAM, SGRAM, RDRAM, DDR, DDR2, DDR2FBDIMM, DDR3 = 0x18, FBD2, DDR4 }

        /// <summary>
        /// Indexed by bit number of TypeDetail. Entry 0 is never shown, because TypeDetailStr
        /// starts at bit 1.
        /// </summary>
        private static string[] TypeDetails = { "Reserved", "Other", "Unknown", "Fast-paged", "Static column", "Pseudo-static",
            "RAMBUS", "Synchronous", "CMOS", "EDO", "Window DRAM", "Cache DRAM", "Non-volatile", "Registered", "Unbuffered", "LRDIMM" };

        /// <summary>
        /// In kilobytes, because GetMemoryModules multiplies megabyte sizes by 1024 and keeps
        /// kilobyte sizes as they are; zero when the size is unknown.
        /// </summary>
        public ulong Size;
        public MemoryFormFactor FormFactor;
        public MemoryType Type;
        public ushort TypeDetail, Speed;
        public string Manufacturer, PartNumber, SerialNumber, AssetTag;

        public string TypeDetailStr
        {
            get
            {
                List<string> names = new List<string>();
                // Each set bit from 1 to 15 adds its name. For example, 0x0080 (bit 7) gives
                // Synchronous, and 0x4080 gives Synchronous, Unbuffered.
                for (int bit = 1; bit < 16; bit++) if ((TypeDetail & (1 << bit)) != 0) names.Add(TypeDetails[bit]);
                return string.Join(", ", names.ToArray());
            }
        }
    }

    /// <summary>A PCI device: vendor, device, revision, class codes, subsystem and bus location.</summary>
    public class AmtHardwareModule
    {
        public ushort VendorID, DeviceID, SubvendorID, SubsystemID;
        public byte RevisionID, ProgIf, Subclass, Baseclass;
        public uint DeviceLocation;

        /// <summary>
        /// Four uppercase hex digits after 0x; for example, VendorID 171 gives 0x00AB.
        /// </summary>
        public string VendorIdStr { get { return "0x" + VendorID.ToString("X4"); } }
        public string DeviceIdStr { get { return "0x" + DeviceID.ToString("X4"); } }
    }

    /// <summary>A storage device, from its ATA identify data.</summary>
    public class AmtHardwareMediaDevice
    {
        public string ModelNumber, SerialNumber;
        /// <summary>
        /// In bytes: the sector count times 512.
        /// </summary>
        public ulong MaxMediaSize;
        public ushort Capabilities, CommandSet1, CommandSet2;

        public string MaxMediaSizeLStr { get { return MaxMediaSize + " bytes"; } }
        public string CapabilitiesStr1 { get { return Names(Capabilities, new object[] { 8, "DMA", 9, "LBA", 11, "IORDY", 13, "Standby timer" }); } }
        public string CapabilitiesStr2 { get { return Names(CommandSet1, new object[] { 0, "SMART", 1, "Security", 2, "Removable media", 3, "Power management", 5, "Write cache", 6, "Look-ahead" }); } }
        public string CapabilitiesStr3 { get { return Names(CommandSet2, new object[] { 10, "48-bit address", 12, "Flush cache", 13, "Flush cache ext" }); } }

        private static string Names(ushort word, object[] bits)
        {
            List<string> names = new List<string>();
            // Bits holds pairs of bit number and name. For example, Capabilities 0x0300 sets bits
            // 8 and 9 and gives DMA, LBA.
            for (int i = 0; i < bits.Length; i += 2) if ((word & (1 << (int)bits[i])) != 0) names.Add((string)bits[i + 1]);
            return string.Join(", ", names.ToArray());
        }
    }

    /// <summary>A portable battery (SMBIOS type 22).</summary>
    public class AmtHardwareBattery
    {
        /// <summary>
        /// Indexed by the chemistry byte; index 0 is empty.
        /// </summary>
        private static string[] Chemistries = { "", "Other", "Unknown", "Lead acid", "Nickel cadmium", "Nickel metal hydride", "Lithium-ion", "Zinc air", "Lithium polymer" };

        public string Location, Manufacturer, ManufactureDate, SerialNumber, DeviceName, SBDSVersionNumber, SBDSDeviceChemistry, DeviceChemistry;
        public ushort DesignCapacity, DesignVoltage, SBDSSerialNumber;
        public byte MaximumErrorInBatteryData;
        public DateTime SBDSManufactureDate;

        internal static string ChemistryName(byte chemistry)
        {
            // Codes past the table come back as their decimal number; for example, 12 gives 12.
            return chemistry < Chemistries.Length ? Chemistries[chemistry] : chemistry.ToString();
        }
    }

    /// <summary>
    /// The hardware inventory of a system, read from its asset tables (AMT_AssetTable): SMBIOS structures
    /// (types 0, 1, 2, 4, 17, 22) as the BIOS reported them, PCI devices and ATA identify data.
    /// </summary>
    public class AmtAssets
    {
        /// <summary>
        /// Table types for PCI and ATA records; SMBIOS types are passed as their plain numbers.
        /// </summary>
        public const ushort PciDeviceTable = 0x80;
        public const ushort MediaDeviceTable = 0x81;

        private AmtSystem system;
        /// <summary>
        /// Filled on first use by Tables and never refreshed, so every Get method works from the
        /// same set of tables.
        /// </summary>
        private List<AMT_AssetTable> tables;

        public AmtAssets(AmtSystem system)
        {
            this.system = system;
        }

        private List<byte[]> Tables(ushort type)
        {
            // Only the first call enumerates. If Enumerate throws, tables stays null and the next
            // call tries again.
            if (tables == null) tables = new List<AMT_AssetTable>(AMT_AssetTable.Enumerate(system.WsMan.Client));
            List<byte[]> list = new List<byte[]>();
            // Tables keep the order in which they were enumerated, so the first of a type is the
            // one the device listed first.
            foreach (AMT_AssetTable table in tables) if (table.TableType == type) list.Add(table.TableData);
            return list;
        }

        /// <summary>A string of an SMBIOS structure: the byte at the offset numbers it in the strings after the formatted area.</summary>
        private static string Str(byte[] t, int offset)
        {
            // Offset 1 holds the formatted length, which is also where the string set starts. An
            // offset past that area, or a string number of zero, gives an empty string.
            if (offset >= t[1] || t[offset] == 0) return "";
            int pos = t[1];
            // Walks the null-terminated strings, counting from 1. For example, with strings A and
            // BC and string number 2, the first pass skips A and the second returns BC.
            for (int n = 1; pos < t.Length; n++)
            {
                int end = Array.IndexOf<byte>(t, 0, pos);
                if (end < 0) end = t.Length;
                if (n == t[offset]) return Encoding.ASCII.GetString(t, pos, end - pos);
                // An empty string marks the double null that ends the set, so a number past the
                // last string gives an empty result.
                if (end == pos) break;
                pos = end + 1;
            }
            return "";
        }

        /// <summary>
        /// Word and Byte return zero for fields beyond the formatted length, so shorter structures
        /// read as zero rather than reading into the strings. Word needs both of its bytes inside
        /// that area.
        /// </summary>
        private static ushort Word(byte[] t, int offset) { return (offset + 1 < t[1]) ? BitConverter.ToUInt16(t, offset) : (ushort)0; }
        private static byte Byte(byte[] t, int offset) { return (offset < t[1]) ? t[offset] : (byte)0; }

        public AmtHardwareComputerSystem GetComputerSystem()
        {
            foreach (byte[] t in Tables(1))
            {
                AmtHardwareComputerSystem s = new AmtHardwareComputerSystem();
                s.Manufacturer = Str(t, 4); s.Product = Str(t, 5); s.Version = Str(t, 6); s.SerialNumber = Str(t, 7);
                // A formatted length of at least 0x18 covers the 16 UUID bytes at offsets 8 to
                // 0x17; new Guid(byte[]) reads its first three fields little-endian.
                if (t[1] >= 0x18) { byte[] uuid = new byte[16]; Array.Copy(t, 8, uuid, 0, 16); s.UUID = new Guid(uuid); }
                return s;
            }
            return null;
        }

        public AmtHardwareBaseBoard GetBaseBoard()
        {
            foreach (byte[] t in Tables(2))
            {
                AmtHardwareBaseBoard b = new AmtHardwareBaseBoard();
                b.Manufacturer = Str(t, 4); b.Product = Str(t, 5); b.Version = Str(t, 6); b.SerialNumber = Str(t, 7); b.AssetTag = Str(t, 8);
                b.ReplaceableSpecified = t[1] > 9;
                // Bit 3 (0x08) of the feature flags byte is the replaceable flag. Byte returns
                // zero when that byte is absent.
                b.Replaceable = (Byte(t, 9) & 0x08) != 0;
                return b;
            }
            return null;
        }

        public AmtHardwareBios GetBios()
        {
            foreach (byte[] t in Tables(0))
            {
                AmtHardwareBios b = new AmtHardwareBios();
                b.Vendor = Str(t, 4); b.Version = Str(t, 5);
                // The date string is parsed as MM/dd/yyyy with the invariant culture; on failure
                // TryParseExact leaves ReleaseDate at DateTime.MinValue.
                DateTime.TryParseExact(Str(t, 8), "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out b.ReleaseDate);
                // The eight characteristics bytes sit at offsets 0x0A to 0x11, so the structure
                // must be at least 0x12 long.
                if (t[1] >= 0x12) b.Characteristics = BitConverter.ToUInt64(t, 0x0A);
                return b;
            }
            return null;
        }

        public AmtHardwareProcessor[] GetProcessors()
        {
            List<AmtHardwareProcessor> list = new List<AmtHardwareProcessor>();
            foreach (byte[] t in Tables(4))
            {
                AmtHardwareProcessor p = new AmtHardwareProcessor();
                p.SocketDesignation = Str(t, 4); p.Type = (AmtHardwareProcessor.ProcessorType)Byte(t, 5); p.Family = Byte(t, 6);
                p.Manufacturer = Str(t, 7); p.Version = Str(t, 0x10);
                // The eight ID bytes at offsets 8 to 0x0F need a formatted length of at least
                // 0x10.
                if (t[1] >= 0x10) p.ID = BitConverter.ToUInt64(t, 8);
                p.MaxSocketSpeed = Word(t, 0x14); p.CurrentSpeed = Word(t, 0x16);
                // Offset 0x18 packs two fields: bit 6 (0x40) marks a populated socket, and the low
                // three bits give Status. For example, 0x41 is populated and Enabled.
                p.SocketPopulated = (Byte(t, 0x18) & 0x40) != 0;
                p.Status = (AmtHardwareProcessor.ProcessorStatus)(Byte(t, 0x18) & 0x07);
                p.UpgradeInformation = Byte(t, 0x19);
                list.Add(p);
            }
            return list.ToArray();
        }

        public AmtHardwareMemoryModule[] GetMemoryModules()
        {
            List<AmtHardwareMemoryModule> list = new List<AmtHardwareMemoryModule>();
            foreach (byte[] t in Tables(17))
            {
                AmtHardwareMemoryModule m = new AmtHardwareMemoryModule();
                // For example, 0x2000 is 8192 MB and becomes 8388608 KB, while 0x8200 has bit 15
                // set and becomes 512 KB.
                ushort size = Word(t, 0x0C);
                // The size is in megabytes, or in kilobytes when bit 15 is set; 0xFFFF is unknown.
                if (size != 0xFFFF) m.Size = ((size & 0x8000) != 0) ? (ulong)(size & 0x7FFF) : (ulong)size * 1024;
                m.FormFactor = (AmtHardwareMemoryModule.MemoryFormFactor)Byte(t, 0x0E);
                m.Type = (AmtHardwareMemoryModule.MemoryType)Byte(t, 0x12);
                m.TypeDetail = Word(t, 0x13); m.Speed = Word(t, 0x15);
                // The four string numbers sit at offsets 0x17 to 0x1A, and Str yields an empty
                // string for any that the structure is too short to hold.
                m.Manufacturer = Str(t, 0x17); m.SerialNumber = Str(t, 0x18); m.AssetTag = Str(t, 0x19); m.PartNumber = Str(t, 0x1A);
                list.Add(m);
            }
            return list.ToArray();
        }

        /// <summary>PCI device tables: vendor, device (2 bytes each), revision, programming interface, subclass,
        /// base class (1 byte each), subvendor, subsystem (2 bytes each), location (4 bytes), little-endian.</summary>
        public AmtHardwareModule[] GetHardwareModules()
        {
            List<AmtHardwareModule> list = new List<AmtHardwareModule>();
            foreach (byte[] t in Tables(PciDeviceTable))
            {
                AmtHardwareModule m = new AmtHardwareModule();
                // Fixed records with no SMBIOS header, so they are read directly; Word and Byte
                // would wrongly treat byte 1 as a length.
                m.VendorID = BitConverter.ToUInt16(t, 0); m.DeviceID = BitConverter.ToUInt16(t, 2);
                m.RevisionID = t[4]; m.ProgIf = t[5]; m.Subclass = t[6]; m.Baseclass = t[7];
                m.SubvendorID = BitConverter.ToUInt16(t, 8); m.SubsystemID = BitConverter.ToUInt16(t, 10);
                m.DeviceLocation = BitConverter.ToUInt32(t, 12);
                list.Add(m);
            }
            return list.ToArray();
        }

        /// <summary>Media device tables hold the ATA identify words (at least words 0 to 103).</summary>
        public AmtHardwareMediaDevice[] GetMediaDevices()
        {
            List<AmtHardwareMediaDevice> list = new List<AmtHardwareMediaDevice>();
            foreach (byte[] t in Tables(MediaDeviceTable))
            {
                AmtHardwareMediaDevice d = new AmtHardwareMediaDevice();
                // The serial number is words 10 to 19 (20 characters), and the model number is
                // words 27 to 46 (40 characters).
                d.SerialNumber = AtaString(t, 10, 10); d.ModelNumber = AtaString(t, 27, 20);
                d.Capabilities = BitConverter.ToUInt16(t, 49 * 2);
                d.CommandSet1 = BitConverter.ToUInt16(t, 82 * 2); d.CommandSet2 = BitConverter.ToUInt16(t, 83 * 2);
                // Bit 10 of word 83 marks 48-bit addressing. The sector count is then the 64-bit
                // value at words 100 to 103, and otherwise the 32-bit value at words 60 and 61.
                // For example, 2097152 sectors give 1073741824 bytes.
                ulong sectors = ((d.CommandSet2 & (1 << 10)) != 0) ? BitConverter.ToUInt64(t, 100 * 2) : BitConverter.ToUInt32(t, 60 * 2);
                d.MaxMediaSize = sectors * 512;
                list.Add(d);
            }
            return list.ToArray();
        }

        // ATA strings hold two characters a word, the first in the high byte.
        private static string AtaString(byte[] t, int word, int words)
        {
            StringBuilder s = new StringBuilder();
            // Each byte pair is swapped, so stored bytes T, S give ST; Trim then drops the space
            // padding.
            for (int i = word * 2; i < (word + words) * 2; i += 2) s.Append((char)t[i + 1]).Append((char)t[i]);
            return s.ToString().Trim();
        }

        public AmtHardwareBattery[] GetBatteries()
        {
            List<AmtHardwareBattery> list = new List<AmtHardwareBattery>();
            foreach (byte[] t in Tables(22))
            {
                AmtHardwareBattery b = new AmtHardwareBattery();
                b.Location = Str(t, 4); b.Manufacturer = Str(t, 5); b.ManufactureDate = Str(t, 6); b.SerialNumber = Str(t, 7); b.DeviceName = Str(t, 8);
                // The byte at offset 9 is the chemistry code, named through ChemistryName.
                b.DeviceChemistry = AmtHardwareBattery.ChemistryName(Byte(t, 9));
                b.DesignCapacity = Word(t, 0x0A); b.DesignVoltage = Word(t, 0x0C);
                b.SBDSVersionNumber = Str(t, 0x0E); b.MaximumErrorInBatteryData = Byte(t, 0x0F);
                b.SBDSSerialNumber = Word(t, 0x10);
                // The SBDS date is packed: bits 15-9 years since 1980, 8-5 month, 4-0 day.
                ushort date = Word(t, 0x12);
                // A zero word means no date and leaves SBDSManufactureDate at DateTime.MinValue.
                if (date != 0) b.SBDSManufactureDate = new DateTime(1980 + (date >> 9), (date >> 5) & 0x0F, date & 0x1F);
                b.SBDSDeviceChemistry = Str(t, 0x14);
                list.Add(b);
            }
            return list.ToArray();
        }
    }
}
