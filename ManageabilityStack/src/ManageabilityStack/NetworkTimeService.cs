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
    [System.Web.Services.WebServiceBindingAttribute(Name="NetworkTimeSoapBinding", Namespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01")]
    public class NetworkTimeService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        public NetworkTimeService(string hostname) {
            this.Url = "http://" + hostname + "/NetworkTimeService";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkTime/2004/01/GetLowAccuracyTimeSynch", RequestNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint GetLowAccuracyTimeSynch(out uint Ta0) {
            object[] results = this.Invoke("GetLowAccuracyTimeSynch", new object[0]);
            Ta0 = ((uint)(results[1]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkTime/2004/01/SetHighAccuracyTimeSynch", RequestNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
        public uint SetHighAccuracyTimeSynch(uint Ta0, uint Tm1, uint Tm2) {
            object[] results = this.Invoke("SetHighAccuracyTimeSynch", new object[] {
                        Ta0,
                        Tm1,
                        Tm2});
            return ((uint)(results[0]));
        }
    }
}
