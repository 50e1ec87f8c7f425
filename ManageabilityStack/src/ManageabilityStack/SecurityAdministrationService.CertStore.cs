namespace ManageabilityStack {

    #region Using directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    #endregion


    /// <remarks/>
    public partial class SecurityAdministrationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
 
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreGetCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint CertStoreGetCertificate(uint CertHandle, out CertificateType Certificate) {
            object[] results = this.Invoke("CertStoreGetCertificate", new object[] {
                        CertHandle});
            Certificate = ((CertificateType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCertStoreGetCertificate(uint CertHandle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CertStoreGetCertificate", new object[] {
                        CertHandle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndCertStoreGetCertificate(System.IAsyncResult asyncResult, out CertificateType Certificate) {
            object[] results = this.EndInvoke(asyncResult);
            Certificate = ((CertificateType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void CertStoreGetCertificateAsync(uint CertHandle) {
            this.CertStoreGetCertificateAsync(CertHandle, null);
        }
        
        /// <remarks/>
        public void CertStoreGetCertificateAsync(uint CertHandle, object userState) {
            if ((this.CertStoreGetCertificateOperationCompleted == null)) {
                this.CertStoreGetCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreGetCertificateOperationCompleted);
            }
            this.InvokeAsync("CertStoreGetCertificate", new object[] {
                        CertHandle}, this.CertStoreGetCertificateOperationCompleted, userState);
        }
        
        private void OnCertStoreGetCertificateOperationCompleted(object arg) {
            if ((this.CertStoreGetCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CertStoreGetCertificateCompleted(this, new CertStoreGetCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreUpdateCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint CertStoreUpdateCertificate(uint CertHandle, CertificateType Certificate) {
            object[] results = this.Invoke("CertStoreUpdateCertificate", new object[] {
                        CertHandle,
                        Certificate});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCertStoreUpdateCertificate(uint CertHandle, CertificateType Certificate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CertStoreUpdateCertificate", new object[] {
                        CertHandle,
                        Certificate}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndCertStoreUpdateCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void CertStoreUpdateCertificateAsync(uint CertHandle, CertificateType Certificate) {
            this.CertStoreUpdateCertificateAsync(CertHandle, Certificate, null);
        }
        
        /// <remarks/>
        public void CertStoreUpdateCertificateAsync(uint CertHandle, CertificateType Certificate, object userState) {
            if ((this.CertStoreUpdateCertificateOperationCompleted == null)) {
                this.CertStoreUpdateCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreUpdateCertificateOperationCompleted);
            }
            this.InvokeAsync("CertStoreUpdateCertificate", new object[] {
                        CertHandle,
                        Certificate}, this.CertStoreUpdateCertificateOperationCompleted, userState);
        }
        
        private void OnCertStoreUpdateCertificateOperationCompleted(object arg) {
            if ((this.CertStoreUpdateCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CertStoreUpdateCertificateCompleted(this, new CertStoreUpdateCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreEnumerateCertificates", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint CertStoreEnumerateCertificates(string FindByDNName, string FindByUsage, string FindByIssuer, [System.Xml.Serialization.XmlElementAttribute("CertHandles")] out uint[] CertHandles) {
            object[] results = this.Invoke("CertStoreEnumerateCertificates", new object[] {
                        FindByDNName,
                        FindByUsage,
                        FindByIssuer});
            CertHandles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCertStoreEnumerateCertificates(string FindByDNName, string FindByUsage, string FindByIssuer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CertStoreEnumerateCertificates", new object[] {
                        FindByDNName,
                        FindByUsage,
                        FindByIssuer}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndCertStoreEnumerateCertificates(System.IAsyncResult asyncResult, out uint[] CertHandles) {
            object[] results = this.EndInvoke(asyncResult);
            CertHandles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void CertStoreEnumerateCertificatesAsync(string FindByDNName, string FindByUsage, string FindByIssuer) {
            this.CertStoreEnumerateCertificatesAsync(FindByDNName, FindByUsage, FindByIssuer, null);
        }
        
        /// <remarks/>
        public void CertStoreEnumerateCertificatesAsync(string FindByDNName, string FindByUsage, string FindByIssuer, object userState) {
            if ((this.CertStoreEnumerateCertificatesOperationCompleted == null)) {
                this.CertStoreEnumerateCertificatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreEnumerateCertificatesOperationCompleted);
            }
            this.InvokeAsync("CertStoreEnumerateCertificates", new object[] {
                        FindByDNName,
                        FindByUsage,
                        FindByIssuer}, this.CertStoreEnumerateCertificatesOperationCompleted, userState);
        }
        
        private void OnCertStoreEnumerateCertificatesOperationCompleted(object arg) {
            if ((this.CertStoreEnumerateCertificatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CertStoreEnumerateCertificatesCompleted(this, new CertStoreEnumerateCertificatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStoreRemoveCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint CertStoreRemoveCertificate(uint CertHandle) {
            object[] results = this.Invoke("CertStoreRemoveCertificate", new object[] {
                        CertHandle});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCertStoreRemoveCertificate(uint CertHandle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CertStoreRemoveCertificate", new object[] {
                        CertHandle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndCertStoreRemoveCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void CertStoreRemoveCertificateAsync(uint CertHandle) {
            this.CertStoreRemoveCertificateAsync(CertHandle, null);
        }
        
        /// <remarks/>
        public void CertStoreRemoveCertificateAsync(uint CertHandle, object userState) {
            if ((this.CertStoreRemoveCertificateOperationCompleted == null)) {
                this.CertStoreRemoveCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreRemoveCertificateOperationCompleted);
            }
            this.InvokeAsync("CertStoreRemoveCertificate", new object[] {
                        CertHandle}, this.CertStoreRemoveCertificateOperationCompleted, userState);
        }
        
        private void OnCertStoreRemoveCertificateOperationCompleted(object arg) {
            if ((this.CertStoreRemoveCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CertStoreRemoveCertificateCompleted(this, new CertStoreRemoveCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetTLSCredentials", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetTLSCredentials(uint CertHandle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool CertHandleSpecified) {
            object[] results = this.Invoke("SetTLSCredentials", new object[] {
                        CertHandle,
                        CertHandleSpecified});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetTLSCredentials(uint CertHandle, bool CertHandleSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetTLSCredentials", new object[] {
                        CertHandle,
                        CertHandleSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetTLSCredentials(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetTLSCredentialsAsync(uint CertHandle, bool CertHandleSpecified) {
            this.SetTLSCredentialsAsync(CertHandle, CertHandleSpecified, null);
        }
        
        /// <remarks/>
        public void SetTLSCredentialsAsync(uint CertHandle, bool CertHandleSpecified, object userState) {
            if ((this.SetTLSCredentialsOperationCompleted == null)) {
                this.SetTLSCredentialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTLSCredentialsOperationCompleted);
            }
            this.InvokeAsync("SetTLSCredentials", new object[] {
                        CertHandle,
                        CertHandleSpecified}, this.SetTLSCredentialsOperationCompleted, userState);
        }
        
        private void OnSetTLSCredentialsOperationCompleted(object arg) {
            if ((this.SetTLSCredentialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetTLSCredentialsCompleted(this, new SetTLSCredentialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetTLSCredentials", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetTLSCredentials(out uint CertHandle, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CertHandleSpecified) {
            object[] results = this.Invoke("GetTLSCredentials", new object[0]);
            CertHandle = ((uint)(results[1]));
            CertHandleSpecified = ((bool)(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTLSCredentials(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTLSCredentials", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetTLSCredentials(System.IAsyncResult asyncResult, out uint CertHandle, out bool CertHandleSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            CertHandle = ((uint)(results[1]));
            CertHandleSpecified = ((bool)(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetTLSCredentialsAsync() {
            this.GetTLSCredentialsAsync(null);
        }
        
        /// <remarks/>
        public void GetTLSCredentialsAsync(object userState) {
            if ((this.GetTLSCredentialsOperationCompleted == null)) {
                this.GetTLSCredentialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTLSCredentialsOperationCompleted);
            }
            this.InvokeAsync("GetTLSCredentials", new object[0], this.GetTLSCredentialsOperationCompleted, userState);
        }
        
        private void OnGetTLSCredentialsOperationCompleted(object arg) {
            if ((this.GetTLSCredentialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTLSCredentialsCompleted(this, new GetTLSCredentialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/EnableVpnRouting", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnableVpnRouting(bool Enable) {
            object[] results = this.Invoke("EnableVpnRouting", new object[] {
                        Enable});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnableVpnRouting(bool Enable, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableVpnRouting", new object[] {
                        Enable}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnableVpnRouting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnableVpnRoutingAsync(bool Enable) {
            this.EnableVpnRoutingAsync(Enable, null);
        }
        
        /// <remarks/>
        public void EnableVpnRoutingAsync(bool Enable, object userState) {
            if ((this.EnableVpnRoutingOperationCompleted == null)) {
                this.EnableVpnRoutingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableVpnRoutingOperationCompleted);
            }
            this.InvokeAsync("EnableVpnRouting", new object[] {
                        Enable}, this.EnableVpnRoutingOperationCompleted, userState);
        }
        
        private void OnEnableVpnRoutingOperationCompleted(object arg) {
            if ((this.EnableVpnRoutingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnableVpnRoutingCompleted(this, new EnableVpnRoutingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetConfigurationServerFQDN", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetConfigurationServerFQDN(out string fqdn) {
            object[] results = this.Invoke("GetConfigurationServerFQDN", new object[0]);
            fqdn = ((string)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetConfigurationServerFQDN(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConfigurationServerFQDN", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetConfigurationServerFQDN(System.IAsyncResult asyncResult, out string fqdn) {
            object[] results = this.EndInvoke(asyncResult);
            fqdn = ((string)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetConfigurationServerFQDNAsync() {
            this.GetConfigurationServerFQDNAsync(null);
        }
        
        /// <remarks/>
        public void GetConfigurationServerFQDNAsync(object userState) {
            if ((this.GetConfigurationServerFQDNOperationCompleted == null)) {
                this.GetConfigurationServerFQDNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConfigurationServerFQDNOperationCompleted);
            }
            this.InvokeAsync("GetConfigurationServerFQDN", new object[0], this.GetConfigurationServerFQDNOperationCompleted, userState);
        }
        
        private void OnGetConfigurationServerFQDNOperationCompleted(object arg) {
            if ((this.GetConfigurationServerFQDNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConfigurationServerFQDNCompleted(this, new GetConfigurationServerFQDNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetConfigurationServerFQDN", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetConfigurationServerFQDN(string fqdn) {
            object[] results = this.Invoke("SetConfigurationServerFQDN", new object[] {
                        fqdn});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetConfigurationServerFQDN(string fqdn, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetConfigurationServerFQDN", new object[] {
                        fqdn}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetConfigurationServerFQDN(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetConfigurationServerFQDNAsync(string fqdn) {
            this.SetConfigurationServerFQDNAsync(fqdn, null);
        }
        
        /// <remarks/>
        public void SetConfigurationServerFQDNAsync(string fqdn, object userState) {
            if ((this.SetConfigurationServerFQDNOperationCompleted == null)) {
                this.SetConfigurationServerFQDNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetConfigurationServerFQDNOperationCompleted);
            }
            this.InvokeAsync("SetConfigurationServerFQDN", new object[] {
                        fqdn}, this.SetConfigurationServerFQDNOperationCompleted, userState);
        }
        
        private void OnSetConfigurationServerFQDNOperationCompleted(object arg) {
            if ((this.SetConfigurationServerFQDNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetConfigurationServerFQDNCompleted(this, new SetConfigurationServerFQDNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetAclEnabledState", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetAclEnabledState(uint Handle, bool Enabled) {
            object[] results = this.Invoke("SetAclEnabledState", new object[] {
                        Handle,
                        Enabled});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetAclEnabledState(uint Handle, bool Enabled, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetAclEnabledState", new object[] {
                        Handle,
                        Enabled}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetAclEnabledState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetAclEnabledStateAsync(uint Handle, bool Enabled) {
            this.SetAclEnabledStateAsync(Handle, Enabled, null);
        }
        
        /// <remarks/>
        public void SetAclEnabledStateAsync(uint Handle, bool Enabled, object userState) {
            if ((this.SetAclEnabledStateOperationCompleted == null)) {
                this.SetAclEnabledStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAclEnabledStateOperationCompleted);
            }
            this.InvokeAsync("SetAclEnabledState", new object[] {
                        Handle,
                        Enabled}, this.SetAclEnabledStateOperationCompleted, userState);
        }
        
        private void OnSetAclEnabledStateOperationCompleted(object arg) {
            if ((this.SetAclEnabledStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAclEnabledStateCompleted(this, new SetAclEnabledStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetAclEnabledState", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetAclEnabledState(uint Handle, out bool Enabled) {
            object[] results = this.Invoke("GetAclEnabledState", new object[] {
                        Handle});
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAclEnabledState(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAclEnabledState", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetAclEnabledState(System.IAsyncResult asyncResult, out bool Enabled) {
            object[] results = this.EndInvoke(asyncResult);
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetAclEnabledStateAsync(uint Handle) {
            this.GetAclEnabledStateAsync(Handle, null);
        }
        
        /// <remarks/>
        public void GetAclEnabledStateAsync(uint Handle, object userState) {
            if ((this.GetAclEnabledStateOperationCompleted == null)) {
                this.GetAclEnabledStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAclEnabledStateOperationCompleted);
            }
            this.InvokeAsync("GetAclEnabledState", new object[] {
                        Handle}, this.GetAclEnabledStateOperationCompleted, userState);
        }
        
        private void OnGetAclEnabledStateOperationCompleted(object arg) {
            if ((this.GetAclEnabledStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAclEnabledStateCompleted(this, new GetAclEnabledStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class UserAclEntryType {
        
        private string usernameField;
        
        private string passwordField;
        
        private uint[] realmsField;

        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Realm", IsNullable=false)]
        public uint[] Realms {
            get {
                return this.realmsField;
            }
            set {
                this.realmsField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CertStore/2006/01")]
    public partial class RSAKeyPairType {
        
        private byte[] dERKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DERKey {
            get {
                return this.dERKeyField;
            }
            set {
                this.dERKeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CertStore/2006/01")]
    public partial class KeyPairType {
        
        private RSAKeyPairType itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RSAKeyPair")]
        public RSAKeyPairType Item {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class GlobalPowerPolicyType {
        
        private uint idleWakeTimeoutField;

        /// <remarks/>
        public uint IdleWakeTimeout {
            get {
                return this.idleWakeTimeoutField;
            }
            set {
                this.idleWakeTimeoutField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class EnvironmentDetectionType {
        
        private string[] localDomainsField;
        
        private uint externalCircuitBreakerPolicyField;
        
        private bool externalCircuitBreakerPolicyFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("values", IsNullable=false)]
        public string[] LocalDomains {
            get {
                return this.localDomainsField;
            }
            set {
                this.localDomainsField = value;
            }
        }

        /// <remarks/>
        public uint ExternalCircuitBreakerPolicy {
            get {
                return this.externalCircuitBreakerPolicyField;
            }
            set {
                this.externalCircuitBreakerPolicyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalCircuitBreakerPolicySpecified {
            get {
                return this.externalCircuitBreakerPolicyFieldSpecified;
            }
            set {
                this.externalCircuitBreakerPolicyFieldSpecified = value;
            }
        }
    }
}
