namespace Syvetix.Forms.com.syvetix.www1 {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GSServiceSoap", Namespace="http://www.syvetix.com/webservices/gsservice/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[][]))]
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetRegistrationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshFormRegistrationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormRegistrationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormRegistrationInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback FormsUsageRequestOperationCompleted;
        
        private GetRegistrationInfoCompletedEventHandler GetRegistrationInfoCompletedEvent;
        
        private RefreshFormRegistrationInfoCompletedEventHandler RefreshFormRegistrationInfoCompletedEvent;
        
        private GetFormRegistrationInfoCompletedEventHandler GetFormRegistrationInfoCompletedEvent;
        
        private GetFormRegistrationInfo2CompletedEventHandler GetFormRegistrationInfo2CompletedEvent;
        
        private FormsUsageRequestCompletedEventHandler FormsUsageRequestCompletedEvent;
        
        private testAccessCompletedEventHandler testAccessCompletedEvent;
        
        private UploadOneFileCompletedEventHandler UploadOneFileCompletedEvent;
        
        private UploadOneFileWithPostCompletedEventHandler UploadOneFileWithPostCompletedEvent;
        
        private UploadPartialFileCompletedEventHandler UploadPartialFileCompletedEvent;
        
        private UploadPartialFileWithPostCompletedEventHandler UploadPartialFileWithPostCompletedEvent;
        
        private GetSqlUpdatesCompletedEventHandler GetSqlUpdatesCompletedEvent;
        
        private GetSupportedFilingDeadlinesCompletedEventHandler GetSupportedFilingDeadlinesCompletedEvent;
        
        private GetIs1099BasicCompletedEventHandler GetIs1099BasicCompletedEvent;
        
        private GetTen99BoxesCompletedEventHandler GetTen99BoxesCompletedEvent;
        
        private GetTen99WithholdingBoxCompletedEventHandler GetTen99WithholdingBoxCompletedEvent;
        
        private Include1099CompletedEventHandler Include1099CompletedEvent;
        
        private Get1099BoxMinsCompletedEventHandler Get1099BoxMinsCompletedEvent;
        
        private GetVendorBoxesCompletedEventHandler GetVendorBoxesCompletedEvent;
        
        private GetCompanyAdvancedPasswordCompletedEventHandler GetCompanyAdvancedPasswordCompletedEvent;
        
        public event testAccessCompletedEventHandler testAccessCompleted {
            add {
                this.testAccessCompletedEvent = ((testAccessCompletedEventHandler)(System.Delegate.Combine(this.testAccessCompletedEvent, value)));
            }
            remove {
                this.testAccessCompletedEvent = ((testAccessCompletedEventHandler)(System.Delegate.Remove(this.testAccessCompletedEvent, value)));
            }
        }
        
        public event UploadOneFileCompletedEventHandler UploadOneFileCompleted {
            add {
                this.UploadOneFileCompletedEvent = ((UploadOneFileCompletedEventHandler)(System.Delegate.Combine(this.UploadOneFileCompletedEvent, value)));
            }
            remove {
                this.UploadOneFileCompletedEvent = ((UploadOneFileCompletedEventHandler)(System.Delegate.Remove(this.UploadOneFileCompletedEvent, value)));
            }
        }
        
        public event UploadOneFileWithPostCompletedEventHandler UploadOneFileWithPostCompleted {
            add {
                this.UploadOneFileWithPostCompletedEvent = ((UploadOneFileWithPostCompletedEventHandler)(System.Delegate.Combine(this.UploadOneFileWithPostCompletedEvent, value)));
            }
            remove {
                this.UploadOneFileWithPostCompletedEvent = ((UploadOneFileWithPostCompletedEventHandler)(System.Delegate.Remove(this.UploadOneFileWithPostCompletedEvent, value)));
            }
        }
        
        public event UploadPartialFileCompletedEventHandler UploadPartialFileCompleted {
            add {
                this.UploadPartialFileCompletedEvent = ((UploadPartialFileCompletedEventHandler)(System.Delegate.Combine(this.UploadPartialFileCompletedEvent, value)));
            }
            remove {
                this.UploadPartialFileCompletedEvent = ((UploadPartialFileCompletedEventHandler)(System.Delegate.Remove(this.UploadPartialFileCompletedEvent, value)));
            }
        }
        
        public event UploadPartialFileWithPostCompletedEventHandler UploadPartialFileWithPostCompleted {
            add {
                this.UploadPartialFileWithPostCompletedEvent = ((UploadPartialFileWithPostCompletedEventHandler)(System.Delegate.Combine(this.UploadPartialFileWithPostCompletedEvent, value)));
            }
            remove {
                this.UploadPartialFileWithPostCompletedEvent = ((UploadPartialFileWithPostCompletedEventHandler)(System.Delegate.Remove(this.UploadPartialFileWithPostCompletedEvent, value)));
            }
        }
        
        public event GetSqlUpdatesCompletedEventHandler GetSqlUpdatesCompleted {
            add {
                this.GetSqlUpdatesCompletedEvent = ((GetSqlUpdatesCompletedEventHandler)(System.Delegate.Combine(this.GetSqlUpdatesCompletedEvent, value)));
            }
            remove {
                this.GetSqlUpdatesCompletedEvent = ((GetSqlUpdatesCompletedEventHandler)(System.Delegate.Remove(this.GetSqlUpdatesCompletedEvent, value)));
            }
        }
        
        public event GetSupportedFilingDeadlinesCompletedEventHandler GetSupportedFilingDeadlinesCompleted {
            add {
                this.GetSupportedFilingDeadlinesCompletedEvent = ((GetSupportedFilingDeadlinesCompletedEventHandler)(System.Delegate.Combine(this.GetSupportedFilingDeadlinesCompletedEvent, value)));
            }
            remove {
                this.GetSupportedFilingDeadlinesCompletedEvent = ((GetSupportedFilingDeadlinesCompletedEventHandler)(System.Delegate.Remove(this.GetSupportedFilingDeadlinesCompletedEvent, value)));
            }
        }
        
        public event GetIs1099BasicCompletedEventHandler GetIs1099BasicCompleted {
            add {
                this.GetIs1099BasicCompletedEvent = ((GetIs1099BasicCompletedEventHandler)(System.Delegate.Combine(this.GetIs1099BasicCompletedEvent, value)));
            }
            remove {
                this.GetIs1099BasicCompletedEvent = ((GetIs1099BasicCompletedEventHandler)(System.Delegate.Remove(this.GetIs1099BasicCompletedEvent, value)));
            }
        }
        
        public event GetTen99BoxesCompletedEventHandler GetTen99BoxesCompleted {
            add {
                this.GetTen99BoxesCompletedEvent = ((GetTen99BoxesCompletedEventHandler)(System.Delegate.Combine(this.GetTen99BoxesCompletedEvent, value)));
            }
            remove {
                this.GetTen99BoxesCompletedEvent = ((GetTen99BoxesCompletedEventHandler)(System.Delegate.Remove(this.GetTen99BoxesCompletedEvent, value)));
            }
        }
        
        public event GetTen99WithholdingBoxCompletedEventHandler GetTen99WithholdingBoxCompleted {
            add {
                this.GetTen99WithholdingBoxCompletedEvent = ((GetTen99WithholdingBoxCompletedEventHandler)(System.Delegate.Combine(this.GetTen99WithholdingBoxCompletedEvent, value)));
            }
            remove {
                this.GetTen99WithholdingBoxCompletedEvent = ((GetTen99WithholdingBoxCompletedEventHandler)(System.Delegate.Remove(this.GetTen99WithholdingBoxCompletedEvent, value)));
            }
        }
        
        public event Include1099CompletedEventHandler Include1099Completed {
            add {
                this.Include1099CompletedEvent = ((Include1099CompletedEventHandler)(System.Delegate.Combine(this.Include1099CompletedEvent, value)));
            }
            remove {
                this.Include1099CompletedEvent = ((Include1099CompletedEventHandler)(System.Delegate.Remove(this.Include1099CompletedEvent, value)));
            }
        }
        
        public event Get1099BoxMinsCompletedEventHandler Get1099BoxMinsCompleted {
            add {
                this.Get1099BoxMinsCompletedEvent = ((Get1099BoxMinsCompletedEventHandler)(System.Delegate.Combine(this.Get1099BoxMinsCompletedEvent, value)));
            }
            remove {
                this.Get1099BoxMinsCompletedEvent = ((Get1099BoxMinsCompletedEventHandler)(System.Delegate.Remove(this.Get1099BoxMinsCompletedEvent, value)));
            }
        }
        
        public event GetVendorBoxesCompletedEventHandler GetVendorBoxesCompleted {
            add {
                this.GetVendorBoxesCompletedEvent = ((GetVendorBoxesCompletedEventHandler)(System.Delegate.Combine(this.GetVendorBoxesCompletedEvent, value)));
            }
            remove {
                this.GetVendorBoxesCompletedEvent = ((GetVendorBoxesCompletedEventHandler)(System.Delegate.Remove(this.GetVendorBoxesCompletedEvent, value)));
            }
        }
        
        public event GetCompanyAdvancedPasswordCompletedEventHandler GetCompanyAdvancedPasswordCompleted {
            add {
                this.GetCompanyAdvancedPasswordCompletedEvent = ((GetCompanyAdvancedPasswordCompletedEventHandler)(System.Delegate.Combine(this.GetCompanyAdvancedPasswordCompletedEvent, value)));
            }
            remove {
                this.GetCompanyAdvancedPasswordCompletedEvent = ((GetCompanyAdvancedPasswordCompletedEventHandler)(System.Delegate.Remove(this.GetCompanyAdvancedPasswordCompletedEvent, value)));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceRegistrationInfo GetRegistrationInfo(string key, string companyname, string regkey, string theirID, out string error) {
            object[] results = this.Invoke("GetRegistrationInfo", new object[] {
                        key,
                        companyname,
                        regkey,
                        theirID});
            error = ((string)(results[1]));
            return ((ServiceRegistrationInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRegistrationInfo(string key, string companyname, string regkey, string theirID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRegistrationInfo", new object[] {
                        key,
                        companyname,
                        regkey,
                        theirID}, callback, asyncState);
        }
        
        public ServiceRegistrationInfo EndGetRegistrationInfo(System.IAsyncResult asyncResult, out string error) {
            object[] results = this.EndInvoke(asyncResult);
            error = ((string)(results[1]));
            return ((ServiceRegistrationInfo)(results[0]));
        }
        
        public void GetRegistrationInfoAsync(string key, string companyname, string regkey, string theirID) {
            this.GetRegistrationInfoAsync(key, companyname, regkey, theirID, null);
        }
        
        public void GetRegistrationInfoAsync(string key, string companyname, string regkey, string theirID, object userState) {
            if ((this.GetRegistrationInfoOperationCompleted == null)) {
                this.GetRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistrationInfoOperationCompleted);
            }
            this.InvokeAsync("GetRegistrationInfo", new object[] {
                        key,
                        companyname,
                        regkey,
                        theirID}, this.GetRegistrationInfoOperationCompleted, userState);
        }
        
        private void OnGetRegistrationInfoOperationCompleted(object arg) {
            if ((this.GetRegistrationInfoCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegistrationInfoCompletedEvent(this, new GetRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/RefreshFormRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceFormRegistrationInfo RefreshFormRegistrationInfo(string key, ServiceFormRegistrationInfo oldinfo) {
            object[] results = this.Invoke("RefreshFormRegistrationInfo", new object[] {
                        key,
                        oldinfo});
            return ((ServiceFormRegistrationInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginRefreshFormRegistrationInfo(string key, ServiceFormRegistrationInfo oldinfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RefreshFormRegistrationInfo", new object[] {
                        key,
                        oldinfo}, callback, asyncState);
        }
        
        public ServiceFormRegistrationInfo EndRefreshFormRegistrationInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceFormRegistrationInfo)(results[0]));
        }
        
        public void RefreshFormRegistrationInfoAsync(string key, ServiceFormRegistrationInfo oldinfo) {
            this.RefreshFormRegistrationInfoAsync(key, oldinfo, null);
        }
        
        public void RefreshFormRegistrationInfoAsync(string key, ServiceFormRegistrationInfo oldinfo, object userState) {
            if ((this.RefreshFormRegistrationInfoOperationCompleted == null)) {
                this.RefreshFormRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshFormRegistrationInfoOperationCompleted);
            }
            this.InvokeAsync("RefreshFormRegistrationInfo", new object[] {
                        key,
                        oldinfo}, this.RefreshFormRegistrationInfoOperationCompleted, userState);
        }
        
        private void OnRefreshFormRegistrationInfoOperationCompleted(object arg) {
            if ((this.RefreshFormRegistrationInfoCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshFormRegistrationInfoCompletedEvent(this, new RefreshFormRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetFormRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceFormRegistrationInfo[] GetFormRegistrationInfo(string key, int parentcompanyid, string theirid) {
            object[] results = this.Invoke("GetFormRegistrationInfo", new object[] {
                        key,
                        parentcompanyid,
                        theirid});
            return ((ServiceFormRegistrationInfo[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFormRegistrationInfo(string key, int parentcompanyid, string theirid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormRegistrationInfo", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, callback, asyncState);
        }
        
        public ServiceFormRegistrationInfo[] EndGetFormRegistrationInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceFormRegistrationInfo[])(results[0]));
        }
        
        public void GetFormRegistrationInfoAsync(string key, int parentcompanyid, string theirid) {
            this.GetFormRegistrationInfoAsync(key, parentcompanyid, theirid, null);
        }
        
        public void GetFormRegistrationInfoAsync(string key, int parentcompanyid, string theirid, object userState) {
            if ((this.GetFormRegistrationInfoOperationCompleted == null)) {
                this.GetFormRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormRegistrationInfoOperationCompleted);
            }
            this.InvokeAsync("GetFormRegistrationInfo", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, this.GetFormRegistrationInfoOperationCompleted, userState);
        }
        
        private void OnGetFormRegistrationInfoOperationCompleted(object arg) {
            if ((this.GetFormRegistrationInfoCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormRegistrationInfoCompletedEvent(this, new GetFormRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetFormRegistrationInfo2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceFormRegistrationInfo2[] GetFormRegistrationInfo2(string key, int parentcompanyid, string theirid) {
            object[] results = this.Invoke("GetFormRegistrationInfo2", new object[] {
                        key,
                        parentcompanyid,
                        theirid});
            return ((ServiceFormRegistrationInfo2[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFormRegistrationInfo2(string key, int parentcompanyid, string theirid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormRegistrationInfo2", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, callback, asyncState);
        }
        
        public ServiceFormRegistrationInfo2[] EndGetFormRegistrationInfo2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceFormRegistrationInfo2[])(results[0]));
        }
        
        public void GetFormRegistrationInfo2Async(string key, int parentcompanyid, string theirid) {
            this.GetFormRegistrationInfo2Async(key, parentcompanyid, theirid, null);
        }
        
        public void GetFormRegistrationInfo2Async(string key, int parentcompanyid, string theirid, object userState) {
            if ((this.GetFormRegistrationInfo2OperationCompleted == null)) {
                this.GetFormRegistrationInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormRegistrationInfo2OperationCompleted);
            }
            this.InvokeAsync("GetFormRegistrationInfo2", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, this.GetFormRegistrationInfo2OperationCompleted, userState);
        }
        
        private void OnGetFormRegistrationInfo2OperationCompleted(object arg) {
            if ((this.GetFormRegistrationInfo2CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormRegistrationInfo2CompletedEvent(this, new GetFormRegistrationInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/FormsUsageRequest", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname) {
            object[] results = this.Invoke("FormsUsageRequest", new object[] {
                        key,
                        companyid,
                        theirid,
                        companyname,
                        taxtype,
                        entities,
                        reportingdate,
                        regcode,
                        acctpackid,
                        regcompanyname});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginFormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FormsUsageRequest", new object[] {
                        key,
                        companyid,
                        theirid,
                        companyname,
                        taxtype,
                        entities,
                        reportingdate,
                        regcode,
                        acctpackid,
                        regcompanyname}, callback, asyncState);
        }
        
        public string EndFormsUsageRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void FormsUsageRequestAsync(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname) {
            this.FormsUsageRequestAsync(key, companyid, theirid, companyname, taxtype, entities, reportingdate, regcode, acctpackid, regcompanyname, null);
        }
        
        public void FormsUsageRequestAsync(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname, object userState) {
            if ((this.FormsUsageRequestOperationCompleted == null)) {
                this.FormsUsageRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFormsUsageRequestOperationCompleted);
            }
            this.InvokeAsync("FormsUsageRequest", new object[] {
                        key,
                        companyid,
                        theirid,
                        companyname,
                        taxtype,
                        entities,
                        reportingdate,
                        regcode,
                        acctpackid,
                        regcompanyname}, this.FormsUsageRequestOperationCompleted, userState);
        }
        
        private void OnFormsUsageRequestOperationCompleted(object arg) {
            if ((this.FormsUsageRequestCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FormsUsageRequestCompletedEvent(this, new FormsUsageRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/IsAuthorizedForBinaryStream", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAuthorizedForBinaryStream(string key, int companyID) {
            object[] results = this.Invoke("IsAuthorizedForBinaryStream", new object[] {
                        key,
                        companyID});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsAuthorizedForBinaryStream(string key, int companyID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsAuthorizedForBinaryStream", new object[] {
                        key,
                        companyID}, callback, asyncState);
        }
        
        public bool EndIsAuthorizedForBinaryStream(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsAuthorizedForBinaryStreamAsync(string key, int companyID) {
            this.IsAuthorizedForBinaryStreamAsync(key, companyID, null);
        }
    }
}
