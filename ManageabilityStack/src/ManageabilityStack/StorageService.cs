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
    [System.Web.Services.WebServiceBindingAttribute(Name="StorageSoapBinding", Namespace="http://schemas.intel.com/platform/client/Storage/2004/01")]
    public class StorageService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public StorageService(string hostname) {
            this.Url = "http://" + hostname + "/StorageService";
        }
    }
}
