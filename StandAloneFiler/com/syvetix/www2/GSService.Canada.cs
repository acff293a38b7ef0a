/*
 * Wraps a set of SOAP operations of a remote payroll filing service behind typed methods on one
 * client class derived from SoapHttpClientProtocol. Each operation can appear in three forms: a
 * blocking call, a Begin/End pair built on IAsyncResult, and an event-based Async call whose
 * completion goes through a lazily cached SendOrPostCallback that raises a Completed event. Every
 * form passes the operation name as a string, plus an object array of the arguments in declared
 * order, to the base Invoke, BeginInvoke or InvokeAsync, and then reads the return value from
 * element zero of the result array. The name string must match the attributed blocking method,
 * because the base class uses it to find the message metadata. The cached callback fields are the
 * only state these methods share.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Document/literal wrapped binding: the request body is one element named for the
        /// operation in the request namespace, holding one child element per parameter in signature
        /// order, and the reply is unwrapped the same way. The action string given here is sent as
        /// the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/RetrievePaymentRule", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSDataRow RetrievePaymentRule(string key, string jurisdiction, string type) {
            // Invoke finds this method's metadata by the name string, serializes the array against
            // the signature by position, sends the request and blocks until the reply arrives. A
            // SOAP fault surfaces as SoapException and a transport failure as WebException.
            // Because all three arguments are strings, swapping two of them still compiles but
            // sends each value under the wrong element name.
            object[] results = this.Invoke("RetrievePaymentRule", new object[] {
                        key,
                        jurisdiction,
                        type});
            // Element zero holds the deserialized return value, and any out values would follow
            // it; if that value is null, the cast yields null instead of throwing.
            return ((WSDataRow)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; the callback runs when the reply arrives and
        /// receives the IAsyncResult that carries asyncState.
        /// </summary>
        public System.IAsyncResult BeginRetrievePaymentRule(string key, string jurisdiction, string type, System.AsyncCallback callback, object asyncState) {
            // The argument array and the name string must match the blocking form exactly, since
            // the base class serializes against that method's signature.
            return this.BeginInvoke("RetrievePaymentRule", new object[] {
                        key,
                        jurisdiction,
                        type}, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult returned by BeginRetrievePaymentRule; it waits if the call is
        /// still running, and any fault or transport error from the flight is rethrown here rather
        /// than in the callback.
        /// </summary>
        public WSDataRow EndRetrievePaymentRule(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WSDataRow)(results[0]));
        }
        
        /// <summary>
        /// Builds RetrievePaymentRulesCompletedEventArgs from the completion data and raises
        /// RetrievePaymentRulesCompleted when it has subscribers; with none, the results and any
        /// error are dropped.
        /// </summary>
        private	void	OnRetrievePaymentRulesOperationCompleted(object arg)
        {
            if (RetrievePaymentRulesCompleted != null)
            {
                // The argument is typed object because SendOrPostCallback requires that signature;
                // the cast throws InvalidCastException for anything other than
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs	invokeArgs = (System.Web.Services.Protocols.InvokeCompletedEventArgs)arg;
                // Results, Error, Cancelled and UserState are copied across unchanged, so a failed
                // call still raises the event, with Error set, instead of throwing.
                RetrievePaymentRulesCompleted(this,	new	RetrievePaymentRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state, so completions of several calls started through this overload
        /// can't be told apart by UserState in the event args.
        /// </summary>
        public void RetrievePaymentRuleAsync(string key, string jurisdiction, string type) {
            this.RetrievePaymentRuleAsync(key, jurisdiction, type, null);
        }
        
        public void RetrievePaymentRuleAsync(string key, string jurisdiction, string type, object userState) {
            // The delegate is created on first use and cached in the field, so later calls reuse
            // one instance instead of allocating a callback per call.
            if ((this.RetrievePaymentRuleOperationCompleted == null)) {
                this.RetrievePaymentRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrievePaymentRuleOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when the call starts and
            // posts the completion back to it, so in a UI application the Completed event runs on
            // the thread that started the call. userState comes back in the event args and is also
            // the token the base CancelAsync uses to stop this call.
            this.InvokeAsync("RetrievePaymentRule", new object[] {
                        key,
                        jurisdiction,
                        type}, this.RetrievePaymentRuleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context after a reply, a failure or a cancellation, and turns the
        /// base class's InvokeCompletedEventArgs into this operation's typed args.
        /// </summary>
        private void OnRetrievePaymentRuleOperationCompleted(object arg) {
            // With no handler attached the completion is discarded, including any Error, so a
            // failed call started this way raises nothing.
            if ((this.RetrievePaymentRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when CancelAsync stopped the call with the matching user
                // state; Error holds the exception when the request failed.
                this.RetrievePaymentRuleCompleted(this, new RetrievePaymentRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no parameters, so the wrapped request element is sent empty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/Hello20", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Hello20() {
            // An empty argument array matches the empty parameter list; the single string in the
            // reply lands at element zero.
            object[] results = this.Invoke("Hello20", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the same parameterless request; asyncState is carried on the
        /// IAsyncResult handed to the callback.
        /// </summary>
        public System.IAsyncResult BeginHello20(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Hello20", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in if the call is still running, and rethrows any failure from
        /// the request.
        /// </summary>
        public string EndHello20(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void Hello20Async() {
            // A null user state means this call can't be singled out for CancelAsync or told apart
            // in the event args.
            this.Hello20Async(null);
        }
        
        public void Hello20Async(object userState) {
            if ((this.Hello20OperationCompleted == null)) {
                // Cached on first use, as with every other operation here, so repeated calls share
                // one callback.
                this.Hello20OperationCompleted = new System.Threading.SendOrPostCallback(this.OnHello20OperationCompleted);
            }
            // The completion is posted to the synchronization context captured at this point, not
            // to the thread that finishes the network call.
            this.InvokeAsync("Hello20", new object[0], this.Hello20OperationCompleted, userState);
        }
        
        private void OnHello20OperationCompleted(object arg) {
            // With no Hello20Completed subscriber, the reply and any error are dropped.
            if ((this.Hello20Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Hello20Completed(this, new Hello20CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is a plain string; nothing in this proxy parses or compares it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/WebServiceVersion", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WebServiceVersion() {
            // Synchronous round trip with an empty argument array; a fault reply raises
            // SoapException from Invoke.
            object[] results = this.Invoke("WebServiceVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Completion runs the callback with the IAsyncResult, which must then go to
        /// EndWebServiceVersion to read the string.
        /// </summary>
        public System.IAsyncResult BeginWebServiceVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WebServiceVersion", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Any exception raised while the request was in flight surfaces here, not in
        /// BeginWebServiceVersion.
        /// </summary>
        public string EndWebServiceVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void WebServiceVersionAsync() {
            this.WebServiceVersionAsync(null);
        }
        
        /// <summary>
        /// userState is only passed through: it comes back in the event args and identifies this
        /// call to CancelAsync.
        /// </summary>
        public void WebServiceVersionAsync(object userState) {
            // The delegate is built once and then kept in the field.
            if ((this.WebServiceVersionOperationCompleted == null)) {
                this.WebServiceVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWebServiceVersionOperationCompleted);
            }
            this.InvokeAsync("WebServiceVersion", new object[0], this.WebServiceVersionOperationCompleted, userState);
        }
        
        private void OnWebServiceVersionOperationCompleted(object arg) {
            // A missing handler means the version string and any error are discarded.
            if ((this.WebServiceVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WebServiceVersionCompleted(this, new WebServiceVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// To the proxy this is just another operation name: on success it returns the reply's
        /// string, and a SOAP fault reply makes Invoke throw SoapException like any other blocking
        /// call here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/ThrowException", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ThrowException() {
            // No arguments; the string return is at element zero.
            object[] results = this.Invoke("ThrowException", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginThrowException(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ThrowException", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// A fault from the Begin form is rethrown here, when the IAsyncResult is ended.
        /// </summary>
        public string EndThrowException(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void ThrowExceptionAsync() {
            this.ThrowExceptionAsync(null);
        }
        
        /// <summary>
        /// The same flow as the other Async forms: cache the callback, then start the call with the
        /// user state.
        /// </summary>
        public void ThrowExceptionAsync(object userState) {
            if ((this.ThrowExceptionOperationCompleted == null)) {
                this.ThrowExceptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnThrowExceptionOperationCompleted);
            }
            this.InvokeAsync("ThrowException", new object[0], this.ThrowExceptionOperationCompleted, userState);
        }
        
        private void OnThrowExceptionOperationCompleted(object arg) {
            // Without a ThrowExceptionCompleted handler, any Error from the call is dropped.
            if ((this.ThrowExceptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ThrowExceptionCompleted(this, new ThrowExceptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// companyID goes out as an xs:int element after key, and the reply deserializes into an
        /// array of SpecInfoWS2 records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetAuthorizedSpecInfos2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SpecInfoWS2[] GetAuthorizedSpecInfos2(string key, int companyID) {
            // Argument order is key then companyID; the int is boxed into the object array.
            object[] results = this.Invoke("GetAuthorizedSpecInfos2", new object[] {
                        key,
                        companyID});
            // The array is deserialized as a whole; a null value passes through the cast, so code
            // that loops over the result has to handle null.
            return ((SpecInfoWS2[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAuthorizedSpecInfos2(string key, int companyID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuthorizedSpecInfos2", new object[] {
                        key,
                        companyID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same array type as the blocking form, once the IAsyncResult from
        /// BeginGetAuthorizedSpecInfos2 is ended.
        /// </summary>
        public SpecInfoWS2[] EndGetAuthorizedSpecInfos2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SpecInfoWS2[])(results[0]));
        }
        
        public void GetAuthorizedSpecInfos2Async(string key, int companyID) {
            this.GetAuthorizedSpecInfos2Async(key, companyID, null);
        }
        
        /// <summary>
        /// Both values are boxed into the argument array here and serialized only when the request
        /// is actually sent.
        /// </summary>
        public void GetAuthorizedSpecInfos2Async(string key, int companyID, object userState) {
            if ((this.GetAuthorizedSpecInfos2OperationCompleted == null)) {
                this.GetAuthorizedSpecInfos2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuthorizedSpecInfos2OperationCompleted);
            }
            this.InvokeAsync("GetAuthorizedSpecInfos2", new object[] {
                        key,
                        companyID}, this.GetAuthorizedSpecInfos2OperationCompleted, userState);
        }
        
        private void OnGetAuthorizedSpecInfos2OperationCompleted(object arg) {
            if ((this.GetAuthorizedSpecInfos2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args carry the raw results array; the typed args class reads the
                // records from it.
                this.GetAuthorizedSpecInfos2Completed(this, new GetAuthorizedSpecInfos2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// expirationDate is a DateTime, which XmlSerializer writes as xs:dateTime and keeps its
        /// Kind: a Utc value ends in Z, a Local one carries its offset, and an Unspecified one has
        /// no zone. For example, a Local value at 09:00 in a zone five hours behind UTC is written
        /// with -05:00, while the same clock time built as Unspecified has no offset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/CreateAxaptaAuthorization", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateAxaptaAuthorization(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate) {
            // Six values in signature order. Four of them are strings, so a swap such as
            // companyName for webkey compiles, and only the service can notice it.
            object[] results = this.Invoke("CreateAxaptaAuthorization", new object[] {
                        webkey,
                        payrollType,
                        companyName,
                        axaptaSerialNumber,
                        axaptaVersionNumber,
                        expirationDate});
            // The reply is a single string, returned unread.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The six arguments are captured at this point; the DateTime is boxed by value, so later
        /// changes to the caller's variable don't affect the request.
        /// </summary>
        public System.IAsyncResult BeginCreateAxaptaAuthorization(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAxaptaAuthorization", new object[] {
                        webkey,
                        payrollType,
                        companyName,
                        axaptaSerialNumber,
                        axaptaVersionNumber,
                        expirationDate}, callback, asyncState);
        }
        
        public string EndCreateAxaptaAuthorization(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void CreateAxaptaAuthorizationAsync(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate) {
            this.CreateAxaptaAuthorizationAsync(webkey, payrollType, companyName, axaptaSerialNumber, axaptaVersionNumber, expirationDate, null);
        }
        
        /// <summary>
        /// The callback is created once, and the arguments are packed in the same order as the
        /// blocking form.
        /// </summary>
        public void CreateAxaptaAuthorizationAsync(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate, object userState) {
            if ((this.CreateAxaptaAuthorizationOperationCompleted == null)) {
                this.CreateAxaptaAuthorizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAxaptaAuthorizationOperationCompleted);
            }
            this.InvokeAsync("CreateAxaptaAuthorization", new object[] {
                        webkey,
                        payrollType,
                        companyName,
                        axaptaSerialNumber,
                        axaptaVersionNumber,
                        expirationDate}, this.CreateAxaptaAuthorizationOperationCompleted, userState);
        }
        
        private void OnCreateAxaptaAuthorizationOperationCompleted(object arg) {
            if ((this.CreateAxaptaAuthorizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState go to the handler along with the results, so the
                // handler tells success from failure.
                this.CreateAxaptaAuthorizationCompleted(this, new CreateAxaptaAuthorizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both arguments are strings, key then formname; the reply is an array of CanadaForm
        /// records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetCanadaForms", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CanadaForm[] GetCanadaForms(string key, string formname) {
            object[] results = this.Invoke("GetCanadaForms", new object[] {
                        key,
                        formname});
            // A null array passes through the cast as null.
            return ((CanadaForm[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCanadaForms(string key, string formname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCanadaForms", new object[] {
                        key,
                        formname}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetCanadaForms; failures raised during the call come out here.
        /// </summary>
        public CanadaForm[] EndGetCanadaForms(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CanadaForm[])(results[0]));
        }
        
        public void GetCanadaFormsAsync(string key, string formname) {
            this.GetCanadaFormsAsync(key, formname, null);
        }
        
        /// <summary>
        /// The form name is passed as given; nothing here trims or checks it.
        /// </summary>
        public void GetCanadaFormsAsync(string key, string formname, object userState) {
            if ((this.GetCanadaFormsOperationCompleted == null)) {
                this.GetCanadaFormsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCanadaFormsOperationCompleted);
            }
            this.InvokeAsync("GetCanadaForms", new object[] {
                        key,
                        formname}, this.GetCanadaFormsOperationCompleted, userState);
        }
        
        private void OnGetCanadaFormsOperationCompleted(object arg) {
            if ((this.GetCanadaFormsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCanadaFormsCompleted(this, new GetCanadaFormsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply element is declared base64Binary, so the serializer decodes its base64 text
        /// into raw bytes: eight base64 characters without padding give six bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetCanadaMetaFile", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCanadaMetaFile(string key, int canadaformid, System.DateTime lastmodified) {
            // canadaformid goes out as xs:int and lastmodified as xs:dateTime, with its Kind kept
            // as described for the other DateTime arguments.
            object[] results = this.Invoke("GetCanadaMetaFile", new object[] {
                        key,
                        canadaformid,
                        lastmodified});
            // The decoded file arrives in memory as one array; nothing here streams it.
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCanadaMetaFile(string key, int canadaformid, System.DateTime lastmodified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCanadaMetaFile", new object[] {
                        key,
                        canadaformid,
                        lastmodified}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the decoded bytes once the IAsyncResult from BeginGetCanadaMetaFile is ended.
        /// </summary>
        public byte[] EndGetCanadaMetaFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetCanadaMetaFileAsync(string key, int canadaformid, System.DateTime lastmodified) {
            this.GetCanadaMetaFileAsync(key, canadaformid, lastmodified, null);
        }
        
        /// <summary>
        /// key, id and timestamp are packed in signature order for the deferred send.
        /// </summary>
        public void GetCanadaMetaFileAsync(string key, int canadaformid, System.DateTime lastmodified, object userState) {
            if ((this.GetCanadaMetaFileOperationCompleted == null)) {
                this.GetCanadaMetaFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCanadaMetaFileOperationCompleted);
            }
            this.InvokeAsync("GetCanadaMetaFile", new object[] {
                        key,
                        canadaformid,
                        lastmodified}, this.GetCanadaMetaFileOperationCompleted, userState);
        }
        
        private void OnGetCanadaMetaFileOperationCompleted(object arg) {
            if ((this.GetCanadaMetaFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCanadaMetaFileCompleted(this, new GetCanadaMetaFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// base64Binary again: the reply is delivered as decoded bytes, with the size rule given
        /// for GetCanadaMetaFile.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetCanadaFormSpec", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCanadaFormSpec(string key, int canadaformid) {
            // Only key and the form id are sent; no timestamp goes with this request.
            object[] results = this.Invoke("GetCanadaFormSpec", new object[] {
                        key,
                        canadaformid});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCanadaFormSpec(string key, int canadaformid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCanadaFormSpec", new object[] {
                        key,
                        canadaformid}, callback, asyncState);
        }
        
        /// <summary>
        /// Any failure of the Begin form is rethrown here.
        /// </summary>
        public byte[] EndGetCanadaFormSpec(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetCanadaFormSpecAsync(string key, int canadaformid) {
            this.GetCanadaFormSpecAsync(key, canadaformid, null);
        }
        
        /// <summary>
        /// Same flow: cache the callback, then start the call with the user state.
        /// </summary>
        public void GetCanadaFormSpecAsync(string key, int canadaformid, object userState) {
            if ((this.GetCanadaFormSpecOperationCompleted == null)) {
                this.GetCanadaFormSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCanadaFormSpecOperationCompleted);
            }
            this.InvokeAsync("GetCanadaFormSpec", new object[] {
                        key,
                        canadaformid}, this.GetCanadaFormSpecOperationCompleted, userState);
        }
        
        private void OnGetCanadaFormSpecOperationCompleted(object arg) {
            if ((this.GetCanadaFormSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCanadaFormSpecCompleted(this, new GetCanadaFormSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// base64-decoded bytes again; the request carries a tax type string and three separate
        /// version integers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetCanadaEFiler", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCanadaEFiler(string key, string taxtype, int major, int minor, int build) {
            // major, minor and build go out as three int elements in that order. Passing 2, 1, 0
            // sends major=2, minor=1, build=0, and the proxy neither checks nor combines them.
            object[] results = this.Invoke("GetCanadaEFiler", new object[] {
                        key,
                        taxtype,
                        major,
                        minor,
                        build});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The version numbers are positional, so swapping minor and build compiles but changes the
        /// request.
        /// </summary>
        public System.IAsyncResult BeginGetCanadaEFiler(string key, string taxtype, int major, int minor, int build, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCanadaEFiler", new object[] {
                        key,
                        taxtype,
                        major,
                        minor,
                        build}, callback, asyncState);
        }
        
        /// <summary>
        /// The whole decoded file comes back as one array when the IAsyncResult is ended.
        /// </summary>
        public byte[] EndGetCanadaEFiler(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        public void GetCanadaEFilerAsync(string key, string taxtype, int major, int minor, int build) {
            this.GetCanadaEFilerAsync(key, taxtype, major, minor, build, null);
        }
        
        /// <summary>
        /// Five arguments are packed in signature order for the deferred call.
        /// </summary>
        public void GetCanadaEFilerAsync(string key, string taxtype, int major, int minor, int build, object userState) {
            if ((this.GetCanadaEFilerOperationCompleted == null)) {
                this.GetCanadaEFilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCanadaEFilerOperationCompleted);
            }
            this.InvokeAsync("GetCanadaEFiler", new object[] {
                        key,
                        taxtype,
                        major,
                        minor,
                        build}, this.GetCanadaEFilerOperationCompleted, userState);
        }
        
        private void OnGetCanadaEFilerOperationCompleted(object arg) {
            if ((this.GetCanadaEFilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCanadaEFilerCompleted(this, new GetCanadaEFilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a jagged array. Each inner array is one item of the reply, decoded from base64
        /// by XmlSerializer's default handling of byte[]. modifiedAfter is sent as xs:dateTime.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetCanadaSchemas", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[][] GetCanadaSchemas(string key, System.DateTime modifiedAfter) {
            object[] results = this.Invoke("GetCanadaSchemas", new object[] {
                        key,
                        modifiedAfter});
            // A reply with three items gives an outer array of length 3, each inner array holding
            // the bytes of one item; a null outer array passes through the cast.
            return ((byte[][])(results[0]));
        }
        
        public System.IAsyncResult BeginGetCanadaSchemas(string key, System.DateTime modifiedAfter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCanadaSchemas", new object[] {
                        key,
                        modifiedAfter}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetCanadaSchemas and returns the same jagged array.
        /// </summary>
        public byte[][] EndGetCanadaSchemas(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[][])(results[0]));
        }
        
        public void GetCanadaSchemasAsync(string key, System.DateTime modifiedAfter) {
            this.GetCanadaSchemasAsync(key, modifiedAfter, null);
        }
        
        /// <summary>
        /// The DateTime is boxed into the argument array here and serialized with its Kind when the
        /// request goes out.
        /// </summary>
        public void GetCanadaSchemasAsync(string key, System.DateTime modifiedAfter, object userState) {
            if ((this.GetCanadaSchemasOperationCompleted == null)) {
                this.GetCanadaSchemasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCanadaSchemasOperationCompleted);
            }
            this.InvokeAsync("GetCanadaSchemas", new object[] {
                        key,
                        modifiedAfter}, this.GetCanadaSchemasOperationCompleted, userState);
        }
        
        private void OnGetCanadaSchemasOperationCompleted(object arg) {
            if ((this.GetCanadaSchemasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCanadaSchemasCompleted(this, new GetCanadaSchemasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply shape as GetCanadaSchemas under a different operation name and
        /// SOAP action; only the name string and attribute decide which service operation runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetQuebecSchemas", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[][] GetQuebecSchemas(string key, System.DateTime modifiedAfter) {
            // Copying from the Canada variant means updating both this string and the attribute,
            // or the request goes to the wrong operation.
            object[] results = this.Invoke("GetQuebecSchemas", new object[] {
                        key,
                        modifiedAfter});
            return ((byte[][])(results[0]));
        }
        
        public System.IAsyncResult BeginGetQuebecSchemas(string key, System.DateTime modifiedAfter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetQuebecSchemas", new object[] {
                        key,
                        modifiedAfter}, callback, asyncState);
        }
        
        /// <summary>
        /// Ending the IAsyncResult yields the jagged array or rethrows the failure.
        /// </summary>
        public byte[][] EndGetQuebecSchemas(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[][])(results[0]));
        }
        
        public void GetQuebecSchemasAsync(string key, System.DateTime modifiedAfter) {
            this.GetQuebecSchemasAsync(key, modifiedAfter, null);
        }
        
        /// <summary>
        /// The callback is cached once and then reused for every later call.
        /// </summary>
        public void GetQuebecSchemasAsync(string key, System.DateTime modifiedAfter, object userState) {
            if ((this.GetQuebecSchemasOperationCompleted == null)) {
                this.GetQuebecSchemasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQuebecSchemasOperationCompleted);
            }
            this.InvokeAsync("GetQuebecSchemas", new object[] {
                        key,
                        modifiedAfter}, this.GetQuebecSchemasOperationCompleted, userState);
        }
        
        private void OnGetQuebecSchemasOperationCompleted(object arg) {
            if ((this.GetQuebecSchemasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQuebecSchemasCompleted(this, new GetQuebecSchemasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two strings, webkey then regkey; the reply deserializes into one CanadaAuthorization
        /// object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetCanadaAuthorization", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CanadaAuthorization GetCanadaAuthorization(string webkey, string regkey) {
            // Both arguments are strings, so their order in this array is the only thing tying
            // each value to its element name.
            object[] results = this.Invoke("GetCanadaAuthorization", new object[] {
                        webkey,
                        regkey});
            // A null reply object passes through the cast unchanged.
            return ((CanadaAuthorization)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCanadaAuthorization(string webkey, string regkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCanadaAuthorization", new object[] {
                        webkey,
                        regkey}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetCanadaAuthorization; any failure is rethrown here.
        /// </summary>
        public CanadaAuthorization EndGetCanadaAuthorization(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CanadaAuthorization)(results[0]));
        }
        
        public void GetCanadaAuthorizationAsync(string webkey, string regkey) {
            this.GetCanadaAuthorizationAsync(webkey, regkey, null);
        }
        
        /// <summary>
        /// Same cached-callback and InvokeAsync flow as the other Async forms.
        /// </summary>
        public void GetCanadaAuthorizationAsync(string webkey, string regkey, object userState) {
            if ((this.GetCanadaAuthorizationOperationCompleted == null)) {
                this.GetCanadaAuthorizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCanadaAuthorizationOperationCompleted);
            }
            this.InvokeAsync("GetCanadaAuthorization", new object[] {
                        webkey,
                        regkey}, this.GetCanadaAuthorizationOperationCompleted, userState);
        }
        
        private void OnGetCanadaAuthorizationOperationCompleted(object arg) {
            if ((this.GetCanadaAuthorizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on so the handler can tell a failed or cancelled
                // lookup from a result.
                this.GetCanadaAuthorizationCompleted(this, new GetCanadaAuthorizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No parameters and a string reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/Dum1", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Dum1() {
            // An empty argument array; element zero is the string.
            object[] results = this.Invoke("Dum1", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The callback receives an IAsyncResult carrying asyncState; passing it to the base
        /// EndInvoke yields the result array with the string at element zero.
        /// </summary>
        public System.IAsyncResult BeginDum1(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Dum1", new object[0], callback, asyncState);
        }
    }
}
