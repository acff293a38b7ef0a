#pragma warning disable 1591

namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event SendCompletedEventHandler SendCompleted;
        
        /// <remarks/>
        public event UploadFileCompletedEventHandler UploadFileCompleted;
        
        /// <remarks/>
        public event UploadFileWithPostCompletedEventHandler UploadFileWithPostCompleted;
        
        /// <remarks/>
        public event testAccessCompletedEventHandler testAccessCompleted;
        
        /// <remarks/>
        public event UploadOneFileCompletedEventHandler UploadOneFileCompleted;
        
        /// <remarks/>
        public event UploadOneFileWithPostCompletedEventHandler UploadOneFileWithPostCompleted;
        
        /// <remarks/>
        public event UploadPartialFileCompletedEventHandler UploadPartialFileCompleted;
        
        /// <remarks/>
        public event UploadPartialFileWithPostCompletedEventHandler UploadPartialFileWithPostCompleted;
        
        /// <remarks/>
        public event GetSqlUpdatesCompletedEventHandler GetSqlUpdatesCompleted;
        
        /// <remarks/>
        public event GetSupportedFilingDeadlinesCompletedEventHandler GetSupportedFilingDeadlinesCompleted;
        
        /// <remarks/>
        public event GetIs1099BasicCompletedEventHandler GetIs1099BasicCompleted;
        
        /// <remarks/>
        public event GetTen99BoxesCompletedEventHandler GetTen99BoxesCompleted;
        
        /// <remarks/>
        public event GetTen99WithholdingBoxCompletedEventHandler GetTen99WithholdingBoxCompleted;
        
        /// <remarks/>
        public event Include1099CompletedEventHandler Include1099Completed;
        
        /// <remarks/>
        public event Get1099BoxMinsCompletedEventHandler Get1099BoxMinsCompleted;
        
        /// <remarks/>
        public event GetVendorBoxesCompletedEventHandler GetVendorBoxesCompleted;
        
        /// <remarks/>
        public event GetCompanyAdvancedPasswordCompletedEventHandler GetCompanyAdvancedPasswordCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceRegistrationInfo GetRegistrationInfo(string key, string companyname, string regkey, string theirID, out string error) {
            // Invoke finds this method by the given name and pairs the array with its
            // in-parameters by position, so the array must list key, companyname, regkey and
            // theirID in their declared order. The call blocks until the reply is parsed, and it
            // throws on a SOAP fault or a transport error.
            object[] results = this.Invoke("GetRegistrationInfo", new object[] {
                        key,
                        companyname,
                        regkey,
                        theirID});
            // The reply array holds the return value at index 0, followed by the out parameters in
            // declared order, so the service's error text is at index 1.
            error = ((string)(results[1]));
            // Casting a null element gives null, not an exception, so an absent registration
            // object reaches the caller as null.
            return ((ServiceRegistrationInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRegistrationInfo(string key, string companyname, string regkey, string theirID, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The callback and asyncState are passed
            // through, and the caller must later hand the returned IAsyncResult to
            // EndGetRegistrationInfo to get the answer.
            return this.BeginInvoke("GetRegistrationInfo", new object[] {
                        key,
                        companyname,
                        regkey,
                        theirID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceRegistrationInfo EndGetRegistrationInfo(System.IAsyncResult asyncResult, out string error) {
            // EndInvoke waits if the request is still running and rethrows any failure from it. It
            // then returns the same array layout as the blocking call.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking call, index 1 is the out parameter and index 0 is the return
            // value.
            error = ((string)(results[1]));
            return ((ServiceRegistrationInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetRegistrationInfoAsync(string key, string companyname, string regkey, string theirID) {
            // Passes a null user state, so overlapping calls made this way cannot be told apart in
            // the completed handler.
            this.GetRegistrationInfoAsync(key, companyname, regkey, theirID, null);
        }
        
        /// <remarks/>
        public void GetRegistrationInfoAsync(string key, string companyname, string regkey, string theirID, object userState) {
            // The callback delegate is built once and cached in the field, so later calls reuse it
            // instead of allocating a new one.
            if ((this.GetRegistrationInfoOperationCompleted == null)) {
                this.GetRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistrationInfoOperationCompleted);
            }
            // InvokeAsync starts the request and later posts the cached callback with the
            // userState through the AsyncOperation created for this call. Completion therefore
            // reaches OnGetRegistrationInfoOperationCompleted on the context that was current when
            // the call started.
            this.InvokeAsync("GetRegistrationInfo", new object[] {
                        key,
                        companyname,
                        regkey,
                        theirID}, this.GetRegistrationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each async request when it finishes, whether the request succeeded, failed
        /// or was cancelled.
        /// </summary>
        private void OnGetRegistrationInfoOperationCompleted(object arg) {
            // With no subscribers, the outcome is dropped, including any error, because nothing
            // else receives it.
            if ((this.GetRegistrationInfoCompleted != null)) {
                // The argument posted by InvokeAsync is an InvokeCompletedEventArgs, and the cast
                // exposes its Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results, error, cancel flag and user state are copied into this
                // operation's own args type, and the event is raised with this proxy as sender.
                this.GetRegistrationInfoCompleted(this, new GetRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/RefreshFormRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceFormRegistrationInfo RefreshFormRegistrationInfo(string key, ServiceFormRegistrationInfo oldinfo) {
            // The whole ServiceFormRegistrationInfo passed as oldinfo is serialized into the
            // request alongside key, and the method returns the object built from the reply.
            object[] results = this.Invoke("RefreshFormRegistrationInfo", new object[] {
                        key,
                        oldinfo});
            // This operation has no out parameters, so the reply array carries only the return
            // value at index 0.
            return ((ServiceFormRegistrationInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRefreshFormRegistrationInfo(string key, ServiceFormRegistrationInfo oldinfo, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the refresh. The IAsyncResult must go to
            // EndRefreshFormRegistrationInfo to read the refreshed object.
            return this.BeginInvoke("RefreshFormRegistrationInfo", new object[] {
                        key,
                        oldinfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceFormRegistrationInfo EndRefreshFormRegistrationInfo(System.IAsyncResult asyncResult) {
            // Blocks if the request has not finished and rethrows its failure before the cast
            // below.
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceFormRegistrationInfo)(results[0]));
        }
        
        /// <remarks/>
        public void RefreshFormRegistrationInfoAsync(string key, ServiceFormRegistrationInfo oldinfo) {
            // Same as the overload below, with a null user state.
            this.RefreshFormRegistrationInfoAsync(key, oldinfo, null);
        }
        
        /// <remarks/>
        public void RefreshFormRegistrationInfoAsync(string key, ServiceFormRegistrationInfo oldinfo, object userState) {
            // The callback is created lazily on first use and shared by every later refresh call.
            if ((this.RefreshFormRegistrationInfoOperationCompleted == null)) {
                this.RefreshFormRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshFormRegistrationInfoOperationCompleted);
            }
            // The completion is posted to OnRefreshFormRegistrationInfoOperationCompleted along
            // with the caller's userState.
            this.InvokeAsync("RefreshFormRegistrationInfo", new object[] {
                        key,
                        oldinfo}, this.RefreshFormRegistrationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an async refresh finishes, in every outcome.
        /// </summary>
        private void OnRefreshFormRegistrationInfoOperationCompleted(object arg) {
            // Without a subscriber, the refreshed object and any error are discarded.
            if ((this.RefreshFormRegistrationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base args into the refresh-specific args type and raises the event.
                this.RefreshFormRegistrationInfoCompleted(this, new RefreshFormRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetFormRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceFormRegistrationInfo[] GetFormRegistrationInfo(string key, int parentcompanyid, string theirid) {
            // parentcompanyid is boxed into the object array and sent as an XML integer, while key
            // and theirid go as text.
            object[] results = this.Invoke("GetFormRegistrationInfo", new object[] {
                        key,
                        parentcompanyid,
                        theirid});
            // The reply's array is returned as is. With XmlSerializer, an absent array element
            // deserializes to null, so callers should not assume a non-null array.
            return ((ServiceFormRegistrationInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormRegistrationInfo(string key, int parentcompanyid, string theirid, System.AsyncCallback callback, object asyncState) {
            // Starts the lookup without blocking. Pass the IAsyncResult to
            // EndGetFormRegistrationInfo to collect the array.
            return this.BeginInvoke("GetFormRegistrationInfo", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceFormRegistrationInfo[] EndGetFormRegistrationInfo(System.IAsyncResult asyncResult) {
            // Waits for the request and rethrows its failure, then reads the array from index 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceFormRegistrationInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFormRegistrationInfoAsync(string key, int parentcompanyid, string theirid) {
            // Delegates to the overload below with no user state.
            this.GetFormRegistrationInfoAsync(key, parentcompanyid, theirid, null);
        }
        
        /// <remarks/>
        public void GetFormRegistrationInfoAsync(string key, int parentcompanyid, string theirid, object userState) {
            // The completion delegate is built once and reused by every later call.
            if ((this.GetFormRegistrationInfoOperationCompleted == null)) {
                this.GetFormRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormRegistrationInfoOperationCompleted);
            }
            // Queues the request, and the result is delivered through
            // OnGetFormRegistrationInfoOperationCompleted.
            this.InvokeAsync("GetFormRegistrationInfo", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, this.GetFormRegistrationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked when the async lookup finishes, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnGetFormRegistrationInfoOperationCompleted(object arg) {
            // With no subscriber, the result and any error are dropped.
            if ((this.GetFormRegistrationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base args into the operation's own type before raising the event.
                this.GetFormRegistrationInfoCompleted(this, new GetFormRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetFormRegistrationInfo2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceFormRegistrationInfo2[] GetFormRegistrationInfo2(string key, int parentcompanyid, string theirid) {
            // Takes the same arguments as GetFormRegistrationInfo but calls a separate SOAP
            // action. It returns ServiceFormRegistrationInfo2 records, so results from the two
            // calls are not interchangeable.
            object[] results = this.Invoke("GetFormRegistrationInfo2", new object[] {
                        key,
                        parentcompanyid,
                        theirid});
            // The cast must match the array type the serializer built for this method's return,
            // which is ServiceFormRegistrationInfo2[].
            return ((ServiceFormRegistrationInfo2[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormRegistrationInfo2(string key, int parentcompanyid, string theirid, System.AsyncCallback callback, object asyncState) {
            // Starts the second lookup without blocking. Collect the result with
            // EndGetFormRegistrationInfo2.
            return this.BeginInvoke("GetFormRegistrationInfo2", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceFormRegistrationInfo2[] EndGetFormRegistrationInfo2(System.IAsyncResult asyncResult) {
            // Blocks until the reply is parsed and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceFormRegistrationInfo2[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFormRegistrationInfo2Async(string key, int parentcompanyid, string theirid) {
            // Passes a null user state to the overload below.
            this.GetFormRegistrationInfo2Async(key, parentcompanyid, theirid, null);
        }
        
        /// <remarks/>
        public void GetFormRegistrationInfo2Async(string key, int parentcompanyid, string theirid, object userState) {
            // The delegate for this operation is cached separately from the one for
            // GetFormRegistrationInfo, so each completion reaches its own handler.
            if ((this.GetFormRegistrationInfo2OperationCompleted == null)) {
                this.GetFormRegistrationInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormRegistrationInfo2OperationCompleted);
            }
            // The caller's userState comes back unchanged in the completed event args.
            this.InvokeAsync("GetFormRegistrationInfo2", new object[] {
                        key,
                        parentcompanyid,
                        theirid}, this.GetFormRegistrationInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once for each finished async request of this operation.
        /// </summary>
        private void OnGetFormRegistrationInfo2OperationCompleted(object arg) {
            // Nothing happens when the event has no subscribers.
            if ((this.GetFormRegistrationInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackages the base args as GetFormRegistrationInfo2CompletedEventArgs and
                // raises the event.
                this.GetFormRegistrationInfo2Completed(this, new GetFormRegistrationInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends ten values in the listed order and returns the service's reply as a single string.
        /// companyid, entities and acctpackid travel as XML integers, while reportingdate is plain
        /// text, so its format is whatever the caller builds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/FormsUsageRequest", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname) {
            // The array order must match the parameter order of this method, because Invoke pairs
            // values with parameters by position.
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
            // The operation has no out parameters, so the string reply is the only element.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts FormsUsageRequest without blocking and returns the IAsyncResult from BeginInvoke.
        /// The reply is read by handing that handle to the base EndInvoke and taking element 0 as a
        /// string.
        /// </summary>
        public System.IAsyncResult BeginFormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name and argument order as the blocking call, so both send
            // the same request.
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
    }
}

#pragma warning restore 1591
