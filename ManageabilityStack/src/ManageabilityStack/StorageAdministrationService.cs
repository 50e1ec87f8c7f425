using System;
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ManageabilityStack {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "StorageAdministrationSoapBinding", Namespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
    public class StorageAdministrationService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback GetGlobalStorageAttributesOperationCompleted;

        private System.Threading.SendOrPostCallback SetGlobalStorageAttributesOperationCompleted;

        private System.Threading.SendOrPostCallback AdminGetRegisteredApplicationsOperationCompleted;

        private System.Threading.SendOrPostCallback AdminGetApplicationAttributesOperationCompleted;

        private System.Threading.SendOrPostCallback AdminRemoveApplicationOperationCompleted;

        private System.Threading.SendOrPostCallback AddStorageEaclEntryOperationCompleted;

        private System.Threading.SendOrPostCallback EnumerateStorageEaclEntriesOperationCompleted;

        private System.Threading.SendOrPostCallback GetStorageEaclEntryOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveStorageEaclEntryOperationCompleted;

        private System.Threading.SendOrPostCallback AddStorageFpaclEntryOperationCompleted;

        private System.Threading.SendOrPostCallback EnumerateStorageAllocEntriesOperationCompleted;

        private System.Threading.SendOrPostCallback GetStorageAllocEntryOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateStorageFpaclEntryOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveStorageFpaclEntryOperationCompleted;

        protected object[] Invoke(string methodName, object[] parameters) {
            // We count on the fact that we get exceptions when the web site is offline
            bool success = false;
            object[] results = null;
            AmtDebugForm.LogWebCall(this.Url, methodName, parameters, results);
            try {
                results = base.Invoke(methodName, parameters);
                success = true;
            } catch (System.Net.WebException) {
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallWarning, methodName);
            }
            if (!success) {
                try {
                    results = base.Invoke(methodName, parameters);
                    success = true;
                } catch (System.Net.WebException we) {
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed, methodName);
                    AmtDebugForm.LogException(this, we);
                }
            }

            if (!success) {
                results = base.Invoke(methodName, parameters);
            }
            AmtDebugForm.LogWebCall(this.Url, methodName, parameters, results);
            return results;
        }

        public StorageAdministrationService(string hostname) {
            this.Url = "http://" + hostname + "/StorageAdministrationService";
        }

        public event GetGlobalStorageAttributesCompletedEventHandler GetGlobalStorageAttributesCompleted;

        public event SetGlobalStorageAttributesCompletedEventHandler SetGlobalStorageAttributesCompleted;

        public event AdminGetRegisteredApplicationsCompletedEventHandler AdminGetRegisteredApplicationsCompleted;

        public event AdminGetApplicationAttributesCompletedEventHandler AdminGetApplicationAttributesCompleted;

        public event AdminRemoveApplicationCompletedEventHandler AdminRemoveApplicationCompleted;

        public event AddStorageEaclEntryCompletedEventHandler AddStorageEaclEntryCompleted;

        public event EnumerateStorageEaclEntriesCompletedEventHandler EnumerateStorageEaclEntriesCompleted;

        public event GetStorageEaclEntryCompletedEventHandler GetStorageEaclEntryCompleted;

        public event RemoveStorageEaclEntryCompletedEventHandler RemoveStorageEaclEntryCompleted;

        public event AddStorageFpaclEntryCompletedEventHandler AddStorageFpaclEntryCompleted;

        public event EnumerateStorageAllocEntriesCompletedEventHandler EnumerateStorageAllocEntriesCompleted;

        public event GetStorageAllocEntryCompletedEventHandler GetStorageAllocEntryCompleted;

        public event UpdateStorageFpaclEntryCompletedEventHandler UpdateStorageFpaclEntryCompleted;

        public event RemoveStorageFpaclEntryCompletedEventHandler RemoveStorageFpaclEntryCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/GetG" +
            "lobalStorageAttributes", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetGlobalStorageAttributes(out GlobalStorageAttributesType Attributes) {
            object[] results = this.Invoke("GetGlobalStorageAttributes", new object[0]);
            Attributes = ((GlobalStorageAttributesType)(results[1]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginGetGlobalStorageAttributes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGlobalStorageAttributes", new object[0], callback, asyncState);
        }

        public uint EndGetGlobalStorageAttributes(System.IAsyncResult asyncResult, out GlobalStorageAttributesType Attributes) {
            object[] results = this.EndInvoke(asyncResult);
            Attributes = ((GlobalStorageAttributesType)(results[1]));
            return ((uint)(results[0]));
        }

        public void GetGlobalStorageAttributesAsync() {
            this.GetGlobalStorageAttributesAsync(null);
        }

        public void GetGlobalStorageAttributesAsync(object userState) {
            if ((this.GetGlobalStorageAttributesOperationCompleted == null)) {
                this.GetGlobalStorageAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGlobalStorageAttributesOperationCompleted);
            }
            this.InvokeAsync("GetGlobalStorageAttributes", new object[0], this.GetGlobalStorageAttributesOperationCompleted, userState);
        }

        private void OnGetGlobalStorageAttributesOperationCompleted(object arg) {
            if ((this.GetGlobalStorageAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGlobalStorageAttributesCompleted(this, new GetGlobalStorageAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/SetG" +
            "lobalStorageAttributes", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetGlobalStorageAttributes(uint MaxPartnerStorage, [System.Xml.Serialization.XmlIgnoreAttribute()] bool MaxPartnerStorageSpecified, ushort MaxNonPartnerTotalAllocationSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool MaxNonPartnerTotalAllocationSizeSpecified) {
            object[] results = this.Invoke("SetGlobalStorageAttributes", new object[] {
                        MaxPartnerStorage,
                        MaxPartnerStorageSpecified,
                        MaxNonPartnerTotalAllocationSize,
                        MaxNonPartnerTotalAllocationSizeSpecified});
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginSetGlobalStorageAttributes(uint MaxPartnerStorage, bool MaxPartnerStorageSpecified, ushort MaxNonPartnerTotalAllocationSize, bool MaxNonPartnerTotalAllocationSizeSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetGlobalStorageAttributes", new object[] {
                        MaxPartnerStorage,
                        MaxPartnerStorageSpecified,
                        MaxNonPartnerTotalAllocationSize,
                        MaxNonPartnerTotalAllocationSizeSpecified}, callback, asyncState);
        }

        public uint EndSetGlobalStorageAttributes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }

        public void SetGlobalStorageAttributesAsync(uint MaxPartnerStorage, bool MaxPartnerStorageSpecified, ushort MaxNonPartnerTotalAllocationSize, bool MaxNonPartnerTotalAllocationSizeSpecified) {
            this.SetGlobalStorageAttributesAsync(MaxPartnerStorage, MaxPartnerStorageSpecified, MaxNonPartnerTotalAllocationSize, MaxNonPartnerTotalAllocationSizeSpecified, null);
        }

        public void SetGlobalStorageAttributesAsync(uint MaxPartnerStorage, bool MaxPartnerStorageSpecified, ushort MaxNonPartnerTotalAllocationSize, bool MaxNonPartnerTotalAllocationSizeSpecified, object userState) {
            if ((this.SetGlobalStorageAttributesOperationCompleted == null)) {
                this.SetGlobalStorageAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGlobalStorageAttributesOperationCompleted);
            }
            this.InvokeAsync("SetGlobalStorageAttributes", new object[] {
                        MaxPartnerStorage,
                        MaxPartnerStorageSpecified,
                        MaxNonPartnerTotalAllocationSize,
                        MaxNonPartnerTotalAllocationSizeSpecified}, this.SetGlobalStorageAttributesOperationCompleted, userState);
        }

        private void OnSetGlobalStorageAttributesOperationCompleted(object arg) {
            if ((this.SetGlobalStorageAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGlobalStorageAttributesCompleted(this, new SetGlobalStorageAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Admi" +
            "nGetRegisteredApplications", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AdminGetRegisteredApplications(uint StartIndex, out uint TotalCount, out uint HandlesCount, [System.Xml.Serialization.XmlArrayItemAttribute("Handle", IsNullable = false)] out uint[] ApplicationHandles) {
            object[] results = this.Invoke("AdminGetRegisteredApplications", new object[] {
                        StartIndex});
            TotalCount = ((uint)(results[1]));
            HandlesCount = ((uint)(results[2]));
            ApplicationHandles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginAdminGetRegisteredApplications(uint StartIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AdminGetRegisteredApplications", new object[] {
                        StartIndex}, callback, asyncState);
        }

        public uint EndAdminGetRegisteredApplications(System.IAsyncResult asyncResult, out uint TotalCount, out uint HandlesCount, out uint[] ApplicationHandles) {
            object[] results = this.EndInvoke(asyncResult);
            TotalCount = ((uint)(results[1]));
            HandlesCount = ((uint)(results[2]));
            ApplicationHandles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }

        public void AdminGetRegisteredApplicationsAsync(uint StartIndex) {
            this.AdminGetRegisteredApplicationsAsync(StartIndex, null);
        }

        public void AdminGetRegisteredApplicationsAsync(uint StartIndex, object userState) {
            if ((this.AdminGetRegisteredApplicationsOperationCompleted == null)) {
                this.AdminGetRegisteredApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdminGetRegisteredApplicationsOperationCompleted);
            }
            this.InvokeAsync("AdminGetRegisteredApplications", new object[] {
                        StartIndex}, this.AdminGetRegisteredApplicationsOperationCompleted, userState);
        }

        private void OnAdminGetRegisteredApplicationsOperationCompleted(object arg) {
            if ((this.AdminGetRegisteredApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdminGetRegisteredApplicationsCompleted(this, new AdminGetRegisteredApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Admi" +
            "nGetApplicationAttributes", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AdminGetApplicationAttributes(uint Handle, out StorageApplicationAttributesType Attributes) {
            object[] results = this.Invoke("AdminGetApplicationAttributes", new object[] {
                        Handle});
            Attributes = ((StorageApplicationAttributesType)(results[1]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginAdminGetApplicationAttributes(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AdminGetApplicationAttributes", new object[] {
                        Handle}, callback, asyncState);
        }

        public uint EndAdminGetApplicationAttributes(System.IAsyncResult asyncResult, out StorageApplicationAttributesType Attributes) {
            object[] results = this.EndInvoke(asyncResult);
            Attributes = ((StorageApplicationAttributesType)(results[1]));
            return ((uint)(results[0]));
        }

        public void AdminGetApplicationAttributesAsync(uint Handle) {
            this.AdminGetApplicationAttributesAsync(Handle, null);
        }

        public void AdminGetApplicationAttributesAsync(uint Handle, object userState) {
            if ((this.AdminGetApplicationAttributesOperationCompleted == null)) {
                this.AdminGetApplicationAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdminGetApplicationAttributesOperationCompleted);
            }
            this.InvokeAsync("AdminGetApplicationAttributes", new object[] {
                        Handle}, this.AdminGetApplicationAttributesOperationCompleted, userState);
        }

        private void OnAdminGetApplicationAttributesOperationCompleted(object arg) {
            if ((this.AdminGetApplicationAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdminGetApplicationAttributesCompleted(this, new AdminGetApplicationAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Admi" +
            "nRemoveApplication", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AdminRemoveApplication(uint Handle) {
            object[] results = this.Invoke("AdminRemoveApplication", new object[] {
                        Handle});
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginAdminRemoveApplication(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AdminRemoveApplication", new object[] {
                        Handle}, callback, asyncState);
        }

        public uint EndAdminRemoveApplication(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }

        public void AdminRemoveApplicationAsync(uint Handle) {
            this.AdminRemoveApplicationAsync(Handle, null);
        }

        public void AdminRemoveApplicationAsync(uint Handle, object userState) {
            if ((this.AdminRemoveApplicationOperationCompleted == null)) {
                this.AdminRemoveApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdminRemoveApplicationOperationCompleted);
            }
            this.InvokeAsync("AdminRemoveApplication", new object[] {
                        Handle}, this.AdminRemoveApplicationOperationCompleted, userState);
        }

        private void OnAdminRemoveApplicationOperationCompleted(object arg) {
            if ((this.AdminRemoveApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdminRemoveApplicationCompleted(this, new AdminRemoveApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/AddS" +
            "torageEaclEntry", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AddStorageEaclEntry(StorageEaclEntryType Entry, out uint Handle) {
            object[] results = this.Invoke("AddStorageEaclEntry", new object[] {
                        Entry});
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginAddStorageEaclEntry(StorageEaclEntryType Entry, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddStorageEaclEntry", new object[] {
                        Entry}, callback, asyncState);
        }

        public uint EndAddStorageEaclEntry(System.IAsyncResult asyncResult, out uint Handle) {
            object[] results = this.EndInvoke(asyncResult);
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }

        public void AddStorageEaclEntryAsync(StorageEaclEntryType Entry) {
            this.AddStorageEaclEntryAsync(Entry, null);
        }

        public void AddStorageEaclEntryAsync(StorageEaclEntryType Entry, object userState) {
            if ((this.AddStorageEaclEntryOperationCompleted == null)) {
                this.AddStorageEaclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddStorageEaclEntryOperationCompleted);
            }
            this.InvokeAsync("AddStorageEaclEntry", new object[] {
                        Entry}, this.AddStorageEaclEntryOperationCompleted, userState);
        }

        private void OnAddStorageEaclEntryOperationCompleted(object arg) {
            if ((this.AddStorageEaclEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddStorageEaclEntryCompleted(this, new AddStorageEaclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Enum" +
            "erateStorageEaclEntries", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateStorageEaclEntries(ushort StartIndex, out ushort TotalCount, out ushort HandlesCount, [System.Xml.Serialization.XmlArrayItemAttribute("Handle", IsNullable = false)] out uint[] Handles) {
            object[] results = this.Invoke("EnumerateStorageEaclEntries", new object[] {
                        StartIndex});
            TotalCount = ((ushort)(results[1]));
            HandlesCount = ((ushort)(results[2]));
            Handles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginEnumerateStorageEaclEntries(ushort StartIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumerateStorageEaclEntries", new object[] {
                        StartIndex}, callback, asyncState);
        }

        public uint EndEnumerateStorageEaclEntries(System.IAsyncResult asyncResult, out ushort TotalCount, out ushort HandlesCount, out uint[] Handles) {
            object[] results = this.EndInvoke(asyncResult);
            TotalCount = ((ushort)(results[1]));
            HandlesCount = ((ushort)(results[2]));
            Handles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }

        public void EnumerateStorageEaclEntriesAsync(ushort StartIndex) {
            this.EnumerateStorageEaclEntriesAsync(StartIndex, null);
        }

        public void EnumerateStorageEaclEntriesAsync(ushort StartIndex, object userState) {
            if ((this.EnumerateStorageEaclEntriesOperationCompleted == null)) {
                this.EnumerateStorageEaclEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateStorageEaclEntriesOperationCompleted);
            }
            this.InvokeAsync("EnumerateStorageEaclEntries", new object[] {
                        StartIndex}, this.EnumerateStorageEaclEntriesOperationCompleted, userState);
        }

        private void OnEnumerateStorageEaclEntriesOperationCompleted(object arg) {
            if ((this.EnumerateStorageEaclEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnumerateStorageEaclEntriesCompleted(this, new EnumerateStorageEaclEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/GetS" +
            "torageEaclEntry", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetStorageEaclEntry(uint Handle, out StorageEaclEntryType Entry) {
            object[] results = this.Invoke("GetStorageEaclEntry", new object[] {
                        Handle});
            Entry = ((StorageEaclEntryType)(results[1]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginGetStorageEaclEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStorageEaclEntry", new object[] {
                        Handle}, callback, asyncState);
        }

        public uint EndGetStorageEaclEntry(System.IAsyncResult asyncResult, out StorageEaclEntryType Entry) {
            object[] results = this.EndInvoke(asyncResult);
            Entry = ((StorageEaclEntryType)(results[1]));
            return ((uint)(results[0]));
        }

        public void GetStorageEaclEntryAsync(uint Handle) {
            this.GetStorageEaclEntryAsync(Handle, null);
        }

        public void GetStorageEaclEntryAsync(uint Handle, object userState) {
            if ((this.GetStorageEaclEntryOperationCompleted == null)) {
                this.GetStorageEaclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStorageEaclEntryOperationCompleted);
            }
            this.InvokeAsync("GetStorageEaclEntry", new object[] {
                        Handle}, this.GetStorageEaclEntryOperationCompleted, userState);
        }

        private void OnGetStorageEaclEntryOperationCompleted(object arg) {
            if ((this.GetStorageEaclEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStorageEaclEntryCompleted(this, new GetStorageEaclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Remo" +
            "veStorageEaclEntry", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint RemoveStorageEaclEntry(uint Handle) {
            object[] results = this.Invoke("RemoveStorageEaclEntry", new object[] {
                        Handle});
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginRemoveStorageEaclEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveStorageEaclEntry", new object[] {
                        Handle}, callback, asyncState);
        }

        public uint EndRemoveStorageEaclEntry(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }

        public void RemoveStorageEaclEntryAsync(uint Handle) {
            this.RemoveStorageEaclEntryAsync(Handle, null);
        }

        public void RemoveStorageEaclEntryAsync(uint Handle, object userState) {
            if ((this.RemoveStorageEaclEntryOperationCompleted == null)) {
                this.RemoveStorageEaclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveStorageEaclEntryOperationCompleted);
            }
            this.InvokeAsync("RemoveStorageEaclEntry", new object[] {
                        Handle}, this.RemoveStorageEaclEntryOperationCompleted, userState);
        }

        private void OnRemoveStorageEaclEntryOperationCompleted(object arg) {
            if ((this.RemoveStorageEaclEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveStorageEaclEntryCompleted(this, new RemoveStorageEaclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/AddS" +
            "torageFpaclEntry", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AddStorageFpaclEntry(StorageAllocEntryType Entry, out uint Handle) {
            object[] results = this.Invoke("AddStorageFpaclEntry", new object[] {
                        Entry});
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginAddStorageFpaclEntry(StorageAllocEntryType Entry, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddStorageFpaclEntry", new object[] {
                        Entry}, callback, asyncState);
        }

        public uint EndAddStorageFpaclEntry(System.IAsyncResult asyncResult, out uint Handle) {
            object[] results = this.EndInvoke(asyncResult);
            Handle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }

        public void AddStorageFpaclEntryAsync(StorageAllocEntryType Entry) {
            this.AddStorageFpaclEntryAsync(Entry, null);
        }

        public void AddStorageFpaclEntryAsync(StorageAllocEntryType Entry, object userState) {
            if ((this.AddStorageFpaclEntryOperationCompleted == null)) {
                this.AddStorageFpaclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddStorageFpaclEntryOperationCompleted);
            }
            this.InvokeAsync("AddStorageFpaclEntry", new object[] {
                        Entry}, this.AddStorageFpaclEntryOperationCompleted, userState);
        }

        private void OnAddStorageFpaclEntryOperationCompleted(object arg) {
            if ((this.AddStorageFpaclEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddStorageFpaclEntryCompleted(this, new AddStorageFpaclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Enum" +
            "erateStorageAllocEntries", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateStorageAllocEntries(ushort StartIndex, out ushort TotalCount, out ushort HandlesCount, [System.Xml.Serialization.XmlArrayItemAttribute("Handle", IsNullable = false)] out uint[] Handles) {
            object[] results = this.Invoke("EnumerateStorageAllocEntries", new object[] {
                        StartIndex});
            TotalCount = ((ushort)(results[1]));
            HandlesCount = ((ushort)(results[2]));
            Handles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginEnumerateStorageAllocEntries(ushort StartIndex, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnumerateStorageAllocEntries", new object[] {
                        StartIndex}, callback, asyncState);
        }

        public uint EndEnumerateStorageAllocEntries(System.IAsyncResult asyncResult, out ushort TotalCount, out ushort HandlesCount, out uint[] Handles) {
            object[] results = this.EndInvoke(asyncResult);
            TotalCount = ((ushort)(results[1]));
            HandlesCount = ((ushort)(results[2]));
            Handles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }

        public void EnumerateStorageAllocEntriesAsync(ushort StartIndex) {
            this.EnumerateStorageAllocEntriesAsync(StartIndex, null);
        }

        public void EnumerateStorageAllocEntriesAsync(ushort StartIndex, object userState) {
            if ((this.EnumerateStorageAllocEntriesOperationCompleted == null)) {
                this.EnumerateStorageAllocEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateStorageAllocEntriesOperationCompleted);
            }
            this.InvokeAsync("EnumerateStorageAllocEntries", new object[] {
                        StartIndex}, this.EnumerateStorageAllocEntriesOperationCompleted, userState);
        }

        private void OnEnumerateStorageAllocEntriesOperationCompleted(object arg) {
            if ((this.EnumerateStorageAllocEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnumerateStorageAllocEntriesCompleted(this, new EnumerateStorageAllocEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/GetS" +
            "torageAllocEntry", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetStorageAllocEntry(uint Handle, out StorageAllocEntryType Entry) {
            object[] results = this.Invoke("GetStorageAllocEntry", new object[] {
                        Handle});
            Entry = ((StorageAllocEntryType)(results[1]));
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginGetStorageAllocEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStorageAllocEntry", new object[] {
                        Handle}, callback, asyncState);
        }

        public uint EndGetStorageAllocEntry(System.IAsyncResult asyncResult, out StorageAllocEntryType Entry) {
            object[] results = this.EndInvoke(asyncResult);
            Entry = ((StorageAllocEntryType)(results[1]));
            return ((uint)(results[0]));
        }

        public void GetStorageAllocEntryAsync(uint Handle) {
            this.GetStorageAllocEntryAsync(Handle, null);
        }

        public void GetStorageAllocEntryAsync(uint Handle, object userState) {
            if ((this.GetStorageAllocEntryOperationCompleted == null)) {
                this.GetStorageAllocEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStorageAllocEntryOperationCompleted);
            }
            this.InvokeAsync("GetStorageAllocEntry", new object[] {
                        Handle}, this.GetStorageAllocEntryOperationCompleted, userState);
        }

        private void OnGetStorageAllocEntryOperationCompleted(object arg) {
            if ((this.GetStorageAllocEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStorageAllocEntryCompleted(this, new GetStorageAllocEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Updat" +
            "eStorageFpaclEntry", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint UpdateStorageFpaclEntry(uint Handle, uint NewAllocationSize) {
            object[] results = this.Invoke("UpdateStorageFpaclEntry", new object[] {
                        Handle,
                        NewAllocationSize});
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginUpdateStorageFpaclEntry(uint Handle, uint NewAllocationSize, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateStorageFpaclEntry", new object[] {
                        Handle,
                        NewAllocationSize}, callback, asyncState);
        }

        public uint EndUpdateStorageFpaclEntry(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }

        public void UpdateStorageFpaclEntryAsync(uint Handle, uint NewAllocationSize) {
            this.UpdateStorageFpaclEntryAsync(Handle, NewAllocationSize, null);
        }

        public void UpdateStorageFpaclEntryAsync(uint Handle, uint NewAllocationSize, object userState) {
            if ((this.UpdateStorageFpaclEntryOperationCompleted == null)) {
                this.UpdateStorageFpaclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateStorageFpaclEntryOperationCompleted);
            }
            this.InvokeAsync("UpdateStorageFpaclEntry", new object[] {
                        Handle,
                        NewAllocationSize}, this.UpdateStorageFpaclEntryOperationCompleted, userState);
        }

        private void OnUpdateStorageFpaclEntryOperationCompleted(object arg) {
            if ((this.UpdateStorageFpaclEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateStorageFpaclEntryCompleted(this, new UpdateStorageFpaclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/StorageAdministration/2004/01/Remo" +
            "veStorageFpaclEntry", RequestNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", ResponseNamespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint RemoveStorageFpaclEntry(uint Handle) {
            object[] results = this.Invoke("RemoveStorageFpaclEntry", new object[] {
                        Handle});
            return ((uint)(results[0]));
        }

        public System.IAsyncResult BeginRemoveStorageFpaclEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveStorageFpaclEntry", new object[] {
                        Handle}, callback, asyncState);
        }

        public uint EndRemoveStorageFpaclEntry(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((uint)(results[0]));
        }

        public void RemoveStorageFpaclEntryAsync(uint Handle) {
            this.RemoveStorageFpaclEntryAsync(Handle, null);
        }

        public void RemoveStorageFpaclEntryAsync(uint Handle, object userState) {
            if ((this.RemoveStorageFpaclEntryOperationCompleted == null)) {
                this.RemoveStorageFpaclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveStorageFpaclEntryOperationCompleted);
            }
            this.InvokeAsync("RemoveStorageFpaclEntry", new object[] {
                        Handle}, this.RemoveStorageFpaclEntryOperationCompleted, userState);
        }

        private void OnRemoveStorageFpaclEntryOperationCompleted(object arg) {
            if ((this.RemoveStorageFpaclEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveStorageFpaclEntryCompleted(this, new RemoveStorageFpaclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
