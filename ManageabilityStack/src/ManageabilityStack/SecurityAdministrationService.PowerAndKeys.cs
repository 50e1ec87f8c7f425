/*
 * SOAP client operations for environment detection, power packages, global power policy and a key
 * and certificate store. Each operation is offered three ways: a blocking call, a Begin/End pair,
 * and an event-based Async call that reports through a Completed event. Each form passes the
 * operation name and an object array, in the order of the method's parameters, to Invoke,
 * BeginInvoke or InvokeAsync. The reply comes back as an object array: index 0 is the StatusCode
 * return value and index 1, when the operation has an output, is that single out value. Each
 * event-based operation keeps its own SendOrPostCallback field, created on first use, and that
 * callback raises the matching event.
 */
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace ManageabilityStack {
public partial class SecurityAdministrationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// The SOAP action is under the 2006/01 schema, while the request and response elements use the
    /// 2004/01 namespace. Both strings are sent exactly as written. Editing either one changes what
    /// the service receives and how the reply element is matched for deserialization.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetEnv" +
        "ironmentDetection", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetEnvironmentDetection(out EnvironmentDetectionType Params) {
        // The wrapped parameter style returns the reply element's children in declaration order.
        // The StatusCode return value comes first and the out parameter second, which is why fixed
        // indices 0 and 1 are read below.
        object[] results = this.Invoke("GetEnvironmentDetection", new object[0]);
        // Params is assigned before the status is returned, so the caller gets it whatever the
        // code says. Check the returned status before relying on Params, which can be null if the
        // reply leaves the element out.
        Params = ((EnvironmentDetectionType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the same request without blocking. The IAsyncResult must be passed to
    /// EndGetEnvironmentDetection, the only place the status and Params are read from that call.
    /// </summary>
    public System.IAsyncResult BeginGetEnvironmentDetection(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetEnvironmentDetection", new object[0], callback, asyncState);
    }
    
    public uint EndGetEnvironmentDetection(System.IAsyncResult asyncResult, out EnvironmentDetectionType Params) {
        // EndInvoke waits for the call to finish and rethrows any transport error or SOAP fault
        // raised by the request. Failures therefore surface here, not in the Begin call.
        object[] results = this.EndInvoke(asyncResult);
        Params = ((EnvironmentDetectionType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Overload that passes a null userState. A handler cannot tell apart completions of
    /// overlapping calls made this way, because the state it gets back is the same.
    /// </summary>
    public void GetEnvironmentDetectionAsync() {
        this.GetEnvironmentDetectionAsync(null);
    }
    
    public void GetEnvironmentDetectionAsync(object userState) {
        // The delegate is created once per client instance and reused for every later call of this
        // operation.
        if ((this.GetEnvironmentDetectionOperationCompleted == null)) {
            this.GetEnvironmentDetectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnvironmentDetectionOperationCompleted);
        }
        // InvokeAsync returns at once. When the reply arrives, the stored callback is posted
        // through the synchronization context captured when the call was made, so a call started
        // on a UI thread completes on that thread.
        this.InvokeAsync("GetEnvironmentDetection", new object[0], this.GetEnvironmentDetectionOperationCompleted, userState);
    }
    
    /// <summary>
    /// Receives the posted completion and forwards Results, Error, Cancelled and UserState
    /// unchanged into this operation's own event-args type.
    /// </summary>
    private void OnGetEnvironmentDetectionOperationCompleted(object arg) {
        // With no handler attached, the completion is dropped without notice, Error included.
        // Subscribe to the event before calling the Async form.
        if ((this.GetEnvironmentDetectionCompleted != null)) {
            // The posted argument is the InvokeCompletedEventArgs that InvokeAsync produces for
            // this callback, so the direct cast relies on nothing else being posted to it.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetEnvironmentDetectionCompleted(this, new GetEnvironmentDetectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// XmlElement named PolicyGUID on a jagged array makes each GUID its own repeated PolicyGUID
    /// element holding base64 text, with no wrapping array element. For example, a reply with two
    /// such elements yields a byte[][] of length 2, each inner array being one decoded GUID.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/Enumer" +
        "atePowerPackages", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint EnumeratePowerPackages([System.Xml.Serialization.XmlElementAttribute("PolicyGUID", DataType="base64Binary")] out byte[][] PolicyGUID) {
        // No arguments are sent, hence the empty array. Invoke finds the SOAP mapping by this
        // method-name string, so it must match the method it is called from.
        object[] results = this.Invoke("EnumeratePowerPackages", new object[0]);
        // Check for null as well as length zero before iterating, since an empty enumeration has
        // no PolicyGUID elements to fill the array.
        PolicyGUID = ((byte[][])(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginEnumeratePowerPackages(System.AsyncCallback callback, object asyncState) {
        // Only the name and the callback state are captured here; no request data is kept on the
        // client between Begin and End.
        return this.BeginInvoke("EnumeratePowerPackages", new object[0], callback, asyncState);
    }
    
    public uint EndEnumeratePowerPackages(System.IAsyncResult asyncResult, out byte[][] PolicyGUID) {
        // The same index layout as the blocking form: element 0 is the status and element 1 the
        // list of GUIDs.
        object[] results = this.EndInvoke(asyncResult);
        PolicyGUID = ((byte[][])(results[1]));
        return ((uint)(results[0]));
    }
    
    public void EnumeratePowerPackagesAsync() {
        this.EnumeratePowerPackagesAsync(null);
    }
    
    public void EnumeratePowerPackagesAsync(object userState) {
        // Each operation has its own callback field, which keeps a completion of one operation
        // from raising another operation's event.
        if ((this.EnumeratePowerPackagesOperationCompleted == null)) {
            this.EnumeratePowerPackagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumeratePowerPackagesOperationCompleted);
        }
        this.InvokeAsync("EnumeratePowerPackages", new object[0], this.EnumeratePowerPackagesOperationCompleted, userState);
    }
    
    private void OnEnumeratePowerPackagesOperationCompleted(object arg) {
        // The test and the raise read the event field separately, so a handler removed on another
        // thread between them could still be called.
        if ((this.EnumeratePowerPackagesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.EnumeratePowerPackagesCompleted(this, new EnumeratePowerPackagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// The GUID goes out as base64 text inside the request element, and the descriptor comes back
    /// as a plain string at index 1.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetPowe" +
        "rPackage", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetPowerPackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] PolicyGUID, out string PolicyDescriptor) {
        // The single-element array carries PolicyGUID. Arguments are matched to request elements
        // by position, so the array order must follow the signature.
        object[] results = this.Invoke("GetPowerPackage", new object[] {
                    PolicyGUID});
        // A missing descriptor element leaves this null even when the call itself returned a
        // status.
        PolicyDescriptor = ((string)(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginGetPowerPackage(byte[] PolicyGUID, System.AsyncCallback callback, object asyncState) {
        // The GUID array is placed in the argument array as the same reference the caller passed.
        // Changing its contents before the request is serialized changes what gets sent.
        return this.BeginInvoke("GetPowerPackage", new object[] {
                    PolicyGUID}, callback, asyncState);
    }
    
    /// <summary>
    /// The blocking form and the End form read the reply identically, so either path gives the same
    /// PolicyDescriptor for the same reply.
    /// </summary>
    public uint EndGetPowerPackage(System.IAsyncResult asyncResult, out string PolicyDescriptor) {
        object[] results = this.EndInvoke(asyncResult);
        PolicyDescriptor = ((string)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void GetPowerPackageAsync(byte[] PolicyGUID) {
        this.GetPowerPackageAsync(PolicyGUID, null);
    }
    
    /// <summary>
    /// The GUID and the userState travel separately: the GUID goes into the request and the
    /// userState comes back only in the completion event.
    /// </summary>
    public void GetPowerPackageAsync(byte[] PolicyGUID, object userState) {
        if ((this.GetPowerPackageOperationCompleted == null)) {
            this.GetPowerPackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPowerPackageOperationCompleted);
        }
        this.InvokeAsync("GetPowerPackage", new object[] {
                    PolicyGUID}, this.GetPowerPackageOperationCompleted, userState);
    }
    
    /// <summary>
    /// The event-args object wraps the raw Results array, so the descriptor reaches the handler at
    /// the same index 1.
    /// </summary>
    private void OnGetPowerPackageOperationCompleted(object arg) {
        if ((this.GetPowerPackageCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetPowerPackageCompleted(this, new GetPowerPackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Unlike EnumeratePowerPackages, the output here is one byte[] rather than a jagged array, so
    /// a single GUID element is read.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetActiv" +
        "ePowerPackage", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetActivePowerPackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] PolicyGUID) {
        object[] results = this.Invoke("GetActivePowerPackage", new object[0]);
        // For example, a reply whose StatusCode is 5 and whose GUID element decodes to 16 bytes
        // makes this method return 5, with PolicyGUID set to that 16-byte array.
        PolicyGUID = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginGetActivePowerPackage(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetActivePowerPackage", new object[0], callback, asyncState);
    }
    
    public uint EndGetActivePowerPackage(System.IAsyncResult asyncResult, out byte[] PolicyGUID) {
        // EndInvoke must be given the IAsyncResult from BeginGetActivePowerPackage on this same
        // client, because the pending call is identified through it.
        object[] results = this.EndInvoke(asyncResult);
        PolicyGUID = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
    
    public void GetActivePowerPackageAsync() {
        this.GetActivePowerPackageAsync(null);
    }
    
    public void GetActivePowerPackageAsync(object userState) {
        // The callback is reused, so overlapping Async calls of this operation all report through
        // the one GetActivePowerPackageCompleted event. Tell them apart by userState.
        if ((this.GetActivePowerPackageOperationCompleted == null)) {
            this.GetActivePowerPackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActivePowerPackageOperationCompleted);
        }
        this.InvokeAsync("GetActivePowerPackage", new object[0], this.GetActivePowerPackageOperationCompleted, userState);
    }
    
    private void OnGetActivePowerPackageOperationCompleted(object arg) {
        if ((this.GetActivePowerPackageCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetActivePowerPackageCompleted(this, new GetActivePowerPackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Set operations return only the status. The reply has no element at index 1, which is why
    /// only results[0] is read.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetActi" +
        "vePowerPackage", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetActivePowerPackage([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] PolicyGUID) {
        object[] results = this.Invoke("SetActivePowerPackage", new object[] {
                    PolicyGUID});
        // The GUID sent here is taken as given, and the service's verdict on it comes back only as
        // this status code.
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginSetActivePowerPackage(byte[] PolicyGUID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetActivePowerPackage", new object[] {
                    PolicyGUID}, callback, asyncState);
    }
    
    /// <summary>
    /// There is no out parameter because the reply carries only the status.
    /// </summary>
    public uint EndSetActivePowerPackage(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void SetActivePowerPackageAsync(byte[] PolicyGUID) {
        this.SetActivePowerPackageAsync(PolicyGUID, null);
    }
    
    public void SetActivePowerPackageAsync(byte[] PolicyGUID, object userState) {
        // The pattern matches the other operations; the event args get a Results array whose only
        // entry is the status.
        if ((this.SetActivePowerPackageOperationCompleted == null)) {
            this.SetActivePowerPackageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetActivePowerPackageOperationCompleted);
        }
        this.InvokeAsync("SetActivePowerPackage", new object[] {
                    PolicyGUID}, this.SetActivePowerPackageOperationCompleted, userState);
    }
    
    private void OnSetActivePowerPackageOperationCompleted(object arg) {
        if ((this.SetActivePowerPackageCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetActivePowerPackageCompleted(this, new SetActivePowerPackageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The whole GlobalPowerPolicyType object is serialized into the request. Its element layout is
    /// set by that type's XML mapping, not by this method.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/SetGlob" +
        "alPowerPolicy", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetGlobalPowerPolicy(GlobalPowerPolicyType GlobalPowerPolicy) {
        // The object is placed in the argument array by reference and serialized when Invoke runs,
        // so its state at that moment is what gets sent.
        object[] results = this.Invoke("SetGlobalPowerPolicy", new object[] {
                    GlobalPowerPolicy});
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginSetGlobalPowerPolicy(GlobalPowerPolicyType GlobalPowerPolicy, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetGlobalPowerPolicy", new object[] {
                    GlobalPowerPolicy}, callback, asyncState);
    }

    /// <summary>
    /// As with the other Set calls, the only result is the status at index 0.
    /// </summary>
    public uint EndSetGlobalPowerPolicy(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void SetGlobalPowerPolicyAsync(GlobalPowerPolicyType GlobalPowerPolicy) {
        this.SetGlobalPowerPolicyAsync(GlobalPowerPolicy, null);
    }
    
    /// <summary>
    /// Passing the same policy object to overlapping Async calls sends its state at the moment each
    /// request is serialized, which may differ between the calls.
    /// </summary>
    public void SetGlobalPowerPolicyAsync(GlobalPowerPolicyType GlobalPowerPolicy, object userState) {
        if ((this.SetGlobalPowerPolicyOperationCompleted == null)) {
            this.SetGlobalPowerPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGlobalPowerPolicyOperationCompleted);
        }
        this.InvokeAsync("SetGlobalPowerPolicy", new object[] {
                    GlobalPowerPolicy}, this.SetGlobalPowerPolicyOperationCompleted, userState);
    }
    
    private void OnSetGlobalPowerPolicyOperationCompleted(object arg) {
        if ((this.SetGlobalPowerPolicyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetGlobalPowerPolicyCompleted(this, new SetGlobalPowerPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Returns a policy in the same GlobalPowerPolicyType shape that SetGlobalPowerPolicy sends. A
    /// change is therefore a Get, an edit of the returned object, then a Set.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/GetGlob" +
        "alPowerPolicy", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetGlobalPowerPolicy(out GlobalPowerPolicyType GlobalPowerPolicy) {
        object[] results = this.Invoke("GetGlobalPowerPolicy", new object[0]);
        // The returned object is newly deserialized from the reply, so editing it does not affect
        // the service until it is sent back.
        GlobalPowerPolicy = ((GlobalPowerPolicyType)(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginGetGlobalPowerPolicy(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetGlobalPowerPolicy", new object[0], callback, asyncState);
    }
    
    public uint EndGetGlobalPowerPolicy(System.IAsyncResult asyncResult, out GlobalPowerPolicyType GlobalPowerPolicy) {
        // Reads the same two indices as GetGlobalPowerPolicy.
        object[] results = this.EndInvoke(asyncResult);
        GlobalPowerPolicy = ((GlobalPowerPolicyType)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void GetGlobalPowerPolicyAsync() {
        this.GetGlobalPowerPolicyAsync(null);
    }
    
    public void GetGlobalPowerPolicyAsync(object userState) {
        if ((this.GetGlobalPowerPolicyOperationCompleted == null)) {
            this.GetGlobalPowerPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGlobalPowerPolicyOperationCompleted);
        }
        this.InvokeAsync("GetGlobalPowerPolicy", new object[0], this.GetGlobalPowerPolicyOperationCompleted, userState);
    }
    
    private void OnGetGlobalPowerPolicyOperationCompleted(object arg) {
        if ((this.GetGlobalPowerPolicyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetGlobalPowerPolicyCompleted(this, new GetGlobalPowerPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends a KeyPairType and reads back a uint handle at index 1.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStor" +
        "eAddKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CertStoreAddKey(KeyPairType KeyPair, out uint KeyPairHandle) {
        object[] results = this.Invoke("CertStoreAddKey", new object[] {
                    KeyPair});
        // Unboxing with (uint) needs the boxed value to be exactly a uint, which the serializer
        // produces from the out parameter's declared type.
        KeyPairHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginCertStoreAddKey(KeyPairType KeyPair, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CertStoreAddKey", new object[] {
                    KeyPair}, callback, asyncState);
    }
    
    /// <summary>
    /// The handle is read out only here for the Begin form, and the call's faults are rethrown at
    /// this point.
    /// </summary>
    public uint EndCertStoreAddKey(System.IAsyncResult asyncResult, out uint KeyPairHandle) {
        object[] results = this.EndInvoke(asyncResult);
        KeyPairHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void CertStoreAddKeyAsync(KeyPairType KeyPair) {
        this.CertStoreAddKeyAsync(KeyPair, null);
    }
    
    public void CertStoreAddKeyAsync(KeyPairType KeyPair, object userState) {
        // The completion event gets the raw Results array, with the handle at index 1 as in the
        // blocking form.
        if ((this.CertStoreAddKeyOperationCompleted == null)) {
            this.CertStoreAddKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreAddKeyOperationCompleted);
        }
        this.InvokeAsync("CertStoreAddKey", new object[] {
                    KeyPair}, this.CertStoreAddKeyOperationCompleted, userState);
    }
    
    private void OnCertStoreAddKeyOperationCompleted(object arg) {
        if ((this.CertStoreAddKeyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CertStoreAddKeyCompleted(this, new CertStoreAddKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes a uint handle and returns a KeyPairType in the out parameter named PublicKey.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStor" +
        "eGetKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CertStoreGetKey(uint KeyPairHandle, out KeyPairType PublicKey) {
        // The handle is boxed into the argument array as a uint, so it is written as that type's
        // XML value.
        object[] results = this.Invoke("CertStoreGetKey", new object[] {
                    KeyPairHandle});
        // PublicKey is whatever KeyPairType the reply holds. It can be null if the element is
        // missing.
        PublicKey = ((KeyPairType)(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginCertStoreGetKey(uint KeyPairHandle, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CertStoreGetKey", new object[] {
                    KeyPairHandle}, callback, asyncState);
    }
    
    public uint EndCertStoreGetKey(System.IAsyncResult asyncResult, out KeyPairType PublicKey) {
        object[] results = this.EndInvoke(asyncResult);
        PublicKey = ((KeyPairType)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void CertStoreGetKeyAsync(uint KeyPairHandle) {
        this.CertStoreGetKeyAsync(KeyPairHandle, null);
    }
    
    /// <summary>
    /// The key handle goes into the request and the userState stays on the client, coming back only
    /// in CertStoreGetKeyCompleted.
    /// </summary>
    public void CertStoreGetKeyAsync(uint KeyPairHandle, object userState) {
        if ((this.CertStoreGetKeyOperationCompleted == null)) {
            this.CertStoreGetKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreGetKeyOperationCompleted);
        }
        this.InvokeAsync("CertStoreGetKey", new object[] {
                    KeyPairHandle}, this.CertStoreGetKeyOperationCompleted, userState);
    }
    
    private void OnCertStoreGetKeyOperationCompleted(object arg) {
        if ((this.CertStoreGetKeyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CertStoreGetKeyCompleted(this, new CertStoreGetKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// FindByCertSpecified is marked XmlIgnore and follows the serializer's name-plus-Specified
    /// convention. When it is false, the FindByCert element is left out of the request entirely.
    /// When it is true, FindByCert is written.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStor" +
        "eEnumerateKeys", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CertStoreEnumerateKeys(uint FindByCert, [System.Xml.Serialization.XmlIgnoreAttribute()] bool FindByCertSpecified, [System.Xml.Serialization.XmlElementAttribute("KeyPairHandles")] out uint[] KeyPairHandles) {
        // Both values go into the argument array in signature order, even though only FindByCert
        // can appear on the wire. The flag's slot must stay, or the positions shift.
        object[] results = this.Invoke("CertStoreEnumerateKeys", new object[] {
                    FindByCert,
                    FindByCertSpecified});
        // KeyPairHandles names the repeated element, so each handle in the reply becomes one array
        // entry. For example, three such elements give a uint[] of length 3.
        KeyPairHandles = ((uint[])(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginCertStoreEnumerateKeys(uint FindByCert, bool FindByCertSpecified, System.AsyncCallback callback, object asyncState) {
        // The Begin form carries the same two-slot argument array, so the Specified flag works
        // here as in the blocking call.
        return this.BeginInvoke("CertStoreEnumerateKeys", new object[] {
                    FindByCert,
                    FindByCertSpecified}, callback, asyncState);
    }
    
    public uint EndCertStoreEnumerateKeys(System.IAsyncResult asyncResult, out uint[] KeyPairHandles) {
        object[] results = this.EndInvoke(asyncResult);
        KeyPairHandles = ((uint[])(results[1]));
        return ((uint)(results[0]));
    }
    
    public void CertStoreEnumerateKeysAsync(uint FindByCert, bool FindByCertSpecified) {
        // The flag must be passed explicitly even in the short overload. Passing false sends no
        // FindByCert filter, whatever value FindByCert holds.
        this.CertStoreEnumerateKeysAsync(FindByCert, FindByCertSpecified, null);
    }
    
    public void CertStoreEnumerateKeysAsync(uint FindByCert, bool FindByCertSpecified, object userState) {
        if ((this.CertStoreEnumerateKeysOperationCompleted == null)) {
            this.CertStoreEnumerateKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreEnumerateKeysOperationCompleted);
        }
        this.InvokeAsync("CertStoreEnumerateKeys", new object[] {
                    FindByCert,
                    FindByCertSpecified}, this.CertStoreEnumerateKeysOperationCompleted, userState);
    }
    
    private void OnCertStoreEnumerateKeysOperationCompleted(object arg) {
        // The forwarded Results array keeps the handle array at index 1, as in the blocking form.
        if ((this.CertStoreEnumerateKeysCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CertStoreEnumerateKeysCompleted(this, new CertStoreEnumerateKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes a handle and returns only a status, so there is no out value to read.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStor" +
        "eRemoveKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CertStoreRemoveKey(uint KeyPairHandle) {
        // The handle is the only argument. A removal's outcome is known only from the returned
        // status.
        object[] results = this.Invoke("CertStoreRemoveKey", new object[] {
                    KeyPairHandle});
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginCertStoreRemoveKey(uint KeyPairHandle, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CertStoreRemoveKey", new object[] {
                    KeyPairHandle}, callback, asyncState);
    }
    
    /// <summary>
    /// Like the other status-only End methods, this reads only index 0.
    /// </summary>
    public uint EndCertStoreRemoveKey(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    public void CertStoreRemoveKeyAsync(uint KeyPairHandle) {
        this.CertStoreRemoveKeyAsync(KeyPairHandle, null);
    }
    
    public void CertStoreRemoveKeyAsync(uint KeyPairHandle, object userState) {
        // The same lazy single-callback setup as the other operations, tied to
        // CertStoreRemoveKeyCompleted.
        if ((this.CertStoreRemoveKeyOperationCompleted == null)) {
            this.CertStoreRemoveKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreRemoveKeyOperationCompleted);
        }
        this.InvokeAsync("CertStoreRemoveKey", new object[] {
                    KeyPairHandle}, this.CertStoreRemoveKeyOperationCompleted, userState);
    }
    
    private void OnCertStoreRemoveKeyOperationCompleted(object arg) {
        if ((this.CertStoreRemoveKeyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CertStoreRemoveKeyCompleted(this, new CertStoreRemoveKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The three inputs travel in the order handle, DNName, Usage, and reordering the array would
    /// put values under the wrong elements. The request comes back as base64 text decoded into
    /// bytes at index 1.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStor" +
        "eGetPKCS10Request", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CertStoreGetPKCS10Request(uint KeyPairHandle, string DNName, string Usage, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] CertificateRequest) {
        // The two strings are sent as given; a null string is handled by the serializer's rules
        // for a missing value.
        object[] results = this.Invoke("CertStoreGetPKCS10Request", new object[] {
                    KeyPairHandle,
                    DNName,
                    Usage});
        // CertificateRequest holds the decoded bytes of the request, with no base64 text left to
        // strip.
        CertificateRequest = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginCertStoreGetPKCS10Request(uint KeyPairHandle, string DNName, string Usage, System.AsyncCallback callback, object asyncState) {
        // BeginInvoke gets the same three-slot array in the same order as the blocking call.
        return this.BeginInvoke("CertStoreGetPKCS10Request", new object[] {
                    KeyPairHandle,
                    DNName,
                    Usage}, callback, asyncState);
    }
    
    public uint EndCertStoreGetPKCS10Request(System.IAsyncResult asyncResult, out byte[] CertificateRequest) {
        object[] results = this.EndInvoke(asyncResult);
        CertificateRequest = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
    
    public void CertStoreGetPKCS10RequestAsync(uint KeyPairHandle, string DNName, string Usage) {
        this.CertStoreGetPKCS10RequestAsync(KeyPairHandle, DNName, Usage, null);
    }
    
    public void CertStoreGetPKCS10RequestAsync(uint KeyPairHandle, string DNName, string Usage, object userState) {
        // Reuses one callback for every PKCS10 Async call on this client.
        if ((this.CertStoreGetPKCS10RequestOperationCompleted == null)) {
            this.CertStoreGetPKCS10RequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreGetPKCS10RequestOperationCompleted);
        }
        this.InvokeAsync("CertStoreGetPKCS10Request", new object[] {
                    KeyPairHandle,
                    DNName,
                    Usage}, this.CertStoreGetPKCS10RequestOperationCompleted, userState);
    }
    
    private void OnCertStoreGetPKCS10RequestOperationCompleted(object arg) {
        if ((this.CertStoreGetPKCS10RequestCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CertStoreGetPKCS10RequestCompleted(this, new CertStoreGetPKCS10RequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends a CertificateType and reads back a uint handle at index 1, using the same layout as
    /// CertStoreAddKey.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2006/01/CertStor" +
        "eAddCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CertStoreAddCertificate(CertificateType Certificate, out uint CertHandle) {
        object[] results = this.Invoke("CertStoreAddCertificate", new object[] {
                    Certificate});
        // The handle is unboxed as a uint, so the reply's value at index 1 must be a boxed uint.
        CertHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    public System.IAsyncResult BeginCertStoreAddCertificate(CertificateType Certificate, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CertStoreAddCertificate", new object[] {
                    Certificate}, callback, asyncState);
    }
    
    /// <summary>
    /// Reads the handle from the same index as the blocking form once the call completes.
    /// </summary>
    public uint EndCertStoreAddCertificate(System.IAsyncResult asyncResult, out uint CertHandle) {
        object[] results = this.EndInvoke(asyncResult);
        CertHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    public void CertStoreAddCertificateAsync(CertificateType Certificate) {
        this.CertStoreAddCertificateAsync(Certificate, null);
    }
    
    public void CertStoreAddCertificateAsync(CertificateType Certificate, object userState) {
        if ((this.CertStoreAddCertificateOperationCompleted == null)) {
            this.CertStoreAddCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertStoreAddCertificateOperationCompleted);
        }
        // The certificate object is captured in the argument array by reference and serialized
        // when the request is sent.
        this.InvokeAsync("CertStoreAddCertificate", new object[] {
                    Certificate}, this.CertStoreAddCertificateOperationCompleted, userState);
    }
    
    private void OnCertStoreAddCertificateOperationCompleted(object arg) {
        // As elsewhere, the event is raised only if a handler is attached at completion, and an
        // unobserved Error is lost.
        if ((this.CertStoreAddCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CertStoreAddCertificateCompleted(this, new CertStoreAddCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}
}
