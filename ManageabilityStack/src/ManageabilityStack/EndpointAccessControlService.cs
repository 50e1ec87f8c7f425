using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Web.Services;

namespace ManageabilityStack {
    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetPostureSignerCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetPostureSignerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }

        /// <remarks/>
        public uint SignCertificateHandle {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[1]));
            }
        }

        /// <remarks/>
        public bool SignCertificateHandleSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnableEACCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal EnableEACCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdatePostureStateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdatePostureStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EndpointAccessControlSoapBinding", Namespace="http://schemas.intel.com/platform/client/EAC/2006/01")]
    public class EndpointAccessControlService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GetPostureOperationCompleted;

        private System.Threading.SendOrPostCallback GetPostureHashOperationCompleted;

        private System.Threading.SendOrPostCallback GetEACStatusOperationCompleted;

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EAC/2006/01/GetPosture", RequestNamespace="http://schemas.intel.com/platform/client/EAC/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EAC/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetPosture(PostureTypeType PostureType, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] SignedPosture, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] PostureChangeHash) {
            object[] results = Invoke("GetPosture", new object[] {
                        PostureType});
            SignedPosture = ((byte[])(results[1]));
            PostureChangeHash = ((byte[])(results[2]));
            return ((uint)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetPosture(PostureTypeType PostureType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPosture", new object[] {
                        PostureType}, callback, asyncState);
        }

        /// <remarks/>
        public uint EndGetPosture(System.IAsyncResult asyncResult, out byte[] SignedPosture, out byte[] PostureChangeHash) {
            object[] results = this.EndInvoke(asyncResult);
            SignedPosture = ((byte[])(results[1]));
            PostureChangeHash = ((byte[])(results[2]));
            return ((uint)(results[0]));
        }

        /// <remarks/>
        public void GetPostureAsync(PostureTypeType PostureType) {
            this.GetPostureAsync(PostureType, null);
        }

        /// <remarks/>
        public void GetPostureAsync(PostureTypeType PostureType, object userState) {
            if ((this.GetPostureOperationCompleted == null)) {
                this.GetPostureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPostureOperationCompleted);
            }
            this.InvokeAsync("GetPosture", new object[] {
                        PostureType}, this.GetPostureOperationCompleted, userState);
        }

        private void OnGetPostureOperationCompleted(object arg) {
            if ((this.GetPostureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPostureCompleted(this, new GetPostureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EAC/2006/01/GetPostureHash", RequestNamespace="http://schemas.intel.com/platform/client/EAC/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EAC/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetPostureHash(PostureTypeType PostureType, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] PostureChangeHash) {
            object[] results = this.Invoke("GetPostureHash", new object[] {
                        PostureType});
            PostureChangeHash = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetPostureHash(PostureTypeType PostureType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPostureHash", new object[] {
                        PostureType}, callback, asyncState);
        }

        /// <remarks/>
        public uint EndGetPostureHash(System.IAsyncResult asyncResult, out byte[] PostureChangeHash) {
            object[] results = this.EndInvoke(asyncResult);
            PostureChangeHash = ((byte[])(results[1]));
            return ((uint)(results[0]));
        }

        /// <remarks/>
        public void GetPostureHashAsync(PostureTypeType PostureType) {
            this.GetPostureHashAsync(PostureType, null);
        }

        /// <remarks/>
        public void GetPostureHashAsync(PostureTypeType PostureType, object userState) {
            if ((this.GetPostureHashOperationCompleted == null)) {
                this.GetPostureHashOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPostureHashOperationCompleted);
            }
            this.InvokeAsync("GetPostureHash", new object[] {
                        PostureType}, this.GetPostureHashOperationCompleted, userState);
        }

        private void OnGetPostureHashOperationCompleted(object arg) {
            if ((this.GetPostureHashCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPostureHashCompleted(this, new GetPostureHashCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EAC/2006/01/GetEACStatus", RequestNamespace="http://schemas.intel.com/platform/client/EAC/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EAC/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetEACStatus(out bool Enabled) {
            object[] results = this.Invoke("GetEACStatus", new object[0]);
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetEACStatus(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEACStatus", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public uint EndGetEACStatus(System.IAsyncResult asyncResult, out bool Enabled) {
            object[] results = this.EndInvoke(asyncResult);
            Enabled = ((bool)(results[1]));
            return ((uint)(results[0]));
        }

        /// <remarks/>
        public void GetEACStatusAsync() {
            this.GetEACStatusAsync(null);
        }

        /// <remarks/>
        public void GetEACStatusAsync(object userState) {
            if ((this.GetEACStatusOperationCompleted == null)) {
                this.GetEACStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEACStatusOperationCompleted);
            }
            this.InvokeAsync("GetEACStatus", new object[0], this.GetEACStatusOperationCompleted, userState);
        }

        private void OnGetEACStatusOperationCompleted(object arg) {
            if ((this.GetEACStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEACStatusCompleted(this, new GetEACStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <remarks/>
        public void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        protected object[] Invoke(string methodName, object[] parameters) {
            bool invokeSucceeded = false;
            object[] invokeResults = null;

            // Log call information.
            AmtDebugForm.LogWebCall(Url, methodName, parameters, invokeResults);

            // Attempt to invoke the specified method.
            try {
                invokeResults = base.Invoke(methodName, parameters);
                invokeSucceeded = true;
            }
            catch (System.Net.WebException) {
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallWarning, methodName);
            }

            if (!invokeSucceeded) {
                // Attempt to invoke the method a second time.
                try {
                    invokeResults = base.Invoke(methodName, parameters);
                    invokeSucceeded = true;
                }
                catch (System.Net.WebException wex) {
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed, methodName);
                    AmtDebugForm.LogException(this, wex);
                }
            }

            if (!invokeSucceeded) {
                // Attempt to invoke again in order to return exception information to the caller.
                invokeResults = base.Invoke(methodName, parameters);
            }

            // Log call return.
            AmtDebugForm.LogWebCall(Url, methodName, parameters, invokeResults);

            return invokeResults;
        }

        public EndpointAccessControlService(string hostname) {
            this.Url = "http://" + hostname + "/EndpointAccessControlService";
        }

        /// <remarks/>
        public event GetPostureCompletedEventHandler GetPostureCompleted;

        /// <remarks/>
        public event GetPostureHashCompletedEventHandler GetPostureHashCompleted;

        /// <remarks/>
        public event GetEACStatusCompletedEventHandler GetEACStatusCompleted;
         
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetPostureCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetPostureCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }

        /// <remarks/>
        public byte[] SignedPosture {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[1]));
            }
        }

        /// <remarks/>
        public byte[] PostureChangeHash {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[2]));
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetPostureHashCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetPostureHashCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }

        /// <remarks/>
        public byte[] PostureChangeHash {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[1]));
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetEACStatusCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetEACStatusCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public uint Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((uint)(this.results[0]));
            }
        }

        /// <remarks/>
        public bool Enabled {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    } 
} 
