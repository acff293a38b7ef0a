/*
 * Sends SOAP requests over HTTP to a remote web service and hands back the deserialized replies,
 * covering usage reporting, authorization checks, storing and confirming submissions, status
 * lookups and uploads. Most operations come in three forms: a blocking call through Invoke, a
 * Begin/End pair on the IAsyncResult pattern, and an event-based Async overload. In the Async
 * form, InvokeAsync later calls a private On...OperationCompleted method, which raises a public
 * ...Completed event. Every form packs its arguments into an object array in declaration order and
 * reads replies from a result array, with the return value at index 0 and any out values after it.
 * Each operation's SendOrPostCallback field is created once, on the first Async call, and reused
 * after that.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Finishes an asynchronous FormsUsageRequest. EndInvoke waits if the reply has not yet
        /// arrived and rethrows any transport or SOAP failure, so the cast below runs only on
        /// success. The cast accepts null, so an empty reply element reaches the caller as a null
        /// string rather than an exception.
        /// </summary>
        public string EndFormsUsageRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion args carry no caller token. Use the longer
        /// overload when several calls may be in flight and their completions must be told apart.
        /// </summary>
        public void FormsUsageRequestAsync(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname) {
            this.FormsUsageRequestAsync(key, companyid, theirid, companyname, taxtype, entities, reportingdate, regcode, acctpackid, regcompanyname, null);
        }
        
        /// <summary>
        /// Starts FormsUsageRequest without blocking. The ten values are serialized by position
        /// onto the request's parameters, so the array must list them in exactly the declared
        /// order. Swapping two entries, for example entities and acctpackid, would send each value
        /// under the other's element name.
        /// </summary>
        public void FormsUsageRequestAsync(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname, object userState) {
            // The completion delegate is built on the first call and cached in the field, so later
            // calls reuse the same SendOrPostCallback.
            if ((this.FormsUsageRequestOperationCompleted == null)) {
                this.FormsUsageRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFormsUsageRequestOperationCompleted);
            }
            // InvokeAsync returns at once and captures the caller's synchronization context. When
            // the call ends, the cached callback is posted through that context, so in a UI
            // application the completion runs on the thread that started the call.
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
        
        /// <summary>
        /// Receives what InvokeAsync posts when FormsUsageRequest ends and forwards it to the
        /// FormsUsageRequestCompleted event as typed event args.
        /// </summary>
        private void OnFormsUsageRequestOperationCompleted(object arg) {
            // The Async form reports its outcome, including any Error, only through this event. If
            // nobody has subscribed, the outcome is dropped here.
            if ((this.FormsUsageRequestCompleted != null)) {
                // The library always posts InvokeCompletedEventArgs to this callback, so the
                // unchecked cast holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed along as the raw reply array, with the return value at index
                // 0. Error, Cancelled and UserState are copied unchanged, so a handler should
                // check Error and Cancelled before using the result.
                this.FormsUsageRequestCompleted(this, new FormsUsageRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute sets the SOAPAction header and the request and response namespaces.
        /// Because the style is Literal and Wrapped, key and companyID are sent as child elements
        /// of one wrapper element named after the operation. Renaming a parameter therefore changes
        /// the element name the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/IsAuthorizedForBinaryStream", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAuthorizedForBinaryStream(string key, int companyID) {
            // The first argument to Invoke must match this C# method's name, because the library
            // looks up the attribute and parameter metadata by that name. Invoke blocks until the
            // reply arrives or the proxy's Timeout elapses, and a SOAP fault surfaces as a
            // SoapException.
            object[] results = this.Invoke("IsAuthorizedForBinaryStream", new object[] {
                        key,
                        companyID});
            // The single return element is deserialized into index 0 and unboxed to bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The returned IAsyncResult must later be passed to EndIsAuthorizedForBinaryStream, which
        /// yields the answer and surfaces any error. asyncState rides along on the IAsyncResult for
        /// the caller's own use.
        /// </summary>
        public System.IAsyncResult BeginIsAuthorizedForBinaryStream(string key, int companyID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsAuthorizedForBinaryStream", new object[] {
                        key,
                        companyID}, callback, asyncState);
        }
        
        /// <summary>
        /// Per the Begin/End pattern, this waits for completion if needed, then unboxes the bool
        /// from index 0 exactly as the blocking form does.
        /// </summary>
        public bool EndIsAuthorizedForBinaryStream(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the overload below with no userState.
        /// </summary>
        public void IsAuthorizedForBinaryStreamAsync(string key, int companyID) {
            this.IsAuthorizedForBinaryStreamAsync(key, companyID, null);
        }
        
        /// <summary>
        /// Runs the authorization check in the background; the answer arrives through
        /// IsAuthorizedForBinaryStreamCompleted rather than as a return value.
        /// </summary>
        public void IsAuthorizedForBinaryStreamAsync(string key, int companyID, object userState) {
            // Lazily creates the completion delegate once per proxy instance, the same way every
            // other Async method here does.
            if ((this.IsAuthorizedForBinaryStreamOperationCompleted == null)) {
                this.IsAuthorizedForBinaryStreamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsAuthorizedForBinaryStreamOperationCompleted);
            }
            // Argument order, key then companyID, must match the blocking form, since all three
            // forms share one server operation.
            this.InvokeAsync("IsAuthorizedForBinaryStream", new object[] {
                        key,
                        companyID}, this.IsAuthorizedForBinaryStreamOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted InvokeCompletedEventArgs into the typed args expected by
        /// IsAuthorizedForBinaryStreamCompleted, doing nothing when that event has no subscriber.
        /// </summary>
        private void OnIsAuthorizedForBinaryStreamOperationCompleted(object arg) {
            if ((this.IsAuthorizedForBinaryStreamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed on, so the bool still sits at index 0 inside it.
                this.IsAuthorizedForBinaryStreamCompleted(this, new IsAuthorizedForBinaryStreamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no input. The wrapped request is an empty element named after the operation, and
        /// the reply carries one EFileInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetEmptyEFileInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EFileInfo GetEmptyEFileInfo() {
            // An empty array, not null, is passed, because the operation declares no parameters.
            object[] results = this.Invoke("GetEmptyEFileInfo", new object[0]);
            // EFileInfo is a reference type, so the cast succeeds even when the reply has no value
            // and the caller receives null.
            return ((EFileInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEmptyEFileInfo(System.AsyncCallback callback, object asyncState) {
            // Starts the parameterless call. Pass the result to EndGetEmptyEFileInfo to obtain the
            // EFileInfo.
            return this.BeginInvoke("GetEmptyEFileInfo", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call and returns the EFileInfo at index 0; failures raised on the server
        /// or in transit are rethrown here.
        /// </summary>
        public EFileInfo EndGetEmptyEFileInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EFileInfo)(results[0]));
        }
        
        public void GetEmptyEFileInfoAsync() {
            this.GetEmptyEFileInfoAsync(null);
        }
        
        /// <summary>
        /// Event-based form of the parameterless call. userState comes back unchanged in the
        /// completion args.
        /// </summary>
        public void GetEmptyEFileInfoAsync(object userState) {
            if ((this.GetEmptyEFileInfoOperationCompleted == null)) {
                this.GetEmptyEFileInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmptyEFileInfoOperationCompleted);
            }
            // The empty argument array mirrors the blocking form.
            this.InvokeAsync("GetEmptyEFileInfo", new object[0], this.GetEmptyEFileInfoOperationCompleted, userState);
        }
        
        private void OnGetEmptyEFileInfoOperationCompleted(object arg) {
            // With no subscriber to GetEmptyEFileInfoCompleted, the fetched EFileInfo is
            // discarded.
            if ((this.GetEmptyEFileInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmptyEFileInfoCompleted(this, new GetEmptyEFileInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Differs from StoreEFileSubmissionEncrypted only by the extra CompName argument and its
        /// own operation name, so the server treats the two as separate operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/StoreEFileSubmissionEncrypted2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StoreEFileSubmissionEncrypted2(string key, EFileInfo einfo, string CompName) {
            // The operation returns nothing, so the result array is ignored. Invoke still blocks
            // until the reply arrives and throws if the server reports a fault.
            this.Invoke("StoreEFileSubmissionEncrypted2", new object[] {
                        key,
                        einfo,
                        CompName});
        }
        
        /// <summary>
        /// Three arguments go in the same order as the blocking form: key, einfo, CompName.
        /// </summary>
        public System.IAsyncResult BeginStoreEFileSubmissionEncrypted2(string key, EFileInfo einfo, string CompName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreEFileSubmissionEncrypted2", new object[] {
                        key,
                        einfo,
                        CompName}, callback, asyncState);
        }
        
        /// <summary>
        /// The return value of EndInvoke is not used. The call is made so the caller waits for
        /// completion and sees any exception.
        /// </summary>
        public void EndStoreEFileSubmissionEncrypted2(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void StoreEFileSubmissionEncrypted2Async(string key, EFileInfo einfo, string CompName) {
            this.StoreEFileSubmissionEncrypted2Async(key, einfo, CompName, null);
        }
        
        /// <summary>
        /// Stores the submission in the background; success or failure is learned only from
        /// StoreEFileSubmissionEncrypted2Completed.
        /// </summary>
        public void StoreEFileSubmissionEncrypted2Async(string key, EFileInfo einfo, string CompName, object userState) {
            if ((this.StoreEFileSubmissionEncrypted2OperationCompleted == null)) {
                this.StoreEFileSubmissionEncrypted2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEFileSubmissionEncrypted2OperationCompleted);
            }
            this.InvokeAsync("StoreEFileSubmissionEncrypted2", new object[] {
                        key,
                        einfo,
                        CompName}, this.StoreEFileSubmissionEncrypted2OperationCompleted, userState);
        }
        
        /// <summary>
        /// There is no return value to wrap, so the plain AsyncCompletedEventArgs is enough.
        /// </summary>
        private void OnStoreEFileSubmissionEncrypted2OperationCompleted(object arg) {
            if ((this.StoreEFileSubmissionEncrypted2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is not passed on; only Error, Cancelled and UserState reach the handler.
                this.StoreEFileSubmissionEncrypted2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument variant: only key and einfo travel in the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/StoreEFileSubmissionEncrypted", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StoreEFileSubmissionEncrypted(string key, EFileInfo einfo) {
            // Blocks until the server acknowledges; nothing is returned.
            this.Invoke("StoreEFileSubmissionEncrypted", new object[] {
                        key,
                        einfo});
        }
        
        /// <summary>
        /// Pair the returned IAsyncResult with EndStoreEFileSubmissionEncrypted to learn whether
        /// the store succeeded.
        /// </summary>
        public System.IAsyncResult BeginStoreEFileSubmissionEncrypted(string key, EFileInfo einfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreEFileSubmissionEncrypted", new object[] {
                        key,
                        einfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Called only for its side effects: it waits for completion and rethrows any error.
        /// </summary>
        public void EndStoreEFileSubmissionEncrypted(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void StoreEFileSubmissionEncryptedAsync(string key, EFileInfo einfo) {
            this.StoreEFileSubmissionEncryptedAsync(key, einfo, null);
        }
        
        /// <summary>
        /// The completion delegate is cached on first use; later calls reuse it.
        /// </summary>
        public void StoreEFileSubmissionEncryptedAsync(string key, EFileInfo einfo, object userState) {
            if ((this.StoreEFileSubmissionEncryptedOperationCompleted == null)) {
                this.StoreEFileSubmissionEncryptedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEFileSubmissionEncryptedOperationCompleted);
            }
            this.InvokeAsync("StoreEFileSubmissionEncrypted", new object[] {
                        key,
                        einfo}, this.StoreEFileSubmissionEncryptedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises StoreEFileSubmissionEncryptedCompleted with a non-generic args object, because
        /// this operation yields no data.
        /// </summary>
        private void OnStoreEFileSubmissionEncryptedOperationCompleted(object arg) {
            if ((this.StoreEFileSubmissionEncryptedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreEFileSubmissionEncryptedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument store under its own operation name. The blocking, Begin and Async forms
        /// below all target this same operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/StoreEFileSubmission", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StoreEFileSubmission(string key, EFileInfo einfo) {
            // The empty reply is discarded. A server fault still turns into an exception here.
            this.Invoke("StoreEFileSubmission", new object[] {
                        key,
                        einfo});
        }
        
        /// <summary>
        /// Same argument order as the blocking form: key, then einfo.
        /// </summary>
        public System.IAsyncResult BeginStoreEFileSubmission(string key, EFileInfo einfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreEFileSubmission", new object[] {
                        key,
                        einfo}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is called to finish the call and surface any error.
        /// </summary>
        public void EndStoreEFileSubmission(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void StoreEFileSubmissionAsync(string key, EFileInfo einfo) {
            this.StoreEFileSubmissionAsync(key, einfo, null);
        }
        
        /// <summary>
        /// Background store; the outcome is reported through StoreEFileSubmissionCompleted.
        /// </summary>
        public void StoreEFileSubmissionAsync(string key, EFileInfo einfo, object userState) {
            if ((this.StoreEFileSubmissionOperationCompleted == null)) {
                this.StoreEFileSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEFileSubmissionOperationCompleted);
            }
            this.InvokeAsync("StoreEFileSubmission", new object[] {
                        key,
                        einfo}, this.StoreEFileSubmissionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards only Error, Cancelled and UserState, since the reply has no result.
        /// </summary>
        private void OnStoreEFileSubmissionOperationCompleted(object arg) {
            if ((this.StoreEFileSubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreEFileSubmissionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three parameters as StoreEFileSubmissionEncrypted2, sent under a different
        /// operation name. Which one is called decides which server operation runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/StoreEFileSubmission2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StoreEFileSubmission2(string key, EFileInfo einfo, string CompName) {
            // Argument order key, einfo, CompName is the order in which the wrapper's child
            // elements are written.
            this.Invoke("StoreEFileSubmission2", new object[] {
                        key,
                        einfo,
                        CompName});
        }
        
        /// <summary>
        /// Begin counterpart. Pass the IAsyncResult to EndStoreEFileSubmission2.
        /// </summary>
        public System.IAsyncResult BeginStoreEFileSubmission2(string key, EFileInfo einfo, string CompName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreEFileSubmission2", new object[] {
                        key,
                        einfo,
                        CompName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the store and rethrows any failure; there is no value to return.
        /// </summary>
        public void EndStoreEFileSubmission2(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void StoreEFileSubmission2Async(string key, EFileInfo einfo, string CompName) {
            this.StoreEFileSubmission2Async(key, einfo, CompName, null);
        }
        
        /// <summary>
        /// Event-based store. Pass a distinct userState per call to tell overlapping completions
        /// apart.
        /// </summary>
        public void StoreEFileSubmission2Async(string key, EFileInfo einfo, string CompName, object userState) {
            if ((this.StoreEFileSubmission2OperationCompleted == null)) {
                this.StoreEFileSubmission2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEFileSubmission2OperationCompleted);
            }
            this.InvokeAsync("StoreEFileSubmission2", new object[] {
                        key,
                        einfo,
                        CompName}, this.StoreEFileSubmission2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when StoreEFileSubmission2Completed has no subscriber, so an Error
        /// from the call goes unseen.
        /// </summary>
        private void OnStoreEFileSubmission2OperationCompleted(object arg) {
            if ((this.StoreEFileSubmission2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreEFileSubmission2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another three-argument store under its own operation name. The string in the attribute,
        /// the string passed to Invoke and this method's name must all agree.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/StoreEFileSubmission3", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StoreEFileSubmission3(string key, EFileInfo einfo, string CompName) {
            // Blocks until completion; the empty result is dropped.
            this.Invoke("StoreEFileSubmission3", new object[] {
                        key,
                        einfo,
                        CompName});
        }
        
        /// <summary>
        /// Begin counterpart taking the same three values in the same order.
        /// </summary>
        public System.IAsyncResult BeginStoreEFileSubmission3(string key, EFileInfo einfo, string CompName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StoreEFileSubmission3", new object[] {
                        key,
                        einfo,
                        CompName}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call, rethrowing any error.
        /// </summary>
        public void EndStoreEFileSubmission3(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void StoreEFileSubmission3Async(string key, EFileInfo einfo, string CompName) {
            this.StoreEFileSubmission3Async(key, einfo, CompName, null);
        }
        
        /// <summary>
        /// Background form; its result is reported through StoreEFileSubmission3Completed.
        /// </summary>
        public void StoreEFileSubmission3Async(string key, EFileInfo einfo, string CompName, object userState) {
            if ((this.StoreEFileSubmission3OperationCompleted == null)) {
                this.StoreEFileSubmission3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreEFileSubmission3OperationCompleted);
            }
            this.InvokeAsync("StoreEFileSubmission3", new object[] {
                        key,
                        einfo,
                        CompName}, this.StoreEFileSubmission3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in AsyncCompletedEventArgs, since the operation returns no data.
        /// </summary>
        private void OnStoreEFileSubmission3OperationCompleted(object arg) {
            if ((this.StoreEFileSubmission3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreEFileSubmission3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Shares the key, einfo, CompName signature with the store operations but targets its own
        /// server operation, and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SendEFileConfirmation3", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendEFileConfirmation3(string key, EFileInfo einfo, string CompName) {
            // A void reply still requires a full round trip, and faults are thrown here.
            this.Invoke("SendEFileConfirmation3", new object[] {
                        key,
                        einfo,
                        CompName});
        }
        
        /// <summary>
        /// Begin counterpart. Pass the IAsyncResult to EndSendEFileConfirmation3.
        /// </summary>
        public System.IAsyncResult BeginSendEFileConfirmation3(string key, EFileInfo einfo, string CompName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendEFileConfirmation3", new object[] {
                        key,
                        einfo,
                        CompName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits and rethrows; nothing is returned.
        /// </summary>
        public void EndSendEFileConfirmation3(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SendEFileConfirmation3Async(string key, EFileInfo einfo, string CompName) {
            this.SendEFileConfirmation3Async(key, einfo, CompName, null);
        }
        
        /// <summary>
        /// Event-based form, reported through SendEFileConfirmation3Completed.
        /// </summary>
        public void SendEFileConfirmation3Async(string key, EFileInfo einfo, string CompName, object userState) {
            if ((this.SendEFileConfirmation3OperationCompleted == null)) {
                this.SendEFileConfirmation3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendEFileConfirmation3OperationCompleted);
            }
            this.InvokeAsync("SendEFileConfirmation3", new object[] {
                        key,
                        einfo,
                        CompName}, this.SendEFileConfirmation3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards only error, cancel state and userState, since there is no result value.
        /// </summary>
        private void OnSendEFileConfirmation3OperationCompleted(object arg) {
            if ((this.SendEFileConfirmation3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendEFileConfirmation3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends key and einfo and gets back a single DateTime.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetLastEFileSubmission", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetLastEFileSubmission(string key, EFileInfo einfo) {
            // The whole EFileInfo object is serialized as one element of the request.
            object[] results = this.Invoke("GetLastEFileSubmission", new object[] {
                        key,
                        einfo});
            // DateTime is a value type, so this cast unboxes. A reply whose index 0 held null
            // instead of a DateTime would throw rather than yield a default date.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Begin counterpart. Pass the IAsyncResult to EndGetLastEFileSubmission.
        /// </summary>
        public System.IAsyncResult BeginGetLastEFileSubmission(string key, EFileInfo einfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLastEFileSubmission", new object[] {
                        key,
                        einfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the reply and unboxes the DateTime at index 0, the same way the blocking form
        /// does.
        /// </summary>
        public System.DateTime EndGetLastEFileSubmission(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        public void GetLastEFileSubmissionAsync(string key, EFileInfo einfo) {
            this.GetLastEFileSubmissionAsync(key, einfo, null);
        }
        
        /// <summary>
        /// Background form. The DateTime arrives inside the completion args' Results.
        /// </summary>
        public void GetLastEFileSubmissionAsync(string key, EFileInfo einfo, object userState) {
            if ((this.GetLastEFileSubmissionOperationCompleted == null)) {
                this.GetLastEFileSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastEFileSubmissionOperationCompleted);
            }
            this.InvokeAsync("GetLastEFileSubmission", new object[] {
                        key,
                        einfo}, this.GetLastEFileSubmissionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses a typed args class because, unlike the store calls, this operation carries a value
        /// back.
        /// </summary>
        private void OnGetLastEFileSubmissionOperationCompleted(object arg) {
            if ((this.GetLastEFileSubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastEFileSubmissionCompleted(this, new GetLastEFileSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends three strings and gets back a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/StartServerAppRunning", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StartServerAppRunning(string key, string appName, string appFullPath) {
            // The values go in the order key, appName, appFullPath, matching the declared
            // parameters element for element.
            object[] results = this.Invoke("StartServerAppRunning", new object[] {
                        key,
                        appName,
                        appFullPath});
            // The bool at index 0 is the operation's only output.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin counterpart taking the same three values in the same order.
        /// </summary>
        public System.IAsyncResult BeginStartServerAppRunning(string key, string appName, string appFullPath, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StartServerAppRunning", new object[] {
                        key,
                        appName,
                        appFullPath}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed and unboxes the bool result.
        /// </summary>
        public bool EndStartServerAppRunning(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void StartServerAppRunningAsync(string key, string appName, string appFullPath) {
            this.StartServerAppRunningAsync(key, appName, appFullPath, null);
        }
        
        /// <summary>
        /// Event-based form, reported through StartServerAppRunningCompleted.
        /// </summary>
        public void StartServerAppRunningAsync(string key, string appName, string appFullPath, object userState) {
            if ((this.StartServerAppRunningOperationCompleted == null)) {
                this.StartServerAppRunningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartServerAppRunningOperationCompleted);
            }
            this.InvokeAsync("StartServerAppRunning", new object[] {
                        key,
                        appName,
                        appFullPath}, this.StartServerAppRunningOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed args are built so the handler can get at the bool inside Results.
        /// </summary>
        private void OnStartServerAppRunningOperationCompleted(object arg) {
            if ((this.StartServerAppRunningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartServerAppRunningCompleted(this, new StartServerAppRunningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless query that returns a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetGenericStatusNew", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetGenericStatusNew() {
            // An empty argument array, because no input is declared.
            object[] results = this.Invoke("GetGenericStatusNew", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Parameterless Begin. Only the callback and state are supplied.
        /// </summary>
        public System.IAsyncResult BeginGetGenericStatusNew(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGenericStatusNew", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the bool once the call completes.
        /// </summary>
        public bool EndGetGenericStatusNew(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void GetGenericStatusNewAsync() {
            this.GetGenericStatusNewAsync(null);
        }
        
        /// <summary>
        /// Background form with an optional caller token.
        /// </summary>
        public void GetGenericStatusNewAsync(object userState) {
            if ((this.GetGenericStatusNewOperationCompleted == null)) {
                this.GetGenericStatusNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGenericStatusNewOperationCompleted);
            }
            this.InvokeAsync("GetGenericStatusNew", new object[0], this.GetGenericStatusNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing happens if GetGenericStatusNewCompleted has no subscriber.
        /// </summary>
        private void OnGetGenericStatusNewOperationCompleted(object arg) {
            if ((this.GetGenericStatusNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGenericStatusNewCompleted(this, new GetGenericStatusNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The out parameters are not sent. Only submissionid goes in the request, and names and
        /// vals are filled from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetGenericEFileStatus", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetGenericEFileStatus(string submissionid, out string[] names, out string[] vals) {
            // The request array holds just submissionid, because out parameters have no request
            // element.
            object[] results = this.Invoke("GetGenericEFileStatus", new object[] {
                        submissionid});
            // Out values follow the return value in declaration order: index 1 is names and index
            // 2 is vals. For a reply of true, ["a","b"], ["1","2"], the method returns true with
            // names = ["a","b"] and vals = ["1","2"]. The two arrays are returned separately, and
            // nothing in this code checks that their lengths match.
            names = ((string[])(results[1]));
            vals = ((string[])(results[2]));
            // Both out parameters must be assigned before this return, which is why they are read
            // first.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin takes only submissionid; the out arrays come back later through
        /// EndGetGenericEFileStatus.
        /// </summary>
        public System.IAsyncResult BeginGetGenericEFileStatus(string submissionid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGenericEFileStatus", new object[] {
                        submissionid}, callback, asyncState);
        }
        
        /// <summary>
        /// Same index mapping as the blocking form: 0 holds the bool, 1 the names array and 2 the
        /// vals array.
        /// </summary>
        public bool EndGetGenericEFileStatus(System.IAsyncResult asyncResult, out string[] names, out string[] vals) {
            object[] results = this.EndInvoke(asyncResult);
            names = ((string[])(results[1]));
            vals = ((string[])(results[2]));
            return ((bool)(results[0]));
        }
        
        public void GetGenericEFileStatusAsync(string submissionid) {
            this.GetGenericEFileStatusAsync(submissionid, null);
        }
        
        /// <summary>
        /// Event-based form. The reply array, with the same three slots, reaches
        /// GetGenericEFileStatusCompleted through its args.
        /// </summary>
        public void GetGenericEFileStatusAsync(string submissionid, object userState) {
            if ((this.GetGenericEFileStatusOperationCompleted == null)) {
                this.GetGenericEFileStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGenericEFileStatusOperationCompleted);
            }
            this.InvokeAsync("GetGenericEFileStatus", new object[] {
                        submissionid}, this.GetGenericEFileStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw Results array, so a handler finds the bool at index 0 and the two arrays
        /// at 1 and 2.
        /// </summary>
        private void OnGetGenericEFileStatusOperationCompleted(object arg) {
            if ((this.GetGenericEFileStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGenericEFileStatusCompleted(this, new GetGenericEFileStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends four values and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/Upload94xSubmission", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Upload94xSubmission(string key, EFileInfo einfo, string themedCompanyName, string themedSupportName) {
            // Order matters: key, einfo, themedCompanyName, themedSupportName are matched to the
            // request elements by position.
            object[] results = this.Invoke("Upload94xSubmission", new object[] {
                        key,
                        einfo,
                        themedCompanyName,
                        themedSupportName});
            // The int at index 0 is unboxed; a missing value here would throw rather than default
            // to zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin counterpart taking the same four values in the same order.
        /// </summary>
        public System.IAsyncResult BeginUpload94xSubmission(string key, EFileInfo einfo, string themedCompanyName, string themedSupportName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Upload94xSubmission", new object[] {
                        key,
                        einfo,
                        themedCompanyName,
                        themedSupportName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the upload to finish, rethrows any failure, and returns the unboxed int.
        /// </summary>
        public int EndUpload94xSubmission(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the overload below with a null userState.
        /// </summary>
        public void Upload94xSubmissionAsync(string key, EFileInfo einfo, string themedCompanyName, string themedSupportName) {
            this.Upload94xSubmissionAsync(key, einfo, themedCompanyName, themedSupportName, null);
        }
        
        /// <summary>
        /// Starts the upload in the background, caching the completion delegate on first use.
        /// </summary>
        public void Upload94xSubmissionAsync(string key, EFileInfo einfo, string themedCompanyName, string themedSupportName, object userState) {
            if ((this.Upload94xSubmissionOperationCompleted == null)) {
                this.Upload94xSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpload94xSubmissionOperationCompleted);
            }
            // Hands the packed arguments to InvokeAsync, which calls back through
            // Upload94xSubmissionOperationCompleted when the reply or an error arrives.
            this.InvokeAsync("Upload94xSubmission", new object[] {
                        key,
                        einfo,
                        themedCompanyName,
                        themedSupportName}, this.Upload94xSubmissionOperationCompleted, userState);
        }
    }
}
