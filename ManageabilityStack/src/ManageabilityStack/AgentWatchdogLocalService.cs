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
    [System.Web.Services.WebServiceBindingAttribute(Name="AgentWatchdogLocalSoapBinding", Namespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01")]
    public class AgentWatchdogLocalService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        public AgentWatchdogLocalService(string hostname) {
            this.Url = "http://" + hostname + "/AgentWatchdogLocalService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01/AgentWatchdogHeartbeat", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AgentWatchdogHeartbeat([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] AgentID, uint SessionSequenceNumber) {
            object[] results = this.Invoke("AgentWatchdogHeartbeat", new object[] {
                        AgentID,
                        SessionSequenceNumber});
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01/AgentWatchdogRegister", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AgentWatchdogRegister([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] AgentID, out uint SessionSequenceNumber, out ushort AgentHeartbeatTime) {
            object[] results = this.Invoke("AgentWatchdogRegister", new object[] {
                        AgentID});
            SessionSequenceNumber = ((uint)(results[1]));
            AgentHeartbeatTime = ((ushort)(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01/AgentWatchdogShutdown", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint AgentWatchdogShutdown([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] AgentID, uint SessionSequenceNumber) {
            object[] results = this.Invoke("AgentWatchdogShutdown", new object[] {
                        AgentID,
                        SessionSequenceNumber});
            return ((uint)(results[0]));
        }
    }
}
