/*
 * Client-side SOAP proxy members for a web service: each remote operation is exposed as a blocking
 * call, a Begin/End pair, and an event-based Async call whose completion is raised through a
 * stored handler. Every variant passes the operation name and an object array of arguments to the
 * base protocol, which builds the wrapped literal SOAP message described by the attribute on the
 * blocking method. Results come back as an object array whose first element holds the return
 * value, cast to the declared type. The public event accessors at the top only store handlers in
 * fields; the private completion methods further down read other fields to decide whether to raise
 * anything.
 */
namespace Syvetix.Forms.com.syvetix.www {
    public partial class MagNETService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event GetWageFilerErrorsCompletedEventHandler GetWageFilerErrorsCompleted {
            // Adding a handler combines it into az with +=, so several subscribers can be attached
            // and all are called in subscription order when az is invoked.
            add { this.az += value; }
            // Removal with -= drops the last matching occurrence of the handler; removing one that
            // was never added leaves az unchanged rather than throwing.
            remove { this.az -= value; }
        }

        /// <remarks/>
        public event GetWageFilerStatusCompletedEventHandler GetWageFilerStatusCompleted {
            // Same pattern as above: subscribers accumulate in ba, and nothing in this class calls
            // ba directly.
            add { this.ba += value; }
            remove { this.ba -= value; }
        }

        /// <remarks/>
        public event WageFilerAvailableCompletedEventHandler WageFilerAvailableCompleted {
            add { this.bb += value; }
            remove { this.bb -= value; }
        }

        /// <remarks/>
        public event GetUpdatedFileCompletedEventHandler GetUpdatedFileCompleted {
            add { this.bc += value; }
            remove { this.bc -= value; }
        }

        /// <remarks/>
        public event GetFileInfosCompletedEventHandler GetFileInfosCompleted {
            add { this.bd += value; }
            remove { this.bd -= value; }
        }

        /// <remarks/>
        public event GetManagerFileInfoCompletedEventHandler GetManagerFileInfoCompleted {
            add { this.be += value; }
            remove { this.be -= value; }
        }

        /// <remarks/>
        public event GetManagerFileCountCompletedEventHandler GetManagerFileCountCompleted {
            add { this.bf += value; }
            remove { this.bf -= value; }
        }

        /// <remarks/>
        public event GetManagerFileCompletedEventHandler GetManagerFileCompleted {
            // Each of these events keeps its own field, so subscribing to one operation's
            // completion never triggers handlers for another.
            add { this.bg += value; }
            remove { this.bg -= value; }
        }

        /// <remarks/>
        public event GetCompanyIDCompletedEventHandler GetCompanyIDCompleted {
            add { this.bh += value; }
            remove { this.bh -= value; }
        }

        /// <remarks/>
        public event GetDllVersionCompletedEventHandler GetDllVersionCompleted {
            add { this.bj += value; }
            remove { this.bj -= value; }
        }

        /// <remarks/>
        public event GetDllCompletedEventHandler GetDllCompleted {
            add { this.bk += value; }
            remove { this.bk -= value; }
        }

        /// <remarks/>
        public event GetLocalRollCompletedEventHandler GetLocalRollCompleted {
            add { this.bl += value; }
            remove { this.bl -= value; }
        }

        /// <remarks/>
        public event GetSyvetixAddressCompletedEventHandler GetSyvetixAddressCompleted {
            add { this.bm += value; }
            remove { this.bm -= value; }
        }

        /// <remarks/>
        public event PostIntDllCompletedEventHandler PostIntDllCompleted {
            add { this.bn += value; }
            remove { this.bn -= value; }
        }

        /// <remarks/>
        public event getAccountingPackagesCompletedEventHandler getAccountingPackagesCompleted {
            add { this.bo += value; }
            remove { this.bo -= value; }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetEmptyEFileType", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EFileType GetEmptyEFileType() {
            // Invoke serializes an empty argument list, sends the request and blocks until the
            // reply arrives; a SOAP fault or transport failure surfaces as an exception here, so
            // the cast below only runs on a successful reply.
            object[] results = this.Invoke("GetEmptyEFileType", new object[0]);
            // Element zero of the results array is the deserialized return value; the reference
            // cast passes whatever object the serializer produced for EFileType.
            return ((EFileType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEmptyEFileType(System.AsyncCallback callback, object asyncState) {
            // Returns at once without waiting for the reply; the callback, if given, runs when the
            // call finishes, and the returned IAsyncResult must be handed to EndGetEmptyEFileType
            // to get the value.
            return this.BeginInvoke("GetEmptyEFileType", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EFileType EndGetEmptyEFileType(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any error the call hit, so
            // errors from the Begin path appear only here.
            object[] results = this.EndInvoke(asyncResult);
            return ((EFileType)(results[0]));
        }
        
        /// <remarks/>
        public void GetEmptyEFileTypeAsync() {
            // Passing null as the state means this call cannot be told apart from others by state
            // in the completion handler or singled out for cancellation.
            this.GetEmptyEFileTypeAsync(null);
        }
        
        /// <remarks/>
        public void GetEmptyEFileTypeAsync(object userState) {
            // The callback delegate is built on first use and then kept, so later calls reuse the
            // same SendOrPostCallback instead of allocating a new one each time.
            if ((this.GetEmptyEFileTypeOperationCompleted == null)) {
                this.GetEmptyEFileTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmptyEFileTypeOperationCompleted);
            }
            // InvokeAsync returns immediately; when the reply arrives the stored callback is
            // posted through the synchronization context captured at this point, so a call started
            // on a UI thread completes on that thread.
            this.InvokeAsync("GetEmptyEFileType", new object[0], this.GetEmptyEFileTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion data posted by InvokeAsync; arg is always the
        /// InvokeCompletedEventArgs the base class created for this call.
        /// </summary>
        private void OnGetEmptyEFileTypeOperationCompleted(object arg) {
            // With no handler stored in b the completion is silently dropped, including any error
            // it carried.
            if ((this.b != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied into the event arguments alongside Results, so a
                // handler must check them before trusting the result.
                this.b(this, new GetEmptyEFileTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetEmptyNeed", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public need GetEmptyNeed() {
            // Same blocking pattern as the operation above, with the first result element cast to
            // need.
            object[] results = this.Invoke("GetEmptyNeed", new object[0]);
            return ((need)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEmptyNeed(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmptyNeed", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public need EndGetEmptyNeed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Like the other End methods, this rethrows a failure of the Begin call instead of
            // returning a value.
            return ((need)(results[0]));
        }
        
        /// <remarks/>
        public void GetEmptyNeedAsync() {
            this.GetEmptyNeedAsync(null);
        }
        
        /// <remarks/>
        public void GetEmptyNeedAsync(object userState) {
            if ((this.GetEmptyNeedOperationCompleted == null)) {
                // Lazily created once and reused, as for the other operations.
                this.GetEmptyNeedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmptyNeedOperationCompleted);
            }
            this.InvokeAsync("GetEmptyNeed", new object[0], this.GetEmptyNeedOperationCompleted, userState);
        }
        
        private void OnGetEmptyNeedOperationCompleted(object arg) {
            // The completion is raised only when c holds a handler.
            if ((this.c != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.c(this, new GetEmptyNeedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/TestMail", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TestMail(string to) {
            // The reply for this operation carries no return value, so the results array is
            // discarded; a fault is still thrown to the caller.
            this.Invoke("TestMail", new object[] {
                        to});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTestMail(string to, System.AsyncCallback callback, object asyncState) {
            // The single to argument goes into the array in the position of the matching parameter
            // of TestMail, which is how the base class pairs values with parameter names.
            return this.BeginInvoke("TestMail", new object[] {
                        to}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndTestMail(System.IAsyncResult asyncResult) {
            // Even though nothing is returned, EndTestMail must still be called to release the
            // call and to observe any exception it raised.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void TestMailAsync(string to) {
            this.TestMailAsync(to, null);
        }
        
        /// <remarks/>
        public void TestMailAsync(string to, object userState) {
            if ((this.TestMailOperationCompleted == null)) {
                this.TestMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestMailOperationCompleted);
            }
            // The argument array must match the parameter list of TestMail, because the base class
            // looks up the message layout by the method name given here.
            this.InvokeAsync("TestMail", new object[] {
                        to}, this.TestMailOperationCompleted, userState);
        }
        
        private void OnTestMailOperationCompleted(object arg) {
            if ((this.d != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no return value to carry, the plain AsyncCompletedEventArgs passes on only
                // the error, cancellation flag and user state.
                this.d(this, new global::System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/ReturnIDIfAutoMailAuthorized", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ReturnIDIfAutoMailAuthorized(string compname) {
            // The company name is sent as the only element of the wrapped request; a null string
            // is passed through to the serializer as is.
            object[] results = this.Invoke("ReturnIDIfAutoMailAuthorized", new object[] {
                        compname});
            // Unboxing to int requires element zero to be a boxed int; a null there throws
            // NullReferenceException and another type throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReturnIDIfAutoMailAuthorized(string compname, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name as the blocking method so the request layout and SOAP
            // action come from that method's attribute.
            return this.BeginInvoke("ReturnIDIfAutoMailAuthorized", new object[] {
                        compname}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndReturnIDIfAutoMailAuthorized(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing rule as the blocking call applies to the value returned by EndInvoke.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReturnIDIfAutoMailAuthorizedAsync(string compname) {
            this.ReturnIDIfAutoMailAuthorizedAsync(compname, null);
        }
        
        /// <remarks/>
        public void ReturnIDIfAutoMailAuthorizedAsync(string compname, object userState) {
            if ((this.ReturnIDIfAutoMailAuthorizedOperationCompleted == null)) {
                this.ReturnIDIfAutoMailAuthorizedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReturnIDIfAutoMailAuthorizedOperationCompleted);
            }
            // The completion for this call is posted to the cached callback created just above.
            this.InvokeAsync("ReturnIDIfAutoMailAuthorized", new object[] {
                        compname}, this.ReturnIDIfAutoMailAuthorizedOperationCompleted, userState);
        }
        
        private void OnReturnIDIfAutoMailAuthorizedOperationCompleted(object arg) {
            // Completion for this operation is raised through f only when a handler has been
            // stored there.
            if ((this.f != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.f(this, new ReturnIDIfAutoMailAuthorizedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/NumAuthForAutoMail", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int NumAuthForAutoMail(int specid, int compid) {
            // The order specid then compid must stay as declared on NumAuthForAutoMail, since
            // values are matched to parameters by position; swapping them would send each value
            // under the other's element name.
            object[] results = this.Invoke("NumAuthForAutoMail", new object[] {
                        specid,
                        compid});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginNumAuthForAutoMail(int specid, int compid, System.AsyncCallback callback, object asyncState) {
            // The same two values in the same order are passed on the Begin path, followed by the
            // callback and state used by the base class.
            return this.BeginInvoke("NumAuthForAutoMail", new object[] {
                        specid,
                        compid}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndNumAuthForAutoMail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void NumAuthForAutoMailAsync(int specid, int compid) {
            // Forwards with a null user state, like the other single-argument Async overloads.
            this.NumAuthForAutoMailAsync(specid, compid, null);
        }
        
        /// <remarks/>
        public void NumAuthForAutoMailAsync(int specid, int compid, object userState) {
            if ((this.NumAuthForAutoMailOperationCompleted == null)) {
                this.NumAuthForAutoMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNumAuthForAutoMailOperationCompleted);
            }
            // Argument order here must also match the method declaration for the same reason as
            // the blocking call.
            this.InvokeAsync("NumAuthForAutoMail", new object[] {
                        specid,
                        compid}, this.NumAuthForAutoMailOperationCompleted, userState);
        }
        
        private void OnNumAuthForAutoMailOperationCompleted(object arg) {
            // The result is delivered only when g holds a handler.
            if ((this.g != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.g(this, new NumAuthForAutoMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/SubmitFormsLiteActionFile", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitFormsLiteActionFile(string action, [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] zipbytes, string companyname, string contactname, string contactphone, string contactemail, bool isreal) {
            // All seven values are serialized in declaration order; zipbytes is written as base64
            // text inside the message body, so the whole array is encoded in memory and grows by
            // about a third on the wire, for example a 3,000 byte archive becomes 4,000
            // characters.
            this.Invoke("SubmitFormsLiteActionFile", new object[] {
                        action,
                        zipbytes,
                        companyname,
                        contactname,
                        contactphone,
                        contactemail,
                        isreal});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitFormsLiteActionFile(string action, byte[] zipbytes, string companyname, string contactname, string contactphone, string contactemail, bool isreal, System.AsyncCallback callback, object asyncState) {
            // The Begin path sends the same seven values in the same order, so a change to the
            // parameter list must be made in the blocking, Begin and Async methods together.
            return this.BeginInvoke("SubmitFormsLiteActionFile", new object[] {
                        action,
                        zipbytes,
                        companyname,
                        contactname,
                        contactphone,
                        contactemail,
                        isreal}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSubmitFormsLiteActionFile(System.IAsyncResult asyncResult) {
            // No value is returned, but any failure of the upload is rethrown here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SubmitFormsLiteActionFileAsync(string action, byte[] zipbytes, string companyname, string contactname, string contactphone, string contactemail, bool isreal) {
            // Forwards every argument unchanged with a null user state.
            this.SubmitFormsLiteActionFileAsync(action, zipbytes, companyname, contactname, contactphone, contactemail, isreal, null);
        }
        
        /// <remarks/>
        public void SubmitFormsLiteActionFileAsync(string action, byte[] zipbytes, string companyname, string contactname, string contactphone, string contactemail, bool isreal, object userState) {
            if ((this.SubmitFormsLiteActionFileOperationCompleted == null)) {
                this.SubmitFormsLiteActionFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitFormsLiteActionFileOperationCompleted);
            }
            // The byte array is referenced, not copied, by this argument list, so changing its
            // contents before the request is serialized can change what is sent.
            this.InvokeAsync("SubmitFormsLiteActionFile", new object[] {
                        action,
                        zipbytes,
                        companyname,
                        contactname,
                        contactphone,
                        contactemail,
                        isreal}, this.SubmitFormsLiteActionFileOperationCompleted, userState);
        }
        
        private void OnSubmitFormsLiteActionFileOperationCompleted(object arg) {
            // Raised only when h holds a handler; otherwise the outcome of the upload, including
            // errors, goes unseen.
            if ((this.h != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other void operation, only error, cancellation and state are
                // reported.
                this.h(this, new global::System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/AuthForAutoMail", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AuthForAutoMail(int compid) {
            // The single company id is sent and the reply's first element is unboxed as a bool.
            object[] results = this.Invoke("AuthForAutoMail", new object[] {
                        compid});
            // A null first element would make this unboxing throw NullReferenceException, so the
            // call only returns true or false when the reply carries a value.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAuthForAutoMail(int compid, System.AsyncCallback callback, object asyncState) {
            // Pairs with EndAuthForAutoMail, which must receive the returned IAsyncResult to read
            // the bool.
            return this.BeginInvoke("AuthForAutoMail", new object[] {
                        compid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndAuthForAutoMail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Rethrows any call failure before the cast runs.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AuthForAutoMailAsync(int compid) {
            this.AuthForAutoMailAsync(compid, null);
        }
        
        /// <remarks/>
        public void AuthForAutoMailAsync(int compid, object userState) {
            if ((this.AuthForAutoMailOperationCompleted == null)) {
                // Created once on first use and kept for later calls, as for every other operation
                // here.
                this.AuthForAutoMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthForAutoMailOperationCompleted);
            }
            this.InvokeAsync("AuthForAutoMail", new object[] {
                        compid}, this.AuthForAutoMailOperationCompleted, userState);
        }
        
        private void OnAuthForAutoMailOperationCompleted(object arg) {
            // The completion is raised only when j holds a handler.
            if ((this.j != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is handed on unchanged, so the bool is read from the event
                // arguments rather than returned.
                this.j(this, new AuthForAutoMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
