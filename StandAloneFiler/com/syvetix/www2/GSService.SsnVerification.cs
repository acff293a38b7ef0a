/*
 * Client-side stubs for a SOAP web service over HTTP, with each remote operation offered in up to
 * three calling styles that all go through the base SoapHttpClientProtocol: a blocking call
 * through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based call
 * through InvokeAsync. Each style packs its arguments into an object array in the operation's
 * parameter order and names the operation by a string, which the base class matches to the method
 * carrying the SoapDocumentMethod attribute to get the action URI and serialization rules. A reply
 * comes back as an object array with the return value first and any out parameters after it, and
 * each stub casts those slots to its declared types. The event-based calls keep one
 * SendOrPostCallback field per operation, created on first use, whose handlers wrap the base
 * class's completion data in operation-specific event arguments and raise the matching Completed
 * event only when it has a subscriber.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    

    /// <remarks/>
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetSSNVFailuresFromBatchAsync(string key, int batchid) {
            // Passes a null user state, so the completion event's UserState is null and concurrent
            // calls of this operation cannot be told apart by it; use the overload below to tag a
            // call.
            this.GetSSNVFailuresFromBatchAsync(key, batchid, null);
        }
        
        /// <remarks/>
        public void GetSSNVFailuresFromBatchAsync(string key, int batchid, object userState) {
            // The callback delegate is built only on the first event-based call and then reused,
            // so later calls of this operation post to the same handler instead of allocating a
            // new delegate each time.
            if ((this.GetSSNVFailuresFromBatchOperationCompleted == null)) {
                this.GetSSNVFailuresFromBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSSNVFailuresFromBatchOperationCompleted);
            }
            // InvokeAsync returns at once; the base class sends the request in the background and,
            // when the reply or an error arrives, posts the callback through the synchronization
            // context captured at this call, so in a UI application the handler runs on the thread
            // that started it. The string must equal the name of a method of this class that
            // carries the SoapDocumentMethod attribute, because that method's metadata drives
            // serialization.
            this.InvokeAsync("GetSSNVFailuresFromBatch", new object[] {
                        key,
                        batchid}, this.GetSSNVFailuresFromBatchOperationCompleted, userState);
        }
        
        private void OnGetSSNVFailuresFromBatchOperationCompleted(object arg) {
            // When no handler is attached to the Completed event, the outcome, including any
            // error, is dropped without notice, so subscribe before starting the call.
            if ((this.GetSSNVFailuresFromBatchCompleted != null)) {
                // The base class hands this callback InvokeCompletedEventArgs, so the cast holds;
                // it carries the reply array, any exception, the cancelled flag and the caller's
                // state object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole reply array is passed on unchanged to the operation's own event-args
                // type together with Error and Cancelled, so a handler should check those two
                // before reading any result.
                this.GetSSNVFailuresFromBatchCompleted(this, new GetSSNVFailuresFromBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SSNVGetPlaceInLine", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SSNVGetPlaceInLine(int batchid, out int employeesahead) {
            // Blocks until the SOAP reply arrives or the request fails; a SOAP fault from the
            // server or a transport error surfaces as an exception thrown from Invoke, so nothing
            // after this line runs on failure.
            object[] results = this.Invoke("SSNVGetPlaceInLine", new object[] {
                        batchid});
            // The reply lists the return value first and out parameters after it in declaration
            // order: for a reply of place 7 with 12 employees ahead, results is {7, 12}, slot 1
            // goes to employeesahead and slot 0 is returned.
            employeesahead = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSSNVGetPlaceInLine(int batchid, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must be passed to EndSSNVGetPlaceInLine to obtain the
            // values; the callback, if given, is not marshalled to the caller's synchronization
            // context, unlike the event-based form.
            return this.BeginInvoke("SSNVGetPlaceInLine", new object[] {
                        batchid}, callback, asyncState);
        }

        /// <remarks/>
        public int EndSSNVGetPlaceInLine(System.IAsyncResult asyncResult, out int employeesahead) {
            // EndInvoke waits if the call has not finished yet and rethrows any failure from the
            // request here, so errors appear at the End call rather than at Begin.
            object[] results = this.EndInvoke(asyncResult);
            // Same slot layout as the blocking version: slot 1 feeds the out parameter, slot 0 is
            // the return value.
            employeesahead = ((int)(results[1]));
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void SSNVGetPlaceInLineAsync(int batchid) {
            // Forwards with a null user state, which also becomes the UserState seen by the
            // completion handler.
            this.SSNVGetPlaceInLineAsync(batchid, null);
        }

        /// <remarks/>
        public void SSNVGetPlaceInLineAsync(int batchid, object userState) {
            // Same lazy, reuse-once delegate setup as the other event-based operations, kept in
            // this operation's own field so completions of different operations never share a
            // handler.
            if ((this.SSNVGetPlaceInLineOperationCompleted == null)) {
                this.SSNVGetPlaceInLineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSNVGetPlaceInLineOperationCompleted);
            }
            // batchid is the only argument, so the request array has one entry; the reply will
            // carry two values because of the out parameter on the blocking form.
            this.InvokeAsync("SSNVGetPlaceInLine", new object[] {
                        batchid}, this.SSNVGetPlaceInLineOperationCompleted, userState);
        }

        private void OnSSNVGetPlaceInLineOperationCompleted(object arg) {
            if ((this.SSNVGetPlaceInLineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The array handed to SSNVGetPlaceInLineCompletedEventArgs still holds both reply
                // slots, the place and the employees-ahead count, so both values reach the handler
                // from this one object.
                this.SSNVGetPlaceInLineCompleted(this, new SSNVGetPlaceInLineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SSNVBatchCompletedCount", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SSNVBatchCompletedCount(int batchid) {
            // Sends only the batch id; the reply's single slot holds the count.
            object[] results = this.Invoke("SSNVBatchCompletedCount", new object[] {
                        batchid});
            // Unboxing to int needs the reply slot to hold a boxed int; a value of any other type
            // would make this cast throw InvalidCastException, and a null would throw
            // NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSSNVBatchCompletedCount(int batchid, System.AsyncCallback callback, object asyncState) {
            // Same request as the blocking form, started without waiting; the result is fetched
            // later by EndSSNVBatchCompletedCount with this IAsyncResult.
            return this.BeginInvoke("SSNVBatchCompletedCount", new object[] {
                        batchid}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSSNVBatchCompletedCount(System.IAsyncResult asyncResult) {
            // Any failure of the request is rethrown from EndInvoke before the cast runs.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SSNVBatchCompletedCountAsync(int batchid) {
            // Null user state; the completion handler sees UserState as null.
            this.SSNVBatchCompletedCountAsync(batchid, null);
        }
        
        /// <remarks/>
        public void SSNVBatchCompletedCountAsync(int batchid, object userState) {
            // Delegate for this operation is created once and reused on every later event-based
            // call.
            if ((this.SSNVBatchCompletedCountOperationCompleted == null)) {
                this.SSNVBatchCompletedCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSNVBatchCompletedCountOperationCompleted);
            }
            // The user state travels with the request and comes back in the completion arguments,
            // and it is also the key the base class's CancelAsync takes to cancel this call.
            this.InvokeAsync("SSNVBatchCompletedCount", new object[] {
                        batchid}, this.SSNVBatchCompletedCountOperationCompleted, userState);
        }
        
        private void OnSSNVBatchCompletedCountOperationCompleted(object arg) {
            if ((this.SSNVBatchCompletedCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply array goes to SSNVBatchCompletedCountCompletedEventArgs as received,
                // alongside the error, cancelled flag and user state.
                this.SSNVBatchCompletedCountCompleted(this, new SSNVBatchCompletedCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SSNVCancelBatch", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SSNVCancelBatch(string key, int batchid) {
            // A void operation: Invoke still returns a reply array but nothing is read from it, so
            // success is shown only by the absence of an exception.
            this.Invoke("SSNVCancelBatch", new object[] {
                        key,
                        batchid});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSSNVCancelBatch(string key, int batchid, System.AsyncCallback callback, object asyncState) {
            // key comes before batchid here, matching the order of SSNVCancelBatch's parameters,
            // because the base class pairs array entries with parameters by position.
            return this.BeginInvoke("SSNVCancelBatch", new object[] {
                        key,
                        batchid}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSSNVCancelBatch(System.IAsyncResult asyncResult) {
            // Called only to complete the call and rethrow any failure; there is no return value
            // to extract.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SSNVCancelBatchAsync(string key, int batchid) {
            // Null user state is forwarded, so this call cannot be singled out later by its state
            // object.
            this.SSNVCancelBatchAsync(key, batchid, null);
        }
        
        /// <remarks/>
        public void SSNVCancelBatchAsync(string key, int batchid, object userState) {
            // Lazy creation of the shared completion delegate for this operation, reused on later
            // calls.
            if ((this.SSNVCancelBatchOperationCompleted == null)) {
                this.SSNVCancelBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSSNVCancelBatchOperationCompleted);
            }
            // Starts the cancel request without waiting; whether it succeeded is known only from
            // the Completed event's Error property.
            this.InvokeAsync("SSNVCancelBatch", new object[] {
                        key,
                        batchid}, this.SSNVCancelBatchOperationCompleted, userState);
        }
        
        private void OnSSNVCancelBatchOperationCompleted(object arg) {
            if ((this.SSNVCancelBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result to expose, the plain AsyncCompletedEventArgs is used and
                // invokeArgs.Results is not passed on, so handlers learn only of success, failure
                // or cancellation.
                this.SSNVCancelBatchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SubmitSSNVBatch", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SubmitSSNVBatch(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees) {
            // The four entries must stay in the order of SubmitSSNVBatch's parameters, since the
            // base class binds them by index; the employee array is serialized element by element
            // into the request with XmlSerializer rules for WSBriefTypicaEmployee.
            object[] results = this.Invoke("SubmitSSNVBatch", new object[] {
                        companyID,
                        key,
                        EIN,
                        briefemployees});
            // The single int in the reply is returned as received, with no check on its value on
            // this side.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitSSNVBatch(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees, System.AsyncCallback callback, object asyncState) {
            // Same four arguments in the same order as the blocking call, sent without waiting;
            // collect the result with EndSubmitSSNVBatch.
            return this.BeginInvoke("SubmitSSNVBatch", new object[] {
                        companyID,
                        key,
                        EIN,
                        briefemployees}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSubmitSSNVBatch(System.IAsyncResult asyncResult) {
            // Rethrows any request failure here, then reads the int from slot 0 as the blocking
            // form does.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitSSNVBatchAsync(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees) {
            // Forwards with a null user state.
            this.SubmitSSNVBatchAsync(companyID, key, EIN, briefemployees, null);
        }
        
        /// <remarks/>
        public void SubmitSSNVBatchAsync(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees, object userState) {
            // Creates this operation's completion delegate only once, then reuses it.
            if ((this.SubmitSSNVBatchOperationCompleted == null)) {
                this.SubmitSSNVBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitSSNVBatchOperationCompleted);
            }
            // The employee array is serialized when the request is sent by the base class, so the
            // array's contents should not be changed until the Completed event fires.
            this.InvokeAsync("SubmitSSNVBatch", new object[] {
                        companyID,
                        key,
                        EIN,
                        briefemployees}, this.SubmitSSNVBatchOperationCompleted, userState);
        }
        
        private void OnSubmitSSNVBatchOperationCompleted(object arg) {
            if ((this.SubmitSSNVBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the full reply array, whose slot 0 holds the int from the server, to
                // SubmitSSNVBatchCompletedEventArgs.
                this.SubmitSSNVBatchCompleted(this, new SubmitSSNVBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/ProcessBriefTypicaEmployeeBatch1", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSBriefTypicaEmployee[] ProcessBriefTypicaEmployeeBatch1(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees, out string retstring) {
            // Sends the same four values as SubmitSSNVBatch in the same order; the reply here
            // carries an employee array plus an out string.
            object[] results = this.Invoke("ProcessBriefTypicaEmployeeBatch1", new object[] {
                        companyID,
                        key,
                        EIN,
                        briefemployees});
            // Casting to string is a reference conversion, so a null in slot 1 passes through as
            // null instead of throwing, unlike the int unboxing in the other stubs.
            retstring = ((string)(results[1]));
            // The returned array is deserialized from the reply, so it is made of objects distinct
            // from those in briefemployees; changes to one do not show in the other.
            return ((WSBriefTypicaEmployee[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProcessBriefTypicaEmployeeBatch1(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees, System.AsyncCallback callback, object asyncState) {
            // Started without waiting; both the array and the out string are retrieved later by
            // EndProcessBriefTypicaEmployeeBatch1.
            return this.BeginInvoke("ProcessBriefTypicaEmployeeBatch1", new object[] {
                        companyID,
                        key,
                        EIN,
                        briefemployees}, callback, asyncState);
        }
        
        /// <remarks/>
        public WSBriefTypicaEmployee[] EndProcessBriefTypicaEmployeeBatch1(System.IAsyncResult asyncResult, out string retstring) {
            // Any failure is rethrown here before either slot is read.
            object[] results = this.EndInvoke(asyncResult);
            // Slot layout as in the blocking form: slot 1 is the string, slot 0 the employee
            // array.
            retstring = ((string)(results[1]));
            return ((WSBriefTypicaEmployee[])(results[0]));
        }
        
        /// <remarks/>
        public void ProcessBriefTypicaEmployeeBatch1Async(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees) {
            // Null user state forwarded to the full overload.
            this.ProcessBriefTypicaEmployeeBatch1Async(companyID, key, EIN, briefemployees, null);
        }
        
        /// <remarks/>
        public void ProcessBriefTypicaEmployeeBatch1Async(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees, object userState) {
            // Lazy, one-time creation of this operation's completion delegate.
            if ((this.ProcessBriefTypicaEmployeeBatch1OperationCompleted == null)) {
                this.ProcessBriefTypicaEmployeeBatch1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessBriefTypicaEmployeeBatch1OperationCompleted);
            }
            // The request carries only the four inputs; retstring has no entry here because out
            // parameters are not sent to the server.
            this.InvokeAsync("ProcessBriefTypicaEmployeeBatch1", new object[] {
                        companyID,
                        key,
                        EIN,
                        briefemployees}, this.ProcessBriefTypicaEmployeeBatch1OperationCompleted, userState);
        }
        
        private void OnProcessBriefTypicaEmployeeBatch1OperationCompleted(object arg) {
            if ((this.ProcessBriefTypicaEmployeeBatch1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The array given to the event args holds both the employee array and the string,
                // so a handler can reach both.
                this.ProcessBriefTypicaEmployeeBatch1Completed(this, new ProcessBriefTypicaEmployeeBatch1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/CreateSSNVInvoice", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateSSNVInvoice(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity) {
            // Five values are sent in this order; quantity and the other values are passed through
            // with no range or content checks on this side.
            this.Invoke("CreateSSNVInvoice", new object[] {
                        key,
                        parentcompanyid,
                        theircompanyname,
                        digitalsignature,
                        quantity});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateSSNVInvoice(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity, System.AsyncCallback callback, object asyncState) {
            // Same five arguments as the blocking call, started without waiting; finish with
            // EndCreateSSNVInvoice to see any failure.
            return this.BeginInvoke("CreateSSNVInvoice", new object[] {
                        key,
                        parentcompanyid,
                        theircompanyname,
                        digitalsignature,
                        quantity}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCreateSSNVInvoice(System.IAsyncResult asyncResult) {
            // Only completes the call and rethrows a failure, since the operation returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void CreateSSNVInvoiceAsync(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity) {
            // Forwards with a null user state.
            this.CreateSSNVInvoiceAsync(key, parentcompanyid, theircompanyname, digitalsignature, quantity, null);
        }
        
        /// <remarks/>
        public void CreateSSNVInvoiceAsync(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity, object userState) {
            // Creates the completion delegate on first use and reuses it afterwards.
            if ((this.CreateSSNVInvoiceOperationCompleted == null)) {
                this.CreateSSNVInvoiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSSNVInvoiceOperationCompleted);
            }
            // Starts the request without waiting; the outcome arrives only through
            // CreateSSNVInvoiceCompleted.
            this.InvokeAsync("CreateSSNVInvoice", new object[] {
                        key,
                        parentcompanyid,
                        theircompanyname,
                        digitalsignature,
                        quantity}, this.CreateSSNVInvoiceOperationCompleted, userState);
        }
        
        private void OnCreateSSNVInvoiceOperationCompleted(object arg) {
            if ((this.CreateSSNVInvoiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result exists for this void operation, so only the error, cancelled flag and
                // user state reach the handler.
                this.CreateSSNVInvoiceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/LogProVoyeur2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogProVoyeur2(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals) {
            // Eleven values are bound by index to the eleven parameters of this method, so
            // inserting one in the middle would shift every later value into the wrong request
            // element; otherVals goes last as a string array.
            this.Invoke("LogProVoyeur2", new object[] {
                        webkey,
                        companyid,
                        action,
                        emps,
                        regkey,
                        totalRAM,
                        OS,
                        DotNetVersion,
                        ProductVersion,
                        CPUMhz,
                        otherVals});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogProVoyeur2(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals, System.AsyncCallback callback, object asyncState) {
            // Same eleven arguments in the same order as the blocking call, plus callback and
            // state.
            return this.BeginInvoke("LogProVoyeur2", new object[] {
                        webkey,
                        companyid,
                        action,
                        emps,
                        regkey,
                        totalRAM,
                        OS,
                        DotNetVersion,
                        ProductVersion,
                        CPUMhz,
                        otherVals}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogProVoyeur2(System.IAsyncResult asyncResult) {
            // Completes the call and rethrows any failure; nothing is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LogProVoyeur2Async(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals) {
            // Forwards all eleven values with a null user state.
            this.LogProVoyeur2Async(webkey, companyid, action, emps, regkey, totalRAM, OS, DotNetVersion, ProductVersion, CPUMhz, otherVals, null);
        }
        
        /// <remarks/>
        public void LogProVoyeur2Async(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals, object userState) {
            // This operation's completion delegate is created once and then reused.
            if ((this.LogProVoyeur2OperationCompleted == null)) {
                this.LogProVoyeur2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogProVoyeur2OperationCompleted);
            }
            // Fire-and-forget unless a handler is attached to LogProVoyeur2Completed, since any
            // error is reported only through that event.
            this.InvokeAsync("LogProVoyeur2", new object[] {
                        webkey,
                        companyid,
                        action,
                        emps,
                        regkey,
                        totalRAM,
                        OS,
                        DotNetVersion,
                        ProductVersion,
                        CPUMhz,
                        otherVals}, this.LogProVoyeur2OperationCompleted, userState);
        }
        
        private void OnLogProVoyeur2OperationCompleted(object arg) {
            if ((this.LogProVoyeur2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the generic AsyncCompletedEventArgs is raised without a
                // result.
                this.LogProVoyeur2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/LogCalculate", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogCalculate(string webkey, string action, int companyid, string regkey, int emps) {
            // Here action comes before companyid, the reverse of LogProVoyeur2, so code that
            // copies argument lists between the two must keep each method's own order.
            this.Invoke("LogCalculate", new object[] {
                        webkey,
                        action,
                        companyid,
                        regkey,
                        emps});
        }

        /// <remarks/>
        public System.IAsyncResult BeginLogCalculate(string webkey, string action, int companyid, string regkey, int emps, System.AsyncCallback callback, object asyncState) {
            // Same order as the blocking call: webkey, action, companyid, regkey, emps.
            return this.BeginInvoke("LogCalculate", new object[] {
                        webkey,
                        action,
                        companyid,
                        regkey,
                        emps}, callback, asyncState);
        }

        /// <remarks/>
        public void EndLogCalculate(System.IAsyncResult asyncResult) {
            // Completes the call and surfaces any failure as an exception.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void LogCalculateAsync(string webkey, string action, int companyid, string regkey, int emps) {
            // Null user state forwarded.
            this.LogCalculateAsync(webkey, action, companyid, regkey, emps, null);
        }

        /// <remarks/>
        public void LogCalculateAsync(string webkey, string action, int companyid, string regkey, int emps, object userState) {
            // Lazy, one-time setup of this operation's completion delegate.
            if ((this.LogCalculateOperationCompleted == null)) {
                this.LogCalculateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogCalculateOperationCompleted);
            }
            // Starts the request without waiting; without a LogCalculateCompleted subscriber, a
            // failure goes unnoticed.
            this.InvokeAsync("LogCalculate", new object[] {
                        webkey,
                        action,
                        companyid,
                        regkey,
                        emps}, this.LogCalculateOperationCompleted, userState);
        }

        private void OnLogCalculateOperationCompleted(object arg) {
            if ((this.LogCalculateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error, cancelled flag and user state are passed on, as this operation
                // returns nothing.
                this.LogCalculateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetProRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceProRegistrationInfo GetProRegistrationInfo(string webkey, string regkey) {
            // Two string arguments in, one object out; the reply element is deserialized into a
            // new ServiceProRegistrationInfo by XmlSerializer.
            object[] results = this.Invoke("GetProRegistrationInfo", new object[] {
                        webkey,
                        regkey});
            // The reference cast lets a null in slot 0 through, so this method can return null
            // without throwing.
            return ((ServiceProRegistrationInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProRegistrationInfo(string webkey, string regkey, System.AsyncCallback callback, object asyncState) {
            // Same two arguments as the blocking call, started without waiting.
            return this.BeginInvoke("GetProRegistrationInfo", new object[] {
                        webkey,
                        regkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public ServiceProRegistrationInfo EndGetProRegistrationInfo(System.IAsyncResult asyncResult) {
            // Rethrows any failure, then casts slot 0 as the blocking form does.
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceProRegistrationInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetProRegistrationInfoAsync(string webkey, string regkey) {
            // Null user state forwarded.
            this.GetProRegistrationInfoAsync(webkey, regkey, null);
        }
        
        /// <remarks/>
        public void GetProRegistrationInfoAsync(string webkey, string regkey, object userState) {
            // Creates this operation's completion delegate once and reuses it.
            if ((this.GetProRegistrationInfoOperationCompleted == null)) {
                this.GetProRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProRegistrationInfoOperationCompleted);
            }
            // The deserialized object reaches the caller only through
            // GetProRegistrationInfoCompleted.
            this.InvokeAsync("GetProRegistrationInfo", new object[] {
                        webkey,
                        regkey}, this.GetProRegistrationInfoOperationCompleted, userState);
        }
        
        private void OnGetProRegistrationInfoOperationCompleted(object arg) {
            if ((this.GetProRegistrationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply array, holding the registration object in slot 0, is passed on whole.
                this.GetProRegistrationInfoCompleted(this, new GetProRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/OfferLTInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OfferLTInfo(string webkey, int companyid, string theirid) {
            // Three values sent in order: webkey, companyid, theirid.
            object[] results = this.Invoke("OfferLTInfo", new object[] {
                        webkey,
                        companyid,
                        theirid});
            // Unboxing to bool needs slot 0 to hold a boxed bool; a null there would throw
            // NullReferenceException rather than yield false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOfferLTInfo(string webkey, int companyid, string theirid, System.AsyncCallback callback, object asyncState) {
            // Same three arguments as the blocking call, started without waiting.
            return this.BeginInvoke("OfferLTInfo", new object[] {
                        webkey,
                        companyid,
                        theirid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndOfferLTInfo(System.IAsyncResult asyncResult) {
            // Any failure is rethrown here before the bool is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void OfferLTInfoAsync(string webkey, int companyid, string theirid) {
            // Null user state forwarded.
            this.OfferLTInfoAsync(webkey, companyid, theirid, null);
        }
        
        /// <remarks/>
        public void OfferLTInfoAsync(string webkey, int companyid, string theirid, object userState) {
            // One-time creation of this operation's completion delegate.
            if ((this.OfferLTInfoOperationCompleted == null)) {
                this.OfferLTInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOfferLTInfoOperationCompleted);
            }
            // The boolean answer is delivered only through OfferLTInfoCompleted.
            this.InvokeAsync("OfferLTInfo", new object[] {
                        webkey,
                        companyid,
                        theirid}, this.OfferLTInfoOperationCompleted, userState);
        }
        
        private void OnOfferLTInfoOperationCompleted(object arg) {
            if ((this.OfferLTInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply array with the bool in slot 0 goes to OfferLTInfoCompletedEventArgs
                // unchanged.
                this.OfferLTInfoCompleted(this, new OfferLTInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/ReportLTInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReportLTInfo(string webkey, int companyid, string theirid, [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType")] [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)] object[][] mstrrows, [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType")] [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)] object[][] tablerows, [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)] [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType")] object[][] oziprows) {
            // Each jagged array is written as an outer list whose items are named ArrayOfAnyType,
            // while the NestingLevel=1 attribute governs the inner items, which keep the default
            // element name; the two attributes may be listed in any order, as oziprows shows. The
            // Begin and Async variants carry no such attributes because the base class takes
            // serialization rules from this method by its name.
            object[] results = this.Invoke("ReportLTInfo", new object[] {
                        webkey,
                        companyid,
                        theirid,
                        mstrrows,
                        tablerows,
                        oziprows});
            // A null string in slot 0 is returned as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReportLTInfo(string webkey, int companyid, string theirid, object[][] mstrrows, object[][] tablerows, object[][] oziprows, System.AsyncCallback callback, object asyncState) {
            // Six arguments in the blocking call's order; serialization follows the attributes on
            // ReportLTInfo, not this method's signature.
            return this.BeginInvoke("ReportLTInfo", new object[] {
                        webkey,
                        companyid,
                        theirid,
                        mstrrows,
                        tablerows,
                        oziprows}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndReportLTInfo(System.IAsyncResult asyncResult) {
            // Rethrows any failure, then returns the string from slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ReportLTInfoAsync(string webkey, int companyid, string theirid, object[][] mstrrows, object[][] tablerows, object[][] oziprows) {
            // Null user state forwarded.
            this.ReportLTInfoAsync(webkey, companyid, theirid, mstrrows, tablerows, oziprows, null);
        }
        
        /// <remarks/>
        public void ReportLTInfoAsync(string webkey, int companyid, string theirid, object[][] mstrrows, object[][] tablerows, object[][] oziprows, object userState) {
            // Lazy, reuse-once setup of this operation's completion delegate.
            if ((this.ReportLTInfoOperationCompleted == null)) {
                this.ReportLTInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportLTInfoOperationCompleted);
            }
            // The row arrays are serialized when the request is sent, so they should not be
            // changed until ReportLTInfoCompleted fires.
            this.InvokeAsync("ReportLTInfo", new object[] {
                        webkey,
                        companyid,
                        theirid,
                        mstrrows,
                        tablerows,
                        oziprows}, this.ReportLTInfoOperationCompleted, userState);
        }
        
        private void OnReportLTInfoOperationCompleted(object arg) {
            if ((this.ReportLTInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply array, with the string in slot 0, is passed whole to
                // ReportLTInfoCompletedEventArgs.
                this.ReportLTInfoCompleted(this, new ReportLTInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSpecialInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] GetSpecialInfo(string key, int packageid) {
            // Sends key and packageid; the reply's single slot holds an array of loosely typed
            // values.
            object[] results = this.Invoke("GetSpecialInfo", new object[] {
                        key,
                        packageid});
            // The cast only checks that slot 0 is an object array; each element keeps whatever
            // type the serializer produced, so callers must cast elements themselves.
            return ((object[])(results[0]));
        }
    }
}
