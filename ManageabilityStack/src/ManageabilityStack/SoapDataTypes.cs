// Data types of the SOAP services, in the form wsdl.exe generates them: the members the library reads
// and writes, named as their XML elements, in the namespace of the service that sends them.
namespace ManageabilityStack {

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class AmtVersion {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class CertificateChainType {
        
        private byte[][] certificateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Certificate", DataType="base64Binary")]
        public byte[][] Certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CertStore/2006/01")]
    public partial class CertificateType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CertificateType", Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class CertificateType1 {
        
        private byte[] x509certField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] X509cert {
            get {
                return this.x509certField;
            }
            set {
                this.x509certField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class CrlType {
        
        private string urlField;

        /// <remarks/>
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        private byte[][] serialNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SerialNumber", DataType="base64Binary")]
        public byte[][] SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class PkiCapsType {
        
        private uint crlStoreSizeField;

        /// <remarks/>
        public uint CrlStoreSize {
            get {
                return this.crlStoreSizeField;
            }
            set {
                this.crlStoreSizeField = value;
            }
        }

        private uint rootCertMaxInstancesField;

        /// <remarks/>
        public uint RootCertMaxInstances {
            get {
                return this.rootCertMaxInstancesField;
            }
            set {
                this.rootCertMaxInstancesField = value;
            }
        }

        private uint fqdnSuffixMaxEntriesField;

        /// <remarks/>
        public uint FqdnSuffixMaxEntries {
            get {
                return this.fqdnSuffixMaxEntriesField;
            }
            set {
                this.fqdnSuffixMaxEntriesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class RngKeyType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class RsaKeyType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class UpdateCoreUrlKeyType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class UserAclEntryExType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class AdminAclEntryType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class CertHashEntryType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class HTTPAuthOptionType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class ProvisioningAuditRecordType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class KerberosOptionsType {
        
        private string kerberosRealmNameField;

        /// <remarks/>
        public string KerberosRealmName {
            get {
                return this.kerberosRealmNameField;
            }
            set {
                this.kerberosRealmNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public enum TlsAthenticationType {
        
        /// <remarks/>
        NoAuth,
        
        /// <remarks/>
        ServerAuth,
        
        /// <remarks/>
        MutualAuth,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class TlsOptionsType {
        
        private InterfaceType interfaceField;

        /// <remarks/>
        public InterfaceType Interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }

        private TlsAthenticationType tlsAuthenticationField;

        /// <remarks/>
        public TlsAthenticationType TlsAuthentication {
            get {
                return this.tlsAuthenticationField;
            }
            set {
                this.tlsAuthenticationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public enum InterfaceType {
        
        /// <remarks/>
        NetworkInterface,
        
        /// <remarks/>
        LocalHostInterface,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public enum PowerStateType {
        
        /// <remarks/>
        PowerStateS0,
        
        /// <remarks/>
        PowerStateS1,
        
        /// <remarks/>
        PowerStateS2,
        
        /// <remarks/>
        PowerStateS3,
        
        /// <remarks/>
        PowerStateS4,
        
        /// <remarks/>
        PowerStateS5,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
    public partial class MpsAddressType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HostName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("IpAddress", typeof(IpAddressType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
    public partial class AuthType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MutualAuth", typeof(MutualAuthType))]
        [System.Xml.Serialization.XmlElementAttribute("UserNamePwd", typeof(UserNamePwdType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
    public partial class IpAddressType {
        
        private NodeAddressType ipField;
        
        private string cNField;
        
        /// <remarks/>
        public NodeAddressType Ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        /// <remarks/>
        public string CN {
            get {
                return this.cNField;
            }
            set {
                this.cNField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
    public partial class MutualAuthType {
        
        private uint tlsCertHandleField;
        
        /// <remarks/>
        public uint TlsCertHandle {
            get {
                return this.tlsCertHandleField;
            }
            set {
                this.tlsCertHandleField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteAccessAdmin/2008/01")]
    public partial class UserNamePwdType {
        
        private string userNameField;
        
        private string passwordField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class BlockedPortInfoType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class CircuitBreakerCapabilitiesType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class CircuitBreakerFilterInfoType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class CircuitBreakerFilterStatisticsType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class CircuitBreakerFilterType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class CircuitBreakerHardwarePolicyType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class CircuitBreakerPolicyInfoType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class CircuitBreakerPolicyType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/2004/12/management/PC/CircuitBreaker")]
    public partial class HcbOptionsType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
    public partial class InterfaceDescriptorGetType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
    public partial class InterfaceDescriptorSetType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
    public partial class StaticIPv4ParametersType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
    public partial class XProfileType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
    public partial class GlobalStorageAttributesType {
        
        private uint totalStorageField;
        
        private uint totalAllocatedStorageField;
        
        private uint maxPartnerStorageField;
        
        private uint totalPartnerAllocatedStorageField;
        
        private uint maxNonPartnerStorageField;
        
        private ushort maxFpaclEntriesField;
        
        private ushort maxAslEntriesField;
        
        private ushort maxEaclEntriesField;
        
        private ushort maxGroupsPerBlockField;
        
        private ushort maxMembersPerGroupField;
        
        private uint maxNonPartnerTotalAllocationSizeField;
        
        /// <remarks/>
        public uint TotalStorage {
            get {
                return this.totalStorageField;
            }
            set {
                this.totalStorageField = value;
            }
        }
        
        /// <remarks/>
        public uint TotalAllocatedStorage {
            get {
                return this.totalAllocatedStorageField;
            }
            set {
                this.totalAllocatedStorageField = value;
            }
        }
        
        /// <remarks/>
        public uint MaxPartnerStorage {
            get {
                return this.maxPartnerStorageField;
            }
            set {
                this.maxPartnerStorageField = value;
            }
        }
        
        /// <remarks/>
        public uint TotalPartnerAllocatedStorage {
            get {
                return this.totalPartnerAllocatedStorageField;
            }
            set {
                this.totalPartnerAllocatedStorageField = value;
            }
        }
        
        /// <remarks/>
        public uint MaxNonPartnerStorage {
            get {
                return this.maxNonPartnerStorageField;
            }
            set {
                this.maxNonPartnerStorageField = value;
            }
        }
        
        /// <remarks/>
        public ushort MaxFpaclEntries {
            get {
                return this.maxFpaclEntriesField;
            }
            set {
                this.maxFpaclEntriesField = value;
            }
        }
        
        /// <remarks/>
        public ushort MaxAslEntries {
            get {
                return this.maxAslEntriesField;
            }
            set {
                this.maxAslEntriesField = value;
            }
        }
        
        /// <remarks/>
        public ushort MaxEaclEntries {
            get {
                return this.maxEaclEntriesField;
            }
            set {
                this.maxEaclEntriesField = value;
            }
        }
        
        /// <remarks/>
        public ushort MaxGroupsPerBlock {
            get {
                return this.maxGroupsPerBlockField;
            }
            set {
                this.maxGroupsPerBlockField = value;
            }
        }
        
        /// <remarks/>
        public ushort MaxMembersPerGroup {
            get {
                return this.maxMembersPerGroupField;
            }
            set {
                this.maxMembersPerGroupField = value;
            }
        }
        
        /// <remarks/>
        public uint MaxNonPartnerTotalAllocationSize {
            get {
                return this.maxNonPartnerTotalAllocationSizeField;
            }
            set {
                this.maxNonPartnerTotalAllocationSizeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
    public partial class StorageAllocEntryType {
        
        private uint attrTypeField;
        
        private Intel.Manageability.Storage.StorageAllocSnrpEntryType storageAllocSnrpEntryField;
        
        private bool isPartnerField;
        
        private uint totalAllocationSizeField;
        
        /// <remarks/>
        public uint AttrType {
            get {
                return this.attrTypeField;
            }
            set {
                this.attrTypeField = value;
            }
        }
        
        /// <remarks/>
        public Intel.Manageability.Storage.StorageAllocSnrpEntryType StorageAllocSnrpEntry {
            get {
                return this.storageAllocSnrpEntryField;
            }
            set {
                this.storageAllocSnrpEntryField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPartner {
            get {
                return this.isPartnerField;
            }
            set {
                this.isPartnerField = value;
            }
        }
        
        /// <remarks/>
        public uint TotalAllocationSize {
            get {
                return this.totalAllocationSizeField;
            }
            set {
                this.totalAllocationSizeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
    public partial class StorageApplicationAttributesType {
        
        private uint attrTypeField;
        
        private Intel.Manageability.Storage.StorageSnrpApplicationAttributeType applicationAttrField;
        
        private uint currentAllocationSizeField;
        
        private bool activeSessionField;
        
        private bool partnerField;
        
        /// <remarks/>
        public uint AttrType {
            get {
                return this.attrTypeField;
            }
            set {
                this.attrTypeField = value;
            }
        }
        
        /// <remarks/>
        public Intel.Manageability.Storage.StorageSnrpApplicationAttributeType ApplicationAttr {
            get {
                return this.applicationAttrField;
            }
            set {
                this.applicationAttrField = value;
            }
        }
        
        /// <remarks/>
        public uint CurrentAllocationSize {
            get {
                return this.currentAllocationSizeField;
            }
            set {
                this.currentAllocationSizeField = value;
            }
        }
        
        /// <remarks/>
        public bool ActiveSession {
            get {
                return this.activeSessionField;
            }
            set {
                this.activeSessionField = value;
            }
        }
        
        /// <remarks/>
        public bool Partner {
            get {
                return this.partnerField;
            }
            set {
                this.partnerField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
    public partial class StorageEaclEntryType {
        
        private string enterpriseNameField;
        
        /// <remarks/>
        public string EnterpriseName {
            get {
                return this.enterpriseNameField;
            }
            set {
                this.enterpriseNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EAC/2006/01")]
    public enum PostureTypeType {
        
        /// <remarks/>
        PostureAvpTypeFull,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01")]
    public enum PostureUpdateType {
        
        /// <remarks/>
        PostureUpdateBootCounters,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public partial class CapabilityDataType {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public partial class FirmwareVersionType {
        
        private string descriptionField;
        
        private string versionField;
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public partial class AuditPolicyType {
        
        private ushort auditedAppIDField;
        
        private ushort eventIdField;
        
        private byte flagField;
        
        private bool flagFieldSpecified;
        
        /// <remarks/>
        public ushort AuditedAppID {
            get {
                return this.auditedAppIDField;
            }
            set {
                this.auditedAppIDField = value;
            }
        }
        
        /// <remarks/>
        public ushort EventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public byte Flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlagSpecified {
            get {
                return this.flagFieldSpecified;
            }
            set {
                this.flagFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public partial class GenInfoIderSessionLogEntryType {
        
        private uint consoleAddressField;
        
        private ushort portField;
        
        private uint timeStampField;
        
        /// <remarks/>
        public uint ConsoleAddress {
            get {
                return this.consoleAddressField;
            }
            set {
                this.consoleAddressField = value;
            }
        }
        
        /// <remarks/>
        public ushort Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        public uint TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public enum ProvisioningStateType {
        
        /// <remarks/>
        ProvisioningStatePre,
        
        /// <remarks/>
        ProvisioningStateIn,
        
        /// <remarks/>
        ProvisioningStatePost,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public enum PasswordModelType {
        
        /// <remarks/>
        PasswordModelCoupled,
        
        /// <remarks/>
        PasswordModelSeperate,
        
        /// <remarks/>
        PasswordModelSeperateHash,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public enum EnabledInterfacesType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("WebUI")]
        EnabledInterfacesTypeWebUI,
        
        /// <remarks/>
        SerialOverLAN,
        
        /// <remarks/>
        IdeRedirection,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public partial class NodeAddressType {
        
        private string itemField;
        
        private EventItemChoiceType itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HostName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("IPv4Address", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("IPv6Address", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EventItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public partial class EventFilterType {
        
        private byte filterConfigurationField;
        
        private byte filterActionField;
        
        private byte alertSubscriptionPolicyIDField;
        
        private byte deviceAddressField;
        
        private byte eventSensorTypeField;
        
        private byte eventTypeField;
        
        private byte eventOffsetField;
        
        private byte eventSourceTypeField;
        
        private byte eventSeverityField;
        
        private byte sensorNumberField;
        
        private byte entityField;
        
        private byte entityInstanceField;
        
        /// <remarks/>
        public byte FilterConfiguration {
            get {
                return this.filterConfigurationField;
            }
            set {
                this.filterConfigurationField = value;
            }
        }
        
        /// <remarks/>
        public byte FilterAction {
            get {
                return this.filterActionField;
            }
            set {
                this.filterActionField = value;
            }
        }
        
        /// <remarks/>
        public byte AlertSubscriptionPolicyID {
            get {
                return this.alertSubscriptionPolicyIDField;
            }
            set {
                this.alertSubscriptionPolicyIDField = value;
            }
        }
        
        /// <remarks/>
        public byte DeviceAddress {
            get {
                return this.deviceAddressField;
            }
            set {
                this.deviceAddressField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSensorType {
            get {
                return this.eventSensorTypeField;
            }
            set {
                this.eventSensorTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventOffset {
            get {
                return this.eventOffsetField;
            }
            set {
                this.eventOffsetField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSourceType {
            get {
                return this.eventSourceTypeField;
            }
            set {
                this.eventSourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSeverity {
            get {
                return this.eventSeverityField;
            }
            set {
                this.eventSeverityField = value;
            }
        }
        
        /// <remarks/>
        public byte SensorNumber {
            get {
                return this.sensorNumberField;
            }
            set {
                this.sensorNumberField = value;
            }
        }
        
        /// <remarks/>
        public byte Entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        public byte EntityInstance {
            get {
                return this.entityInstanceField;
            }
            set {
                this.entityInstanceField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public partial class SensorAttributesType {
        
        private byte deviceAddressField;
        
        private byte eventSensorTypeField;
        
        private byte eventTypeField;
        
        private byte eventOffsetField;
        
        private byte eventSourceTypeField;
        
        private byte eventSeverityField;
        
        private byte sensorNumberField;
        
        private byte entityField;
        
        private byte entityInstanceField;
        
        private uint indexField;
        
        private bool assertionEventField;
        
        private bool deassertionEventField;
        
        /// <remarks/>
        public byte DeviceAddress {
            get {
                return this.deviceAddressField;
            }
            set {
                this.deviceAddressField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSensorType {
            get {
                return this.eventSensorTypeField;
            }
            set {
                this.eventSensorTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventOffset {
            get {
                return this.eventOffsetField;
            }
            set {
                this.eventOffsetField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSourceType {
            get {
                return this.eventSourceTypeField;
            }
            set {
                this.eventSourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSeverity {
            get {
                return this.eventSeverityField;
            }
            set {
                this.eventSeverityField = value;
            }
        }
        
        /// <remarks/>
        public byte SensorNumber {
            get {
                return this.sensorNumberField;
            }
            set {
                this.sensorNumberField = value;
            }
        }
        
        /// <remarks/>
        public byte Entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        public byte EntityInstance {
            get {
                return this.entityInstanceField;
            }
            set {
                this.entityInstanceField = value;
            }
        }
        
        /// <remarks/>
        public uint Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public bool AssertionEvent {
            get {
                return this.assertionEventField;
            }
            set {
                this.assertionEventField = value;
            }
        }
        
        /// <remarks/>
        public bool DeassertionEvent {
            get {
                return this.deassertionEventField;
            }
            set {
                this.deassertionEventField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public partial class AlertSubscriptionGeneralType {
        
        private byte policyIDField;
        
        private object itemField;
        
        /// <remarks/>
        public byte PolicyID {
            get {
                return this.policyIDField;
            }
            set {
                this.policyIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlertSubscriptionSNMP", typeof(AlertSubscriptionSNMPType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public partial class AlertSubscriptionSNMPType {
        
        private NodeAddressType addressField;
        
        private string communityStringField;
        
        /// <remarks/>
        public NodeAddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string CommunityString {
            get {
                return this.communityStringField;
            }
            set {
                this.communityStringField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public partial class AlertSubscriptionType {
        
        private byte alertSubscriptionPolicyIDField;
        
        private uint destinationAddressField;
        
        /// <remarks/>
        public byte AlertSubscriptionPolicyID {
            get {
                return this.alertSubscriptionPolicyIDField;
            }
            set {
                this.alertSubscriptionPolicyIDField = value;
            }
        }
        
        /// <remarks/>
        public uint DestinationAddress {
            get {
                return this.destinationAddressField;
            }
            set {
                this.destinationAddressField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public partial class EventLogRecordType {
        
        private uint timeStampField;
        
        private byte deviceAddressField;
        
        private byte eventSensorTypeField;
        
        private byte eventTypeField;
        
        private byte eventOffsetField;
        
        private byte eventSourceTypeField;
        
        private byte eventSeverityField;
        
        private byte sensorNumberField;
        
        private byte entityField;
        
        private byte entityInstanceField;
        
        private byte[] eventDataField;
        
        /// <remarks/>
        public uint TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        /// <remarks/>
        public byte DeviceAddress {
            get {
                return this.deviceAddressField;
            }
            set {
                this.deviceAddressField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSensorType {
            get {
                return this.eventSensorTypeField;
            }
            set {
                this.eventSensorTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventOffset {
            get {
                return this.eventOffsetField;
            }
            set {
                this.eventOffsetField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSourceType {
            get {
                return this.eventSourceTypeField;
            }
            set {
                this.eventSourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public byte EventSeverity {
            get {
                return this.eventSeverityField;
            }
            set {
                this.eventSeverityField = value;
            }
        }
        
        /// <remarks/>
        public byte SensorNumber {
            get {
                return this.sensorNumberField;
            }
            set {
                this.sensorNumberField = value;
            }
        }
        
        /// <remarks/>
        public byte Entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        public byte EntityInstance {
            get {
                return this.entityInstanceField;
            }
            set {
                this.entityInstanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] EventData {
            get {
                return this.eventDataField;
            }
            set {
                this.eventDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01", IncludeInSchema=false)]
    public enum EventItemChoiceType {
        
        /// <remarks/>
        HostName,
        
        /// <remarks/>
        IPv4Address,
        
        /// <remarks/>
        IPv6Address,
    }
}
