/*
 * Client-side proxy for a SOAP security-administration service, covering TLS settings, user ACL
 * entries, provisioning mode, firmware update and certificate queries. Each remote operation is
 * reached through a blocking method, a Begin/End pair, or an event-based Async method, and all of
 * them hand the operation name and an argument array to the SoapHttpClientProtocol base class. The
 * base class matches that name to the method here that carries SoapDocumentMethodAttribute and
 * serializes the arguments as a wrapped literal request. It returns an object array whose slot 0
 * is the status code and whose later slots are the out values in declaration order. Event-based
 * calls build one cached SendOrPostCallback per operation on first use, and that callback raises
 * the matching Completed event.
 */
namespace ManageabilityStack {
public partial class SecurityAdministrationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    /// <summary>
    /// Starts SetTlsEnabled without blocking and returns the IAsyncResult that EndSetTlsEnabled
    /// needs. The name string must equal the attributed method name that the base class looks up
    /// for serialization metadata, so renaming either side fails only at run time.
    /// </summary>
    public System.IAsyncResult BeginSetTlsEnabled(bool Enabled, System.AsyncCallback callback, object asyncState) {
        // The one-element array carries Enabled as the request's only child element.
        return this.BeginInvoke("SetTlsEnabled", new object[] {
                    Enabled}, callback, asyncState);
    }
    
    /// <summary>
    /// Blocks until the matching Begin call finishes. EndInvoke rethrows a transport failure or
    /// SOAP fault, so reaching the return means slot 0 holds the service's status code.
    /// </summary>
    public uint EndSetTlsEnabled(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        // Unboxing cast: slot 0 holds the deserialized StatusCode element as a boxed uint, and any
        // other type there would throw InvalidCastException.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Passes a null userState. Such a call cannot later be singled out by CancelAsync, which
    /// identifies operations by that same object.
    /// </summary>
    public void SetTlsEnabledAsync(bool Enabled) {
        this.SetTlsEnabledAsync(Enabled, null);
    }
    
    /// <summary>
    /// A non-null userState identifies this call to CancelAsync and comes back in the completion
    /// event. The base class rejects a userState that is already in use by another pending call.
    /// </summary>
    public void SetTlsEnabledAsync(bool Enabled, object userState) {
        // The completion delegate is built on the first Async call and then reused, so every later
        // SetTlsEnabled call shares one callback instance.
        if ((this.SetTlsEnabledOperationCompleted == null)) {
            this.SetTlsEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTlsEnabledOperationCompleted);
        }
        // InvokeAsync returns at once. The callback is posted to the synchronization context that
        // was current here, so a caller on a UI thread gets SetTlsEnabledCompleted on that thread.
        this.InvokeAsync("SetTlsEnabled", new object[] {
                    Enabled}, this.SetTlsEnabledOperationCompleted, userState);
    }
    
    /// <summary>
    /// Reached through the posted callback. arg is the base class's InvokeCompletedEventArgs, which
    /// bundles the result array, any error, the cancelled flag and the caller's userState.
    /// </summary>
    private void OnSetTlsEnabledOperationCompleted(object arg) {
        // With no subscriber, nothing observes the outcome, including a failure carried in Error.
        if ((this.SetTlsEnabledCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The raw result array is forwarded unchanged. Handlers check Error and Cancelled
            // before reading the status, as with any AsyncCompletedEventArgs.
            this.SetTlsEnabledCompleted(this, new SetTlsEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Wrapped literal binding: the nine parameters become child elements of one request element
    /// named after the operation, in declaration order. The reply's StatusCode element becomes the
    /// return value.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "UpdateCoreFromUrl", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint UpdateCoreFromUrl(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key) {
        // The array order must match this method's parameter order, because the serializer pairs
        // values with parameter metadata by position. If tftpServerPort and MagicPacketPort were
        // swapped here, each value would go out under the other's element name with no compile
        // error.
        object[] results = this.Invoke("UpdateCoreFromUrl", new object[] {
                    tftpServerIp,
                    tftpServerName,
                    tftpServerPort,
                    MagicPacketPort,
                    packagePath,
                    AmtAppVersion,
                    UpdateAppVersion,
                    MgmtConsoleAddr,
                    Key});
        // Only the status code comes back; this operation has no out values.
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Takes the same nine values as the blocking form. The callback runs on whichever thread
    /// completes the request, with no marshalling to the caller's context, unlike
    /// UpdateCoreFromUrlAsync.
    /// </summary>
    public System.IAsyncResult BeginUpdateCoreFromUrl(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateCoreFromUrl", new object[] {
                    tftpServerIp,
                    tftpServerName,
                    tftpServerPort,
                    MagicPacketPort,
                    packagePath,
                    AmtAppVersion,
                    UpdateAppVersion,
                    MgmtConsoleAddr,
                    Key}, callback, asyncState);
    }
    
    /// <summary>
    /// Pairs with BeginUpdateCoreFromUrl. A fault raised by the service surfaces here as an
    /// exception, not through the returned code.
    /// </summary>
    public uint EndUpdateCoreFromUrl(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void UpdateCoreFromUrlAsync(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key) {
        this.UpdateCoreFromUrlAsync(tftpServerIp, tftpServerName, tftpServerPort, MagicPacketPort, packagePath, AmtAppVersion, UpdateAppVersion, MgmtConsoleAddr, Key, null);
    }
    
    /// <summary>
    /// Same argument order rule as the blocking form applies to the array built below.
    /// </summary>
    public void UpdateCoreFromUrlAsync(uint tftpServerIp, string tftpServerName, ushort tftpServerPort, ushort MagicPacketPort, string packagePath, AmtVersion AmtAppVersion, AmtVersion UpdateAppVersion, uint MgmtConsoleAddr, UpdateCoreUrlKeyType Key, object userState) {
        // Lazily creates the shared completion callback, as for the other operations.
        if ((this.UpdateCoreFromUrlOperationCompleted == null)) {
            this.UpdateCoreFromUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCoreFromUrlOperationCompleted);
        }
        // The outcome is delivered only through UpdateCoreFromUrlCompleted; nothing is returned
        // here.
        this.InvokeAsync("UpdateCoreFromUrl", new object[] {
                    tftpServerIp,
                    tftpServerName,
                    tftpServerPort,
                    MagicPacketPort,
                    packagePath,
                    AmtAppVersion,
                    UpdateAppVersion,
                    MgmtConsoleAddr,
                    Key}, this.UpdateCoreFromUrlOperationCompleted, userState);
    }
    
    /// <summary>
    /// Wraps the base class's completion data in the operation-specific event args before raising
    /// the event.
    /// </summary>
    private void OnUpdateCoreFromUrlOperationCompleted(object arg) {
        if ((this.UpdateCoreFromUrlCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateCoreFromUrlCompleted(this, new UpdateCoreFromUrlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Handles is written as a wrapper element holding Handle items (XmlArrayItem). GetTlsOptions
    /// and EnumerateTrustedRootCertificates instead use XmlElement, so their items repeat with no
    /// wrapper. IsNullable=false keeps null items from being written as nil elements.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "EnumerateUserAclEntries", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint EnumerateUserAclEntries(uint StartIndex, out uint TotalCount, out uint HandleCount, [System.Xml.Serialization.XmlArrayItemAttribute("Handle", IsNullable=false)] out uint[] Handles) {
        // Only StartIndex is sent. Out parameters exist only in the response and add nothing to
        // the request.
        object[] results = this.Invoke("EnumerateUserAclEntries", new object[] {
                    StartIndex});
        // Slots 1 to 3 follow the out parameters' declaration order. For a reply with status 0,
        // TotalCount 12, HandleCount 5 and five handles, results is {0u, 12u, 5u, uint[5]}, so
        // reordering the signature would shift these indexes.
        TotalCount = ((uint)(results[1]));
        HandleCount = ((uint)(results[2]));
        // HandleCount and the array are copied as received; nothing here checks the array length
        // against the count.
        Handles = ((uint[])(results[3]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Only StartIndex is packed into the request, the same as in the blocking form.
    /// </summary>
    public System.IAsyncResult BeginEnumerateUserAclEntries(uint StartIndex, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("EnumerateUserAclEntries", new object[] {
                    StartIndex}, callback, asyncState);
    }
    
    /// <summary>
    /// Uses the same slot layout as the blocking form, so the two must change together if the
    /// response shape changes.
    /// </summary>
    public uint EndEnumerateUserAclEntries(System.IAsyncResult asyncResult, out uint TotalCount, out uint HandleCount, out uint[] Handles) {
        object[] results = this.EndInvoke(asyncResult);
        TotalCount = ((uint)(results[1]));
        HandleCount = ((uint)(results[2]));
        Handles = ((uint[])(results[3]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void EnumerateUserAclEntriesAsync(uint StartIndex) {
        this.EnumerateUserAclEntriesAsync(StartIndex, null);
    }
    
    /// <summary>
    /// The out values are not returned here; they arrive inside the args of
    /// EnumerateUserAclEntriesCompleted.
    /// </summary>
    public void EnumerateUserAclEntriesAsync(uint StartIndex, object userState) {
        // Creates the cached callback on first use.
        if ((this.EnumerateUserAclEntriesOperationCompleted == null)) {
            this.EnumerateUserAclEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnumerateUserAclEntriesOperationCompleted);
        }
        this.InvokeAsync("EnumerateUserAclEntries", new object[] {
                    StartIndex}, this.EnumerateUserAclEntriesOperationCompleted, userState);
    }
    
    /// <summary>
    /// Hands the full result array, with all four values, to the event args.
    /// </summary>
    private void OnEnumerateUserAclEntriesOperationCompleted(object arg) {
        if ((this.EnumerateUserAclEntriesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.EnumerateUserAclEntriesCompleted(this, new EnumerateUserAclEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// One uint input and only a status code in the reply.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "RemoveUserAclEntry", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint RemoveUserAclEntry(uint Handle) {
        // The handle goes out as a single element named Handle.
        object[] results = this.Invoke("RemoveUserAclEntry", new object[] {
                    Handle});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the removal; EndRemoveUserAclEntry collects the status.
    /// </summary>
    public System.IAsyncResult BeginRemoveUserAclEntry(uint Handle, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("RemoveUserAclEntry", new object[] {
                    Handle}, callback, asyncState);
    }
    
    /// <summary>
    /// Rethrows any failure of the call before slot 0 is read.
    /// </summary>
    public uint EndRemoveUserAclEntry(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void RemoveUserAclEntryAsync(uint Handle) {
        this.RemoveUserAclEntryAsync(Handle, null);
    }
    
    /// <summary>
    /// Callers keep a distinct userState per pending removal if they need to tell the completions
    /// apart or cancel one.
    /// </summary>
    public void RemoveUserAclEntryAsync(uint Handle, object userState) {
        // Shared callback, built once.
        if ((this.RemoveUserAclEntryOperationCompleted == null)) {
            this.RemoveUserAclEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveUserAclEntryOperationCompleted);
        }
        this.InvokeAsync("RemoveUserAclEntry", new object[] {
                    Handle}, this.RemoveUserAclEntryOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raised on the captured context; the arg cast assumes the base class always posts
    /// InvokeCompletedEventArgs.
    /// </summary>
    private void OnRemoveUserAclEntryOperationCompleted(object arg) {
        if ((this.RemoveUserAclEntryCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RemoveUserAclEntryCompleted(this, new RemoveUserAclEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// A single complex argument, serialized by XmlSerializer from the public members of
    /// RngKeyType.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "SetRngKey", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetRngKey(RngKeyType Key) {
        // The key object is serialized as it is when Invoke runs, so changes made to it afterward
        // do not affect this request.
        object[] results = this.Invoke("SetRngKey", new object[] {
                    Key});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts the SetRngKey call.
    /// </summary>
    public System.IAsyncResult BeginSetRngKey(RngKeyType Key, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetRngKey", new object[] {
                    Key}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the status code from slot 0.
    /// </summary>
    public uint EndSetRngKey(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void SetRngKeyAsync(RngKeyType Key) {
        this.SetRngKeyAsync(Key, null);
    }
    
    /// <summary>
    /// Serialization of Key happens inside the base class once the call is issued.
    /// </summary>
    public void SetRngKeyAsync(RngKeyType Key, object userState) {
        // Creates the completion delegate the first time this form is used.
        if ((this.SetRngKeyOperationCompleted == null)) {
            this.SetRngKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRngKeyOperationCompleted);
        }
        this.InvokeAsync("SetRngKey", new object[] {
                    Key}, this.SetRngKeyOperationCompleted, userState);
    }
    
    /// <summary>
    /// Skips the event entirely when no handler is attached.
    /// </summary>
    private void OnSetRngKeyOperationCompleted(object arg) {
        if ((this.SetRngKeyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetRngKeyCompleted(this, new SetRngKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Two arguments become two child elements, PrivateKey first and then CertificateChain.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "SetTLSKeyAndCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetTLSKeyAndCertificate(RsaKeyType PrivateKey, CertificateChainType CertificateChain) {
        // The key precedes the chain, matching the parameter order that the wrapped request
        // follows.
        object[] results = this.Invoke("SetTLSKeyAndCertificate", new object[] {
                    PrivateKey,
                    CertificateChain});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// The asynchronous start uses the same two-argument array.
    /// </summary>
    public System.IAsyncResult BeginSetTLSKeyAndCertificate(RsaKeyType PrivateKey, CertificateChainType CertificateChain, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetTLSKeyAndCertificate", new object[] {
                    PrivateKey,
                    CertificateChain}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns only the status code; nothing of the stored key or chain comes back.
    /// </summary>
    public uint EndSetTLSKeyAndCertificate(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void SetTLSKeyAndCertificateAsync(RsaKeyType PrivateKey, CertificateChainType CertificateChain) {
        this.SetTLSKeyAndCertificateAsync(PrivateKey, CertificateChain, null);
    }
    
    /// <summary>
    /// The event-based form packs both arguments the same way.
    /// </summary>
    public void SetTLSKeyAndCertificateAsync(RsaKeyType PrivateKey, CertificateChainType CertificateChain, object userState) {
        // Builds the shared callback on first use.
        if ((this.SetTLSKeyAndCertificateOperationCompleted == null)) {
            this.SetTLSKeyAndCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTLSKeyAndCertificateOperationCompleted);
        }
        this.InvokeAsync("SetTLSKeyAndCertificate", new object[] {
                    PrivateKey,
                    CertificateChain}, this.SetTLSKeyAndCertificateOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raises SetTLSKeyAndCertificateCompleted with the wrapped results.
    /// </summary>
    private void OnSetTLSKeyAndCertificateOperationCompleted(object arg) {
        if ((this.SetTLSKeyAndCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetTLSKeyAndCertificateCompleted(this, new SetTLSKeyAndCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Takes only a certificate chain; the form above sends a private key along with it.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "SetTLSCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetTLSCertificate(CertificateChainType CertificateChain) {
        // The chain is the request's sole child element.
        object[] results = this.Invoke("SetTLSCertificate", new object[] {
                    CertificateChain});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts SetTLSCertificate without blocking.
    /// </summary>
    public System.IAsyncResult BeginSetTLSCertificate(CertificateChainType CertificateChain, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetTLSCertificate", new object[] {
                    CertificateChain}, callback, asyncState);
    }
    
    /// <summary>
    /// Ends the call and unboxes the status code.
    /// </summary>
    public uint EndSetTLSCertificate(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void SetTLSCertificateAsync(CertificateChainType CertificateChain) {
        this.SetTLSCertificateAsync(CertificateChain, null);
    }
    
    /// <summary>
    /// Posts completion to the caller's captured context.
    /// </summary>
    public void SetTLSCertificateAsync(CertificateChainType CertificateChain, object userState) {
        // The delegate is created lazily and kept.
        if ((this.SetTLSCertificateOperationCompleted == null)) {
            this.SetTLSCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTLSCertificateOperationCompleted);
        }
        this.InvokeAsync("SetTLSCertificate", new object[] {
                    CertificateChain}, this.SetTLSCertificateOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the completion data unchanged to the event args.
    /// </summary>
    private void OnSetTLSCertificateOperationCompleted(object arg) {
        if ((this.SetTLSCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetTLSCertificateCompleted(this, new SetTLSCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// No input parameters, so the request is an empty wrapper element; the chain arrives as an out
    /// value.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "GetTLSCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetTLSCertificate(out CertificateChainType CertificateChain) {
        // An empty array, not null, is passed as the parameter list for a parameterless operation.
        object[] results = this.Invoke("GetTLSCertificate", new object[0]);
        // Slot 1 holds the deserialized chain; slot 0 is always the status, as throughout this
        // class.
        CertificateChain = ((CertificateChainType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts GetTLSCertificate; the chain is read later in EndGetTLSCertificate.
    /// </summary>
    public System.IAsyncResult BeginGetTLSCertificate(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetTLSCertificate", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// The chain becomes available only after the call completes, through this out parameter.
    /// </summary>
    public uint EndGetTLSCertificate(System.IAsyncResult asyncResult, out CertificateChainType CertificateChain) {
        object[] results = this.EndInvoke(asyncResult);
        CertificateChain = ((CertificateChainType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void GetTLSCertificateAsync() {
        this.GetTLSCertificateAsync(null);
    }
    
    /// <summary>
    /// The chain reaches the caller only through GetTLSCertificateCompleted.
    /// </summary>
    public void GetTLSCertificateAsync(object userState) {
        // Creates the shared callback once.
        if ((this.GetTLSCertificateOperationCompleted == null)) {
            this.GetTLSCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTLSCertificateOperationCompleted);
        }
        this.InvokeAsync("GetTLSCertificate", new object[0], this.GetTLSCertificateOperationCompleted, userState);
    }
    
    /// <summary>
    /// Passes the full result array, with status and chain, to the event args.
    /// </summary>
    private void OnGetTLSCertificateOperationCompleted(object arg) {
        if ((this.GetTLSCertificateCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetTLSCertificateCompleted(this, new GetTLSCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Mode is returned as a raw uint; this code gives its values no meaning.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "GetProvisioningMode", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetProvisioningMode(out uint ProvisioningMode) {
        // Empty argument list: nothing is sent except the wrapper element.
        object[] results = this.Invoke("GetProvisioningMode", new object[0]);
        // The mode is read from slot 1, after the status in slot 0.
        ProvisioningMode = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts GetProvisioningMode.
    /// </summary>
    public System.IAsyncResult BeginGetProvisioningMode(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetProvisioningMode", new object[0], callback, asyncState);
    }
    
    /// <summary>
    /// Unpacks the same two slots as the blocking form.
    /// </summary>
    public uint EndGetProvisioningMode(System.IAsyncResult asyncResult, out uint ProvisioningMode) {
        object[] results = this.EndInvoke(asyncResult);
        ProvisioningMode = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void GetProvisioningModeAsync() {
        this.GetProvisioningModeAsync(null);
    }
    
    /// <summary>
    /// The result arrives through GetProvisioningModeCompleted.
    /// </summary>
    public void GetProvisioningModeAsync(object userState) {
        if ((this.GetProvisioningModeOperationCompleted == null)) {
            this.GetProvisioningModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvisioningModeOperationCompleted);
        }
        this.InvokeAsync("GetProvisioningMode", new object[0], this.GetProvisioningModeOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs on the context captured at the Async call.
    /// </summary>
    private void OnGetProvisioningModeOperationCompleted(object arg) {
        if ((this.GetProvisioningModeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetProvisioningModeCompleted(this, new GetProvisioningModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Sends the mode value unchanged; this code applies no range check.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "SetProvisioningMode", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetProvisioningMode(uint ProvisioningMode) {
        // A single-element array; the value is written as the ProvisioningMode element.
        object[] results = this.Invoke("SetProvisioningMode", new object[] {
                    ProvisioningMode});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts SetProvisioningMode.
    /// </summary>
    public System.IAsyncResult BeginSetProvisioningMode(uint ProvisioningMode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetProvisioningMode", new object[] {
                    ProvisioningMode}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the service's status code for the mode change.
    /// </summary>
    public uint EndSetProvisioningMode(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void SetProvisioningModeAsync(uint ProvisioningMode) {
        this.SetProvisioningModeAsync(ProvisioningMode, null);
    }
    
    /// <summary>
    /// The same mode value is sent through the event-based path.
    /// </summary>
    public void SetProvisioningModeAsync(uint ProvisioningMode, object userState) {
        if ((this.SetProvisioningModeOperationCompleted == null)) {
            this.SetProvisioningModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProvisioningModeOperationCompleted);
        }
        this.InvokeAsync("SetProvisioningMode", new object[] {
                    ProvisioningMode}, this.SetProvisioningModeOperationCompleted, userState);
    }
    
    /// <summary>
    /// Raised only if a handler is attached.
    /// </summary>
    private void OnSetProvisioningModeOperationCompleted(object arg) {
        if ((this.SetProvisioningModeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.SetProvisioningModeCompleted(this, new SetProvisioningModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The action URI is split across two literals, which C# joins at compile time. The joined
    /// string has the same namespace-plus-name form as every other action here.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/Un" +
        "provision", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint Unprovision(uint ProvisioningMode) {
        // Takes a ProvisioningMode argument just as SetProvisioningMode does, but under a
        // different operation name.
        object[] results = this.Invoke("Unprovision", new object[] {
                    ProvisioningMode});
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts Unprovision.
    /// </summary>
    public System.IAsyncResult BeginUnprovision(uint ProvisioningMode, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("Unprovision", new object[] {
                    ProvisioningMode}, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the status code.
    /// </summary>
    public uint EndUnprovision(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void UnprovisionAsync(uint ProvisioningMode) {
        this.UnprovisionAsync(ProvisioningMode, null);
    }
    
    /// <summary>
    /// The event-based Unprovision request uses the same one-element array.
    /// </summary>
    public void UnprovisionAsync(uint ProvisioningMode, object userState) {
        if ((this.UnprovisionOperationCompleted == null)) {
            this.UnprovisionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnprovisionOperationCompleted);
        }
        this.InvokeAsync("Unprovision", new object[] {
                    ProvisioningMode}, this.UnprovisionOperationCompleted, userState);
    }
    
    /// <summary>
    /// Forwards the completion data to UnprovisionCompleted handlers.
    /// </summary>
    private void OnUnprovisionOperationCompleted(object arg) {
        if ((this.UnprovisionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UnprovisionCompleted(this, new UnprovisionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// No inputs and no out values; the status code is the whole reply.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "CommitChanges", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CommitChanges() {
        // An empty argument array gives an empty request wrapper.
        object[] results = this.Invoke("CommitChanges", new object[0]);
        return ((uint)(results[0]));
    }

    /// <summary>
    /// Starts CommitChanges.
    /// </summary>
    public System.IAsyncResult BeginCommitChanges(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CommitChanges", new object[0], callback, asyncState);
    }

    /// <summary>
    /// Throws rather than returning if the call failed at the transport or SOAP level.
    /// </summary>
    public uint EndCommitChanges(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((uint)(results[0]));
    }

    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void CommitChangesAsync() {
        this.CommitChangesAsync(null);
    }

    /// <summary>
    /// Only the status code comes back, inside CommitChangesCompleted.
    /// </summary>
    public void CommitChangesAsync(object userState) {
        if ((this.CommitChangesOperationCompleted == null)) {
            this.CommitChangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCommitChangesOperationCompleted);
        }
        this.InvokeAsync("CommitChanges", new object[0], this.CommitChangesOperationCompleted, userState);
    }

    /// <summary>
    /// Raised on the captured synchronization context.
    /// </summary>
    private void OnCommitChangesOperationCompleted(object arg) {
        if ((this.CommitChangesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CommitChangesCompleted(this, new CommitChangesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// The version arrives as free text in an out string, next to the status code.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "GetCoreVersion", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetCoreVersion(out string Version) {
        object[] results = this.Invoke("GetCoreVersion", new object[0]);
        // A string cast on slot 1; an absent element would give null rather than throw.
        Version = ((string)(results[1]));
        return ((uint)(results[0]));
    }

    /// <summary>
    /// Starts GetCoreVersion.
    /// </summary>
    public System.IAsyncResult BeginGetCoreVersion(System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetCoreVersion", new object[0], callback, asyncState);
    }

    /// <summary>
    /// Reads the version from slot 1 once the call completes.
    /// </summary>
    public uint EndGetCoreVersion(System.IAsyncResult asyncResult, out string Version) {
        object[] results = this.EndInvoke(asyncResult);
        Version = ((string)(results[1]));
        return ((uint)(results[0]));
    }

    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void GetCoreVersionAsync() {
        this.GetCoreVersionAsync(null);
    }

    /// <summary>
    /// The version is delivered only through GetCoreVersionCompleted.
    /// </summary>
    public void GetCoreVersionAsync(object userState) {
        if ((this.GetCoreVersionOperationCompleted == null)) {
            this.GetCoreVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCoreVersionOperationCompleted);
        }
        this.InvokeAsync("GetCoreVersion", new object[0], this.GetCoreVersionOperationCompleted, userState);
    }

    /// <summary>
    /// Wraps the results for GetCoreVersionCompleted handlers.
    /// </summary>
    private void OnGetCoreVersionOperationCompleted(object arg) {
        if ((this.GetCoreVersionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetCoreVersionCompleted(this, new GetCoreVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// The entry type used here is UserAclEntryExType; AddUserAclEntry takes the older UserAclEntryType.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "AddUserAclEntryEx", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint AddUserAclEntryEx(UserAclEntryExType EntryEx, out uint Handle) {
        // The new entry's Handle comes back in slot 1. Invoke throws before this assignment on
        // failure, so a caller that catches the exception never sees a Handle value from a failed
        // call.
        object[] results = this.Invoke("AddUserAclEntryEx", new object[] {
                    EntryEx});
        Handle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Starts AddUserAclEntryEx; the handle is read later in the End method.
    /// </summary>
    public System.IAsyncResult BeginAddUserAclEntryEx(UserAclEntryExType EntryEx, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("AddUserAclEntryEx", new object[] {
                    EntryEx}, callback, asyncState);
    }
    
    /// <summary>
    /// Unpacks the handle and the status with the same slot layout as the blocking form.
    /// </summary>
    public uint EndAddUserAclEntryEx(System.IAsyncResult asyncResult, out uint Handle) {
        object[] results = this.EndInvoke(asyncResult);
        Handle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Forwards to the userState overload with null.
    /// </summary>
    public void AddUserAclEntryExAsync(UserAclEntryExType EntryEx) {
        this.AddUserAclEntryExAsync(EntryEx, null);
    }
    
    /// <summary>
    /// The handle arrives only through AddUserAclEntryExCompleted.
    /// </summary>
    public void AddUserAclEntryExAsync(UserAclEntryExType EntryEx, object userState) {
        // Creates the cached completion callback on first use.
        if ((this.AddUserAclEntryExOperationCompleted == null)) {
            this.AddUserAclEntryExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserAclEntryExOperationCompleted);
        }
        this.InvokeAsync("AddUserAclEntryEx", new object[] {
                    EntryEx}, this.AddUserAclEntryExOperationCompleted, userState);
    }
    
    /// <summary>
    /// Passes both status and handle to the event args.
    /// </summary>
    private void OnAddUserAclEntryExOperationCompleted(object arg) {
        if ((this.AddUserAclEntryExCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.AddUserAclEntryExCompleted(this, new AddUserAclEntryExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// This operation and the ones below have only a blocking form in this class.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "GetDigestRealm", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetDigestRealm(out string DigestRealm) {
        // No inputs. The realm text is read from slot 1.
        object[] results = this.Invoke("GetDigestRealm", new object[0]);
        DigestRealm = ((string)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Returns the service's Kerberos settings as one deserialized object.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "GetKerberosOptions", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetKerberosOptions(out KerberosOptionsType KerberosOptions) {
        // The cast requires slot 1 to hold a KerberosOptionsType.
        object[] results = this.Invoke("GetKerberosOptions", new object[0]);
        KerberosOptions = ((KerberosOptionsType)(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// XmlElement on an array means each option is a repeated TlsOptions element with no wrapper
    /// around them.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "GetTlsOptions", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetTlsOptions([System.Xml.Serialization.XmlElementAttribute("TlsOptions")] out TlsOptionsType[] TlsOptions) {
        // Entries come back in the order the service listed them.
        object[] results = this.Invoke("GetTlsOptions", new object[0]);
        TlsOptions = ((TlsOptionsType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Handles repeat as CertHandle elements with no wrapper, unlike the Handles list of
    /// EnumerateUserAclEntries.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "EnumerateTrustedRootCertificates", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint EnumerateTrustedRootCertificates([System.Xml.Serialization.XmlElementAttribute("CertHandle")] out uint[] CertHandle) {
        // Slot 1 is the handle array.
        object[] results = this.Invoke("EnumerateTrustedRootCertificates", new object[0]);
        CertHandle = ((uint[])(results[1]));
        return ((uint)(results[0]));
    }
    
    /// <summary>
    /// Takes one handle, of the kind the enumeration above returns, as a single CertHandle element.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/SecurityAdministration/2004/01/" +
        "GetTrustedRootCertificate", RequestNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetTrustedRootCertificate(uint CertHandle, out CertificateType1 Certificate) {
        // The handle is sent unchanged, and the certificate is read from slot 1 as a
        // CertificateType1.
        object[] results = this.Invoke("GetTrustedRootCertificate", new object[] {
                    CertHandle});
        Certificate = ((CertificateType1)(results[1]));
        return ((uint)(results[0]));
    }
}
}
