/*
 * Calls a SOAP web service, offering each remote operation three ways on top of
 * SoapHttpClientProtocol. The synchronous method passes Invoke the operation name and an object
 * array of arguments in declared order, then casts the first element of the returned array. The
 * Begin/End pair does the same through BeginInvoke and EndInvoke, and the caller holds the
 * IAsyncResult between the two calls. The Async overloads use InvokeAsync with a per-operation
 * SendOrPostCallback field that is created on first use. That callback wraps the
 * InvokeCompletedEventArgs in an operation-specific type and raises the matching Completed event.
 * The only state shared across calls is those cached delegates and the subscribed handlers.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTXPFormat(string key, string juris, string taxtype, System.AsyncCallback callback, object asyncState) {
            // Starts GetTXPFormat without blocking. BeginInvoke looks up this class's method named
            // by the string to get its SOAP metadata, so renaming that method without changing the
            // string breaks the call. The callback is not marshalled to the UI thread, unlike the
            // event-based path, so it must not touch Windows Forms controls directly.
            return this.BeginInvoke("GetTXPFormat", new object[] {
                        key,
                        juris,
                        taxtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetTXPFormat(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running. It also rethrows any transport
            // error or SOAP fault here, not in the Begin call, so error handling belongs around
            // this line.
            object[] results = this.EndInvoke(asyncResult);
            // The return value sits at index 0. The operation has no out parameters, so nothing
            // else in the array is read.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTXPFormatAsync(string key, string juris, string taxtype) {
            // Passes null as the user state, so a Completed handler cannot tell concurrent
            // GetTXPFormat calls apart by UserState.
            this.GetTXPFormatAsync(key, juris, taxtype, null);
        }
        
        /// <remarks/>
        public void GetTXPFormatAsync(string key, string juris, string taxtype, object userState) {
            // The delegate is built once, on the first async call, and cached in the field, so
            // later calls reuse the same instance instead of allocating one each time.
            if ((this.GetTXPFormatOperationCompleted == null)) {
                this.GetTXPFormatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTXPFormatOperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, it posts the cached callback to the
            // synchronization context captured at this point, so a call started on the Windows
            // Forms UI thread reports back on that thread. userState reaches the event args
            // unchanged and is the token that CancelAsync uses to find this call.
            this.InvokeAsync("GetTXPFormat", new object[] {
                        key,
                        juris,
                        taxtype}, this.GetTXPFormatOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when an async GetTXPFormat call finishes. arg is the
        /// InvokeCompletedEventArgs produced by InvokeAsync.
        /// </summary>
        private void OnGetTXPFormatOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is dropped without notice.
            if ((this.GetTXPFormatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies results, error, cancel flag and user state into the typed args. Handlers
                // should check Error and Cancelled before reading the result.
                this.GetTXPFormatCompleted(this, new GetTXPFormatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetTaxPayerIDType", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTaxPayerIDType(string key, string juris, string taxtype) {
            // Blocks the calling thread until the response arrives, which freezes the form if
            // called from the UI thread. The three strings are written as child elements of a
            // wrapper element, named after the method parameters. A fault from the service
            // surfaces as an exception thrown here.
            object[] results = this.Invoke("GetTaxPayerIDType", new object[] {
                        key,
                        juris,
                        taxtype});
            // The single string result is at index 0. Because the binding is literal, element
            // names come from the parameter names, so renaming key, juris or taxtype changes the
            // request that is sent.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTaxPayerIDType(string key, string juris, string taxtype, System.AsyncCallback callback, object asyncState) {
            // Packs the arguments in the same positional order as the synchronous call. The
            // returned IAsyncResult must be passed to EndGetTaxPayerIDType, which is where
            // failures appear.
            return this.BeginInvoke("GetTaxPayerIDType", new object[] {
                        key,
                        juris,
                        taxtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetTaxPayerIDType(System.IAsyncResult asyncResult) {
            // Calling this right after the Begin method simply blocks until the response arrives,
            // so the call behaves synchronously.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaxPayerIDTypeAsync(string key, string juris, string taxtype) {
            // Null user state, so completions from overlapping calls cannot be told apart or
            // singled out for CancelAsync.
            this.GetTaxPayerIDTypeAsync(key, juris, taxtype, null);
        }
        
        /// <remarks/>
        public void GetTaxPayerIDTypeAsync(string key, string juris, string taxtype, object userState) {
            // Lazy creation of the completion delegate. It is shared by every event-based
            // GetTaxPayerIDType call on this instance.
            if ((this.GetTaxPayerIDTypeOperationCompleted == null)) {
                this.GetTaxPayerIDTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxPayerIDTypeOperationCompleted);
            }
            // The result arrives through GetTaxPayerIDTypeCompleted rather than a return value, so
            // subscribe before calling or the outcome is lost.
            this.InvokeAsync("GetTaxPayerIDType", new object[] {
                        key,
                        juris,
                        taxtype}, this.GetTaxPayerIDTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for GetTaxPayerIDType; it runs on the context captured when InvokeAsync
        /// was called.
        /// </summary>
        private void OnGetTaxPayerIDTypeOperationCompleted(object arg) {
            if ((this.GetTaxPayerIDTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive the whole Results array together with the error,
                // cancel flag and user state.
                this.GetTaxPayerIDTypeCompleted(this, new GetTaxPayerIDTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetDestinationBankInfo", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BankInfoWS GetDestinationBankInfo(string key, string juris, string taxtype) {
            // XmlSerializer builds the BankInfoWS result from the response. Elements the type does
            // not declare are skipped by default, so a field missing from the class is silently
            // lost rather than failing the call.
            object[] results = this.Invoke("GetDestinationBankInfo", new object[] {
                        key,
                        juris,
                        taxtype});
            // The cast yields the deserialized BankInfoWS object from index 0.
            return ((BankInfoWS)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDestinationBankInfo(string key, string juris, string taxtype, System.AsyncCallback callback, object asyncState) {
            // Uses the same argument order as GetDestinationBankInfo. The callback runs on a
            // worker thread when the request ends.
            return this.BeginInvoke("GetDestinationBankInfo", new object[] {
                        key,
                        juris,
                        taxtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public BankInfoWS EndGetDestinationBankInfo(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the started request, then returns the bank details.
            object[] results = this.EndInvoke(asyncResult);
            return ((BankInfoWS)(results[0]));
        }
        
        /// <remarks/>
        public void GetDestinationBankInfoAsync(string key, string juris, string taxtype) {
            // Null user state overload; it defers to the four-argument version.
            this.GetDestinationBankInfoAsync(key, juris, taxtype, null);
        }
        
        /// <remarks/>
        public void GetDestinationBankInfoAsync(string key, string juris, string taxtype, object userState) {
            // Cached delegate, created only on the first event-based call.
            if ((this.GetDestinationBankInfoOperationCompleted == null)) {
                this.GetDestinationBankInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDestinationBankInfoOperationCompleted);
            }
            // Completion is reported through GetDestinationBankInfoCompleted on the captured
            // synchronization context.
            this.InvokeAsync("GetDestinationBankInfo", new object[] {
                        key,
                        juris,
                        taxtype}, this.GetDestinationBankInfoOperationCompleted, userState);
        }
        
        private void OnGetDestinationBankInfoOperationCompleted(object arg) {
            // Without a handler, the bank info result and any error are discarded.
            if ((this.GetDestinationBankInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data so handlers get a BankInfoWS-typed result.
                this.GetDestinationBankInfoCompleted(this, new GetDestinationBankInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetAcceptedPaymentInformation", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PaymentInformation[] GetAcceptedPaymentInformation(string key) {
            // Only the key is sent, so the list of payment methods does not depend on jurisdiction
            // or tax type here. The response is deserialized into a PaymentInformation array.
            object[] results = this.Invoke("GetAcceptedPaymentInformation", new object[] {
                        key});
            // The array comes from index 0. Callers should handle it being empty, or null if the
            // service returns no elements.
            return ((PaymentInformation[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAcceptedPaymentInformation(string key, System.AsyncCallback callback, object asyncState) {
            // A single-argument array, matching the synchronous overload.
            return this.BeginInvoke("GetAcceptedPaymentInformation", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public PaymentInformation[] EndGetAcceptedPaymentInformation(System.IAsyncResult asyncResult) {
            // Blocks until done and rethrows any failure of the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((PaymentInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAcceptedPaymentInformationAsync(string key) {
            // Null user state overload.
            this.GetAcceptedPaymentInformationAsync(key, null);
        }
        
        /// <remarks/>
        public void GetAcceptedPaymentInformationAsync(string key, object userState) {
            // The completion delegate is created lazily and reused.
            if ((this.GetAcceptedPaymentInformationOperationCompleted == null)) {
                this.GetAcceptedPaymentInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAcceptedPaymentInformationOperationCompleted);
            }
            // Begins the event-based call; the result is delivered to
            // GetAcceptedPaymentInformationCompleted.
            this.InvokeAsync("GetAcceptedPaymentInformation", new object[] {
                        key}, this.GetAcceptedPaymentInformationOperationCompleted, userState);
        }
        
        private void OnGetAcceptedPaymentInformationOperationCompleted(object arg) {
            // Skips notification when no handler is attached.
            if ((this.GetAcceptedPaymentInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the typed args the PaymentInformation results, error and user state.
                this.GetAcceptedPaymentInformationCompleted(this, new GetAcceptedPaymentInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/IsEPayAccepted", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsEPayAccepted(string key, string paymentmethod, string jurisdiction, string taxtype) {
            // The argument order is key, paymentmethod, jurisdiction, taxtype. The array is
            // positional, so swapping two strings here would send each value under the wrong
            // parameter without any error.
            object[] results = this.Invoke("IsEPayAccepted", new object[] {
                        key,
                        paymentmethod,
                        jurisdiction,
                        taxtype});
            // Unboxes the Boolean answer from index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsEPayAccepted(string key, string paymentmethod, string jurisdiction, string taxtype, System.AsyncCallback callback, object asyncState) {
            // Keeps the same four-string order as IsEPayAccepted.
            return this.BeginInvoke("IsEPayAccepted", new object[] {
                        key,
                        paymentmethod,
                        jurisdiction,
                        taxtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndIsEPayAccepted(System.IAsyncResult asyncResult) {
            // EndInvoke completes the request and rethrows a fault if there was one.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxing the bool; a fault never reaches this line because EndInvoke throws first.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsEPayAcceptedAsync(string key, string paymentmethod, string jurisdiction, string taxtype) {
            // Null user state overload for the four-argument call.
            this.IsEPayAcceptedAsync(key, paymentmethod, jurisdiction, taxtype, null);
        }
        
        /// <remarks/>
        public void IsEPayAcceptedAsync(string key, string paymentmethod, string jurisdiction, string taxtype, object userState) {
            // Lazy, reused completion delegate for IsEPayAccepted.
            if ((this.IsEPayAcceptedOperationCompleted == null)) {
                this.IsEPayAcceptedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsEPayAcceptedOperationCompleted);
            }
            // The answer arrives through IsEPayAcceptedCompleted on the captured context.
            this.InvokeAsync("IsEPayAccepted", new object[] {
                        key,
                        paymentmethod,
                        jurisdiction,
                        taxtype}, this.IsEPayAcceptedOperationCompleted, userState);
        }
        
        private void OnIsEPayAcceptedOperationCompleted(object arg) {
            // No subscriber means the yes/no result is dropped.
            if ((this.IsEPayAcceptedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the Boolean result along with error, cancel flag and user
                // state.
                this.IsEPayAcceptedCompleted(this, new IsEPayAcceptedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetEPayMailingLabel", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEPayMailingLabel(string key, string jurisdiction, string taxtype) {
            // Unlike the neighbouring calls, this parameter is named jurisdiction rather than
            // juris. Since element names follow parameter names, the request element is
            // jurisdiction.
            object[] results = this.Invoke("GetEPayMailingLabel", new object[] {
                        key,
                        jurisdiction,
                        taxtype});
            // The label comes back as a single string at index 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEPayMailingLabel(string key, string jurisdiction, string taxtype, System.AsyncCallback callback, object asyncState) {
            // Same argument order as the synchronous overload.
            return this.BeginInvoke("GetEPayMailingLabel", new object[] {
                        key,
                        jurisdiction,
                        taxtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetEPayMailingLabel(System.IAsyncResult asyncResult) {
            // Waits for and rethrows any failure of the label request.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEPayMailingLabelAsync(string key, string jurisdiction, string taxtype) {
            // Null user state overload.
            this.GetEPayMailingLabelAsync(key, jurisdiction, taxtype, null);
        }
        
        /// <remarks/>
        public void GetEPayMailingLabelAsync(string key, string jurisdiction, string taxtype, object userState) {
            // Completion delegate created once per instance.
            if ((this.GetEPayMailingLabelOperationCompleted == null)) {
                this.GetEPayMailingLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEPayMailingLabelOperationCompleted);
            }
            // Delivers the label via GetEPayMailingLabelCompleted.
            this.InvokeAsync("GetEPayMailingLabel", new object[] {
                        key,
                        jurisdiction,
                        taxtype}, this.GetEPayMailingLabelOperationCompleted, userState);
        }
        
        private void OnGetEPayMailingLabelOperationCompleted(object arg) {
            // Result is discarded when nothing is subscribed.
            if ((this.GetEPayMailingLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEPayMailingLabelCompleted(this, new GetEPayMailingLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetEPayVoucherLink", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEPayVoucherLink(string key, string juris, string taxtype) {
            // Takes the same three inputs as GetTaxPayerIDType and returns the voucher link as a
            // string.
            object[] results = this.Invoke("GetEPayVoucherLink", new object[] {
                        key,
                        juris,
                        taxtype});
            // The string return value at index 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEPayVoucherLink(string key, string juris, string taxtype, System.AsyncCallback callback, object asyncState) {
            // Same positional argument order; pair with EndGetEPayVoucherLink.
            return this.BeginInvoke("GetEPayVoucherLink", new object[] {
                        key,
                        juris,
                        taxtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetEPayVoucherLink(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the voucher link request.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEPayVoucherLinkAsync(string key, string juris, string taxtype) {
            // Null user state overload.
            this.GetEPayVoucherLinkAsync(key, juris, taxtype, null);
        }
        
        /// <remarks/>
        public void GetEPayVoucherLinkAsync(string key, string juris, string taxtype, object userState) {
            // Lazily created, shared completion delegate.
            if ((this.GetEPayVoucherLinkOperationCompleted == null)) {
                this.GetEPayVoucherLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEPayVoucherLinkOperationCompleted);
            }
            // Result arrives through GetEPayVoucherLinkCompleted.
            this.InvokeAsync("GetEPayVoucherLink", new object[] {
                        key,
                        juris,
                        taxtype}, this.GetEPayVoucherLinkOperationCompleted, userState);
        }
        
        private void OnGetEPayVoucherLinkOperationCompleted(object arg) {
            // Silently ends when no handler is attached.
            if ((this.GetEPayVoucherLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEPayVoucherLinkCompleted(this, new GetEPayVoucherLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetUpdateBlockingLevel", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUpdateBlockingLevel(int companyid, string dotnetversion) {
            // Unlike most operations here, there is no key argument. The int companyid is sent as
            // an XML integer element and dotnetversion as a string element.
            object[] results = this.Invoke("GetUpdateBlockingLevel", new object[] {
                        companyid,
                        dotnetversion});
            // Unboxes the int level at index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUpdateBlockingLevel(int companyid, string dotnetversion, System.AsyncCallback callback, object asyncState) {
            // Passes the two inputs positionally; the callback gets the IAsyncResult to end the
            // call.
            return this.BeginInvoke("GetUpdateBlockingLevel", new object[] {
                        companyid,
                        dotnetversion}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetUpdateBlockingLevel(System.IAsyncResult asyncResult) {
            // Completes the request; faults are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the level returned by the service.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetUpdateBlockingLevelAsync(int companyid, string dotnetversion) {
            // Null user state overload.
            this.GetUpdateBlockingLevelAsync(companyid, dotnetversion, null);
        }
        
        /// <remarks/>
        public void GetUpdateBlockingLevelAsync(int companyid, string dotnetversion, object userState) {
            // Delegate created on first use and reused afterwards.
            if ((this.GetUpdateBlockingLevelOperationCompleted == null)) {
                this.GetUpdateBlockingLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUpdateBlockingLevelOperationCompleted);
            }
            // Delivers the level through GetUpdateBlockingLevelCompleted.
            this.InvokeAsync("GetUpdateBlockingLevel", new object[] {
                        companyid,
                        dotnetversion}, this.GetUpdateBlockingLevelOperationCompleted, userState);
        }
        
        private void OnGetUpdateBlockingLevelOperationCompleted(object arg) {
            // No subscriber means the level is discarded.
            if ((this.GetUpdateBlockingLevelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUpdateBlockingLevelCompleted(this, new GetUpdateBlockingLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetUpdateBlockingLevel2", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUpdateBlockingLevel2(int companyid, string dotnetversion, out string textForUpdateScreen, out string directLink) {
            // Only the two inputs go into the request. The out parameters are not sent; they come
            // back in the response after the return value.
            object[] results = this.Invoke("GetUpdateBlockingLevel2", new object[] {
                        companyid,
                        dotnetversion});
            // The results array holds the return value first, then out values in declaration
            // order. For example, a response giving 2, "a", "b" sets textForUpdateScreen to "a",
            // directLink to "b" and returns 2.
            textForUpdateScreen = ((string)(results[1]));
            directLink = ((string)(results[2]));
            // The level comes last in the code but sits first in the array.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUpdateBlockingLevel2(int companyid, string dotnetversion, System.AsyncCallback callback, object asyncState) {
            // The Begin form takes no out parameters; they are delivered by
            // EndGetUpdateBlockingLevel2.
            return this.BeginInvoke("GetUpdateBlockingLevel2", new object[] {
                        companyid,
                        dotnetversion}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetUpdateBlockingLevel2(System.IAsyncResult asyncResult, out string textForUpdateScreen, out string directLink) {
            // EndInvoke returns the same three-element array as the synchronous path, or throws on
            // failure.
            object[] results = this.EndInvoke(asyncResult);
            // The same index layout as the synchronous call: text at index 1, link at index 2.
            textForUpdateScreen = ((string)(results[1]));
            directLink = ((string)(results[2]));
            // Returns the level only after both out values are filled.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetUpdateBlockingLevel2Async(int companyid, string dotnetversion) {
            // Null user state overload.
            this.GetUpdateBlockingLevel2Async(companyid, dotnetversion, null);
        }
        
        /// <remarks/>
        public void GetUpdateBlockingLevel2Async(int companyid, string dotnetversion, object userState) {
            // Lazy, shared completion delegate for the second blocking-level call.
            if ((this.GetUpdateBlockingLevel2OperationCompleted == null)) {
                this.GetUpdateBlockingLevel2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUpdateBlockingLevel2OperationCompleted);
            }
            // The level and both strings arrive together in GetUpdateBlockingLevel2Completed.
            this.InvokeAsync("GetUpdateBlockingLevel2", new object[] {
                        companyid,
                        dotnetversion}, this.GetUpdateBlockingLevel2OperationCompleted, userState);
        }
        
        private void OnGetUpdateBlockingLevel2OperationCompleted(object arg) {
            if ((this.GetUpdateBlockingLevel2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args get the full Results array, so they can expose the two out
                // strings as well as the level.
                this.GetUpdateBlockingLevel2Completed(this, new GetUpdateBlockingLevel2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetUpdatedFile", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetUpdatedFile(string key, string productname, string filename) {
            // The return attribute marks the response element as base64Binary. XmlSerializer
            // therefore decodes the text into bytes, and the whole file is held in memory at once.
            object[] results = this.Invoke("GetUpdatedFile", new object[] {
                        key,
                        productname,
                        filename});
            // The decoded byte array from index 0.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUpdatedFile(string key, string productname, string filename, System.AsyncCallback callback, object asyncState) {
            // Same argument order as GetUpdatedFile; the callback runs when the download ends.
            return this.BeginInvoke("GetUpdatedFile", new object[] {
                        key,
                        productname,
                        filename}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetUpdatedFile(System.IAsyncResult asyncResult) {
            // Rethrows a failed download; otherwise returns the decoded bytes.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUpdatedFileAsync(string key, string productname, string filename) {
            // Null user state overload.
            this.GetUpdatedFileAsync(key, productname, filename, null);
        }
        
        /// <remarks/>
        public void GetUpdatedFileAsync(string key, string productname, string filename, object userState) {
            // Completion delegate created on the first event-based download.
            if ((this.GetUpdatedFileOperationCompleted == null)) {
                this.GetUpdatedFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUpdatedFileOperationCompleted);
            }
            // The file bytes arrive through GetUpdatedFileCompleted on the captured context.
            this.InvokeAsync("GetUpdatedFile", new object[] {
                        key,
                        productname,
                        filename}, this.GetUpdatedFileOperationCompleted, userState);
        }
        
        private void OnGetUpdatedFileOperationCompleted(object arg) {
            // Without a subscriber, the downloaded bytes are discarded.
            if ((this.GetUpdatedFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUpdatedFileCompleted(this, new GetUpdatedFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetFileInfos2", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SerFileInfo[] GetFileInfos2(string key, WSFileInfoRequest[] infoRequests) {
            // The WSFileInfoRequest array is serialized as a sequence of elements inside the
            // wrapper, so its order and length are kept in the request.
            object[] results = this.Invoke("GetFileInfos2", new object[] {
                        key,
                        infoRequests});
            // The reply is an array of SerFileInfo taken from index 0.
            return ((SerFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFileInfos2(string key, WSFileInfoRequest[] infoRequests, System.AsyncCallback callback, object asyncState) {
            // Passes the key and request array positionally.
            return this.BeginInvoke("GetFileInfos2", new object[] {
                        key,
                        infoRequests}, callback, asyncState);
        }
        
        /// <remarks/>
        public SerFileInfo[] EndGetFileInfos2(System.IAsyncResult asyncResult) {
            // Finishes the request and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((SerFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFileInfos2Async(string key, WSFileInfoRequest[] infoRequests) {
            // Null user state overload.
            this.GetFileInfos2Async(key, infoRequests, null);
        }
        
        /// <remarks/>
        public void GetFileInfos2Async(string key, WSFileInfoRequest[] infoRequests, object userState) {
            // Lazy, reused completion delegate.
            if ((this.GetFileInfos2OperationCompleted == null)) {
                this.GetFileInfos2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileInfos2OperationCompleted);
            }
            // Results are delivered via GetFileInfos2Completed.
            this.InvokeAsync("GetFileInfos2", new object[] {
                        key,
                        infoRequests}, this.GetFileInfos2OperationCompleted, userState);
        }
        
        private void OnGetFileInfos2OperationCompleted(object arg) {
            if ((this.GetFileInfos2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the SerFileInfo results for typed access in handlers.
                this.GetFileInfos2Completed(this, new GetFileInfos2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetFileInfos", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SerFileInfo[] GetFileInfos(string key, string productname) {
            // Asks by product name instead of a request array, and returns the same SerFileInfo
            // element type as GetFileInfos2.
            object[] results = this.Invoke("GetFileInfos", new object[] {
                        key,
                        productname});
            // The SerFileInfo array is at index 0.
            return ((SerFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFileInfos(string key, string productname, System.AsyncCallback callback, object asyncState) {
            // Same two arguments as GetFileInfos.
            return this.BeginInvoke("GetFileInfos", new object[] {
                        key,
                        productname}, callback, asyncState);
        }
        
        /// <remarks/>
        public SerFileInfo[] EndGetFileInfos(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the started request.
            object[] results = this.EndInvoke(asyncResult);
            return ((SerFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFileInfosAsync(string key, string productname) {
            // Null user state overload.
            this.GetFileInfosAsync(key, productname, null);
        }
        
        /// <remarks/>
        public void GetFileInfosAsync(string key, string productname, object userState) {
            // Completion delegate built once and then reused.
            if ((this.GetFileInfosOperationCompleted == null)) {
                this.GetFileInfosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileInfosOperationCompleted);
            }
            // Delivers the file infos through GetFileInfosCompleted.
            this.InvokeAsync("GetFileInfos", new object[] {
                        key,
                        productname}, this.GetFileInfosOperationCompleted, userState);
        }
        
        private void OnGetFileInfosOperationCompleted(object arg) {
            // Result discarded when no handler is attached.
            if ((this.GetFileInfosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileInfosCompleted(this, new GetFileInfosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/RefreshUpdateVersions", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RefreshUpdateVersions(string key) {
            // Sends only the key and returns a single string from index 0.
            object[] results = this.Invoke("RefreshUpdateVersions", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRefreshUpdateVersions(string key, System.AsyncCallback callback, object asyncState) {
            // One-argument array, as in the synchronous form.
            return this.BeginInvoke("RefreshUpdateVersions", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRefreshUpdateVersions(System.IAsyncResult asyncResult) {
            // Rethrows any fault of the refresh request.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RefreshUpdateVersionsAsync(string key) {
            // Null user state overload.
            this.RefreshUpdateVersionsAsync(key, null);
        }
        
        /// <remarks/>
        public void RefreshUpdateVersionsAsync(string key, object userState) {
            // Lazy, shared completion delegate.
            if ((this.RefreshUpdateVersionsOperationCompleted == null)) {
                this.RefreshUpdateVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshUpdateVersionsOperationCompleted);
            }
            // The string result arrives via RefreshUpdateVersionsCompleted.
            this.InvokeAsync("RefreshUpdateVersions", new object[] {
                        key}, this.RefreshUpdateVersionsOperationCompleted, userState);
        }
        
        private void OnRefreshUpdateVersionsOperationCompleted(object arg) {
            // No subscriber means the returned string is lost.
            if ((this.RefreshUpdateVersionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshUpdateVersionsCompleted(this, new RefreshUpdateVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.example/webservices/gsservice/GetAvailableForms2", RequestNamespace="http://www.syvetix.example/webservices/gsservice/", ResponseNamespace="http://www.syvetix.example/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceFormSpecInfo2[] GetAvailableForms2(string key, int companyid) {
            // Sends the key plus an int companyid and gets back an array of ServiceFormSpecInfo2.
            object[] results = this.Invoke("GetAvailableForms2", new object[] {
                        key,
                        companyid});
            // The form array is at index 0.
            return ((ServiceFormSpecInfo2[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableForms2(string key, int companyid, System.AsyncCallback callback, object asyncState) {
            // Starts GetAvailableForms2 without blocking. The callback runs on a worker thread, so
            // UI updates from it must be marshalled back to the form's thread.
            return this.BeginInvoke("GetAvailableForms2", new object[] {
                        key,
                        companyid}, callback, asyncState);
        }
    }
}
