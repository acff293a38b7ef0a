/*
 * Client-side calls to a SOAP web service for garnishment registration, garnishment and fee rules,
 * garnishment setup, SDUInfo records and table descriptions. Most operations come in up to three
 * forms: a blocking method routed through Invoke, a Begin/End pair over BeginInvoke/EndInvoke, and
 * an event-based Async method whose completion passes through a private On...OperationCompleted
 * handler that raises the public ...Completed event. Each form packs the arguments into an object
 * array in parameter order, names the operation by string, and reads the return value from element
 * 0 of the result array with a cast to the declared type. The per-operation state these members
 * share is one SendOrPostCallback field, built on the first Async call and reused, and the
 * matching Completed event.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the GetSpecialInfo request without blocking and returns an IAsyncResult that must
        /// later be handed to EndGetSpecialInfo; callback runs once the response arrives, and
        /// asyncState comes back through IAsyncResult.AsyncState. The array order key, packageid
        /// must follow the operation's parameter order, because the values are paired with
        /// parameters by position when the request is serialized.
        /// </summary>
        public System.IAsyncResult BeginGetSpecialInfo(string key, int packageid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSpecialInfo", new object[] {
                        key,
                        packageid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request begun by BeginGetSpecialInfo has finished, and any transport
        /// error or SOAP fault is thrown here rather than from the Begin call. It must receive the
        /// IAsyncResult returned by that Begin call.
        /// </summary>
        public object[] EndGetSpecialInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is the operation's return value; it is cast to object[], so the caller
            // gets untyped items and must cast each one itself.
            return ((object[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. Pending event-based calls on one proxy instance are tracked by
        /// userState across all operations, so a second null-state call started on this proxy
        /// before the first completes is rejected with an ArgumentException.
        /// </summary>
        public void GetSpecialInfoAsync(string key, int packageid) {
            this.GetSpecialInfoAsync(key, packageid, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives later through GetSpecialInfoCompleted, on the
        /// synchronization context that was current when this method was called (for example, a
        /// forms UI thread).
        /// </summary>
        public void GetSpecialInfoAsync(string key, int packageid, object userState) {
            // The delegate is created once per proxy instance and then reused by every later call
            // to this operation, so repeated calls share one callback.
            if ((this.GetSpecialInfoOperationCompleted == null)) {
                this.GetSpecialInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecialInfoOperationCompleted);
            }
            // userState travels with the request and is handed back in the event args. It must be
            // unique among calls still pending on this proxy, because a duplicate makes
            // InvokeAsync throw instead of starting the request.
            this.InvokeAsync("GetSpecialInfo", new object[] {
                        key,
                        packageid}, this.GetSpecialInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after InvokeAsync finishes, with arg holding the base class's
        /// InvokeCompletedEventArgs: the result array, any exception, the cancelled flag and the
        /// caller's userState. When no handler is subscribed, the outcome, including any error, is
        /// dropped without notice.
        /// </summary>
        private void OnGetSpecialInfoOperationCompleted(object arg) {
            if ((this.GetSpecialInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw result array is wrapped unchanged; errors are not thrown here, so a
                // handler has to check Error or Cancelled before using the result.
                this.GetSpecialInfoCompleted(this, new GetSpecialInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute supplies the SOAPAction header and the request and response namespaces.
        /// With Literal use and Wrapped style, the arguments become child elements of one wrapper
        /// element named after the operation. The Begin/End and Async members below pass the same
        /// operation name, so they reuse this metadata.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetWSGarnishmentRegistrationInfo" +
            "", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGarnishmentRegistrationInfo GetWSGarnishmentRegistrationInfo(string webkey, string regkey) {
            // Invoke sends the request and waits for the reply. A SOAP fault from the server
            // surfaces as a SoapException and a transport failure as a WebException, so in either
            // case nothing is returned.
            object[] results = this.Invoke("GetWSGarnishmentRegistrationInfo", new object[] {
                        webkey,
                        regkey});
            // If the response omits the return element or marks it nil, this cast yields null, and
            // callers must allow for that.
            return ((WSGarnishmentRegistrationInfo)(results[0]));
        }
        
        /// <summary>
        /// Same request as GetWSGarnishmentRegistrationInfo but non-blocking; webkey and regkey
        /// must stay in this order to match the attributed method.
        /// </summary>
        public System.IAsyncResult BeginGetWSGarnishmentRegistrationInfo(string webkey, string regkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWSGarnishmentRegistrationInfo", new object[] {
                        webkey,
                        regkey}, callback, asyncState);
        }
        
        /// <summary>
        /// Throws whatever error the request met, and casts element 0 the same way as the blocking
        /// call, so a missing result comes back as null.
        /// </summary>
        public WSGarnishmentRegistrationInfo EndGetWSGarnishmentRegistrationInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WSGarnishmentRegistrationInfo)(results[0]));
        }
        
        /// <summary>
        /// Null userState here too, so only one null-state call may be pending at a time on this
        /// proxy instance.
        /// </summary>
        public void GetWSGarnishmentRegistrationInfoAsync(string webkey, string regkey) {
            this.GetWSGarnishmentRegistrationInfoAsync(webkey, regkey, null);
        }
        
        /// <summary>
        /// The completion delegate is shared by every call to this operation on this instance;
        /// results are matched to calls only through userState.
        /// </summary>
        public void GetWSGarnishmentRegistrationInfoAsync(string webkey, string regkey, object userState) {
            if ((this.GetWSGarnishmentRegistrationInfoOperationCompleted == null)) {
                this.GetWSGarnishmentRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWSGarnishmentRegistrationInfoOperationCompleted);
            }
            this.InvokeAsync("GetWSGarnishmentRegistrationInfo", new object[] {
                        webkey,
                        regkey}, this.GetWSGarnishmentRegistrationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion argument into the operation-specific event args,
        /// which expose the WSGarnishmentRegistrationInfo result in typed form.
        /// </summary>
        private void OnGetWSGarnishmentRegistrationInfoOperationCompleted(object arg) {
            if ((this.GetWSGarnishmentRegistrationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWSGarnishmentRegistrationInfoCompleted(this, new GetWSGarnishmentRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as GetWSGarnishmentRegistrationInfo with an extra employees count, which is
        /// sent as an integer element after regkey. The result is a separate
        /// WSGarnishmentRegistrationInfo2 type, so the two operations' results are not
        /// interchangeable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetWSGarnishmentRegistrationInfo2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGarnishmentRegistrationInfo2 GetWSGarnishmentRegistrationInfo2(string webkey, string regkey, int employees) {
            // The three values are boxed into the argument array in parameter order; employees is
            // passed through unchanged and unchecked, so zero or negative counts reach the service
            // as given.
            object[] results = this.Invoke("GetWSGarnishmentRegistrationInfo2", new object[] {
                        webkey,
                        regkey,
                        employees});
            return ((WSGarnishmentRegistrationInfo2)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of GetWSGarnishmentRegistrationInfo2; pass the returned IAsyncResult
        /// to EndGetWSGarnishmentRegistrationInfo2.
        /// </summary>
        public System.IAsyncResult BeginGetWSGarnishmentRegistrationInfo2(string webkey, string regkey, int employees, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWSGarnishmentRegistrationInfo2", new object[] {
                        webkey,
                        regkey,
                        employees}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in, rethrows any fault, and yields null when the response has
        /// no return value.
        /// </summary>
        public WSGarnishmentRegistrationInfo2 EndGetWSGarnishmentRegistrationInfo2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WSGarnishmentRegistrationInfo2)(results[0]));
        }
        
        public void GetWSGarnishmentRegistrationInfo2Async(string webkey, string regkey, int employees) {
            this.GetWSGarnishmentRegistrationInfo2Async(webkey, regkey, employees, null);
        }
        
        /// <summary>
        /// Lazily builds the shared completion delegate, then queues the request with the caller's
        /// userState for matching in GetWSGarnishmentRegistrationInfo2Completed.
        /// </summary>
        public void GetWSGarnishmentRegistrationInfo2Async(string webkey, string regkey, int employees, object userState) {
            if ((this.GetWSGarnishmentRegistrationInfo2OperationCompleted == null)) {
                this.GetWSGarnishmentRegistrationInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWSGarnishmentRegistrationInfo2OperationCompleted);
            }
            this.InvokeAsync("GetWSGarnishmentRegistrationInfo2", new object[] {
                        webkey,
                        regkey,
                        employees}, this.GetWSGarnishmentRegistrationInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetWSGarnishmentRegistrationInfo2Completed only when a handler is attached;
        /// otherwise the reply and any error are discarded.
        /// </summary>
        private void OnGetWSGarnishmentRegistrationInfo2OperationCompleted(object arg) {
            if ((this.GetWSGarnishmentRegistrationInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWSGarnishmentRegistrationInfo2Completed(this, new GetWSGarnishmentRegistrationInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches the rules for one combination of state, garnishment type and pay frequency.
        /// state goes as a string, and garType and payFrequency as integers whose codes pass
        /// through unchanged, so their meaning is set by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetGarnishmentRules", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GarnishmentRules GetGarnishmentRules(string webkey, string state, int garType, int payFrequency) {
            // Argument order webkey, state, garType, payFrequency must match the operation's
            // parameters, because serialization pairs them by position.
            object[] results = this.Invoke("GetGarnishmentRules", new object[] {
                        webkey,
                        state,
                        garType,
                        payFrequency});
            return ((GarnishmentRules)(results[0]));
        }

        /// <summary>
        /// Begin half of the asynchronous pair; the four arguments are packed in the same order as
        /// the blocking call.
        /// </summary>
        public System.IAsyncResult BeginGetGarnishmentRules(string webkey, string state, int garType, int payFrequency, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGarnishmentRules", new object[] {
                        webkey,
                        state,
                        garType,
                        payFrequency}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows any error from the call; the cast gives null when no GarnishmentRules
        /// element came back.
        /// </summary>
        public GarnishmentRules EndGetGarnishmentRules(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GarnishmentRules)(results[0]));
        }
        
        public void GetGarnishmentRulesAsync(string webkey, string state, int garType, int payFrequency) {
            this.GetGarnishmentRulesAsync(webkey, state, garType, payFrequency, null);
        }
        
        /// <summary>
        /// Queues the request on the event-based path; completion is reported through
        /// GetGarnishmentRulesCompleted on the context captured here.
        /// </summary>
        public void GetGarnishmentRulesAsync(string webkey, string state, int garType, int payFrequency, object userState) {
            if ((this.GetGarnishmentRulesOperationCompleted == null)) {
                this.GetGarnishmentRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGarnishmentRulesOperationCompleted);
            }
            this.InvokeAsync("GetGarnishmentRules", new object[] {
                        webkey,
                        state,
                        garType,
                        payFrequency}, this.GetGarnishmentRulesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to GetGarnishmentRulesCompleted, nothing observes the result,
        /// including a failure.
        /// </summary>
        private void OnGetGarnishmentRulesOperationCompleted(object arg) {
            if ((this.GetGarnishmentRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGarnishmentRulesCompleted(this, new GetGarnishmentRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same four arguments as GetGarnishmentRules but calls a separate operation and
        /// returns GarnishmentFeeRules, so fee rules and garnishment rules are fetched in two round
        /// trips.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetGarnishmentFeeRules", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GarnishmentFeeRules GetGarnishmentFeeRules(string webkey, string state, int garType, int payFrequency) {
            // Blocks until the fee rules arrive; faults and network errors are thrown instead of
            // returning a value.
            object[] results = this.Invoke("GetGarnishmentFeeRules", new object[] {
                        webkey,
                        state,
                        garType,
                        payFrequency});
            return ((GarnishmentFeeRules)(results[0]));
        }
        
        /// <summary>
        /// Starts GetGarnishmentFeeRules without blocking, with arguments in the same order as the
        /// synchronous form.
        /// </summary>
        public System.IAsyncResult BeginGetGarnishmentFeeRules(string webkey, string state, int garType, int payFrequency, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGarnishmentFeeRules", new object[] {
                        webkey,
                        state,
                        garType,
                        payFrequency}, callback, asyncState);
        }
        
        /// <summary>
        /// Pair this only with the IAsyncResult from BeginGetGarnishmentFeeRules; element 0 is cast
        /// to GarnishmentFeeRules.
        /// </summary>
        public GarnishmentFeeRules EndGetGarnishmentFeeRules(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GarnishmentFeeRules)(results[0]));
        }
        
        public void GetGarnishmentFeeRulesAsync(string webkey, string state, int garType, int payFrequency) {
            this.GetGarnishmentFeeRulesAsync(webkey, state, garType, payFrequency, null);
        }
        
        /// <summary>
        /// Builds the shared completion callback on first use, then sends the request tagged with
        /// userState.
        /// </summary>
        public void GetGarnishmentFeeRulesAsync(string webkey, string state, int garType, int payFrequency, object userState) {
            if ((this.GetGarnishmentFeeRulesOperationCompleted == null)) {
                this.GetGarnishmentFeeRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGarnishmentFeeRulesOperationCompleted);
            }
            this.InvokeAsync("GetGarnishmentFeeRules", new object[] {
                        webkey,
                        state,
                        garType,
                        payFrequency}, this.GetGarnishmentFeeRulesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the untyped completion data in GetGarnishmentFeeRulesCompletedEventArgs before
        /// raising the event.
        /// </summary>
        private void OnGetGarnishmentFeeRulesOperationCompleted(object arg) {
            if ((this.GetGarnishmentFeeRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGarnishmentFeeRulesCompleted(this, new GetGarnishmentFeeRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation here that takes no arguments, so the wrapper element of the request
        /// is sent empty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetDailyFreq", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDailyFreq() {
            // An empty array is passed rather than null, matching the operation's zero parameters.
            object[] results = this.Invoke("GetDailyFreq", new object[0]);
            // Unboxing to int needs element 0 to hold a boxed int; a null there would throw
            // NullReferenceException instead of giving 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The Begin call also sends an empty argument array; only the callback and state differ
        /// from the blocking form.
        /// </summary>
        public System.IAsyncResult BeginGetDailyFreq(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDailyFreq", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the int in the same way as GetDailyFreq, so an empty result fails here as well.
        /// </summary>
        public int EndGetDailyFreq(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetDailyFreqAsync() {
            this.GetDailyFreqAsync(null);
        }
        
        /// <summary>
        /// Creates the completion delegate once, then sends the request with no arguments and the
        /// caller's userState.
        /// </summary>
        public void GetDailyFreqAsync(object userState) {
            if ((this.GetDailyFreqOperationCompleted == null)) {
                this.GetDailyFreqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDailyFreqOperationCompleted);
            }
            this.InvokeAsync("GetDailyFreq", new object[0], this.GetDailyFreqOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDailyFreqCompleted with typed args when a handler is attached; otherwise the
        /// reply is dropped.
        /// </summary>
        private void OnGetDailyFreqOperationCompleted(object arg) {
            if ((this.GetDailyFreqCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDailyFreqCompleted(this, new GetDailyFreqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one garnishment record and the full array of records with the webkey, and returns
        /// a single string. CurGarn and AllGarns are serialized as separate elements, and the proxy
        /// does not check whether CurGarn also appears in AllGarns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GarnishmentSetup2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GarnishmentSetup2(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns) {
            // Blocks for the reply; a fault or network failure is thrown, so no string is returned
            // in that case.
            object[] results = this.Invoke("GarnishmentSetup2", new object[] {
                        webkey,
                        CurGarn,
                        AllGarns});
            // A missing or nil return element becomes null here rather than an empty string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts GarnishmentSetup2 without blocking, with the same three arguments in the same
        /// order.
        /// </summary>
        public System.IAsyncResult BeginGarnishmentSetup2(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GarnishmentSetup2", new object[] {
                        webkey,
                        CurGarn,
                        AllGarns}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the call and casts element 0 to string.
        /// </summary>
        public string EndGarnishmentSetup2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GarnishmentSetup2Async(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns) {
            this.GarnishmentSetup2Async(webkey, CurGarn, AllGarns, null);
        }
        
        /// <summary>
        /// Event-based form; the string result is later read from
        /// GarnishmentSetup2CompletedEventArgs.
        /// </summary>
        public void GarnishmentSetup2Async(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns, object userState) {
            if ((this.GarnishmentSetup2OperationCompleted == null)) {
                this.GarnishmentSetup2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGarnishmentSetup2OperationCompleted);
            }
            this.InvokeAsync("GarnishmentSetup2", new object[] {
                        webkey,
                        CurGarn,
                        AllGarns}, this.GarnishmentSetup2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing when GarnishmentSetup2Completed has no subscribers.
        /// </summary>
        private void OnGarnishmentSetup2OperationCompleted(object arg) {
            if ((this.GarnishmentSetup2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GarnishmentSetup2Completed(this, new GarnishmentSetup2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same inputs as GarnishmentSetup2 but returns an array of
        /// WSGarnishmentsGarnData instead of a string, so callers get records back rather than a
        /// single text value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GarnishmentSetup", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGarnishmentsGarnData[] GarnishmentSetup(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns) {
            // The records are serialized into the request body, so later changes to them on the
            // client do not affect a call already sent.
            object[] results = this.Invoke("GarnishmentSetup", new object[] {
                        webkey,
                        CurGarn,
                        AllGarns});
            // The returned array is deserialized from the response and is a separate set of
            // objects from the AllGarns argument; a missing result becomes null.
            return ((WSGarnishmentsGarnData[])(results[0]));
        }
        
        /// <summary>
        /// Non-blocking GarnishmentSetup; arguments are packed in the same order as the blocking
        /// form.
        /// </summary>
        public System.IAsyncResult BeginGarnishmentSetup(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GarnishmentSetup", new object[] {
                        webkey,
                        CurGarn,
                        AllGarns}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun by BeginGarnishmentSetup and returns the deserialized array, or
        /// null.
        /// </summary>
        public WSGarnishmentsGarnData[] EndGarnishmentSetup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WSGarnishmentsGarnData[])(results[0]));
        }
        
        public void GarnishmentSetupAsync(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns) {
            this.GarnishmentSetupAsync(webkey, CurGarn, AllGarns, null);
        }
        
        /// <summary>
        /// Shares one completion delegate across all calls to this operation on this instance.
        /// </summary>
        public void GarnishmentSetupAsync(string webkey, WSGarnishmentsGarnData CurGarn, WSGarnishmentsGarnData[] AllGarns, object userState) {
            if ((this.GarnishmentSetupOperationCompleted == null)) {
                this.GarnishmentSetupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGarnishmentSetupOperationCompleted);
            }
            this.InvokeAsync("GarnishmentSetup", new object[] {
                        webkey,
                        CurGarn,
                        AllGarns}, this.GarnishmentSetupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GarnishmentSetupCompleted with the typed array result when a handler is attached.
        /// </summary>
        private void OnGarnishmentSetupOperationCompleted(object arg) {
            if ((this.GarnishmentSetupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GarnishmentSetupCompleted(this, new GarnishmentSetupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the setup operations, this one takes no webkey: the request carries only one
        /// garnishment record and the full array, and the reply is an array of records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SetGarnishments", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGarnishmentsGarnData[] SetGarnishments(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarns) {
            // Two-element argument array; garndata comes first to match the operation's parameter
            // order.
            object[] results = this.Invoke("SetGarnishments", new object[] {
                        garndata,
                        allGarns});
            // The cast yields null when the response holds no array.
            return ((WSGarnishmentsGarnData[])(results[0]));
        }
        
        /// <summary>
        /// Begin form of SetGarnishments; pass its IAsyncResult to EndSetGarnishments.
        /// </summary>
        public System.IAsyncResult BeginSetGarnishments(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarns, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetGarnishments", new object[] {
                        garndata,
                        allGarns}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply arrives and rethrows any error before casting the result array.
        /// </summary>
        public WSGarnishmentsGarnData[] EndSetGarnishments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WSGarnishmentsGarnData[])(results[0]));
        }
        
        public void SetGarnishmentsAsync(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarns) {
            this.SetGarnishmentsAsync(garndata, allGarns, null);
        }
        
        /// <summary>
        /// Builds the completion delegate on first use, then queues the two-argument request with
        /// userState.
        /// </summary>
        public void SetGarnishmentsAsync(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarns, object userState) {
            if ((this.SetGarnishmentsOperationCompleted == null)) {
                this.SetGarnishmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGarnishmentsOperationCompleted);
            }
            this.InvokeAsync("SetGarnishments", new object[] {
                        garndata,
                        allGarns}, this.SetGarnishmentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetGarnishmentsCompleted only when someone is listening; otherwise the returned
        /// records are lost.
        /// </summary>
        private void OnSetGarnishmentsOperationCompleted(object arg) {
            if ((this.SetGarnishmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGarnishmentsCompleted(this, new SetGarnishmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as SetGarnishments, again with no webkey, but the array goes under the
        /// allGarnfees parameter and a different operation handles it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SetGarnishmentFees", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGarnishmentsGarnData[] SetGarnishmentFees(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarnfees) {
            // Arguments are packed as garndata then allGarnfees, matching the operation's
            // parameter order.
            object[] results = this.Invoke("SetGarnishmentFees", new object[] {
                        garndata,
                        allGarnfees});
            // A missing return array yields null.
            return ((WSGarnishmentsGarnData[])(results[0]));
        }
        
        /// <summary>
        /// Non-blocking SetGarnishmentFees with the same two arguments.
        /// </summary>
        public System.IAsyncResult BeginSetGarnishmentFees(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarnfees, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetGarnishmentFees", new object[] {
                        garndata,
                        allGarnfees}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the call, then casts element 0 to the record array.
        /// </summary>
        public WSGarnishmentsGarnData[] EndSetGarnishmentFees(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WSGarnishmentsGarnData[])(results[0]));
        }
        
        public void SetGarnishmentFeesAsync(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarnfees) {
            this.SetGarnishmentFeesAsync(garndata, allGarnfees, null);
        }
        
        /// <summary>
        /// Event-based form; the result is read from SetGarnishmentFeesCompletedEventArgs in the
        /// handler.
        /// </summary>
        public void SetGarnishmentFeesAsync(WSGarnishmentsGarnData garndata, WSGarnishmentsGarnData[] allGarnfees, object userState) {
            if ((this.SetGarnishmentFeesOperationCompleted == null)) {
                this.SetGarnishmentFeesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGarnishmentFeesOperationCompleted);
            }
            this.InvokeAsync("SetGarnishmentFees", new object[] {
                        garndata,
                        allGarnfees}, this.SetGarnishmentFeesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetGarnishmentFeesCompleted with typed args only when a handler is attached.
        /// </summary>
        private void OnSetGarnishmentFeesOperationCompleted(object arg) {
            if ((this.SetGarnishmentFeesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGarnishmentFeesCompleted(this, new SetGarnishmentFeesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up one SDUInfo record for the given state string; the parameter here is named key
        /// rather than webkey, but it is sent in the first position like the others.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSDUInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SDUInfo GetSDUInfo(string key, string state) {
            // Blocks until the record arrives; an unknown state is handled by the service, and the
            // proxy only relays whatever comes back.
            object[] results = this.Invoke("GetSDUInfo", new object[] {
                        key,
                        state});
            // Returns null when the response has no SDUInfo element.
            return ((SDUInfo)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetSDUInfo with key and state in the same order.
        /// </summary>
        public System.IAsyncResult BeginGetSDUInfo(string key, string state, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSDUInfo", new object[] {
                        key,
                        state}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the call and casts element 0 to SDUInfo.
        /// </summary>
        public SDUInfo EndGetSDUInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SDUInfo)(results[0]));
        }
        
        public void GetSDUInfoAsync(string key, string state) {
            this.GetSDUInfoAsync(key, state, null);
        }
        
        /// <summary>
        /// Sets up the shared completion callback once and queues the request with userState.
        /// </summary>
        public void GetSDUInfoAsync(string key, string state, object userState) {
            if ((this.GetSDUInfoOperationCompleted == null)) {
                this.GetSDUInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSDUInfoOperationCompleted);
            }
            this.InvokeAsync("GetSDUInfo", new object[] {
                        key,
                        state}, this.GetSDUInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSDUInfoCompleted with typed args when a handler is attached.
        /// </summary>
        private void OnGetSDUInfoOperationCompleted(object arg) {
            if ((this.GetSDUInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSDUInfoCompleted(this, new GetSDUInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches every SDUInfo record in one call, with key as the only argument, instead of one
        /// call per state through GetSDUInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetAllSDUInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SDUInfo[] GetAllSDUInfo(string key) {
            object[] results = this.Invoke("GetAllSDUInfo", new object[] {
                        key});
            // The array is cast straight from element 0; an absent array becomes null, which is
            // not the same as an empty array.
            return ((SDUInfo[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllSDUInfo(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllSDUInfo", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginGetAllSDUInfo and returns the record array, or null.
        /// </summary>
        public SDUInfo[] EndGetAllSDUInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SDUInfo[])(results[0]));
        }
        
        public void GetAllSDUInfoAsync(string key) {
            this.GetAllSDUInfoAsync(key, null);
        }
        
        /// <summary>
        /// Queues the single-argument request and reports back through GetAllSDUInfoCompleted.
        /// </summary>
        public void GetAllSDUInfoAsync(string key, object userState) {
            if ((this.GetAllSDUInfoOperationCompleted == null)) {
                this.GetAllSDUInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllSDUInfoOperationCompleted);
            }
            this.InvokeAsync("GetAllSDUInfo", new object[] {
                        key}, this.GetAllSDUInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to GetAllSDUInfoCompleted, the returned records and any error are
        /// discarded.
        /// </summary>
        private void OnGetAllSDUInfoOperationCompleted(object arg) {
            if ((this.GetAllSDUInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllSDUInfoCompleted(this, new GetAllSDUInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the GarTableDesc entries for the given key as an array, in whatever order the
        /// response lists them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetGarTableDescriptions", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GarTableDesc[] GetGarTableDescriptions(string key) {
            object[] results = this.Invoke("GetGarTableDescriptions", new object[] {
                        key});
            // The cast gives null rather than an empty array when no entries come back.
            return ((GarTableDesc[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetGarTableDescriptions(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGarTableDescriptions", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the call started by BeginGetGarTableDescriptions and casts the
        /// result array.
        /// </summary>
        public GarTableDesc[] EndGetGarTableDescriptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GarTableDesc[])(results[0]));
        }
        
        public void GetGarTableDescriptionsAsync(string key) {
            this.GetGarTableDescriptionsAsync(key, null);
        }
        
        /// <summary>
        /// Builds the completion delegate on first use, then sends the request tagged with
        /// userState.
        /// </summary>
        public void GetGarTableDescriptionsAsync(string key, object userState) {
            if ((this.GetGarTableDescriptionsOperationCompleted == null)) {
                this.GetGarTableDescriptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGarTableDescriptionsOperationCompleted);
            }
            this.InvokeAsync("GetGarTableDescriptions", new object[] {
                        key}, this.GetGarTableDescriptionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGarTableDescriptionsCompleted with typed args only when a handler is attached;
        /// otherwise the descriptions are dropped.
        /// </summary>
        private void OnGetGarTableDescriptionsOperationCompleted(object arg) {
            if ((this.GetGarTableDescriptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGarTableDescriptionsCompleted(this, new GetGarTableDescriptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
