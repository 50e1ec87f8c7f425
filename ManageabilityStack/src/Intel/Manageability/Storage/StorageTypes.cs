namespace Intel.Manageability.Storage
{
    /// <summary>Who owns a third-party storage application: its UUID, vendor, application and enterprise names.</summary>
    public class StorageSnrpApplicationAttributeType
    {
        public byte[] UUID;
        public string VendorName;
        public string ApplicationName;
        public string EnterpriseName;
    }

    /// <summary>The application a third-party storage allocation belongs to.</summary>
    public class StorageAllocSnrpEntryType
    {
        public string ApplicationName;
        public string VendorName;
    }
}
