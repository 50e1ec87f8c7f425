/*
 * Administers third-party storage through fourteen remote methods. Each method packs its inputs as
 * name/value pairs for Call and reads its outputs from the returned XmlElement before handing that
 * element to Result. Registered applications, Eacl entries and allocation entries are all
 * addressed by uint handles. The Enumerate and Add methods produce handles, which the Get, Update
 * and Remove methods consume. GetGlobalStorageAttributes reads the global limits, and
 * SetGlobalStorageAttributes changes two of them.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Administration of the third-party data storage.</summary>
    public class AMT_ThirdPartyDataStorageAdministrationService : CimBase
    {
        public AMT_ThirdPartyDataStorageAdministrationService(WsManClient client) : base(client, AMT) { }

        /// <summary>
        /// All eleven outputs come from one call and one reply element. Each is assigned before
        /// Result runs, so callers get them whatever uint Result returns.
        /// </summary>
        public uint GetGlobalStorageAttributes(out uint TotalStorage, out uint TotalAllocatedStorage, out uint MaxPartnerStorage, out uint TotalPartnerAllocatedStorage, out uint MaxNonPartnerStorage, out ushort MaxFpaclEntries, out ushort MaxAslEntries, out ushort MaxEaclEntries, out ushort MaxGroupsPerBlock, out ushort MaxMembersPerGroup, out uint MaxNonPartnerTotalAllocationSize)
        {
            XmlElement o = Call("GetGlobalStorageAttributes");
            TotalStorage = Out<uint>(o, "TotalStorage");
            TotalAllocatedStorage = Out<uint>(o, "TotalAllocatedStorage");
            MaxPartnerStorage = Out<uint>(o, "MaxPartnerStorage");
            TotalPartnerAllocatedStorage = Out<uint>(o, "TotalPartnerAllocatedStorage");
            MaxNonPartnerStorage = Out<uint>(o, "MaxNonPartnerStorage");
            // The entry and group limits are ushort, while the storage sizes are uint.
            MaxFpaclEntries = Out<ushort>(o, "MaxFpaclEntries");
            MaxAslEntries = Out<ushort>(o, "MaxAslEntries");
            MaxEaclEntries = Out<ushort>(o, "MaxEaclEntries");
            MaxGroupsPerBlock = Out<ushort>(o, "MaxGroupsPerBlock");
            MaxMembersPerGroup = Out<ushort>(o, "MaxMembersPerGroup");
            MaxNonPartnerTotalAllocationSize = Out<uint>(o, "MaxNonPartnerTotalAllocationSize");
            return Result(o);
        }

        /// <summary>
        /// Only these two of the eleven values read by GetGlobalStorageAttributes can be changed
        /// through this class.
        /// </summary>
        public uint SetGlobalStorageAttributes(uint MaxPartnerStorage, uint MaxNonPartnerTotalAllocationSize)
        {
            return Result(Call("SetGlobalStorageAttributes", "MaxPartnerStorage", MaxPartnerStorage, "MaxNonPartnerTotalAllocationSize", MaxNonPartnerTotalAllocationSize));
        }

        /// <summary>
        /// Returns the handles that AdminGetApplicationAttributes and AdminRemoveApplication take
        /// as Handle.
        /// </summary>
        public uint AdminGetRegisteredApplications(out uint[] ApplicationHandles)
        {
            XmlElement o = Call("AdminGetRegisteredApplications");
            ApplicationHandles = Out<uint[]>(o, "ApplicationHandles");
            return Result(o);
        }

        /// <summary>
        /// Returns eight outputs for one handle. UUID uses OutOctets, as GetUuid does on
        /// AMT_SetupAndConfigurationService.
        /// </summary>
        public uint AdminGetApplicationAttributes(uint Handle, out uint AttrType, out byte[] UUID, out string VendorName, out string ApplicationName, out string EnterpriseName, out uint CurrentAllocationSize, out bool ActiveSession, out bool Partner)
        {
            XmlElement o = Call("AdminGetApplicationAttributes", "Handle", Handle);
            AttrType = Out<uint>(o, "AttrType");
            UUID = OutOctets(o, "UUID");
            VendorName = Out<string>(o, "VendorName");
            ApplicationName = Out<string>(o, "ApplicationName");
            EnterpriseName = Out<string>(o, "EnterpriseName");
            CurrentAllocationSize = Out<uint>(o, "CurrentAllocationSize");
            ActiveSession = Out<bool>(o, "ActiveSession");
            Partner = Out<bool>(o, "Partner");
            return Result(o);
        }

        public uint AdminRemoveApplication(uint Handle)
        {
            return Result(Call("AdminRemoveApplication", "Handle", Handle));
        }

        /// <summary>
        /// The returned Handle is the kind that GetStorageEaclEntry and RemoveStorageEaclEntry take
        /// and that EnumerateStorageEaclEntries lists.
        /// </summary>
        public uint AddStorageEaclEntry(string EnterpriseName, out uint Handle)
        {
            XmlElement o = Call("AddStorageEaclEntry", "EnterpriseName", EnterpriseName);
            Handle = Out<uint>(o, "Handle");
            return Result(o);
        }

        public uint EnumerateStorageEaclEntries(out uint[] Handles)
        {
            XmlElement o = Call("EnumerateStorageEaclEntries");
            Handles = Out<uint[]>(o, "Handles");
            return Result(o);
        }

        public uint GetStorageEaclEntry(uint Handle, out string EnterpriseName)
        {
            XmlElement o = Call("GetStorageEaclEntry", "Handle", Handle);
            EnterpriseName = Out<string>(o, "EnterpriseName");
            return Result(o);
        }

        public uint RemoveStorageEaclEntry(uint Handle)
        {
            return Result(Call("RemoveStorageEaclEntry", "Handle", Handle));
        }

        /// <summary>
        /// Returns a Handle for the new entry, which GetStorageAllocEntry, UpdateStorageFpaclEntry
        /// and RemoveStorageFpaclEntry take. GetStorageAllocEntry returns the same five fields this
        /// method takes, and EnumerateStorageAllocEntries lists these handles.
        /// </summary>
        public uint AddStorageFpaclEntry(uint AttrType, string ApplicationName, string VendorName, bool IsPartner, uint TotalAllocationSize, out uint Handle)
        {
            XmlElement o = Call("AddStorageFpaclEntry", "AttrType", AttrType, "ApplicationName", ApplicationName, "VendorName", VendorName, "IsPartner", IsPartner, "TotalAllocationSize", TotalAllocationSize);
            Handle = Out<uint>(o, "Handle");
            return Result(o);
        }

        public uint EnumerateStorageAllocEntries(out uint[] Handles)
        {
            XmlElement o = Call("EnumerateStorageAllocEntries");
            Handles = Out<uint[]>(o, "Handles");
            return Result(o);
        }

        /// <summary>
        /// The five outs are read from the reply before Result runs, in the same order as
        /// AddStorageFpaclEntry's inputs.
        /// </summary>
        public uint GetStorageAllocEntry(uint Handle, out uint AttrType, out string ApplicationName, out string VendorName, out bool IsPartner, out uint TotalAllocationSize)
        {
            XmlElement o = Call("GetStorageAllocEntry", "Handle", Handle);
            AttrType = Out<uint>(o, "AttrType");
            ApplicationName = Out<string>(o, "ApplicationName");
            VendorName = Out<string>(o, "VendorName");
            IsPartner = Out<bool>(o, "IsPartner");
            TotalAllocationSize = Out<uint>(o, "TotalAllocationSize");
            return Result(o);
        }

        /// <summary>
        /// Changes only the allocation size. No method here changes the other four fields, so that
        /// takes RemoveStorageFpaclEntry followed by AddStorageFpaclEntry, which returns a handle
        /// of its own.
        /// </summary>
        public uint UpdateStorageFpaclEntry(uint Handle, uint NewAllocationSize)
        {
            return Result(Call("UpdateStorageFpaclEntry", "Handle", Handle, "NewAllocationSize", NewAllocationSize));
        }

        public uint RemoveStorageFpaclEntry(uint Handle)
        {
            return Result(Call("RemoveStorageFpaclEntry", "Handle", Handle));
        }
    }
}
