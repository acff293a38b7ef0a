/*
 * Wraps each remote SOAP form-specification operation in three calling styles. The blocking style
 * packs its arguments into an object array, sends them through Invoke and casts the first result.
 * The Begin/End style does the same over an IAsyncResult. The event-based style starts InvokeAsync
 * and later routes the outcome through a private completion method. All styles of one operation
 * share its name string, and the base class uses that name to find the SOAP metadata declared on
 * the blocking method. Each event-based path builds its SendOrPostCallback field once and reuses
 * it, and passes results on only when its matching short-named member is non-null.
 */
namespace Syvetix.Forms.com.syvetix.www {
    public partial class MagNETService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void GetCompFormInfoAsync(string compname, string regkey, int formspecid, object userState) {
            // The completion delegate is created on the first event-based call and stored. Later
            // GetCompFormInfoAsync calls on this client reuse it instead of building a new
            // SendOrPostCallback each time.
            if ((this.GetCompFormInfoOperationCompleted == null)) {
                this.GetCompFormInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompFormInfoOperationCompleted);
            }
            // InvokeAsync returns at once and records the caller's synchronization context, so a
            // call started on the Windows Forms UI thread has its completion method run back on
            // that thread. Values are matched to the operation's parameters by position: compname,
            // regkey, formspecid. The base class rejects a non-null userState that another
            // unfinished call on this client still holds, so use a fresh object per concurrent
            // call.
            this.InvokeAsync("GetCompFormInfo", new object[] {
                        compname,
                        regkey,
                        formspecid}, this.GetCompFormInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the base class's InvokeCompletedEventArgs typed as object, which is why it is
        /// cast before use. Results, Error, Cancelled and UserState are copied unchanged into the
        /// typed argument object.
        /// </summary>
        private void OnGetCompFormInfoOperationCompleted(object arg) {
            // When w is null the outcome of the call, including any error, is dropped here without
            // being reported anywhere.
            if ((this.w != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed call does not throw on this path; its exception arrives in
                // invokeArgs.Error. Whatever w leads to must check Error and Cancelled before
                // reading a result.
                this.w(this, new GetCompFormInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetAvailableFormSpecs", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormSpecType[] GetAvailableFormSpecs(string compname, string regcode, int packageid, int specid) {
            // Invoke blocks the calling thread until the response arrives, so calling this from
            // the UI thread freezes the window for the whole round trip. A SOAP fault or network
            // failure is thrown from here. The array order compname, regcode, packageid, specid is
            // the wire order; swapping the two strings would still compile but send each value
            // under the other's name.
            object[] results = this.Invoke("GetAvailableFormSpecs", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid});
            // results[0] is the operation's return value. The cast of a null reference succeeds,
            // so if the response carries no array the caller gets null rather than an empty array
            // and must handle both.
            return ((FormSpecType[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableFormSpecs(string compname, string regcode, int packageid, int specid, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking, and the IAsyncResult must later be handed
            // to EndGetAvailableFormSpecs on this same client. Unlike the event-based path, the
            // callback is not marshalled back to the UI thread, so controls must not be touched
            // from it directly.
            return this.BeginInvoke("GetAvailableFormSpecs", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid}, callback, asyncState);
        }

        /// <remarks/>
        public FormSpecType[] EndGetAvailableFormSpecs(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running and rethrows any fault or transport
            // error, so errors of the Begin path surface here rather than in Begin.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking method, since both read the return value from slot 0 of
            // the deserialized response.
            return ((FormSpecType[])(results[0]));
        }

        /// <remarks/>
        public void GetAvailableFormSpecsAsync(string compname, string regcode, int packageid, int specid) {
            // Passes null as userState. Several null-state calls may run at once, but their
            // completions cannot then be told apart by UserState.
            this.GetAvailableFormSpecsAsync(compname, regcode, packageid, specid, null);
        }

        /// <remarks/>
        public void GetAvailableFormSpecsAsync(string compname, string regcode, int packageid, int specid, object userState) {
            // Because of the null check, the field stays null until the first event-based call for
            // this operation.
            if ((this.GetAvailableFormSpecsOperationCompleted == null)) {
                this.GetAvailableFormSpecsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableFormSpecsOperationCompleted);
            }
            // userState is not sent to the service. The base class keeps it to tag this call, and
            // it comes back in UserState on completion.
            this.InvokeAsync("GetAvailableFormSpecs", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid}, this.GetAvailableFormSpecsOperationCompleted, userState);
        }

        /// <summary>
        /// Runs once per started call, whether it succeeded, failed, or was cancelled through the
        /// base class's CancelAsync with the same userState.
        /// </summary>
        private void OnGetAvailableFormSpecsOperationCompleted(object arg) {
            // Nothing is done unless y is non-null, so a call started while y is null fetches a
            // result that is never delivered.
            if ((this.y != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is wrapped without being inspected; when Error is set or
                // Cancelled is true it holds no usable response.
                this.y(this, new GetAvailableFormSpecsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetFormSpecType", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormSpecType GetFormSpecType(string compname, string regcode, int specid) {
            // Unlike the list calls, it takes no packageid, just compname, regcode and specid in
            // that order. The response is read as a single FormSpecType rather than an array.
            object[] results = this.Invoke("GetFormSpecType", new object[] {
                        compname,
                        regcode,
                        specid});
            // A null return passes through the cast unchanged, so callers should check for null
            // before using the spec.
            return ((FormSpecType)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetFormSpecType(string compname, string regcode, int specid, System.AsyncCallback callback, object asyncState) {
            // The three values must stay in the same order as in the blocking method, because
            // every path serializes by position against one operation description.
            return this.BeginInvoke("GetFormSpecType", new object[] {
                        compname,
                        regcode,
                        specid}, callback, asyncState);
        }

        /// <remarks/>
        public FormSpecType EndGetFormSpecType(System.IAsyncResult asyncResult) {
            // Rethrows any error from the request started by BeginGetFormSpecType, then reads slot
            // 0 as the blocking path does.
            object[] results = this.EndInvoke(asyncResult);
            return ((FormSpecType)(results[0]));
        }

        /// <remarks/>
        public void GetFormSpecTypeAsync(string compname, string regcode, int specid) {
            // Forwards with a null userState.
            this.GetFormSpecTypeAsync(compname, regcode, specid, null);
        }

        /// <remarks/>
        public void GetFormSpecTypeAsync(string compname, string regcode, int specid, object userState) {
            // Each operation has its own callback field, so completions of different operations
            // never share a completion method.
            if ((this.GetFormSpecTypeOperationCompleted == null)) {
                this.GetFormSpecTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormSpecTypeOperationCompleted);
            }
            // Starting this operation twice with a null userState is allowed, and both completions
            // then come through OnGetFormSpecTypeOperationCompleted.
            this.InvokeAsync("GetFormSpecType", new object[] {
                        compname,
                        regcode,
                        specid}, this.GetFormSpecTypeOperationCompleted, userState);
        }

        /// <summary>
        /// The cast assumes arg is the InvokeCompletedEventArgs the base class posts; any other
        /// object would throw InvalidCastException here.
        /// </summary>
        private void OnGetFormSpecTypeOperationCompleted(object arg) {
            // Skips all work when z is null.
            if ((this.z != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied as they are, so a fault from GetFormSpecType is
                // passed along as data, not raised as an exception.
                this.z(this, new GetFormSpecTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetTransForms", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TransFormInfo[] GetTransForms(int specid) {
            // The only input is specid, boxed into a one-element array because Invoke takes its
            // parameters as object[].
            object[] results = this.Invoke("GetTransForms", new object[] {
                        specid});
            // Returns the deserialized TransFormInfo array from slot 0; it is null if the response
            // holds none.
            return ((TransFormInfo[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetTransForms(int specid, System.AsyncCallback callback, object asyncState) {
            // The callback and asyncState go to the base class and are not sent to the service.
            return this.BeginInvoke("GetTransForms", new object[] {
                        specid}, callback, asyncState);
        }

        /// <remarks/>
        public TransFormInfo[] EndGetTransForms(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the request finishes and throws its error, if any.
            object[] results = this.EndInvoke(asyncResult);
            return ((TransFormInfo[])(results[0]));
        }

        /// <remarks/>
        public void GetTransFormsAsync(int specid) {
            this.GetTransFormsAsync(specid, null);
        }

        /// <remarks/>
        public void GetTransFormsAsync(int specid, object userState) {
            if ((this.GetTransFormsOperationCompleted == null)) {
                this.GetTransFormsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTransFormsOperationCompleted);
            }
            // Only specid goes into the request array, and userState travels separately as the
            // base class's tag for this call.
            this.InvokeAsync("GetTransForms", new object[] {
                        specid}, this.GetTransFormsOperationCompleted, userState);
        }

        private void OnGetTransFormsOperationCompleted(object arg) {
            // With aa null, the fetched list is discarded.
            if ((this.aa != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.aa(this, new GetTransFormsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetSpecialSpec", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSpecialSpec(string specname) {
            // The operation is selected by specname, a string, rather than by numeric id. The
            // return attribute makes the serializer read the response element as base64 text and
            // decode it, so every 4 base64 characters become 3 bytes of the returned array.
            object[] results = this.Invoke("GetSpecialSpec", new object[] {
                        specname});
            // The bytes are returned as decoded, with no further processing here.
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSpecialSpec(string specname, System.AsyncCallback callback, object asyncState) {
            // The Begin path gets the same base64 return mapping, because the base class takes the
            // operation description from the blocking method's attributes.
            return this.BeginInvoke("GetSpecialSpec", new object[] {
                        specname}, callback, asyncState);
        }

        /// <remarks/>
        public byte[] EndGetSpecialSpec(System.IAsyncResult asyncResult) {
            // Returns the decoded bytes from slot 0 once the request started by
            // BeginGetSpecialSpec has finished, or throws its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void GetSpecialSpecAsync(string specname) {
            this.GetSpecialSpecAsync(specname, null);
        }

        /// <remarks/>
        public void GetSpecialSpecAsync(string specname, object userState) {
            if ((this.GetSpecialSpecOperationCompleted == null)) {
                this.GetSpecialSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecialSpecOperationCompleted);
            }
            // specname is the only value sent. A null specname is passed on as given, since
            // nothing here checks it.
            this.InvokeAsync("GetSpecialSpec", new object[] {
                        specname}, this.GetSpecialSpecOperationCompleted, userState);
        }

        private void OnGetSpecialSpecOperationCompleted(object arg) {
            // Does nothing when ab is null.
            if ((this.ab != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ab(this, new GetSpecialSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetAllAuthFormSpecsForSpecId", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] GetAllAuthFormSpecsForSpecId(string compname, string regcode, int packageid, int specid) {
            // Same four inputs and order as GetAvailableFormSpecs, but the result is declared as
            // an untyped object array. Its elements come back as whatever the serializer builds
            // for that XML, so callers must test each element's type before casting.
            object[] results = this.Invoke("GetAllAuthFormSpecsForSpecId", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid});
            // Casts only the outer array; the elements are left as they were deserialized.
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAllAuthFormSpecsForSpecId(string compname, string regcode, int packageid, int specid, System.AsyncCallback callback, object asyncState) {
            // The four values must keep the blocking method's order.
            return this.BeginInvoke("GetAllAuthFormSpecsForSpecId", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid}, callback, asyncState);
        }

        /// <remarks/>
        public object[] EndGetAllAuthFormSpecsForSpecId(System.IAsyncResult asyncResult) {
            // Throws here, not in Begin, if the request failed.
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public void GetAllAuthFormSpecsForSpecIdAsync(string compname, string regcode, int packageid, int specid) {
            this.GetAllAuthFormSpecsForSpecIdAsync(compname, regcode, packageid, specid, null);
        }

        /// <remarks/>
        public void GetAllAuthFormSpecsForSpecIdAsync(string compname, string regcode, int packageid, int specid, object userState) {
            if ((this.GetAllAuthFormSpecsForSpecIdOperationCompleted == null)) {
                this.GetAllAuthFormSpecsForSpecIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllAuthFormSpecsForSpecIdOperationCompleted);
            }
            // Values are sent as compname, regcode, packageid, specid, matching the blocking call.
            this.InvokeAsync("GetAllAuthFormSpecsForSpecId", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid}, this.GetAllAuthFormSpecsForSpecIdOperationCompleted, userState);
        }

        private void OnGetAllAuthFormSpecsForSpecIdOperationCompleted(object arg) {
            // With ac null the outcome is discarded.
            if ((this.ac != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ac(this, new GetAllAuthFormSpecsForSpecIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetAvailableFormSpecs2", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormSpecType[] GetAvailableFormSpecs2(string compname, string regcode, int packageid, int specid) {
            // Takes the same four inputs in the same order as GetAvailableFormSpecs and returns
            // the same array type. It calls the separate GetAvailableFormSpecs2 operation, so the
            // two names are not interchangeable on the wire.
            object[] results = this.Invoke("GetAvailableFormSpecs2", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid});
            // Null and empty arrays are both possible results, as with the first variant.
            return ((FormSpecType[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableFormSpecs2(string compname, string regcode, int packageid, int specid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailableFormSpecs2", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid}, callback, asyncState);
        }

        /// <remarks/>
        public FormSpecType[] EndGetAvailableFormSpecs2(System.IAsyncResult asyncResult) {
            // Rethrows request errors and reads slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((FormSpecType[])(results[0]));
        }

        /// <remarks/>
        public void GetAvailableFormSpecs2Async(string compname, string regcode, int packageid, int specid) {
            this.GetAvailableFormSpecs2Async(compname, regcode, packageid, specid, null);
        }

        /// <remarks/>
        public void GetAvailableFormSpecs2Async(string compname, string regcode, int packageid, int specid, object userState) {
            if ((this.GetAvailableFormSpecs2OperationCompleted == null)) {
                this.GetAvailableFormSpecs2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableFormSpecs2OperationCompleted);
            }
            this.InvokeAsync("GetAvailableFormSpecs2", new object[] {
                        compname,
                        regcode,
                        packageid,
                        specid}, this.GetAvailableFormSpecs2OperationCompleted, userState);
        }

        private void OnGetAvailableFormSpecs2OperationCompleted(object arg) {
            // Does nothing when ad is null.
            if ((this.ad != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ad(this, new GetAvailableFormSpecs2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetEmptySpecField", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SpecField GetEmptySpecField() {
            // The operation takes no inputs, so an empty array is passed; the result is a single
            // SpecField read from slot 0.
            object[] results = this.Invoke("GetEmptySpecField", new object[0]);
            return ((SpecField)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetEmptySpecField(System.AsyncCallback callback, object asyncState) {
            // Begin path with the same empty argument array.
            return this.BeginInvoke("GetEmptySpecField", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public SpecField EndGetEmptySpecField(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SpecField)(results[0]));
        }

        /// <remarks/>
        public void GetEmptySpecFieldAsync() {
            this.GetEmptySpecFieldAsync(null);
        }

        /// <remarks/>
        public void GetEmptySpecFieldAsync(object userState) {
            if ((this.GetEmptySpecFieldOperationCompleted == null)) {
                this.GetEmptySpecFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmptySpecFieldOperationCompleted);
            }
            // Only userState distinguishes concurrent calls here, since the request itself carries
            // no values.
            this.InvokeAsync("GetEmptySpecField", new object[0], this.GetEmptySpecFieldOperationCompleted, userState);
        }

        private void OnGetEmptySpecFieldOperationCompleted(object arg) {
            // Results are delivered only when ae is non-null.
            if ((this.ae != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ae(this, new GetEmptySpecFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetSpecialInfoInsecure", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] GetSpecialInfoInsecure(string company, string regcode, int packageid) {
            // Inputs are company, regcode and packageid, with no specid. The result is an untyped
            // object array whose elements callers must type-check.
            object[] results = this.Invoke("GetSpecialInfoInsecure", new object[] {
                        company,
                        regcode,
                        packageid});
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSpecialInfoInsecure(string company, string regcode, int packageid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSpecialInfoInsecure", new object[] {
                        company,
                        regcode,
                        packageid}, callback, asyncState);
        }

        /// <remarks/>
        public object[] EndGetSpecialInfoInsecure(System.IAsyncResult asyncResult) {
            // Errors from the request surface here.
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public void GetSpecialInfoInsecureAsync(string company, string regcode, int packageid) {
            this.GetSpecialInfoInsecureAsync(company, regcode, packageid, null);
        }

        /// <remarks/>
        public void GetSpecialInfoInsecureAsync(string company, string regcode, int packageid, object userState) {
            if ((this.GetSpecialInfoInsecureOperationCompleted == null)) {
                this.GetSpecialInfoInsecureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecialInfoInsecureOperationCompleted);
            }
            // The order company, regcode, packageid matches the blocking call.
            this.InvokeAsync("GetSpecialInfoInsecure", new object[] {
                        company,
                        regcode,
                        packageid}, this.GetSpecialInfoInsecureOperationCompleted, userState);
        }

        private void OnGetSpecialInfoInsecureOperationCompleted(object arg) {
            // Nothing happens when af is null.
            if ((this.af != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.af(this, new GetSpecialInfoInsecureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetSpecialInfo", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] GetSpecialInfo(string company, string regcode, int packageid) {
            // Same inputs, order and untyped result as GetSpecialInfoInsecure, but it calls the
            // separate GetSpecialInfo operation.
            object[] results = this.Invoke("GetSpecialInfo", new object[] {
                        company,
                        regcode,
                        packageid});
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSpecialInfo(string company, string regcode, int packageid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSpecialInfo", new object[] {
                        company,
                        regcode,
                        packageid}, callback, asyncState);
        }

        /// <remarks/>
        public object[] EndGetSpecialInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public void GetSpecialInfoAsync(string company, string regcode, int packageid) {
            this.GetSpecialInfoAsync(company, regcode, packageid, null);
        }

        /// <remarks/>
        public void GetSpecialInfoAsync(string company, string regcode, int packageid, object userState) {
            if ((this.GetSpecialInfoOperationCompleted == null)) {
                this.GetSpecialInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecialInfoOperationCompleted);
            }
            this.InvokeAsync("GetSpecialInfo", new object[] {
                        company,
                        regcode,
                        packageid}, this.GetSpecialInfoOperationCompleted, userState);
        }

        private void OnGetSpecialInfoOperationCompleted(object arg) {
            // Skipped when ag is null.
            if ((this.ag != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ag(this, new GetSpecialInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetAvailableSpecs", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] GetAvailableSpecs(string regcode, string compname, int packageid) {
            // Here regcode comes before compname, the reverse of the other calls. For example,
            // GetAvailableSpecs("R1", "C1", 3) sends regcode R1, compname C1 and packageid 3.
            // Copying an argument list from GetAvailableFormSpecs would swap the two strings
            // silently.
            object[] results = this.Invoke("GetAvailableSpecs", new object[] {
                        regcode,
                        compname,
                        packageid});
            // Untyped object array; the caller must type-check its elements.
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableSpecs(string regcode, string compname, int packageid, System.AsyncCallback callback, object asyncState) {
            // The Begin path keeps the regcode-then-compname order.
            return this.BeginInvoke("GetAvailableSpecs", new object[] {
                        regcode,
                        compname,
                        packageid}, callback, asyncState);
        }

        /// <remarks/>
        public object[] EndGetAvailableSpecs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }

        /// <remarks/>
        public void GetAvailableSpecsAsync(string regcode, string compname, int packageid) {
            // Forwards with a null userState and the same regcode-first order.
            this.GetAvailableSpecsAsync(regcode, compname, packageid, null);
        }

        /// <remarks/>
        public void GetAvailableSpecsAsync(string regcode, string compname, int packageid, object userState) {
            if ((this.GetAvailableSpecsOperationCompleted == null)) {
                this.GetAvailableSpecsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableSpecsOperationCompleted);
            }
            // Same regcode-first order on the event-based path.
            this.InvokeAsync("GetAvailableSpecs", new object[] {
                        regcode,
                        compname,
                        packageid}, this.GetAvailableSpecsOperationCompleted, userState);
        }

        private void OnGetAvailableSpecsOperationCompleted(object arg) {
            // Only acts when ah is non-null.
            if ((this.ah != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ah(this, new GetAvailableSpecsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/WebStub", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WebStub() {
            // The operation has no inputs and no return value, so results are ignored; the call
            // either completes or throws.
            this.Invoke("WebStub", new object[0]);
        }

        /// <remarks/>
        public System.IAsyncResult BeginWebStub(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WebStub", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public void EndWebStub(System.IAsyncResult asyncResult) {
            // EndInvoke is still needed to finish the request and to surface any error, even
            // though nothing is returned.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void WebStubAsync() {
            this.WebStubAsync(null);
        }

        /// <remarks/>
        public void WebStubAsync(object userState) {
            if ((this.WebStubOperationCompleted == null)) {
                this.WebStubOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWebStubOperationCompleted);
            }
            this.InvokeAsync("WebStub", new object[0], this.WebStubOperationCompleted, userState);
        }

        private void OnWebStubOperationCompleted(object arg) {
            // Only acts when ai is non-null.
            if ((this.ai != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs since there is no result to carry, and
                // invokeArgs.Results is not passed on.
                this.ai(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetSecureSpec", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSecureSpec(int specid, string password) {
            // Inputs are specid then password. The base64 return mapping decodes the response into
            // bytes, as with GetSpecialSpec.
            object[] results = this.Invoke("GetSecureSpec", new object[] {
                        specid,
                        password});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSecureSpec(int specid, string password, System.AsyncCallback callback, object asyncState) {
            // specid and password keep the same order on the Begin path.
            return this.BeginInvoke("GetSecureSpec", new object[] {
                        specid,
                        password}, callback, asyncState);
        }

        /// <remarks/>
        public byte[] EndGetSecureSpec(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void GetSecureSpecAsync(int specid, string password) {
            this.GetSecureSpecAsync(specid, password, null);
        }

        /// <remarks/>
        public void GetSecureSpecAsync(int specid, string password, object userState) {
            if ((this.GetSecureSpecOperationCompleted == null)) {
                this.GetSecureSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSecureSpecOperationCompleted);
            }
            this.InvokeAsync("GetSecureSpec", new object[] {
                        specid,
                        password}, this.GetSecureSpecOperationCompleted, userState);
        }

        private void OnGetSecureSpecOperationCompleted(object arg) {
            // Skipped when aj is null.
            if ((this.aj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.aj(this, new GetSecureSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetSecureWageFilerSpec", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSecureWageFilerSpec(int specid, string password) {
            // Same inputs, order and byte return as GetSecureSpec, but a separate operation.
            object[] results = this.Invoke("GetSecureWageFilerSpec", new object[] {
                        specid,
                        password});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSecureWageFilerSpec(int specid, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSecureWageFilerSpec", new object[] {
                        specid,
                        password}, callback, asyncState);
        }

        /// <remarks/>
        public byte[] EndGetSecureWageFilerSpec(System.IAsyncResult asyncResult) {
            // Throws here if the request failed.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void GetSecureWageFilerSpecAsync(int specid, string password) {
            this.GetSecureWageFilerSpecAsync(specid, password, null);
        }

        /// <remarks/>
        public void GetSecureWageFilerSpecAsync(int specid, string password, object userState) {
            if ((this.GetSecureWageFilerSpecOperationCompleted == null)) {
                this.GetSecureWageFilerSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSecureWageFilerSpecOperationCompleted);
            }
            this.InvokeAsync("GetSecureWageFilerSpec", new object[] {
                        specid,
                        password}, this.GetSecureWageFilerSpecOperationCompleted, userState);
        }

        private void OnGetSecureWageFilerSpecOperationCompleted(object arg) {
            // Skipped when ak is null.
            if ((this.ak != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ak(this, new GetSecureWageFilerSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetSecureFormSpec", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSecureFormSpec(int formspecid, string password) {
            // Takes formspecid rather than specid in the first position, then password. The
            // response is decoded from base64 into the returned bytes.
            object[] results = this.Invoke("GetSecureFormSpec", new object[] {
                        formspecid,
                        password});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSecureFormSpec(int formspecid, string password, System.AsyncCallback callback, object asyncState) {
            // Begin path with the same formspecid, password order.
            return this.BeginInvoke("GetSecureFormSpec", new object[] {
                        formspecid,
                        password}, callback, asyncState);
        }

        /// <remarks/>
        public byte[] EndGetSecureFormSpec(System.IAsyncResult asyncResult) {
            // Waits for the request, rethrows its error if any, and returns the decoded bytes from
            // slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public void GetSecureFormSpecAsync(int formspecid, string password) {
            // Forwards with a null userState, like the other two-argument event-based entry
            // points.
            this.GetSecureFormSpecAsync(formspecid, password, null);
        }
    }
}
