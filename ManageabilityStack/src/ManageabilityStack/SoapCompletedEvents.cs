// Completed-event delegates and event arguments of the SOAP proxies, in the form wsdl.exe generates them.
namespace ManageabilityStack {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddCertificateHashEntryCompletedEventHandler(object sender, AddCertificateHashEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddCertificateHashEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddCertificateHashEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddMpServerCompletedEventHandler(object sender, AddMpServerCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddMpServerCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddMpServerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddRemoteAccessPolicyCompletedEventHandler(object sender, AddRemoteAccessPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddRemoteAccessPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddRemoteAccessPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddStorageEaclEntryCompletedEventHandler(object sender, AddStorageEaclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddStorageEaclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddStorageEaclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddStorageFpaclEntryCompletedEventHandler(object sender, AddStorageFpaclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddStorageFpaclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddStorageFpaclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddTrustedRootCertificateCompletedEventHandler(object sender, AddTrustedRootCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddTrustedRootCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddTrustedRootCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddUserAclEntryCompletedEventHandler(object sender, AddUserAclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddUserAclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddUserAclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AddUserAclEntryExCompletedEventHandler(object sender, AddUserAclEntryExCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AddUserAclEntryExCompletedEventArgs : AsyncCompletedEventArgs {
        internal AddUserAclEntryExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AdminGetApplicationAttributesCompletedEventHandler(object sender, AdminGetApplicationAttributesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AdminGetApplicationAttributesCompletedEventArgs : AsyncCompletedEventArgs {
        internal AdminGetApplicationAttributesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AdminGetRegisteredApplicationsCompletedEventHandler(object sender, AdminGetRegisteredApplicationsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AdminGetRegisteredApplicationsCompletedEventArgs : AsyncCompletedEventArgs {
        internal AdminGetRegisteredApplicationsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void AdminRemoveApplicationCompletedEventHandler(object sender, AdminRemoveApplicationCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class AdminRemoveApplicationCompletedEventArgs : AsyncCompletedEventArgs {
        internal AdminRemoveApplicationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbFilterCreateCompletedEventHandler(object sender, CbFilterCreateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbFilterCreateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbFilterCreateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbFilterDeleteCompletedEventHandler(object sender, CbFilterDeleteCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbFilterDeleteCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbFilterDeleteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbFilterEnumerateCompletedEventHandler(object sender, CbFilterEnumerateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbFilterEnumerateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbFilterEnumerateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbFilterGetCompletedEventHandler(object sender, CbFilterGetCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbFilterGetCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbFilterGetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyCreateCompletedEventHandler(object sender, CbPolicyCreateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyCreateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyCreateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyDeleteCompletedEventHandler(object sender, CbPolicyDeleteCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyDeleteCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyDeleteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyDisableCompletedEventHandler(object sender, CbPolicyDisableCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyDisableCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyDisableCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyEnableCompletedEventHandler(object sender, CbPolicyEnableCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyEnableCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyEnableCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyEnumerateCompletedEventHandler(object sender, CbPolicyEnumerateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyEnumerateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyEnumerateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyGetCompletedEventHandler(object sender, CbPolicyGetCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyGetCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyGetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyGetActiveStatisticsCompletedEventHandler(object sender, CbPolicyGetActiveStatisticsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyGetActiveStatisticsCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyGetActiveStatisticsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbPolicyGetEnabledCompletedEventHandler(object sender, CbPolicyGetEnabledCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbPolicyGetEnabledCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbPolicyGetEnabledCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CbQueryCapabilitiesCompletedEventHandler(object sender, CbQueryCapabilitiesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CbQueryCapabilitiesCompletedEventArgs : AsyncCompletedEventArgs {
        internal CbQueryCapabilitiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreAddCertificateCompletedEventHandler(object sender, CertStoreAddCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreAddCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreAddCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreAddKeyCompletedEventHandler(object sender, CertStoreAddKeyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreAddKeyCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreAddKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreEnumerateCertificatesCompletedEventHandler(object sender, CertStoreEnumerateCertificatesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreEnumerateCertificatesCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreEnumerateCertificatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreEnumerateKeysCompletedEventHandler(object sender, CertStoreEnumerateKeysCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreEnumerateKeysCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreEnumerateKeysCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreGetCertificateCompletedEventHandler(object sender, CertStoreGetCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreGetCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreGetCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreGetKeyCompletedEventHandler(object sender, CertStoreGetKeyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreGetKeyCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreGetKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreGetPKCS10RequestCompletedEventHandler(object sender, CertStoreGetPKCS10RequestCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreGetPKCS10RequestCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreGetPKCS10RequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreRemoveCertificateCompletedEventHandler(object sender, CertStoreRemoveCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreRemoveCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreRemoveCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreRemoveKeyCompletedEventHandler(object sender, CertStoreRemoveKeyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreRemoveKeyCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreRemoveKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CertStoreUpdateCertificateCompletedEventHandler(object sender, CertStoreUpdateCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CertStoreUpdateCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal CertStoreUpdateCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void ClearHcbStateCompletedEventHandler(object sender, ClearHcbStateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ClearHcbStateCompletedEventArgs : AsyncCompletedEventArgs {
        internal ClearHcbStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CloseRemoteAccessConnectionCompletedEventHandler(object sender, CloseRemoteAccessConnectionCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CloseRemoteAccessConnectionCompletedEventArgs : AsyncCompletedEventArgs {
        internal CloseRemoteAccessConnectionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CommitChangesCompletedEventHandler(object sender, CommitChangesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CommitChangesCompletedEventArgs : AsyncCompletedEventArgs {
        internal CommitChangesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DeleteCertificateHashEntryCompletedEventHandler(object sender, DeleteCertificateHashEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class DeleteCertificateHashEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteCertificateHashEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DeleteTrustedRootCertificateCompletedEventHandler(object sender, DeleteTrustedRootCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class DeleteTrustedRootCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal DeleteTrustedRootCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnableCertificateHashEntryCompletedEventHandler(object sender, EnableCertificateHashEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnableCertificateHashEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnableCertificateHashEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnableUserInitiatedInterfaceCompletedEventHandler(object sender, EnableUserInitiatedInterfaceCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnableUserInitiatedInterfaceCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnableUserInitiatedInterfaceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnableVpnRoutingCompletedEventHandler(object sender, EnableVpnRoutingCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnableVpnRoutingCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnableVpnRoutingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateCertificateHashEntriesCompletedEventHandler(object sender, EnumerateCertificateHashEntriesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateCertificateHashEntriesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateCertificateHashEntriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateInterfacesCompletedEventHandler(object sender, EnumerateInterfacesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateInterfacesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateInterfacesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateMpServersCompletedEventHandler(object sender, EnumerateMpServersCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateMpServersCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateMpServersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumeratePowerPackagesCompletedEventHandler(object sender, EnumeratePowerPackagesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumeratePowerPackagesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumeratePowerPackagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateRemoteAccessPoliciesCompletedEventHandler(object sender, EnumerateRemoteAccessPoliciesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateRemoteAccessPoliciesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateRemoteAccessPoliciesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateStorageAllocEntriesCompletedEventHandler(object sender, EnumerateStorageAllocEntriesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateStorageAllocEntriesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateStorageAllocEntriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateStorageEaclEntriesCompletedEventHandler(object sender, EnumerateStorageEaclEntriesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateStorageEaclEntriesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateStorageEaclEntriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateTrustedRootCertificatesCompletedEventHandler(object sender, EnumerateTrustedRootCertificatesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateTrustedRootCertificatesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateTrustedRootCertificatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void EnumerateUserAclEntriesCompletedEventHandler(object sender, EnumerateUserAclEntriesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class EnumerateUserAclEntriesCompletedEventArgs : AsyncCompletedEventArgs {
        internal EnumerateUserAclEntriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void ExtendProvisioningPeriodCompletedEventHandler(object sender, ExtendProvisioningPeriodCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ExtendProvisioningPeriodCompletedEventArgs : AsyncCompletedEventArgs {
        internal ExtendProvisioningPeriodCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void Get8021XActiveS0CompletedEventHandler(object sender, Get8021XActiveS0CompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Get8021XActiveS0CompletedEventArgs : AsyncCompletedEventArgs {
        internal Get8021XActiveS0CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void Get8021XPxeTimeoutCompletedEventHandler(object sender, Get8021XPxeTimeoutCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Get8021XPxeTimeoutCompletedEventArgs : AsyncCompletedEventArgs {
        internal Get8021XPxeTimeoutCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void Get8021XWiredProfileCompletedEventHandler(object sender, Get8021XWiredProfileCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Get8021XWiredProfileCompletedEventArgs : AsyncCompletedEventArgs {
        internal Get8021XWiredProfileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetAclEnabledStateCompletedEventHandler(object sender, GetAclEnabledStateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetAclEnabledStateCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetAclEnabledStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetActivePowerPackageCompletedEventHandler(object sender, GetActivePowerPackageCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetActivePowerPackageCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetActivePowerPackageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetAdminAclEntryCompletedEventHandler(object sender, GetAdminAclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetAdminAclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetAdminAclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetCRLCompletedEventHandler(object sender, GetCRLCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetCRLCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetCRLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetCertificateHashEntryCompletedEventHandler(object sender, GetCertificateHashEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetCertificateHashEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetCertificateHashEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetConfigurationServerFQDNCompletedEventHandler(object sender, GetConfigurationServerFQDNCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetConfigurationServerFQDNCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetConfigurationServerFQDNCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetCoreVersionCompletedEventHandler(object sender, GetCoreVersionCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetCoreVersionCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetCoreVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetDefaultPolicyCompletedEventHandler(object sender, GetDefaultPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetDefaultPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetDefaultPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetDigestRealmCompletedEventHandler(object sender, GetDigestRealmCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetDigestRealmCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetDigestRealmCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetDomainNameCompletedEventHandler(object sender, GetDomainNameCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetDomainNameCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetDomainNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetEACStatusCompletedEventHandler(object sender, GetEACStatusCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetEnabledInterfacesCompletedEventHandler(object sender, GetEnabledInterfacesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetEnabledInterfacesCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetEnabledInterfacesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetEnvironmentDetectionCompletedEventHandler(object sender, GetEnvironmentDetectionCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetEnvironmentDetectionCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetEnvironmentDetectionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetGlobalPowerPolicyCompletedEventHandler(object sender, GetGlobalPowerPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetGlobalPowerPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetGlobalPowerPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetGlobalStorageAttributesCompletedEventHandler(object sender, GetGlobalStorageAttributesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetGlobalStorageAttributesCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetGlobalStorageAttributesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetHcbOptionsCompletedEventHandler(object sender, GetHcbOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetHcbOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetHcbOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetHcbStateCompletedEventHandler(object sender, GetHcbStateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetHcbStateCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetHcbStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetHostNameCompletedEventHandler(object sender, GetHostNameCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetHostNameCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetHostNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetInterfaceSettingsCompletedEventHandler(object sender, GetInterfaceSettingsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetInterfaceSettingsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetInterfaceSettingsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetKerberosOptionsCompletedEventHandler(object sender, GetKerberosOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetKerberosOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetKerberosOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetMpServerCompletedEventHandler(object sender, GetMpServerCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetMpServerCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetMpServerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetPingResponseCompletedEventHandler(object sender, GetPingResponseCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetPingResponseCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetPingResponseCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetPkiCapabilitiesCompletedEventHandler(object sender, GetPkiCapabilitiesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetPkiCapabilitiesCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetPkiCapabilitiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetPostureCompletedEventHandler(object sender, GetPostureCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetPostureHashCompletedEventHandler(object sender, GetPostureHashCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetPowerPackageCompletedEventHandler(object sender, GetPowerPackageCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetPowerPackageCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetPowerPackageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetPowerSavingOptionsCompletedEventHandler(object sender, GetPowerSavingOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetPowerSavingOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetPowerSavingOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetProvisioningAuditRecordCompletedEventHandler(object sender, GetProvisioningAuditRecordCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetProvisioningAuditRecordCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetProvisioningAuditRecordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetProvisioningModeCompletedEventHandler(object sender, GetProvisioningModeCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetProvisioningModeCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetProvisioningModeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetProvisioningPIDCompletedEventHandler(object sender, GetProvisioningPIDCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetProvisioningPIDCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetProvisioningPIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetProvisioningServerOTPCompletedEventHandler(object sender, GetProvisioningServerOTPCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetProvisioningServerOTPCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetProvisioningServerOTPCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetRealmAuthOptionsCompletedEventHandler(object sender, GetRealmAuthOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetRealmAuthOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetRealmAuthOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetRemoteAccessPolicyCompletedEventHandler(object sender, GetRemoteAccessPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetRemoteAccessPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetRemoteAccessPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetServerCertificateReqCompletedEventHandler(object sender, GetServerCertificateReqCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetServerCertificateReqCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetServerCertificateReqCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetStorageAllocEntryCompletedEventHandler(object sender, GetStorageAllocEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetStorageAllocEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetStorageAllocEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetStorageEaclEntryCompletedEventHandler(object sender, GetStorageEaclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetStorageEaclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetStorageEaclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetTLSCertificateCompletedEventHandler(object sender, GetTLSCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetTLSCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTLSCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetTLSCredentialsCompletedEventHandler(object sender, GetTLSCredentialsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetTLSCredentialsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTLSCredentialsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetTcpIpParametersCompletedEventHandler(object sender, GetTcpIpParametersCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetTcpIpParametersCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTcpIpParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetTlsOptionsCompletedEventHandler(object sender, GetTlsOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetTlsOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTlsOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetTrustedFqdnCNCompletedEventHandler(object sender, GetTrustedFqdnCNCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetTrustedFqdnCNCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTrustedFqdnCNCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetTrustedRootCertificateCompletedEventHandler(object sender, GetTrustedRootCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetTrustedRootCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetTrustedRootCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetUserAclEntryCompletedEventHandler(object sender, GetUserAclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetUserAclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetUserAclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetUserAclEntryExCompletedEventHandler(object sender, GetUserAclEntryExCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetUserAclEntryExCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetUserAclEntryExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetUserInitiatedInterfaceConfigurationCompletedEventHandler(object sender, GetUserInitiatedInterfaceConfigurationCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetUserInitiatedInterfaceConfigurationCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetUserInitiatedInterfaceConfigurationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetVlanParametersCompletedEventHandler(object sender, GetVlanParametersCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetVlanParametersCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetVlanParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetZeroTouchConfigurationModeCompletedEventHandler(object sender, GetZeroTouchConfigurationModeCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetZeroTouchConfigurationModeCompletedEventArgs : AsyncCompletedEventArgs {
        internal GetZeroTouchConfigurationModeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void PartialUnprovisionCompletedEventHandler(object sender, PartialUnprovisionCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PartialUnprovisionCompletedEventArgs : AsyncCompletedEventArgs {
        internal PartialUnprovisionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void RemoveMpServerCompletedEventHandler(object sender, RemoveMpServerCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RemoveMpServerCompletedEventArgs : AsyncCompletedEventArgs {
        internal RemoveMpServerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void RemoveRemoteAccessPolicyCompletedEventHandler(object sender, RemoveRemoteAccessPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RemoveRemoteAccessPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal RemoveRemoteAccessPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void RemoveStorageEaclEntryCompletedEventHandler(object sender, RemoveStorageEaclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RemoveStorageEaclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal RemoveStorageEaclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void RemoveStorageFpaclEntryCompletedEventHandler(object sender, RemoveStorageFpaclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RemoveStorageFpaclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal RemoveStorageFpaclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void RemoveUserAclEntryCompletedEventHandler(object sender, RemoveUserAclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class RemoveUserAclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal RemoveUserAclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void ResetFlashWearOutProtectionCompletedEventHandler(object sender, ResetFlashWearOutProtectionCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ResetFlashWearOutProtectionCompletedEventArgs : AsyncCompletedEventArgs {
        internal ResetFlashWearOutProtectionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void Set8021XActiveS0CompletedEventHandler(object sender, Set8021XActiveS0CompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Set8021XActiveS0CompletedEventArgs : AsyncCompletedEventArgs {
        internal Set8021XActiveS0CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void Set8021XPxeTimeoutCompletedEventHandler(object sender, Set8021XPxeTimeoutCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Set8021XPxeTimeoutCompletedEventArgs : AsyncCompletedEventArgs {
        internal Set8021XPxeTimeoutCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void Set8021XWiredProfileCompletedEventHandler(object sender, Set8021XWiredProfileCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class Set8021XWiredProfileCompletedEventArgs : AsyncCompletedEventArgs {
        internal Set8021XWiredProfileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetAclEnabledStateCompletedEventHandler(object sender, SetAclEnabledStateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetAclEnabledStateCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetAclEnabledStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetActivePowerPackageCompletedEventHandler(object sender, SetActivePowerPackageCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetActivePowerPackageCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetActivePowerPackageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetAdminAclEntryCompletedEventHandler(object sender, SetAdminAclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetAdminAclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetAdminAclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetAdminAclEntryExCompletedEventHandler(object sender, SetAdminAclEntryExCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetAdminAclEntryExCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetAdminAclEntryExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetCRLCompletedEventHandler(object sender, SetCRLCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetCRLCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetCRLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetConfigurationServerFQDNCompletedEventHandler(object sender, SetConfigurationServerFQDNCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetConfigurationServerFQDNCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetConfigurationServerFQDNCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetDefaultPolicyCompletedEventHandler(object sender, SetDefaultPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetDefaultPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetDefaultPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetDomainNameCompletedEventHandler(object sender, SetDomainNameCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetDomainNameCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetDomainNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetEnabledInterfacesCompletedEventHandler(object sender, SetEnabledInterfacesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetEnabledInterfacesCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetEnabledInterfacesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetEnvironmentDetectionCompletedEventHandler(object sender, SetEnvironmentDetectionCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetEnvironmentDetectionCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetEnvironmentDetectionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetGlobalPowerPolicyCompletedEventHandler(object sender, SetGlobalPowerPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetGlobalPowerPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetGlobalPowerPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetGlobalStorageAttributesCompletedEventHandler(object sender, SetGlobalStorageAttributesCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetGlobalStorageAttributesCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetGlobalStorageAttributesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetHcbOptionsCompletedEventHandler(object sender, SetHcbOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetHcbOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetHcbOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetHostNameCompletedEventHandler(object sender, SetHostNameCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetHostNameCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetHostNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetInterfaceSettingsCompletedEventHandler(object sender, SetInterfaceSettingsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetInterfaceSettingsCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetInterfaceSettingsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetKerberosOptionsCompletedEventHandler(object sender, SetKerberosOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetKerberosOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetKerberosOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetMEBxPasswordCompletedEventHandler(object sender, SetMEBxPasswordCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetMEBxPasswordCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetMEBxPasswordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetPingResponseCompletedEventHandler(object sender, SetPingResponseCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetPingResponseCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetPingResponseCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetPowerSavingOptionsCompletedEventHandler(object sender, SetPowerSavingOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetPowerSavingOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetPowerSavingOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetProvisioningModeCompletedEventHandler(object sender, SetProvisioningModeCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetProvisioningModeCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetProvisioningModeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetProvisioningServerOTPCompletedEventHandler(object sender, SetProvisioningServerOTPCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetProvisioningServerOTPCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetProvisioningServerOTPCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetRealmAuthOptionsCompletedEventHandler(object sender, SetRealmAuthOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetRealmAuthOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetRealmAuthOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetRngKeyCompletedEventHandler(object sender, SetRngKeyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetRngKeyCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetRngKeyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTLSCertificateCompletedEventHandler(object sender, SetTLSCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTLSCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTLSCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTLSCredentialsCompletedEventHandler(object sender, SetTLSCredentialsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTLSCredentialsCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTLSCredentialsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTLSKeyAndCertificateCompletedEventHandler(object sender, SetTLSKeyAndCertificateCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTLSKeyAndCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTLSKeyAndCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTLSPSKCompletedEventHandler(object sender, SetTLSPSKCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTLSPSKCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTLSPSKCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTcpIpParametersCompletedEventHandler(object sender, SetTcpIpParametersCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTcpIpParametersCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTcpIpParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTlsEnabledCompletedEventHandler(object sender, SetTlsEnabledCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTlsEnabledCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTlsEnabledCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTlsOptionsCompletedEventHandler(object sender, SetTlsOptionsCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTlsOptionsCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTlsOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetTrustedFqdnCNCompletedEventHandler(object sender, SetTrustedFqdnCNCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetTrustedFqdnCNCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetTrustedFqdnCNCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetVlanParametersCompletedEventHandler(object sender, SetVlanParametersCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetVlanParametersCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetVlanParametersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetZeroTouchConfigurationModeCompletedEventHandler(object sender, SetZeroTouchConfigurationModeCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SetZeroTouchConfigurationModeCompletedEventArgs : AsyncCompletedEventArgs {
        internal SetZeroTouchConfigurationModeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UnprovisionCompletedEventHandler(object sender, UnprovisionCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UnprovisionCompletedEventArgs : AsyncCompletedEventArgs {
        internal UnprovisionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateCoreFromUrlCompletedEventHandler(object sender, UpdateCoreFromUrlCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdateCoreFromUrlCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateCoreFromUrlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateMpServerCompletedEventHandler(object sender, UpdateMpServerCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdateMpServerCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateMpServerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateRemoteAccessPolicyCompletedEventHandler(object sender, UpdateRemoteAccessPolicyCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdateRemoteAccessPolicyCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateRemoteAccessPolicyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateStorageFpaclEntryCompletedEventHandler(object sender, UpdateStorageFpaclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdateStorageFpaclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateStorageFpaclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateUserAclEntryCompletedEventHandler(object sender, UpdateUserAclEntryCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdateUserAclEntryCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateUserAclEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void UpdateUserAclEntryExCompletedEventHandler(object sender, UpdateUserAclEntryExCompletedEventArgs e);

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UpdateUserAclEntryExCompletedEventArgs : AsyncCompletedEventArgs {
        internal UpdateUserAclEntryExCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState) {
        }
    }
}
