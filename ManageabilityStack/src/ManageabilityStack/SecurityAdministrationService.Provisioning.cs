/*
 * Client-side proxy operations for a SOAP security administration service, covering certificate
 * hash entries, zero-touch configuration mode, provisioning data, realm authentication options and
 * environment detection. Each call goes through the SoapHttpClientProtocol base class under its
 * operation name. Most operations come in three forms: a blocking call that returns the reply's
 * StatusCode and fills any out value, a Begin/End pair for the IAsyncResult pattern, and
 * event-based Async overloads. The event-based overloads finish in a private handler that raises
 * the matching Completed event. Replies arrive as an object array with the StatusCode at index 0
 * and any output value at index 1, so every method unpacks by position. The event-based forms keep
 * one completion delegate per operation in a field that is created on first use and then reused.
 */
namespace ManageabilityStack {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    using System.Xml;


    public partial class SecurityAdministrationService : SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetProvisioningServerOTPAsync(object userState) {
            // The completion delegate is created on first use and stored in this field, so later
            // calls pass the same SendOrPostCallback instance instead of building a new one each
            // time.
            if ((this.GetProvisioningServerOTPOperationCompleted == null)) {
                this.GetProvisioningServerOTPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningServerOTPOperationCompleted);
            }
            // InvokeAsync sends the request with an empty argument array, since this operation
            // takes no inputs. When the reply or an error arrives, it posts an
            // InvokeCompletedEventArgs to the cached callback through the synchronization context
            // captured at call time. userState travels unchanged into that result and is also the
            // key the base class's CancelAsync uses to pick out this pending call.
            this.InvokeAsync("GetProvisioningServerOTP", new object[0], this.GetProvisioningServerOTPOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the call has finished, failed or been cancelled. arg
        /// is the InvokeCompletedEventArgs built by the base class, so the cast needs no type test.
        /// </summary>
        private void OnGetProvisioningServerOTPOperationCompleted(object arg) {
            // With no subscriber the result is dropped: nothing is cast or raised, and any Error
            // it carries is not seen by anyone.
            if ((this.GetProvisioningServerOTPCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // The raw Results array is handed over whole, and reading the StatusCode and
                // output values from it is left to the typed event-args class. Error, Cancelled
                // and UserState are passed through so handlers can tell a failed or cancelled call
                // from a finished one.
                this.GetProvisioningServerOTPCompleted(this, new GetProvisioningServerOTPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/Enumera" +
            "teCertificateHashEntries", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint EnumerateCertificateHashEntries([XmlElement("Handles")] out uint[] Handles) {
            // The string must match this method's name exactly, because Invoke uses it to find the
            // SOAP action, namespaces and element names declared by the attribute above. Renaming
            // one without the other breaks the call. Invoke blocks until the reply arrives. A SOAP
            // fault is thrown as SoapException and a transport failure as WebException, rather
            // than being turned into a status code.
            object[] results = this.Invoke("EnumerateCertificateHashEntries", new object[0]);
            // Invoke returns values by position: index 0 is the method's return value, read from
            // the StatusCode element, and index 1 is the first out parameter, built from the
            // repeated Handles elements. For a reply with StatusCode 0 and three Handles elements,
            // results is {0u, uint[3]}.
            Handles = ((uint[])(results[1]));
            // Unboxing to uint needs the boxed value to be exactly a uint, which holds because the
            // serializer builds it from the declared return type.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnumerateCertificateHashEntries(System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult that must
            // later be passed to EndEnumerateCertificateHashEntries. callback, if not null, is
            // invoked when the call completes, and asyncState is kept on the IAsyncResult. No
            // attribute is needed here, because BeginInvoke looks up the SOAP metadata of the
            // blocking method with the same name.
            return this.BeginInvoke("EnumerateCertificateHashEntries", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnumerateCertificateHashEntries(System.IAsyncResult asyncResult, out uint[] Handles) {
            // EndInvoke waits if the call is still running and rethrows any fault or transport
            // error at this point. It then yields the same positional array as the blocking call,
            // so the unpacking below mirrors that form.
            object[] results = this.EndInvoke(asyncResult);
            Handles = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnumerateCertificateHashEntriesAsync() {
            // Passing null means the completion args carry no UserState.
            this.EnumerateCertificateHashEntriesAsync(null);
        }
        
        /// <remarks/>
        public void EnumerateCertificateHashEntriesAsync(object userState) {
            if ((this.EnumerateCertificateHashEntriesOperationCompleted == null)) {
                this.EnumerateCertificateHashEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateCertificateHashEntriesOperationCompleted);
            }
            this.InvokeAsync("EnumerateCertificateHashEntries", new object[0], this.EnumerateCertificateHashEntriesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises EnumerateCertificateHashEntriesCompleted with the whole results array, which
        /// holds the StatusCode at index 0 and the Handles array at index 1.
        /// </summary>
        private void OnEnumerateCertificateHashEntriesOperationCompleted(object arg) {
            if ((this.EnumerateCertificateHashEntriesCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.EnumerateCertificateHashEntriesCompleted(this, new EnumerateCertificateHashEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetCer" +
            "tificateHashEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetCertificateHashEntry(uint Handle, out CertHashEntryType CertHashEntry) {
            // Handle goes into a one-element array, and its position must match the parameter's
            // position in the signature, because the serializer pairs array entries with the
            // declared parameters by order. Handle is a uint, the same type as the entries in
            // EnumerateCertificateHashEntries' Handles and AddCertificateHashEntry's out Handle.
            // The client does not check it, so any value is sent and the StatusCode reports the
            // outcome.
            object[] results = this.Invoke("GetCertificateHashEntry", new object[] {
                        Handle});
            // results[1] holds the deserialized CertHashEntry element, and the cast hands the
            // caller that object as the serializer built it.
            CertHashEntry = ((CertHashEntryType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCertificateHashEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
            // Starts the same request as GetCertificateHashEntry without blocking. Handle is
            // packed the same way, so both forms send the same message.
            return this.BeginInvoke("GetCertificateHashEntry", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetCertificateHashEntry(System.IAsyncResult asyncResult, out CertHashEntryType CertHashEntry) {
            object[] results = this.EndInvoke(asyncResult);
            // Unpacks exactly as the blocking form, once EndInvoke has returned or rethrown.
            CertHashEntry = ((CertHashEntryType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetCertificateHashEntryAsync(uint Handle) {
            this.GetCertificateHashEntryAsync(Handle, null);
        }
        
        /// <remarks/>
        public void GetCertificateHashEntryAsync(uint Handle, object userState) {
            if ((this.GetCertificateHashEntryOperationCompleted == null)) {
                this.GetCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertificateHashEntryOperationCompleted);
            }
            // Handle is boxed into the argument array now, so changing the caller's variable after
            // this call does not alter the request.
            this.InvokeAsync("GetCertificateHashEntry", new object[] {
                        Handle}, this.GetCertificateHashEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCertificateHashEntryCompleted, whose results hold the StatusCode at index 0
        /// and the CertHashEntryType at index 1.
        /// </summary>
        private void OnGetCertificateHashEntryOperationCompleted(object arg) {
            if ((this.GetCertificateHashEntryCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetCertificateHashEntryCompleted(this, new GetCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/AddCer" +
            "tificateHashEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint AddCertificateHashEntry(CertHashEntryType CertHashEntry, out uint Handle) {
            // The whole CertHashEntryType object is serialized as the request's CertHashEntry
            // element. The reply carries the StatusCode and a uint Handle.
            object[] results = this.Invoke("AddCertificateHashEntry", new object[] {
                        CertHashEntry});
            // The out Handle comes from index 1 and the StatusCode from index 0; both are unboxed
            // to uint.
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddCertificateHashEntry(CertHashEntryType CertHashEntry, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCertificateHashEntry", new object[] {
                        CertHashEntry}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndAddCertificateHashEntry(System.IAsyncResult asyncResult, out uint Handle) {
            // EndInvoke rethrows any error from the started call before the Handle is unpacked.
            object[] results = this.EndInvoke(asyncResult);
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void AddCertificateHashEntryAsync(CertHashEntryType CertHashEntry) {
            this.AddCertificateHashEntryAsync(CertHashEntry, null);
        }
        
        /// <remarks/>
        public void AddCertificateHashEntryAsync(CertHashEntryType CertHashEntry, object userState) {
            if ((this.AddCertificateHashEntryOperationCompleted == null)) {
                this.AddCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCertificateHashEntryOperationCompleted);
            }
            this.InvokeAsync("AddCertificateHashEntry", new object[] {
                        CertHashEntry}, this.AddCertificateHashEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddCertificateHashEntryCompleted with the results array holding the StatusCode at
        /// index 0 and the uint Handle at index 1.
        /// </summary>
        private void OnAddCertificateHashEntryOperationCompleted(object arg) {
            if ((this.AddCertificateHashEntryCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.AddCertificateHashEntryCompleted(this, new AddCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/Delete" +
            "CertificateHashEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint DeleteCertificateHashEntry(uint Handle) {
            // The reply to this operation holds only the StatusCode, so the results array is read
            // at index 0 alone and there is no out value.
            object[] results = this.Invoke("DeleteCertificateHashEntry", new object[] {
                        Handle});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteCertificateHashEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteCertificateHashEntry", new object[] {
                        Handle}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndDeleteCertificateHashEntry(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure; otherwise only the StatusCode is returned, as in the
            // blocking form.
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCertificateHashEntryAsync(uint Handle) {
            this.DeleteCertificateHashEntryAsync(Handle, null);
        }
        
        /// <remarks/>
        public void DeleteCertificateHashEntryAsync(uint Handle, object userState) {
            if ((this.DeleteCertificateHashEntryOperationCompleted == null)) {
                this.DeleteCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCertificateHashEntryOperationCompleted);
            }
            this.InvokeAsync("DeleteCertificateHashEntry", new object[] {
                        Handle}, this.DeleteCertificateHashEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteCertificateHashEntryCompleted, whose results array holds only the
        /// StatusCode.
        /// </summary>
        private void OnDeleteCertificateHashEntryOperationCompleted(object arg) {
            if ((this.DeleteCertificateHashEntryCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DeleteCertificateHashEntryCompleted(this, new DeleteCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/Enable" +
            "CertificateHashEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint EnableCertificateHashEntry(uint Handle, bool Enabled) {
            // Handle and Enabled are sent in declaration order, and swapping them in the array
            // would not match the parameter types the serializer expects for each slot. Passing
            // false is sent as is, like any other value.
            object[] results = this.Invoke("EnableCertificateHashEntry", new object[] {
                        Handle,
                        Enabled});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnableCertificateHashEntry(uint Handle, bool Enabled, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableCertificateHashEntry", new object[] {
                        Handle,
                        Enabled}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndEnableCertificateHashEntry(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void EnableCertificateHashEntryAsync(uint Handle, bool Enabled) {
            this.EnableCertificateHashEntryAsync(Handle, Enabled, null);
        }
        
        /// <remarks/>
        public void EnableCertificateHashEntryAsync(uint Handle, bool Enabled, object userState) {
            if ((this.EnableCertificateHashEntryOperationCompleted == null)) {
                this.EnableCertificateHashEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableCertificateHashEntryOperationCompleted);
            }
            // Both values are boxed into the array at call time, so later changes to the caller's
            // variables do not alter the request.
            this.InvokeAsync("EnableCertificateHashEntry", new object[] {
                        Handle,
                        Enabled}, this.EnableCertificateHashEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises EnableCertificateHashEntryCompleted; as with the other status-only calls, its
        /// results array holds just the StatusCode.
        /// </summary>
        private void OnEnableCertificateHashEntryOperationCompleted(object arg) {
            if ((this.EnableCertificateHashEntryCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.EnableCertificateHashEntryCompleted(this, new EnableCertificateHashEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetZer" +
            "oTouchConfigurationMode", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetZeroTouchConfigurationMode(out bool Enabled) {
            // Takes no inputs, and the reply holds the StatusCode and one boolean Enabled element.
            object[] results = this.Invoke("GetZeroTouchConfigurationMode", new object[0]);
            // results[1] is unboxed straight to bool from the reply's Enabled element.
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetZeroTouchConfigurationMode(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetZeroTouchConfigurationMode", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetZeroTouchConfigurationMode(System.IAsyncResult asyncResult, out bool Enabled) {
            // Same unpacking as the blocking form, after EndInvoke returns or rethrows.
            object[] results = this.EndInvoke(asyncResult);
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetZeroTouchConfigurationModeAsync() {
            this.GetZeroTouchConfigurationModeAsync(null);
        }
        
        /// <remarks/>
        public void GetZeroTouchConfigurationModeAsync(object userState) {
            if ((this.GetZeroTouchConfigurationModeOperationCompleted == null)) {
                this.GetZeroTouchConfigurationModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZeroTouchConfigurationModeOperationCompleted);
            }
            this.InvokeAsync("GetZeroTouchConfigurationMode", new object[0], this.GetZeroTouchConfigurationModeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetZeroTouchConfigurationModeCompleted with the StatusCode at index 0 and the
        /// bool at index 1.
        /// </summary>
        private void OnGetZeroTouchConfigurationModeOperationCompleted(object arg) {
            if ((this.GetZeroTouchConfigurationModeCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetZeroTouchConfigurationModeCompleted(this, new GetZeroTouchConfigurationModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetZer" +
            "oTouchConfigurationMode", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint SetZeroTouchConfigurationMode(bool Enabled) {
            // The single bool is the whole request body. The only sign of whether the server
            // accepted it is the returned StatusCode, since no other value comes back.
            object[] results = this.Invoke("SetZeroTouchConfigurationMode", new object[] {
                        Enabled});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetZeroTouchConfigurationMode(bool Enabled, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetZeroTouchConfigurationMode", new object[] {
                        Enabled}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetZeroTouchConfigurationMode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetZeroTouchConfigurationModeAsync(bool Enabled) {
            this.SetZeroTouchConfigurationModeAsync(Enabled, null);
        }
        
        /// <remarks/>
        public void SetZeroTouchConfigurationModeAsync(bool Enabled, object userState) {
            if ((this.SetZeroTouchConfigurationModeOperationCompleted == null)) {
                this.SetZeroTouchConfigurationModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetZeroTouchConfigurationModeOperationCompleted);
            }
            this.InvokeAsync("SetZeroTouchConfigurationMode", new object[] {
                        Enabled}, this.SetZeroTouchConfigurationModeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetZeroTouchConfigurationModeCompleted with a status-only results array.
        /// </summary>
        private void OnSetZeroTouchConfigurationModeOperationCompleted(object arg) {
            if ((this.SetZeroTouchConfigurationModeCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SetZeroTouchConfigurationModeCompleted(this, new SetZeroTouchConfigurationModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetPro" +
            "visioningAuditRecord", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetProvisioningAuditRecord(out ProvisioningAuditRecordType ProvisioningAuditRecord) {
            // Takes no inputs and returns the reply's ProvisioningAuditRecord element,
            // deserialized into a ProvisioningAuditRecordType at index 1.
            object[] results = this.Invoke("GetProvisioningAuditRecord", new object[0]);
            ProvisioningAuditRecord = ((ProvisioningAuditRecordType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProvisioningAuditRecord(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProvisioningAuditRecord", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetProvisioningAuditRecord(System.IAsyncResult asyncResult, out ProvisioningAuditRecordType ProvisioningAuditRecord) {
            // Unpacks like the blocking form; EndInvoke has already rethrown any error.
            object[] results = this.EndInvoke(asyncResult);
            ProvisioningAuditRecord = ((ProvisioningAuditRecordType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetProvisioningAuditRecordAsync() {
            this.GetProvisioningAuditRecordAsync(null);
        }
        
        /// <remarks/>
        public void GetProvisioningAuditRecordAsync(object userState) {
            if ((this.GetProvisioningAuditRecordOperationCompleted == null)) {
                this.GetProvisioningAuditRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningAuditRecordOperationCompleted);
            }
            this.InvokeAsync("GetProvisioningAuditRecord", new object[0], this.GetProvisioningAuditRecordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetProvisioningAuditRecordCompleted, with the record object at index 1 of the
        /// results it carries.
        /// </summary>
        private void OnGetProvisioningAuditRecordOperationCompleted(object arg) {
            if ((this.GetProvisioningAuditRecordCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetProvisioningAuditRecordCompleted(this, new GetProvisioningAuditRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetPro" +
            "visioningPID", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetProvisioningPID([XmlElement(DataType="base64Binary")] out byte[] PID) {
            // The base64Binary DataType on the out parameter makes the serializer decode the PID
            // element's base64 text into raw bytes. results[1] is therefore already a byte[], and
            // the caller never sees the encoded text.
            object[] results = this.Invoke("GetProvisioningPID", new object[0]);
            PID = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProvisioningPID(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProvisioningPID", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetProvisioningPID(System.IAsyncResult asyncResult, out byte[] PID) {
            // This End form has no DataType attribute of its own, but EndInvoke uses the metadata
            // of the blocking GetProvisioningPID, so it also yields decoded bytes.
            object[] results = this.EndInvoke(asyncResult);
            PID = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetProvisioningPIDAsync() {
            this.GetProvisioningPIDAsync(null);
        }
        
        /// <remarks/>
        public void GetProvisioningPIDAsync(object userState) {
            if ((this.GetProvisioningPIDOperationCompleted == null)) {
                this.GetProvisioningPIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningPIDOperationCompleted);
            }
            this.InvokeAsync("GetProvisioningPID", new object[0], this.GetProvisioningPIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetProvisioningPIDCompleted with the decoded byte[] at index 1.
        /// </summary>
        private void OnGetProvisioningPIDOperationCompleted(object arg) {
            if ((this.GetProvisioningPIDCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetProvisioningPIDCompleted(this, new GetProvisioningPIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/Exten" +
            "dProvisioningPeriod", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint ExtendProvisioningPeriod(uint Duration) {
            // Duration is sent unchanged and the client applies no range check, so values such as
            // zero or uint.MaxValue reach the server. Only the returned StatusCode shows whether
            // the value was accepted.
            object[] results = this.Invoke("ExtendProvisioningPeriod", new object[] {
                        Duration});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExtendProvisioningPeriod(uint Duration, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExtendProvisioningPeriod", new object[] {
                        Duration}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndExtendProvisioningPeriod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void ExtendProvisioningPeriodAsync(uint Duration) {
            this.ExtendProvisioningPeriodAsync(Duration, null);
        }
        
        /// <remarks/>
        public void ExtendProvisioningPeriodAsync(uint Duration, object userState) {
            if ((this.ExtendProvisioningPeriodOperationCompleted == null)) {
                this.ExtendProvisioningPeriodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExtendProvisioningPeriodOperationCompleted);
            }
            // Duration is boxed into the argument array when this is called.
            this.InvokeAsync("ExtendProvisioningPeriod", new object[] {
                        Duration}, this.ExtendProvisioningPeriodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ExtendProvisioningPeriodCompleted with a status-only results array.
        /// </summary>
        private void OnExtendProvisioningPeriodOperationCompleted(object arg) {
            if ((this.ExtendProvisioningPeriodCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ExtendProvisioningPeriodCompleted(this, new ExtendProvisioningPeriodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetRea" +
            "lmAuthOptions", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint GetRealmAuthOptions(uint Realm, out HTTPAuthOptionType HTTPAuthOption) {
            // Realm is the sole input. The reply's HTTPAuthOption element is deserialized into an
            // HTTPAuthOptionType at index 1.
            object[] results = this.Invoke("GetRealmAuthOptions", new object[] {
                        Realm});
            HTTPAuthOption = ((HTTPAuthOptionType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRealmAuthOptions(uint Realm, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRealmAuthOptions", new object[] {
                        Realm}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndGetRealmAuthOptions(System.IAsyncResult asyncResult, out HTTPAuthOptionType HTTPAuthOption) {
            object[] results = this.EndInvoke(asyncResult);
            HTTPAuthOption = ((HTTPAuthOptionType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void GetRealmAuthOptionsAsync(uint Realm) {
            this.GetRealmAuthOptionsAsync(Realm, null);
        }
        
        /// <remarks/>
        public void GetRealmAuthOptionsAsync(uint Realm, object userState) {
            if ((this.GetRealmAuthOptionsOperationCompleted == null)) {
                this.GetRealmAuthOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRealmAuthOptionsOperationCompleted);
            }
            this.InvokeAsync("GetRealmAuthOptions", new object[] {
                        Realm}, this.GetRealmAuthOptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetRealmAuthOptionsCompleted with the StatusCode at index 0 and the
        /// HTTPAuthOptionType at index 1.
        /// </summary>
        private void OnGetRealmAuthOptionsOperationCompleted(object arg) {
            if ((this.GetRealmAuthOptionsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetRealmAuthOptionsCompleted(this, new GetRealmAuthOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetRea" +
            "lmAuthOptions", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint SetRealmAuthOptions(uint Realm, HTTPAuthOptionType HTTPAuthOption) {
            // Realm and HTTPAuthOption are packed in signature order, the uint first and the
            // HTTPAuthOptionType second. GetRealmAuthOptions returns the same type for a Realm, so
            // a value can be read, changed and written back through this call.
            object[] results = this.Invoke("SetRealmAuthOptions", new object[] {
                        Realm,
                        HTTPAuthOption});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetRealmAuthOptions(uint Realm, HTTPAuthOptionType HTTPAuthOption, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetRealmAuthOptions", new object[] {
                        Realm,
                        HTTPAuthOption}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetRealmAuthOptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetRealmAuthOptionsAsync(uint Realm, HTTPAuthOptionType HTTPAuthOption) {
            this.SetRealmAuthOptionsAsync(Realm, HTTPAuthOption, null);
        }
        
        /// <remarks/>
        public void SetRealmAuthOptionsAsync(uint Realm, HTTPAuthOptionType HTTPAuthOption, object userState) {
            if ((this.SetRealmAuthOptionsOperationCompleted == null)) {
                this.SetRealmAuthOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRealmAuthOptionsOperationCompleted);
            }
            this.InvokeAsync("SetRealmAuthOptions", new object[] {
                        Realm,
                        HTTPAuthOption}, this.SetRealmAuthOptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetRealmAuthOptionsCompleted; only the StatusCode is in its results.
        /// </summary>
        private void OnSetRealmAuthOptionsOperationCompleted(object arg) {
            if ((this.SetRealmAuthOptionsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SetRealmAuthOptionsCompleted(this, new SetRealmAuthOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetEnv" +
            "ironmentDetection", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("StatusCode")]
        public uint SetEnvironmentDetection(EnvironmentDetectionType Params) {
            // The Params object is serialized as the request's Params element, and the reply
            // carries only a StatusCode.
            object[] results = this.Invoke("SetEnvironmentDetection", new object[] {
                        Params});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetEnvironmentDetection(EnvironmentDetectionType Params, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetEnvironmentDetection", new object[] {
                        Params}, callback, asyncState);
        }
        
        /// <remarks/>
        public uint EndSetEnvironmentDetection(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the started call, then returns the StatusCode.
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        public void SetEnvironmentDetectionAsync(EnvironmentDetectionType Params) {
            this.SetEnvironmentDetectionAsync(Params, null);
        }
        
        /// <remarks/>
        public void SetEnvironmentDetectionAsync(EnvironmentDetectionType Params, object userState) {
            if ((this.SetEnvironmentDetectionOperationCompleted == null)) {
                this.SetEnvironmentDetectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEnvironmentDetectionOperationCompleted);
            }
            // This method returns as soon as the request is started. The outcome comes back later
            // through the cached callback on the captured context.
            this.InvokeAsync("SetEnvironmentDetection", new object[] {
                        Params}, this.SetEnvironmentDetectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetEnvironmentDetectionCompleted with a status-only results array. With no
        /// subscriber, the outcome and any Error are not seen by anyone.
        /// </summary>
        private void OnSetEnvironmentDetectionOperationCompleted(object arg) {
            if ((this.SetEnvironmentDetectionCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SetEnvironmentDetectionCompleted(this, new SetEnvironmentDetectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
