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
    [System.Web.Services.WebServiceBindingAttribute(Name="EventManagerSoapBinding", Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
    public class EventManagerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        public EventManagerService(string hostname) {
            this.Url = "http://" + hostname + "/EventManagerService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/ClearEventLog", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint ClearEventLog() {
            object[] results = this.Invoke("ClearEventLog", new object[0]);
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/SetAlertCommunityString", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetAlertCommunityString(byte Length, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] AlertCommunityString) {
            object[] results = this.Invoke("SetAlertCommunityString", new object[] {
                        Length,
                        AlertCommunityString});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/GetAlertCommunityString", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetAlertCommunityString(out byte Length, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] AlertCommunityString) {
            object[] results = this.Invoke("GetAlertCommunityString", new object[0]);
            Length = ((byte)(results[1]));
            AlertCommunityString = ((byte[])(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/EnumerateAlertPolicies", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateAlertPolicies(uint StartIndex, out uint TotalCount, out uint PolicyHandleCount, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] PolicyHandles) {
            object[] results = this.Invoke("EnumerateAlertPolicies", new object[] {
                        StartIndex});
            TotalCount = ((uint)(results[1]));
            PolicyHandleCount = ((uint)(results[2]));
            PolicyHandles = ((byte[])(results[3]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/EnumerateAlertSubscriptions", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateAlertSubscriptions(uint StartIndex, byte AlertSubscriptionPolicyID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool AlertSubscriptionPolicyIDSpecified, out uint TotalSubscriptionCount, out uint NumberSubscriptionsReturned, [System.Xml.Serialization.XmlElementAttribute("SubscriptionHandles")] out uint[] SubscriptionHandles) {
            object[] results = this.Invoke("EnumerateAlertSubscriptions", new object[] {
                        StartIndex,
                        AlertSubscriptionPolicyID,
                        AlertSubscriptionPolicyIDSpecified});
            TotalSubscriptionCount = ((uint)(results[1]));
            NumberSubscriptionsReturned = ((uint)(results[2]));
            SubscriptionHandles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/EnumerateSensors", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateSensors(uint StartIndex, out uint TotalCount, out uint HandleCount, [System.Xml.Serialization.XmlElementAttribute("Handles")] out uint[] Handles) {
            object[] results = this.Invoke("EnumerateSensors", new object[] {
                        StartIndex});
            TotalCount = ((uint)(results[1]));
            HandleCount = ((uint)(results[2]));
            Handles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/GetSensorAttributes", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetSensorAttributes(uint Handle, out SensorAttributesType Attributes) {
            object[] results = this.Invoke("GetSensorAttributes", new object[] {
                        Handle});
            Attributes = ((SensorAttributesType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/FreezeEventLog", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint FreezeEventLog(bool NewState) {
            object[] results = this.Invoke("FreezeEventLog", new object[] {
                        NewState});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/GetEventLogStatus", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetEventLogStatus(out uint NumberOfFreeRecords, out uint NumberOfRecords, out uint Time, out bool IsFrozen) {
            object[] results = this.Invoke("GetEventLogStatus", new object[0]);
            NumberOfFreeRecords = ((uint)(results[1]));
            NumberOfRecords = ((uint)(results[2]));
            Time = ((uint)(results[3]));
            IsFrozen = ((bool)(results[4]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/ReadEventLogRecords", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint ReadEventLogRecords(uint StartIndex, out uint NumberOfRecords, out uint RecordsReturned, [System.Xml.Serialization.XmlElementAttribute("EventRecords")] out EventLogRecordType[] EventRecords) {
            object[] results = this.Invoke("ReadEventLogRecords", new object[] {
                        StartIndex});
            NumberOfRecords = ((uint)(results[1]));
            RecordsReturned = ((uint)(results[2]));
            EventRecords = ((EventLogRecordType[])(results[3]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/GetEventLogTimestampClock", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetEventLogTimestampClock(out uint CurrentTime) {
            object[] results = this.Invoke("GetEventLogTimestampClock", new object[0]);
            CurrentTime = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/SetEventLogTimestampClock", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetEventLogTimestampClock(uint CurrentTime) {
            object[] results = this.Invoke("SetEventLogTimestampClock", new object[] {
                        CurrentTime});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/SubscribeForGeneralAlert", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SubscribeForGeneralAlert(AlertSubscriptionGeneralType SubscriptionInfo, out uint SubscriptionHandle) {
            object[] results = this.Invoke("SubscribeForGeneralAlert", new object[] {
                        SubscriptionInfo});
            SubscriptionHandle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/SubscribeForAlert", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SubscribeForAlert(AlertSubscriptionType SubscriptionInfo, out uint SubscriptionHandle) {
            object[] results = this.Invoke("SubscribeForAlert", new object[] {
                        SubscriptionInfo});
            SubscriptionHandle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/CancelAlertSubscription", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint CancelAlertSubscription(uint SubscriptionHandle) {
            object[] results = this.Invoke("CancelAlertSubscription", new object[] {
                        SubscriptionHandle});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/EnumerateGeneralAlertSubscriptions", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateGeneralAlertSubscriptions(byte PolicyID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool PolicyIDSpecified, [System.Xml.Serialization.XmlElementAttribute("SubscriptionHandle")] out uint[] SubscriptionHandle) {
            object[] results = this.Invoke("EnumerateGeneralAlertSubscriptions", new object[] {
                        PolicyID,
                        PolicyIDSpecified});
            SubscriptionHandle = ((uint[])(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/GetGeneralAlertSubscription", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetGeneralAlertSubscription(uint SubscriptionHandle, out AlertSubscriptionGeneralType SubscriptionInfo) {
            object[] results = this.Invoke("GetGeneralAlertSubscription", new object[] {
                        SubscriptionHandle});
            SubscriptionInfo = ((AlertSubscriptionGeneralType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/GetAlertSubscription", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetAlertSubscription(uint SubscriptionHandle, out AlertSubscriptionType SubscriptionInfo) {
            object[] results = this.Invoke("GetAlertSubscription", new object[] {
                        SubscriptionHandle});
            SubscriptionInfo = ((AlertSubscriptionType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/EnumerateEventFilters", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint EnumerateEventFilters(uint StartIndex, byte AlertSubscriptionPolicyID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool AlertSubscriptionPolicyIDSpecified, out uint TotalEventFilterCount, out uint NumberOfEventFilters, [System.Xml.Serialization.XmlElementAttribute("EventFilterHandles")] out uint[] EventFilterHandles) {
            object[] results = this.Invoke("EnumerateEventFilters", new object[] {
                        StartIndex,
                        AlertSubscriptionPolicyID,
                        AlertSubscriptionPolicyIDSpecified});
            TotalEventFilterCount = ((uint)(results[1]));
            NumberOfEventFilters = ((uint)(results[2]));
            EventFilterHandles = ((uint[])(results[3]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/GetEventFilter", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetEventFilter(uint EventFilterHandle, out EventFilterType EventFilter) {
            object[] results = this.Invoke("GetEventFilter", new object[] {
                        EventFilterHandle});
            EventFilter = ((EventFilterType)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/AddEventFilter", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AddEventFilter(EventFilterType EventFilter, out uint EventFilterHandle) {
            object[] results = this.Invoke("AddEventFilter", new object[] {
                        EventFilter});
            EventFilterHandle = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/RemoveEventFilter", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint RemoveEventFilter(uint EventFilterHandle) {
            object[] results = this.Invoke("RemoveEventFilter", new object[] {
                        EventFilterHandle});
            return ((uint)(results[0]));
        }
    }
}
