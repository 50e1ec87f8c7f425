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
    [System.Web.Services.WebServiceBindingAttribute(Name="EndpointAccessControlAdminSoapBinding", Namespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01")]
    public class EndpointAccessControlAdminService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        public EndpointAccessControlAdminService(string hostname) {
            this.Url = "http://" + hostname + "/EndpointAccessControlAdminService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EACAdmin/2006/01/GetEACStatus", RequestNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetEACStatus(out bool Enabled) {
            object[] results = this.Invoke("GetEACStatus", new object[0]);
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EACAdmin/2006/01/EnableEAC", RequestNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnableEAC(bool Enabled) {
            object[] results = this.Invoke("EnableEAC", new object[] {
                        Enabled});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EACAdmin/2006/01/UpdatePostureState", RequestNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint UpdatePostureState(PostureUpdateType UpdateType) {
            object[] results = this.Invoke("UpdatePostureState", new object[] {
                        UpdateType});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EACAdmin/2006/01/GetPostureSigner", RequestNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetPostureSigner(out uint SignCertificateHandle, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SignCertificateHandleSpecified) {
            object[] results = this.Invoke("GetPostureSigner", new object[0]);
            SignCertificateHandle = ((uint)(results[1]));
            SignCertificateHandleSpecified = ((bool)(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EACAdmin/2006/01/SetPostureSigner", RequestNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EACAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetPostureSigner(uint SignCertificateHandle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool SignCertificateHandleSpecified) {
            object[] results = this.Invoke("SetPostureSigner", new object[] {
                        SignCertificateHandle,
                        SignCertificateHandleSpecified});
            return ((uint)(results[0]));
        }
    }
}
