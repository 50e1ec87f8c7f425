using System;
using System.Xml.Serialization;
using System.Net.Sockets;

using Intel.Manageability.Cim.Typed;
using Intel.Manageability.Storage;

namespace ManageabilityStack
{
	/// <summary>
	/// An enterprise access entry as seen by the storage classes: its name and the handle used to
	/// remove it.
	/// </summary>
	public class AmtEnterprise
	{
		public string Name;
		public uint Handle;

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// A registered storage application as seen by the storage classes: its handle, names and UUID,
	/// taken from its attributes.
	/// </summary>
	public class AmtApplication
	{
		public uint Handle;
		public Guid UUID;
		public string VendorName;
		public string ApplicationName;
		public string EnterpriseName;

		public AmtApplication(uint handle, StorageApplicationAttributesType attributes)
		{
			Handle = handle;
			StorageSnrpApplicationAttributeType attr = attributes.ApplicationAttr;
			if (attr == null)
			{
				return;
			}
			UUID = (attr.UUID != null && attr.UUID.Length == 16) ? new Guid(attr.UUID) : Guid.Empty;
			VendorName = attr.VendorName;
			ApplicationName = attr.ApplicationName;
			EnterpriseName = attr.EnterpriseName;
		}
	}

	/// <summary>
	/// A storage allocation (FPACL) entry: the application it is for and the size it may allocate.
	/// </summary>
	public class AmtStorageAlloc
	{
		public uint Handle;
		public uint Attribute;
		public string SnrpEntryApplicationName;
		public string SnrpEntryVendorName;
		public uint TotalAllocationSize;
		public bool IsPartner;

		public AmtStorageAlloc()
		{
		}

		public AmtStorageAlloc(uint handle, StorageAllocEntryType entry)
		{
			Handle = handle;
			Attribute = entry.AttrType;
			IsPartner = entry.IsPartner;
			TotalAllocationSize = entry.TotalAllocationSize;
			if (entry.StorageAllocSnrpEntry != null)
			{
				SnrpEntryApplicationName = entry.StorageAllocSnrpEntry.ApplicationName;
				SnrpEntryVendorName = entry.StorageAllocSnrpEntry.VendorName;
			}
		}

		/// <summary>
		/// The entry as the administration service takes it, built from the fields above.
		/// </summary>
		public StorageAllocEntryType storageEntryType
		{
			get
			{
				StorageAllocEntryType entry = new StorageAllocEntryType();
				entry.AttrType = Attribute;
				entry.StorageAllocSnrpEntry = new StorageAllocSnrpEntryType();
				entry.StorageAllocSnrpEntry.ApplicationName = SnrpEntryApplicationName;
				entry.StorageAllocSnrpEntry.VendorName = SnrpEntryVendorName;
				entry.IsPartner = IsPartner;
				entry.TotalAllocationSize = TotalAllocationSize;
				return entry;
			}
		}
	}
}
