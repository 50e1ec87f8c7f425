namespace ManageabilityStack {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GeneralInfoSoapBinding", Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
    public class GeneralInfoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        protected object[] Invoke(string methodName, object[] parameters) {
            bool success = false;
            object[] results = null;

            AmtDebugForm.LogWebCall (this.Url, methodName, parameters, results);
            try {
                results = base.Invoke(methodName, parameters);
                success = true;
            }
            catch (System.Net.WebException) {
                // Webexceptions such as server not responding immediately, Message Timeout.
                AmtDebugForm.LogEvent (this, AmtDebugForm.EventType.CallWarning, methodName);
            }
            if (!success) {
                try {
                    // Preform the operation again.
                    results = base.Invoke(methodName, parameters);
                    success = true;
                }
                catch (System.Net.WebException e) {
                    // Log the caught exception.
                    AmtDebugForm.LogEvent (this, AmtDebugForm.EventType.CallFailed, methodName);
                    AmtDebugForm.LogException (this, e);
                }
            }
            if (!success) {
                results = base.Invoke(methodName, parameters);
            }

            AmtDebugForm.LogWebCall (this.Url, methodName, parameters, results);
            return results;
        }

        /// <remarks/>
        public GeneralInfoService(string hostname) {
            this.Url = "http://" + hostname + "/GeneralInfoService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetCoreVersion", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetCoreVersion(out string Version) {
            object[] results = this.Invoke("GetCoreVersion", new object[0]);
            Version = ((string)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetUuid", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetUuid([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] UUID) {
            object[] results = this.Invoke("GetUuid", new object[0]);
            UUID = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetMeCapabilities", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetMeCapabilities([System.Xml.Serialization.XmlElementAttribute("Capabilities")] out CapabilityDataType[] Capabilities) {
            object[] results = this.Invoke("GetMeCapabilities", new object[0]);
            Capabilities = ((CapabilityDataType[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetCodeVersions", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetCodeVersions(out string BiosVersion, [System.Xml.Serialization.XmlElementAttribute("Versions")] out FirmwareVersionType[] Versions) {
            object[] results = this.Invoke("GetCodeVersions", new object[0]);
            BiosVersion = ((string)(results[1]));
            Versions = ((FirmwareVersionType[])(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetHostName", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetHostName(out string HostName) {
            object[] results = this.Invoke("GetHostName", new object[0]);
            HostName = ((string)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetNetworkState", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetNetworkState(out bool IsEnabled) {
            object[] results = this.Invoke("GetNetworkState", new object[0]);
            IsEnabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetEnabledInterfaces", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetEnabledInterfaces([System.Xml.Serialization.XmlElementAttribute("EnabledInterfaces")] out EnabledInterfacesType[] EnabledInterfaces) {
            object[] results = this.Invoke("GetEnabledInterfaces", new object[0]);
            EnabledInterfaces = ((EnabledInterfacesType[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetVlanParameters", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetVlanParameters(uint InterfaceHandle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool InterfaceHandleSpecified, out bool VLanMode, out ushort VLanTag) {
            object[] results = this.Invoke("GetVlanParameters", new object[] {
                        InterfaceHandle,
                        InterfaceHandleSpecified});
            VLanMode = ((bool)(results[1]));
            VLanTag = ((ushort)(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetPasswordModel", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetPasswordModel(out PasswordModelType PasswordModel) {
            object[] results = this.Invoke("GetPasswordModel", new object[0]);
            PasswordModel = ((PasswordModelType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetProvisioningMode", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetProvisioningMode(out uint ProvisioningMode) {
            object[] results = this.Invoke("GetProvisioningMode", new object[0]);
            ProvisioningMode = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetProvisioningState", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetProvisioningState(out ProvisioningStateType ProvisioningState) {
            object[] results = this.Invoke("GetProvisioningState", new object[0]);
            ProvisioningState = ((ProvisioningStateType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetSecurityParameters", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetSecurityParameters(out bool EnterpriseMode, out bool TlsEnabled, out bool HwCryptoEnabled, out ProvisioningStateType ProvisioningState, out bool NetworkInterfaceEnabled, out bool SOLEnabled, out bool IDEREnabled, out bool FWUpdateEnabled, out bool LinkIsUp) {
            object[] results = this.Invoke("GetSecurityParameters", new object[0]);
            EnterpriseMode = ((bool)(results[1]));
            TlsEnabled = ((bool)(results[2]));
            HwCryptoEnabled = ((bool)(results[3]));
            ProvisioningState = ((ProvisioningStateType)(results[4]));
            NetworkInterfaceEnabled = ((bool)(results[5]));
            SOLEnabled = ((bool)(results[6]));
            IDEREnabled = ((bool)(results[7]));
            FWUpdateEnabled = ((bool)(results[8]));
            LinkIsUp = ((bool)(results[9]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetIderSessionLog", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetIderSessionLog([System.Xml.Serialization.XmlElementAttribute("LogData")] out GenInfoIderSessionLogEntryType[] LogData) {
            object[] results = this.Invoke("GetIderSessionLog", new object[0]);
            LogData = ((GenInfoIderSessionLogEntryType[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetAuditLogStatus", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetAuditLogStatus(out uint PercentageFree, out uint NumberOfRecords, out uint TimeOfLastRecord, out uint AuditState, out uint MaxAllowedAuditors) {
            object[] results = this.Invoke("GetAuditLogStatus", new object[0]);
            PercentageFree = ((uint)(results[1]));
            NumberOfRecords = ((uint)(results[2]));
            TimeOfLastRecord = ((uint)(results[3]));
            AuditState = ((uint)(results[4]));
            MaxAllowedAuditors = ((uint)(results[5]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/GetAuditPolicy", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetAuditPolicy([System.Xml.Serialization.XmlElementAttribute("Policies")] out AuditPolicyType[] Policies) {
            object[] results = this.Invoke("GetAuditPolicy", new object[0]);
            Policies = ((AuditPolicyType[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/GeneralInfo/2004/01/ReadAuditLogRecords", RequestNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint ReadAuditLogRecords(uint StartIndex, out uint TotalNumberOfRecords, [System.Xml.Serialization.XmlElementAttribute("EventRecords", DataType="base64Binary")] out byte[][] EventRecords) {
            object[] results = this.Invoke("ReadAuditLogRecords", new object[] {
                        StartIndex});
            TotalNumberOfRecords = ((uint)(results[1]));
            EventRecords = ((byte[][])(results[2]));
            return ((uint)(results[0]));
        }
    }
}
