/*
 * Wraps remote SOAP operations on the GSService client; every operation takes a key string first
 * and returns a string, an array or a service data object such as SpecInfoWS. Most operations come
 * in three styles that send the same request: a blocking call through Invoke, a Begin/End pair
 * over BeginInvoke and EndInvoke, and an XxxAsync call through InvokeAsync. An XxxAsync call
 * completes through a lazily created SendOrPostCallback field and a private
 * On...OperationCompleted method that raises the public event. Every style passes the operation
 * name and an object array of arguments in parameter order, and reads the return value from
 * element zero of the results.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    
    
    /// <remarks/>
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetTCCInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTCCInfo(string key) {
            // Invoke blocks until the reply arrives and finds this operation's SOAP settings by
            // the name string, so the string must match the attributed method's name exactly. It
            // wraps key in a GetTCCInfo request element and throws a SoapException if the service
            // answers with a fault.
            object[] results = this.Invoke("GetTCCInfo", new object[] {
                        key});
            // The results array holds the return value first; an absent or nil return element
            // gives null, so callers may receive a null string.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetTCCInfo(string key, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The callback runs when the call ends,
            // possibly on another thread, and asyncState is carried on the returned IAsyncResult.
            return this.BeginInvoke("GetTCCInfo", new object[] {
                        key}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetTCCInfo(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any fault or transport
            // error here rather than in BeginGetTCCInfo. It must receive the IAsyncResult that
            // BeginGetTCCInfo returned.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetTCCInfoAsync(string key) {
            // Forwards a null user state, so handlers see null in UserState and cannot use it to
            // tell apart concurrent GetTCCInfo calls.
            this.GetTCCInfoAsync(key, null);
        }

        /// <remarks/>
        public void GetTCCInfoAsync(string key, object userState) {
            // The delegate is built on first use and reused for every later call on this instance.
            // It is what lets InvokeAsync route the completion to OnGetTCCInfoOperationCompleted.
            if ((this.GetTCCInfoOperationCompleted == null)) {
                this.GetTCCInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTCCInfoOperationCompleted);
            }
            // InvokeAsync returns at once and later posts the callback through the synchronization
            // context captured here, so a call started on a UI thread completes on it. A non-null
            // userState should be unique among calls still pending on this client, because the
            // base class rejects a duplicate.
            this.InvokeAsync("GetTCCInfo", new object[] {
                        key}, this.GetTCCInfoOperationCompleted, userState);
        }
        
        private void OnGetTCCInfoOperationCompleted(object arg) {
            // With no subscriber, the completion is discarded unseen, including any exception held
            // in Error.
            if ((this.GetTCCInfoCompleted != null)) {
                // The argument is the InvokeCompletedEventArgs that InvokeAsync built for this
                // call; its raw Results array is handed straight to the typed event args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied across so a handler can tell why a
                // call ended without a usable result.
                this.GetTCCInfoCompleted(this, new GetTCCInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetFireTCC", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFireTCC(string key, string filingType) {
            // The two arguments are matched to key and filingType by position, and the request
            // elements take the parameter names. Reordering the array or renaming a parameter
            // therefore changes what the service receives.
            object[] results = this.Invoke("GetFireTCC", new object[] {
                        key,
                        filingType});
            // Element zero is cast to string and may be null when the reply carries no value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFireTCC(string key, string filingType, System.AsyncCallback callback, object asyncState) {
            // Uses the same argument array as the blocking form, so both send an identical
            // request.
            return this.BeginInvoke("GetFireTCC", new object[] {
                        key,
                        filingType}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetFireTCC(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult from BeginGetFireTCC; a remote fault is thrown from
            // this call.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetFireTCCAsync(string key, string filingType) {
            // Delegates with a null user state.
            this.GetFireTCCAsync(key, filingType, null);
        }
        
        /// <remarks/>
        public void GetFireTCCAsync(string key, string filingType, object userState) {
            // This operation has its own callback field, separate from GetTCCInfo's, so its
            // completion can only reach GetFireTCCCompleted.
            if ((this.GetFireTCCOperationCompleted == null)) {
                this.GetFireTCCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFireTCCOperationCompleted);
            }
            // Both arguments travel in the same order as in the blocking call; userState comes
            // back unchanged in the completed event.
            this.InvokeAsync("GetFireTCC", new object[] {
                        key,
                        filingType}, this.GetFireTCCOperationCompleted, userState);
        }
        
        private void OnGetFireTCCOperationCompleted(object arg) {
            // Skips all work when nothing has subscribed.
            if ((this.GetFireTCCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw results array, with the return value at index
                // zero.
                this.GetFireTCCCompleted(this, new GetFireTCCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/Get8027TCCInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get8027TCCInfo(string key) {
            // Sends only key; the string return value is read from element zero.
            object[] results = this.Invoke("Get8027TCCInfo", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGet8027TCCInfo(string key, System.AsyncCallback callback, object asyncState) {
            // Starts Get8027TCCInfo without blocking; finish it with EndGet8027TCCInfo.
            return this.BeginInvoke("Get8027TCCInfo", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGet8027TCCInfo(System.IAsyncResult asyncResult) {
            // Blocks until the call ends and rethrows any error the call produced.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Get8027TCCInfoAsync(string key) {
            // Forwards a null user state.
            this.Get8027TCCInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void Get8027TCCInfoAsync(string key, object userState) {
            // The callback delegate is created once per client instance and then reused.
            if ((this.Get8027TCCInfoOperationCompleted == null)) {
                this.Get8027TCCInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet8027TCCInfoOperationCompleted);
            }
            // Completion is routed through Get8027TCCInfoOperationCompleted to
            // OnGet8027TCCInfoOperationCompleted.
            this.InvokeAsync("Get8027TCCInfo", new object[] {
                        key}, this.Get8027TCCInfoOperationCompleted, userState);
        }
        
        private void OnGet8027TCCInfoOperationCompleted(object arg) {
            // With no handler attached, the result or error of this call is lost.
            if ((this.Get8027TCCInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the sender set to this client.
                this.Get8027TCCInfoCompleted(this, new Get8027TCCInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/Get1042TCCInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get1042TCCInfo(string key) {
            // Sends key alone and returns the string the service places in element zero.
            object[] results = this.Invoke("Get1042TCCInfo", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGet1042TCCInfo(string key, System.AsyncCallback callback, object asyncState) {
            // Begin form of Get1042TCCInfo; its IAsyncResult must go to EndGet1042TCCInfo.
            return this.BeginInvoke("Get1042TCCInfo", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGet1042TCCInfo(System.IAsyncResult asyncResult) {
            // Any fault from the remote call is thrown here rather than at Begin time.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Get1042TCCInfoAsync(string key) {
            // Forwards a null user state.
            this.Get1042TCCInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void Get1042TCCInfoAsync(string key, object userState) {
            // The field starts out null and is set once on first use, so later calls skip building
            // the delegate.
            if ((this.Get1042TCCInfoOperationCompleted == null)) {
                this.Get1042TCCInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet1042TCCInfoOperationCompleted);
            }
            // The operation name string, not this method, selects the SOAP settings for the
            // request.
            this.InvokeAsync("Get1042TCCInfo", new object[] {
                        key}, this.Get1042TCCInfoOperationCompleted, userState);
        }
        
        private void OnGet1042TCCInfoOperationCompleted(object arg) {
            // Does nothing without a subscriber.
            if ((this.Get1042TCCInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the results, error, cancel flag and user state into the typed args.
                this.Get1042TCCInfoCompleted(this, new Get1042TCCInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetAuthorizedSpecInfos", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SpecInfoWS[] GetAuthorizedSpecInfos(string key, string companyID) {
            // Sends key and then companyID as string elements; companyID is text on the wire, not
            // a number.
            object[] results = this.Invoke("GetAuthorizedSpecInfos", new object[] {
                        key,
                        companyID});
            // Element zero is cast to a SpecInfoWS array. A reply with no array element gives null
            // and an empty one gives a zero-length array, so callers should handle both.
            return ((SpecInfoWS[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAuthorizedSpecInfos(string key, string companyID, System.AsyncCallback callback, object asyncState) {
            // Starts the same two-argument request without blocking.
            return this.BeginInvoke("GetAuthorizedSpecInfos", new object[] {
                        key,
                        companyID}, callback, asyncState);
        }
        
        /// <remarks/>
        public SpecInfoWS[] EndGetAuthorizedSpecInfos(System.IAsyncResult asyncResult) {
            // Returns the SpecInfoWS array from element zero once the call has finished, or throws
            // its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((SpecInfoWS[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAuthorizedSpecInfosAsync(string key, string companyID) {
            // Forwards a null user state.
            this.GetAuthorizedSpecInfosAsync(key, companyID, null);
        }
        
        /// <remarks/>
        public void GetAuthorizedSpecInfosAsync(string key, string companyID, object userState) {
            // Builds the callback on first use only.
            if ((this.GetAuthorizedSpecInfosOperationCompleted == null)) {
                this.GetAuthorizedSpecInfosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthorizedSpecInfosOperationCompleted);
            }
            // The argument order must stay key, companyID to match the request the blocking form
            // sends.
            this.InvokeAsync("GetAuthorizedSpecInfos", new object[] {
                        key,
                        companyID}, this.GetAuthorizedSpecInfosOperationCompleted, userState);
        }
        
        private void OnGetAuthorizedSpecInfosOperationCompleted(object arg) {
            // Skips building event args when no one is listening.
            if ((this.GetAuthorizedSpecInfosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler reads the array through the typed args built from the raw results.
                this.GetAuthorizedSpecInfosCompleted(this, new GetAuthorizedSpecInfosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetFormSpecGroup", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SpecGroupWS GetFormSpecGroup(string key, string taxtype) {
            // The lowercase parameter name taxtype becomes the request element name, so it must
            // keep the casing the service expects.
            object[] results = this.Invoke("GetFormSpecGroup", new object[] {
                        key,
                        taxtype});
            // Returns a single SpecGroupWS object, which may be null when the reply omits it.
            return ((SpecGroupWS)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormSpecGroup(string key, string taxtype, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetFormSpecGroup with the same key and taxtype order.
            return this.BeginInvoke("GetFormSpecGroup", new object[] {
                        key,
                        taxtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public SpecGroupWS EndGetFormSpecGroup(System.IAsyncResult asyncResult) {
            // Completes the call and casts element zero to SpecGroupWS.
            object[] results = this.EndInvoke(asyncResult);
            return ((SpecGroupWS)(results[0]));
        }
        
        /// <remarks/>
        public void GetFormSpecGroupAsync(string key, string taxtype) {
            // Forwards a null user state.
            this.GetFormSpecGroupAsync(key, taxtype, null);
        }
        
        /// <remarks/>
        public void GetFormSpecGroupAsync(string key, string taxtype, object userState) {
            // Uses a callback field of its own so completions reach only
            // GetFormSpecGroupCompleted.
            if ((this.GetFormSpecGroupOperationCompleted == null)) {
                this.GetFormSpecGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormSpecGroupOperationCompleted);
            }
            // Returns without waiting; the result arrives through the completed event.
            this.InvokeAsync("GetFormSpecGroup", new object[] {
                        key,
                        taxtype}, this.GetFormSpecGroupOperationCompleted, userState);
        }
        
        private void OnGetFormSpecGroupOperationCompleted(object arg) {
            // A completion with no handler is dropped.
            if ((this.GetFormSpecGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormSpecGroupCompleted(this, new GetFormSpecGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetFormSpecInfoWS", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SpecInfoWS GetFormSpecInfoWS(string key, string taxtype, string subtype) {
            // The three strings are positional and share a type, so swapping taxtype and subtype
            // compiles and silently sends a different request.
            object[] results = this.Invoke("GetFormSpecInfoWS", new object[] {
                        key,
                        taxtype,
                        subtype});
            // Returns one SpecInfoWS, the same type the authorized-spec call returns as an array.
            return ((SpecInfoWS)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormSpecInfoWS(string key, string taxtype, string subtype, System.AsyncCallback callback, object asyncState) {
            // Passes the same three arguments in the same order as the blocking call.
            return this.BeginInvoke("GetFormSpecInfoWS", new object[] {
                        key,
                        taxtype,
                        subtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public SpecInfoWS EndGetFormSpecInfoWS(System.IAsyncResult asyncResult) {
            // Rethrows any error of the call, otherwise returns element zero as SpecInfoWS.
            object[] results = this.EndInvoke(asyncResult);
            return ((SpecInfoWS)(results[0]));
        }
        
        /// <remarks/>
        public void GetFormSpecInfoWSAsync(string key, string taxtype, string subtype) {
            // Forwards a null user state.
            this.GetFormSpecInfoWSAsync(key, taxtype, subtype, null);
        }
        
        /// <remarks/>
        public void GetFormSpecInfoWSAsync(string key, string taxtype, string subtype, object userState) {
            // The delegate is cached after its first creation.
            if ((this.GetFormSpecInfoWSOperationCompleted == null)) {
                this.GetFormSpecInfoWSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormSpecInfoWSOperationCompleted);
            }
            // Keep the argument order identical to the blocking form.
            this.InvokeAsync("GetFormSpecInfoWS", new object[] {
                        key,
                        taxtype,
                        subtype}, this.GetFormSpecInfoWSOperationCompleted, userState);
        }
        
        private void OnGetFormSpecInfoWSOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.GetFormSpecInfoWSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormSpecInfoWSCompleted(this, new GetFormSpecInfoWSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetSpecInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SpecInfoWS GetSpecInfo(string key, int specID) {
            // specID is boxed into the object array and sent as an XML integer, so it cannot be
            // null.
            object[] results = this.Invoke("GetSpecInfo", new object[] {
                        key,
                        specID});
            // Returns the SpecInfoWS for the given id from element zero.
            return ((SpecInfoWS)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSpecInfo(string key, int specID, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetSpecInfo; the int is boxed the same way.
            return this.BeginInvoke("GetSpecInfo", new object[] {
                        key,
                        specID}, callback, asyncState);
        }
        
        /// <remarks/>
        public SpecInfoWS EndGetSpecInfo(System.IAsyncResult asyncResult) {
            // Finishes the call and casts element zero to SpecInfoWS.
            object[] results = this.EndInvoke(asyncResult);
            return ((SpecInfoWS)(results[0]));
        }
        
        /// <remarks/>
        public void GetSpecInfoAsync(string key, int specID) {
            // Forwards a null user state.
            this.GetSpecInfoAsync(key, specID, null);
        }
        
        /// <remarks/>
        public void GetSpecInfoAsync(string key, int specID, object userState) {
            // Builds the callback only when the field is still null.
            if ((this.GetSpecInfoOperationCompleted == null)) {
                this.GetSpecInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecInfoOperationCompleted);
            }
            // The completion is posted back through GetSpecInfoOperationCompleted.
            this.InvokeAsync("GetSpecInfo", new object[] {
                        key,
                        specID}, this.GetSpecInfoOperationCompleted, userState);
        }
        
        private void OnGetSpecInfoOperationCompleted(object arg) {
            // A null event means the result is discarded.
            if ((this.GetSpecInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSpecInfoCompleted(this, new GetSpecInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetAvailableSubmitterInfos", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubmitterInfoWS[] GetAvailableSubmitterInfos(string key, int specid) {
            // The parameter is spelled specid here, unlike specID in GetSpecInfo. The request
            // element follows each spelling, so neither can be renamed to match the other without
            // changing the request.
            object[] results = this.Invoke("GetAvailableSubmitterInfos", new object[] {
                        key,
                        specid});
            // Returns an array of SubmitterInfoWS that may be null or empty.
            return ((SubmitterInfoWS[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableSubmitterInfos(string key, int specid, System.AsyncCallback callback, object asyncState) {
            // Begin form with key and specid in the same order.
            return this.BeginInvoke("GetAvailableSubmitterInfos", new object[] {
                        key,
                        specid}, callback, asyncState);
        }
        
        /// <remarks/>
        public SubmitterInfoWS[] EndGetAvailableSubmitterInfos(System.IAsyncResult asyncResult) {
            // Waits for the call if needed, then casts element zero to the submitter array.
            object[] results = this.EndInvoke(asyncResult);
            return ((SubmitterInfoWS[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAvailableSubmitterInfosAsync(string key, int specid) {
            // Forwards a null user state.
            this.GetAvailableSubmitterInfosAsync(key, specid, null);
        }
        
        /// <remarks/>
        public void GetAvailableSubmitterInfosAsync(string key, int specid, object userState) {
            // The callback delegate is created once and reused.
            if ((this.GetAvailableSubmitterInfosOperationCompleted == null)) {
                this.GetAvailableSubmitterInfosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableSubmitterInfosOperationCompleted);
            }
            // Sends the same two arguments as the blocking call.
            this.InvokeAsync("GetAvailableSubmitterInfos", new object[] {
                        key,
                        specid}, this.GetAvailableSubmitterInfosOperationCompleted, userState);
        }
        
        private void OnGetAvailableSubmitterInfosOperationCompleted(object arg) {
            // Skips raising when there are no handlers.
            if ((this.GetAvailableSubmitterInfosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableSubmitterInfosCompleted(this, new GetAvailableSubmitterInfosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetAgencyInfoFromSpecAndFormat", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AgencyInfo GetAgencyInfoFromSpecAndFormat(string key, int SpecID, string Format) {
            // SpecID and Format are capitalized, and those spellings become the request element
            // names. SpecID is an int boxed into the array, and Format is a string.
            object[] results = this.Invoke("GetAgencyInfoFromSpecAndFormat", new object[] {
                        key,
                        SpecID,
                        Format});
            // Returns a single AgencyInfo object from element zero, which may be null.
            return ((AgencyInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAgencyInfoFromSpecAndFormat(string key, int SpecID, string Format, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same three arguments in the same order.
            return this.BeginInvoke("GetAgencyInfoFromSpecAndFormat", new object[] {
                        key,
                        SpecID,
                        Format}, callback, asyncState);
        }
        
        /// <remarks/>
        public AgencyInfo EndGetAgencyInfoFromSpecAndFormat(System.IAsyncResult asyncResult) {
            // Throws any remote error; otherwise returns the AgencyInfo.
            object[] results = this.EndInvoke(asyncResult);
            return ((AgencyInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetAgencyInfoFromSpecAndFormatAsync(string key, int SpecID, string Format) {
            // Forwards a null user state.
            this.GetAgencyInfoFromSpecAndFormatAsync(key, SpecID, Format, null);
        }
        
        /// <remarks/>
        public void GetAgencyInfoFromSpecAndFormatAsync(string key, int SpecID, string Format, object userState) {
            // Creates the callback on first use for this instance.
            if ((this.GetAgencyInfoFromSpecAndFormatOperationCompleted == null)) {
                this.GetAgencyInfoFromSpecAndFormatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgencyInfoFromSpecAndFormatOperationCompleted);
            }
            // Argument order key, SpecID, Format must match the blocking form.
            this.InvokeAsync("GetAgencyInfoFromSpecAndFormat", new object[] {
                        key,
                        SpecID,
                        Format}, this.GetAgencyInfoFromSpecAndFormatOperationCompleted, userState);
        }
        
        private void OnGetAgencyInfoFromSpecAndFormatOperationCompleted(object arg) {
            // Nothing happens here without a subscriber.
            if ((this.GetAgencyInfoFromSpecAndFormatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgencyInfoFromSpecAndFormatCompleted(this, new GetAgencyInfoFromSpecAndFormatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetEPayInformation", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSDataRow[] GetEPayInformation(string key) {
            // Sends only key and receives an array of WSDataRow objects.
            object[] results = this.Invoke("GetEPayInformation", new object[] {
                        key});
            // The cast at index zero yields null if the reply has no rows element.
            return ((WSDataRow[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEPayInformation(string key, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetEPayInformation.
            return this.BeginInvoke("GetEPayInformation", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public WSDataRow[] EndGetEPayInformation(System.IAsyncResult asyncResult) {
            // Ends the call and returns the WSDataRow array, or throws its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((WSDataRow[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEPayInformationAsync(string key) {
            // Forwards a null user state.
            this.GetEPayInformationAsync(key, null);
        }
        
        /// <remarks/>
        public void GetEPayInformationAsync(string key, object userState) {
            // The delegate is built once and cached in its field.
            if ((this.GetEPayInformationOperationCompleted == null)) {
                this.GetEPayInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEPayInformationOperationCompleted);
            }
            // Returns immediately; rows arrive through GetEPayInformationCompleted.
            this.InvokeAsync("GetEPayInformation", new object[] {
                        key}, this.GetEPayInformationOperationCompleted, userState);
        }
        
        private void OnGetEPayInformationOperationCompleted(object arg) {
            // The completion is dropped when no handler is attached.
            if ((this.GetEPayInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEPayInformationCompleted(this, new GetEPayInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetEPayFrequencyInformation", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSDataRow[] GetEPayFrequencyInformation(string key) {
            // Has the same signature and return type as GetEPayInformation; only the operation
            // name string differs, and that string decides which remote operation runs.
            object[] results = this.Invoke("GetEPayFrequencyInformation", new object[] {
                        key});
            // Returns the WSDataRow array from element zero.
            return ((WSDataRow[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEPayFrequencyInformation(string key, System.AsyncCallback callback, object asyncState) {
            // Begin form using the GetEPayFrequencyInformation name.
            return this.BeginInvoke("GetEPayFrequencyInformation", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public WSDataRow[] EndGetEPayFrequencyInformation(System.IAsyncResult asyncResult) {
            // Finishes the call; errors surface here.
            object[] results = this.EndInvoke(asyncResult);
            return ((WSDataRow[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEPayFrequencyInformationAsync(string key) {
            // Forwards a null user state.
            this.GetEPayFrequencyInformationAsync(key, null);
        }
        
        /// <remarks/>
        public void GetEPayFrequencyInformationAsync(string key, object userState) {
            // Uses its own callback field, distinct from the one for GetEPayInformation.
            if ((this.GetEPayFrequencyInformationOperationCompleted == null)) {
                this.GetEPayFrequencyInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEPayFrequencyInformationOperationCompleted);
            }
            // A wrong name string here would send the request as the other e-pay operation.
            this.InvokeAsync("GetEPayFrequencyInformation", new object[] {
                        key}, this.GetEPayFrequencyInformationOperationCompleted, userState);
        }
        
        private void OnGetEPayFrequencyInformationOperationCompleted(object arg) {
            // Raises nothing when there are no subscribers.
            if ((this.GetEPayFrequencyInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEPayFrequencyInformationCompleted(this, new GetEPayFrequencyInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetTaxTypeCode", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTaxTypeCode(string key, string juris, string taxtype, string freqID) {
            // The four string arguments are positional, key, juris, taxtype then freqID, so a
            // swapped pair still compiles but sends different values.
            object[] results = this.Invoke("GetTaxTypeCode", new object[] {
                        key,
                        juris,
                        taxtype,
                        freqID});
            // Returns the code as a string, possibly null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTaxTypeCode(string key, string juris, string taxtype, string freqID, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same four arguments in the same order.
            return this.BeginInvoke("GetTaxTypeCode", new object[] {
                        key,
                        juris,
                        taxtype,
                        freqID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetTaxTypeCode(System.IAsyncResult asyncResult) {
            // Completes the call and returns element zero as string.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaxTypeCodeAsync(string key, string juris, string taxtype, string freqID) {
            // Forwards a null user state.
            this.GetTaxTypeCodeAsync(key, juris, taxtype, freqID, null);
        }
        
        /// <remarks/>
        public void GetTaxTypeCodeAsync(string key, string juris, string taxtype, string freqID, object userState) {
            // Builds the callback once on first use.
            if ((this.GetTaxTypeCodeOperationCompleted == null)) {
                this.GetTaxTypeCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxTypeCodeOperationCompleted);
            }
            // Keep the argument order identical to the blocking form.
            this.InvokeAsync("GetTaxTypeCode", new object[] {
                        key,
                        juris,
                        taxtype,
                        freqID}, this.GetTaxTypeCodeOperationCompleted, userState);
        }
        
        private void OnGetTaxTypeCodeOperationCompleted(object arg) {
            // A completion with no handler goes unobserved.
            if ((this.GetTaxTypeCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxTypeCodeCompleted(this, new GetTaxTypeCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethod("http://www.syvetix.com/webservices/gsservice/GetTXPFormat", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetTXPFormat(string key, string juris, string taxtype) {
            // Sends key, juris and taxtype in that order and blocks until the reply arrives.
            object[] results = this.Invoke("GetTXPFormat", new object[] {
                        key,
                        juris,
                        taxtype});
            // Element zero is cast to a string array, which may be null or empty.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEFileOptionsInternetBulkAsync(string key, SpecInfoWS[] specs, object userState) {
            // The callback field is filled once and then reused for later bulk calls.
            if ((this.GetEFileOptionsInternetBulkOperationCompleted == null)) {
                this.GetEFileOptionsInternetBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEFileOptionsInternetBulkOperationCompleted);
            }
            // The whole specs array is serialized into one request. The operation name string, not
            // this method, selects the SOAP settings used.
            this.InvokeAsync("GetEFileOptionsInternetBulk", new object[] {
                        key,
                        specs}, this.GetEFileOptionsInternetBulkOperationCompleted, userState);
        }
        
        private void OnGetEFileOptionsInternetBulkOperationCompleted(object arg) {
            // With no subscriber, the bulk result and any error are discarded.
            if ((this.GetEFileOptionsInternetBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array goes to the typed args, with the bulk reply at index zero.
                this.GetEFileOptionsInternetBulkCompleted(this, new GetEFileOptionsInternetBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
