namespace ManageabilityStack {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SecurityAdministrationSoapBinding", Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class SecurityAdministrationService :System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ResetFlashWearOutProtectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdminAclEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserAclEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdminAclEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAclEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserAclEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTlsEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCoreFromUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumerateUserAclEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveUserAclEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRngKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTLSKeyAndCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTLSCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTLSCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProvisioningModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProvisioningModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnprovisionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CommitChangesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCoreVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserAclEntryExOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAclEntryExOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserAclEntryExOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAdminAclEntryExOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDigestRealmOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetKerberosOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKerberosOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetEnabledInterfacesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnabledInterfacesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTlsOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTlsOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTrustedRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrustedRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTrustedRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumerateTrustedRootCertificatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTrustedFqdnCNOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrustedFqdnCNOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCRLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCRLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerCertificateReqOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPkiCapabilitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPowerSavingOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPowerSavingOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTLSPSKOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartialUnprovisionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMEBxPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProvisioningServerOTPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProvisioningServerOTPOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumerateCertificateHashEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertificateHashEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCertificateHashEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCertificateHashEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableCertificateHashEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZeroTouchConfigurationModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetZeroTouchConfigurationModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProvisioningAuditRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProvisioningPIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExtendProvisioningPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRealmAuthOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRealmAuthOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetEnvironmentDetectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentDetectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumeratePowerPackagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPowerPackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActivePowerPackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetActivePowerPackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGlobalPowerPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGlobalPowerPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreAddKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreGetKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreEnumerateKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreRemoveKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreGetPKCS10RequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreAddCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreGetCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreUpdateCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreEnumerateCertificatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CertStoreRemoveCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTLSCredentialsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTLSCredentialsOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableVpnRoutingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfigurationServerFQDNOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetConfigurationServerFQDNOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAclEnabledStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAclEnabledStateOperationCompleted;

				// Debug WebMethod override makes it easy to debug to see web requests/responses/fails
        protected object[] Invoke(string methodName, object[] parameters)
        {
			bool success = false;
			object[] results = null;

	    ManageabilityStack.AmtDebugForm.LogWebCall(this.Url,  methodName, parameters, results);

			try
            {
                results = base.Invoke(methodName, parameters);

                success =true;
            }
            catch (System.Net.WebException e)
            {
                ManageabilityStack.AmtDebugForm.LogEvent(this, ManageabilityStack.AmtDebugForm.EventType.CallWarning, methodName);
                //special case for GetCoreVersion: unauthorized or not found is passed on to the caller
                if ((e.Response != null) && methodName.Equals("GetCoreVersion"))
                {
	                if(((System.Net.HttpWebResponse)e.Response).StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        throw e;
                    }
	                else if(((System.Net.HttpWebResponse)e.Response).StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        throw e;
                    }
                }
            }

			//has to retry because of GetCoreVersion, for which HTTP request may fail. OR maybe another system using the INVOKE command
			if(success==false)
			    try
				{
					results = base.Invoke(methodName, parameters);

					success =true;
				}
				catch (System.Net.WebException e)
				{					
                    ManageabilityStack.AmtDebugForm.LogEvent(this, ManageabilityStack.AmtDebugForm.EventType.CallFailed, methodName);
					ManageabilityStack.AmtDebugForm.LogException(this, e);
                    //special case for GetCoreVersion: unauthorized or not found is passed on to the caller
                    if ((e.Response != null) && methodName.Equals("GetCoreVersion"))
                    {
                        if(((System.Net.HttpWebResponse)e.Response).StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            throw e;
                        }
                        else if(((System.Net.HttpWebResponse)e.Response).StatusCode == System.Net.HttpStatusCode.NotFound)
                        {
                            throw e;
                        }
                    }
				}

			//Probably other system TCP connection using invoke, one more time is a charm...
			if(success==false)
					results = base.Invoke(methodName, parameters);

            ManageabilityStack.AmtDebugForm.LogWebCall(this.Url, methodName, parameters, results);

			return results;
        }


        public SecurityAdministrationService(string hostname)
        {
            this.Url = "http://"+hostname+"/SecurityAdministrationService";
        }

        public event ResetFlashWearOutProtectionCompletedEventHandler ResetFlashWearOutProtectionCompleted;
        
        public event GetAdminAclEntryCompletedEventHandler GetAdminAclEntryCompleted;
        
        public event AddUserAclEntryCompletedEventHandler AddUserAclEntryCompleted;
        
        public event SetAdminAclEntryCompletedEventHandler SetAdminAclEntryCompleted;
        
        public event GetUserAclEntryCompletedEventHandler GetUserAclEntryCompleted;
        
        public event UpdateUserAclEntryCompletedEventHandler UpdateUserAclEntryCompleted;
        
        public event SetTlsEnabledCompletedEventHandler SetTlsEnabledCompleted;
        
        public event UpdateCoreFromUrlCompletedEventHandler UpdateCoreFromUrlCompleted;
        
        public event EnumerateUserAclEntriesCompletedEventHandler EnumerateUserAclEntriesCompleted;
        
        public event RemoveUserAclEntryCompletedEventHandler RemoveUserAclEntryCompleted;
        
        public event SetRngKeyCompletedEventHandler SetRngKeyCompleted;
        
        public event SetTLSKeyAndCertificateCompletedEventHandler SetTLSKeyAndCertificateCompleted;
        
        public event SetTLSCertificateCompletedEventHandler SetTLSCertificateCompleted;
        
        public event GetTLSCertificateCompletedEventHandler GetTLSCertificateCompleted;
        
        public event GetProvisioningModeCompletedEventHandler GetProvisioningModeCompleted;
        
        public event SetProvisioningModeCompletedEventHandler SetProvisioningModeCompleted;
        
        public event UnprovisionCompletedEventHandler UnprovisionCompleted;
        
        public event CommitChangesCompletedEventHandler CommitChangesCompleted;
        
        public event GetCoreVersionCompletedEventHandler GetCoreVersionCompleted;
        
        public event AddUserAclEntryExCompletedEventHandler AddUserAclEntryExCompleted;
        
        public event GetUserAclEntryExCompletedEventHandler GetUserAclEntryExCompleted;
        
        public event UpdateUserAclEntryExCompletedEventHandler UpdateUserAclEntryExCompleted;
        
        public event SetAdminAclEntryExCompletedEventHandler SetAdminAclEntryExCompleted;
        
        public event GetDigestRealmCompletedEventHandler GetDigestRealmCompleted;
        
        public event SetKerberosOptionsCompletedEventHandler SetKerberosOptionsCompleted;
        
        public event GetKerberosOptionsCompletedEventHandler GetKerberosOptionsCompleted;
        
        public event SetEnabledInterfacesCompletedEventHandler SetEnabledInterfacesCompleted;
        
        public event GetEnabledInterfacesCompletedEventHandler GetEnabledInterfacesCompleted;
        
        public event SetTlsOptionsCompletedEventHandler SetTlsOptionsCompleted;
        
        public event GetTlsOptionsCompletedEventHandler GetTlsOptionsCompleted;
        
        public event AddTrustedRootCertificateCompletedEventHandler AddTrustedRootCertificateCompleted;
        
        public event GetTrustedRootCertificateCompletedEventHandler GetTrustedRootCertificateCompleted;
        
        public event DeleteTrustedRootCertificateCompletedEventHandler DeleteTrustedRootCertificateCompleted;
        
        public event EnumerateTrustedRootCertificatesCompletedEventHandler EnumerateTrustedRootCertificatesCompleted;
        
        public event SetTrustedFqdnCNCompletedEventHandler SetTrustedFqdnCNCompleted;
        
        public event GetTrustedFqdnCNCompletedEventHandler GetTrustedFqdnCNCompleted;
        
        public event SetCRLCompletedEventHandler SetCRLCompleted;
        
        public event GetCRLCompletedEventHandler GetCRLCompleted;
        
        public event GetServerCertificateReqCompletedEventHandler GetServerCertificateReqCompleted;
        
        public event GetPkiCapabilitiesCompletedEventHandler GetPkiCapabilitiesCompleted;
        
        public event SetPowerSavingOptionsCompletedEventHandler SetPowerSavingOptionsCompleted;
        
        public event GetPowerSavingOptionsCompletedEventHandler GetPowerSavingOptionsCompleted;
        
        public event SetTLSPSKCompletedEventHandler SetTLSPSKCompleted;
        
        public event PartialUnprovisionCompletedEventHandler PartialUnprovisionCompleted;
        
        public event SetMEBxPasswordCompletedEventHandler SetMEBxPasswordCompleted;
        
        public event SetProvisioningServerOTPCompletedEventHandler SetProvisioningServerOTPCompleted;
        
        public event GetProvisioningServerOTPCompletedEventHandler GetProvisioningServerOTPCompleted;
        
        public event EnumerateCertificateHashEntriesCompletedEventHandler EnumerateCertificateHashEntriesCompleted;
        
        public event GetCertificateHashEntryCompletedEventHandler GetCertificateHashEntryCompleted;
        
        public event AddCertificateHashEntryCompletedEventHandler AddCertificateHashEntryCompleted;
        
        public event DeleteCertificateHashEntryCompletedEventHandler DeleteCertificateHashEntryCompleted;
        
        public event EnableCertificateHashEntryCompletedEventHandler EnableCertificateHashEntryCompleted;
        
        public event GetZeroTouchConfigurationModeCompletedEventHandler GetZeroTouchConfigurationModeCompleted;
        
        public event SetZeroTouchConfigurationModeCompletedEventHandler SetZeroTouchConfigurationModeCompleted;
        
        public event GetProvisioningAuditRecordCompletedEventHandler GetProvisioningAuditRecordCompleted;
        
        public event GetProvisioningPIDCompletedEventHandler GetProvisioningPIDCompleted;
        
        public event ExtendProvisioningPeriodCompletedEventHandler ExtendProvisioningPeriodCompleted;
        
        public event GetRealmAuthOptionsCompletedEventHandler GetRealmAuthOptionsCompleted;
        
        public event SetRealmAuthOptionsCompletedEventHandler SetRealmAuthOptionsCompleted;
        
        public event SetEnvironmentDetectionCompletedEventHandler SetEnvironmentDetectionCompleted;
        
        public event GetEnvironmentDetectionCompletedEventHandler GetEnvironmentDetectionCompleted;
        
        public event EnumeratePowerPackagesCompletedEventHandler EnumeratePowerPackagesCompleted;
        
        public event GetPowerPackageCompletedEventHandler GetPowerPackageCompleted;
        
        public event GetActivePowerPackageCompletedEventHandler GetActivePowerPackageCompleted;
        
        public event SetActivePowerPackageCompletedEventHandler SetActivePowerPackageCompleted;
        
        public event SetGlobalPowerPolicyCompletedEventHandler SetGlobalPowerPolicyCompleted;
        
        public event GetGlobalPowerPolicyCompletedEventHandler GetGlobalPowerPolicyCompleted;
        
        public event CertStoreAddKeyCompletedEventHandler CertStoreAddKeyCompleted;
        
        public event CertStoreGetKeyCompletedEventHandler CertStoreGetKeyCompleted;
        
        public event CertStoreEnumerateKeysCompletedEventHandler CertStoreEnumerateKeysCompleted;
        
        public event CertStoreRemoveKeyCompletedEventHandler CertStoreRemoveKeyCompleted;
        
        public event CertStoreGetPKCS10RequestCompletedEventHandler CertStoreGetPKCS10RequestCompleted;
        
        public event CertStoreAddCertificateCompletedEventHandler CertStoreAddCertificateCompleted;
        
        public event CertStoreGetCertificateCompletedEventHandler CertStoreGetCertificateCompleted;
        
        public event CertStoreUpdateCertificateCompletedEventHandler CertStoreUpdateCertificateCompleted;
        
        public event CertStoreEnumerateCertificatesCompletedEventHandler CertStoreEnumerateCertificatesCompleted;
        
        public event CertStoreRemoveCertificateCompletedEventHandler CertStoreRemoveCertificateCompleted;
        
        public event SetTLSCredentialsCompletedEventHandler SetTLSCredentialsCompleted;
        
        public event GetTLSCredentialsCompletedEventHandler GetTLSCredentialsCompleted;
        
        public event EnableVpnRoutingCompletedEventHandler EnableVpnRoutingCompleted;
        
        public event GetConfigurationServerFQDNCompletedEventHandler GetConfigurationServerFQDNCompleted;
        
        public event SetConfigurationServerFQDNCompletedEventHandler SetConfigurationServerFQDNCompleted;
        
        public event SetAclEnabledStateCompletedEventHandler SetAclEnabledStateCompleted;
        
        public event GetAclEnabledStateCompletedEventHandler GetAclEnabledStateCompleted;

			[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/ResetFlashWearOutProtection", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
			public uint ResetFlashWearOutProtection() {
				object[] results = this.Invoke("ResetFlashWearOutProtection", new object[0]);
				return ((uint)(results[0]));
			}
			
			public System.IAsyncResult BeginResetFlashWearOutProtection(System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("ResetFlashWearOutProtection", new object[0], callback, asyncState);
			}
			
			public uint EndResetFlashWearOutProtection(System.IAsyncResult asyncResult) {
				object[] results = this.EndInvoke(asyncResult);
				return ((uint)(results[0]));
			}
			
			public void ResetFlashWearOutProtectionAsync() {
				this.ResetFlashWearOutProtectionAsync(null);
			}
			
			public void ResetFlashWearOutProtectionAsync(object userState) {
				if ((this.ResetFlashWearOutProtectionOperationCompleted == null)) {
					this.ResetFlashWearOutProtectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetFlashWearOutProtectionOperationCompleted);
				}
				this.InvokeAsync("ResetFlashWearOutProtection", new object[0], this.ResetFlashWearOutProtectionOperationCompleted, userState);
			}
			
			private void OnResetFlashWearOutProtectionOperationCompleted(object arg) {
				if ((this.ResetFlashWearOutProtectionCompleted != null)) {
					System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
					this.ResetFlashWearOutProtectionCompleted(this, new ResetFlashWearOutProtectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
		    
			[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetAdminAclEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
			public uint GetAdminAclEntry(out string Username) {
				object[] results = this.Invoke("GetAdminAclEntry", new object[0]);
				Username = ((string)(results[1]));
				return ((uint)(results[0]));
			}
			
			public System.IAsyncResult BeginGetAdminAclEntry(System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("GetAdminAclEntry", new object[0], callback, asyncState);
			}
			
			public uint EndGetAdminAclEntry(System.IAsyncResult asyncResult, out string Username) {
				object[] results = this.EndInvoke(asyncResult);
				Username = ((string)(results[1]));
				return ((uint)(results[0]));
			}
			
			public void GetAdminAclEntryAsync() {
				this.GetAdminAclEntryAsync(null);
			}
			
			public void GetAdminAclEntryAsync(object userState) {
				if ((this.GetAdminAclEntryOperationCompleted == null)) {
					this.GetAdminAclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdminAclEntryOperationCompleted);
				}
				this.InvokeAsync("GetAdminAclEntry", new object[0], this.GetAdminAclEntryOperationCompleted, userState);
			}
			
			private void OnGetAdminAclEntryOperationCompleted(object arg) {
				if ((this.GetAdminAclEntryCompleted != null)) {
					System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
					this.GetAdminAclEntryCompleted(this, new GetAdminAclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
		    
			[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/AddUserAclEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
			public uint AddUserAclEntry(UserAclEntryType Entry, out uint Handle) {
				object[] results = this.Invoke("AddUserAclEntry", new object[] {
                            Entry});
				Handle = ((uint)(results[1]));
				return ((uint)(results[0]));
			}
			
			public System.IAsyncResult BeginAddUserAclEntry(UserAclEntryType Entry, System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("AddUserAclEntry", new object[] {
                            Entry}, callback, asyncState);
			}
			
			public uint EndAddUserAclEntry(System.IAsyncResult asyncResult, out uint Handle) {
				object[] results = this.EndInvoke(asyncResult);
				Handle = ((uint)(results[1]));
				return ((uint)(results[0]));
			}
			
			public void AddUserAclEntryAsync(UserAclEntryType Entry) {
				this.AddUserAclEntryAsync(Entry, null);
			}
			
			public void AddUserAclEntryAsync(UserAclEntryType Entry, object userState) {
				if ((this.AddUserAclEntryOperationCompleted == null)) {
					this.AddUserAclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserAclEntryOperationCompleted);
				}
				this.InvokeAsync("AddUserAclEntry", new object[] {
                            Entry}, this.AddUserAclEntryOperationCompleted, userState);
			}
			
			private void OnAddUserAclEntryOperationCompleted(object arg) {
				if ((this.AddUserAclEntryCompleted != null)) {
					System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
					this.AddUserAclEntryCompleted(this, new AddUserAclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
		    
			[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetAdminAclEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
			public uint SetAdminAclEntry(AdminAclEntryType Entry) {
				object[] results = this.Invoke("SetAdminAclEntry", new object[] {
                            Entry});
				return ((uint)(results[0]));
			}
			
			public System.IAsyncResult BeginSetAdminAclEntry(AdminAclEntryType Entry, System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("SetAdminAclEntry", new object[] {
                            Entry}, callback, asyncState);
			}
			
			public uint EndSetAdminAclEntry(System.IAsyncResult asyncResult) {
				object[] results = this.EndInvoke(asyncResult);
				return ((uint)(results[0]));
			}
			
			public void SetAdminAclEntryAsync(AdminAclEntryType Entry) {
				this.SetAdminAclEntryAsync(Entry, null);
			}
			
			public void SetAdminAclEntryAsync(AdminAclEntryType Entry, object userState) {
				if ((this.SetAdminAclEntryOperationCompleted == null)) {
					this.SetAdminAclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAdminAclEntryOperationCompleted);
				}
				this.InvokeAsync("SetAdminAclEntry", new object[] {
                            Entry}, this.SetAdminAclEntryOperationCompleted, userState);
			}
			
			private void OnSetAdminAclEntryOperationCompleted(object arg) {
				if ((this.SetAdminAclEntryCompleted != null)) {
					System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
					this.SetAdminAclEntryCompleted(this, new SetAdminAclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
		    
			[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/GetUserAclEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
			public uint GetUserAclEntry(uint Handle, out UserAclEntryType Entry) {
				object[] results = this.Invoke("GetUserAclEntry", new object[] {
                            Handle});
				Entry = ((UserAclEntryType)(results[1]));
				return ((uint)(results[0]));
			}
			
			public System.IAsyncResult BeginGetUserAclEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("GetUserAclEntry", new object[] {
                            Handle}, callback, asyncState);
			}
			
			public uint EndGetUserAclEntry(System.IAsyncResult asyncResult, out UserAclEntryType Entry) {
				object[] results = this.EndInvoke(asyncResult);
				Entry = ((UserAclEntryType)(results[1]));
				return ((uint)(results[0]));
			}
			
			public void GetUserAclEntryAsync(uint Handle) {
				this.GetUserAclEntryAsync(Handle, null);
			}
			
			public void GetUserAclEntryAsync(uint Handle, object userState) {
				if ((this.GetUserAclEntryOperationCompleted == null)) {
					this.GetUserAclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserAclEntryOperationCompleted);
				}
				this.InvokeAsync("GetUserAclEntry", new object[] {
                            Handle}, this.GetUserAclEntryOperationCompleted, userState);
			}
			
			private void OnGetUserAclEntryOperationCompleted(object arg) {
				if ((this.GetUserAclEntryCompleted != null)) {
					System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
					this.GetUserAclEntryCompleted(this, new GetUserAclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
		    
			[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/UpdateUserAclEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
			public uint UpdateUserAclEntry(uint Handle, UserAclEntryType Entry) {
				object[] results = this.Invoke("UpdateUserAclEntry", new object[] {
                            Handle,
                            Entry});
				return ((uint)(results[0]));
			}
			
			public System.IAsyncResult BeginUpdateUserAclEntry(uint Handle, UserAclEntryType Entry, System.AsyncCallback callback, object asyncState) {
				return this.BeginInvoke("UpdateUserAclEntry", new object[] {
                            Handle,
                            Entry}, callback, asyncState);
			}
			
			public uint EndUpdateUserAclEntry(System.IAsyncResult asyncResult) {
				object[] results = this.EndInvoke(asyncResult);
				return ((uint)(results[0]));
			}
			
			public void UpdateUserAclEntryAsync(uint Handle, UserAclEntryType Entry) {
				this.UpdateUserAclEntryAsync(Handle, Entry, null);
			}
			
			public void UpdateUserAclEntryAsync(uint Handle, UserAclEntryType Entry, object userState) {
				if ((this.UpdateUserAclEntryOperationCompleted == null)) {
					this.UpdateUserAclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserAclEntryOperationCompleted);
				}
				this.InvokeAsync("UpdateUserAclEntry", new object[] {
                            Handle,
                            Entry}, this.UpdateUserAclEntryOperationCompleted, userState);
			}
			
			private void OnUpdateUserAclEntryOperationCompleted(object arg) {
				if ((this.UpdateUserAclEntryCompleted != null)) {
					System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
					this.UpdateUserAclEntryCompleted(this, new UpdateUserAclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
				}
			}
		    
			[SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/SetTlsEnabled", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
			[return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
			public uint SetTlsEnabled(bool Enabled) {
				object[] results = this.Invoke("SetTlsEnabled", new object[] {
                            Enabled});
				return ((uint)(results[0]));
			}
	}
}    
