/*
 * Wraps a remote SOAP service in a partial client class, where each remote operation can be called
 * in up to three ways. A blocking call goes through Invoke, a Begin/End pair goes through
 * BeginInvoke and EndInvoke, and an event-style ...Async call goes through InvokeAsync and reports
 * back through a private On...Completed method. Every style packs the arguments into an object
 * array in the exact order of the synchronous method's parameters. The operation name string ties
 * each call to that synchronous method's SOAP attributes, which fix the action, namespaces and
 * literal, wrapped body. Replies come back as an object array whose first element is cast to the
 * declared return type. The class keeps no state between calls apart from lazily created
 * completion callbacks, so any order across calls, such as sending file parts, is left to the
 * caller.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Xml.Serialization;
    using System;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback that the base class's async machinery posts to the synchronization
        /// context captured when the call started, so on a UI thread it runs there. It casts arg to
        /// InvokeCompletedEventArgs and, only when UploadFileCompleted is non-null, calls it with this client and an
        /// UploadFileCompletedEventArgs built from the raw Results, Error, Cancelled flag and
        /// userState. When UploadFileCompleted is null the outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnUploadFileOperationCompleted(object arg) {
            if ((this.UploadFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadFileCompleted(this, new UploadFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/UploadFileWithPost", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder) {
            // Blocking call: Invoke serializes the ten arguments by position into the wrapped
            // request element, sends it, and waits for the reply or throws. The array order must
            // match the parameter list above, because the serializer maps elements to parameters
            // by index, so swapping two entries would send one value under the other's name.
            // fnames and files are object arrays without a declared element type, so each item is
            // written with its runtime type and must be a type the XML serializer can handle.
            object[] results = this.Invoke("UploadFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fnames,
                        files,
                        zipped,
                        postdatefolder});
            // The first element of the reply array holds the operation's string return value. The
            // cast is a reference cast, so a missing value comes back as null rather than
            // throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult at once.
            // callback runs when the reply arrives, and asyncState is handed back through the
            // result. The name "UploadFileWithPost" must match the synchronous method, because the
            // base class takes the SOAP attributes from that method.
            return this.BeginInvoke("UploadFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fnames,
                        files,
                        zipped,
                        postdatefolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadFileWithPost(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call started by the Begin method finishes and rethrows
            // any transport or SOAP fault here. Call it exactly once with the IAsyncResult that
            // BeginUploadFileWithPost returned.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadFileWithPostAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder) {
            // Convenience overload that passes a null userState. Because a null state cannot tell
            // calls apart, use the overload with userState when more than one call may be pending
            // on this client.
            this.UploadFileWithPostAsync(key, name, comp, companydir, qtrdir, comments, fnames, files, zipped, postdatefolder, null);
        }
        
        /// <remarks/>
        public void UploadFileWithPostAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder, object userState) {
            // The completion delegate is created on first use and kept in a field, so later calls
            // reuse the same SendOrPostCallback instead of allocating one each time.
            if ((this.UploadFileWithPostOperationCompleted == null)) {
                this.UploadFileWithPostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadFileWithPostOperationCompleted);
            }
            // Queues the request on the base class's async machinery, which later posts
            // OnUploadFileWithPostOperationCompleted with the outcome. userState comes back in the
            // completed event args and is also the key that CancelAsync takes to cancel this one
            // call.
            this.InvokeAsync("UploadFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fnames,
                        files,
                        zipped,
                        postdatefolder}, this.UploadFileWithPostOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished UploadFileWithPost call to UploadFileWithPostCompleted when UploadFileWithPostCompleted is non-null, wrapping
        /// Results, Error, Cancelled and userState in UploadFileWithPostCompletedEventArgs. A
        /// handler should check Error and Cancelled before it uses the result.
        /// </summary>
        private void OnUploadFileWithPostOperationCompleted(object arg) {
            if ((this.UploadFileWithPostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadFileWithPostCompleted(this, new UploadFileWithPostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/testAccess", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void testAccess() {
            // Sends an empty wrapped request and discards the reply. The only observable outcome
            // is success, or an exception thrown by Invoke when the endpoint cannot be reached or
            // returns a fault.
            this.Invoke("testAccess", new object[0]);
        }
        
        /// <remarks/>
        public System.IAsyncResult BegintestAccess(System.AsyncCallback callback, object asyncState) {
            // Starts the argument-free call without blocking. An empty array is still required,
            // because BeginInvoke expects one parameter slot per method parameter, which here
            // means none.
            return this.BeginInvoke("testAccess", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public void EndtestAccess(System.IAsyncResult asyncResult) {
            // Completes the call and surfaces any fault as an exception. There is no result to
            // read, so the reply array is ignored.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void testAccessAsync() {
            // Passes a null userState to the full overload.
            this.testAccessAsync(null);
        }
        
        /// <remarks/>
        public void testAccessAsync(object userState) {
            // Creates the completion delegate once and caches it in testAccessOperationCompleted
            // for later calls.
            if ((this.testAccessOperationCompleted == null)) {
                this.testAccessOperationCompleted = new System.Threading.SendOrPostCallback(this.OntestAccessOperationCompleted);
            }
            // Queues the argument-free request, and the outcome later reaches
            // OntestAccessOperationCompleted on the captured context.
            this.InvokeAsync("testAccess", new object[0], this.testAccessOperationCompleted, userState);
        }
        
        /// <summary>
        /// Because the operation returns nothing, this raises testAccessCompleted with a plain
        /// AsyncCompletedEventArgs that carries only Error, Cancelled and userState. The reply's
        /// Results are not passed on.
        /// </summary>
        private void OntestAccessOperationCompleted(object arg) {
            if ((this.testAccessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.testAccessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/UploadOneFile", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadOneFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] file, bool zipped) {
            // Sends one file in a single request. The base64Binary attribute makes the serializer
            // write the byte array as base64 text, which grows it by about a third: a
            // 3,000,000-byte file becomes 4,000,000 characters in the SOAP body. The zipped flag
            // is only passed along, and this client never compresses the bytes itself, so the
            // caller must compress them first when sending true.
            object[] results = this.Invoke("UploadOneFile", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        file,
                        zipped});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadOneFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of UploadOneFile. The whole byte array is kept referenced until
            // the request has been serialized, so the caller should not change it while the call
            // is in flight.
            return this.BeginInvoke("UploadOneFile", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        file,
                        zipped}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadOneFile(System.IAsyncResult asyncResult) {
            // Waits for the matching BeginUploadOneFile call, rethrows any failure, and returns
            // the string found in the first reply element.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadOneFileAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped) {
            // Delegates with a null userState.
            this.UploadOneFileAsync(key, name, comp, companydir, qtrdir, comments, fname, file, zipped, null);
        }
        
        /// <remarks/>
        public void UploadOneFileAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, object userState) {
            // Creates the cached completion delegate on first use only.
            if ((this.UploadOneFileOperationCompleted == null)) {
                this.UploadOneFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadOneFileOperationCompleted);
            }
            // Queues the single-file upload. OnUploadOneFileOperationCompleted later delivers the
            // outcome, tagged with userState.
            this.InvokeAsync("UploadOneFile", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        file,
                        zipped}, this.UploadOneFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UploadOneFileCompleted with UploadOneFileCompletedEventArgs when UploadOneFileCompleted is non-null. Otherwise the
        /// completion, including any error, is ignored.
        /// </summary>
        private void OnUploadOneFileOperationCompleted(object arg) {
            if ((this.UploadOneFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadOneFileCompleted(this, new UploadOneFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/UploadOneFileWithPost", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadOneFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] file, bool zipped, string postdatefolder) {
            // Same single-request upload as UploadOneFile with one more string, postdatefolder,
            // appended as the last element. The position of postdatefolder after zipped in the
            // array must match its place in the parameter list.
            object[] results = this.Invoke("UploadOneFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        file,
                        zipped,
                        postdatefolder});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadOneFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of UploadOneFileWithPost. It packs the same ten arguments in the
            // same order as the blocking call.
            return this.BeginInvoke("UploadOneFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        file,
                        zipped,
                        postdatefolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadOneFileWithPost(System.IAsyncResult asyncResult) {
            // Ends the call started by BeginUploadOneFileWithPost and returns its string result,
            // or throws the stored error.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadOneFileWithPostAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder) {
            // Delegates with a null userState.
            this.UploadOneFileWithPostAsync(key, name, comp, companydir, qtrdir, comments, fname, file, zipped, postdatefolder, null);
        }
        
        /// <remarks/>
        public void UploadOneFileWithPostAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder, object userState) {
            // Creates the completion delegate once and keeps it for reuse.
            if ((this.UploadOneFileWithPostOperationCompleted == null)) {
                this.UploadOneFileWithPostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadOneFileWithPostOperationCompleted);
            }
            // Queues the upload, and the outcome is posted to
            // OnUploadOneFileWithPostOperationCompleted.
            this.InvokeAsync("UploadOneFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        file,
                        zipped,
                        postdatefolder}, this.UploadOneFileWithPostOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the outcome to UploadOneFileWithPostCompleted as UploadOneFileWithPostCompletedEventArgs, but only when UploadOneFileWithPostCompleted is
        /// non-null.
        /// </summary>
        private void OnUploadOneFileWithPostOperationCompleted(object arg) {
            if ((this.UploadOneFileWithPostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadOneFileWithPostCompleted(this, new UploadOneFileWithPostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/UploadPartialFile", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadPartialFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] filepart, bool zipped, bool final) {
            // Sends one piece of a file per request, along with the final flag. The client keeps
            // no record of earlier pieces, so the caller decides how to split the file, the order
            // of the calls and which call sets final. For example, a 10,000,000-byte file split
            // into 4,000,000-byte pieces takes three calls with 4,000,000, 4,000,000 and 2,000,000
            // bytes and final set to false, false, true.
            object[] results = this.Invoke("UploadPartialFile", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        filepart,
                        zipped,
                        final});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadPartialFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of UploadPartialFile. Starting the next piece before
            // EndUploadPartialFile has returned for the previous one lets requests overlap, so the
            // order in which they are sent is not kept.
            return this.BeginInvoke("UploadPartialFile", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        filepart,
                        zipped,
                        final}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadPartialFile(System.IAsyncResult asyncResult) {
            // Blocks until the piece's call finishes and returns its string reply. Any fault is
            // thrown here rather than at Begin time.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadPartialFileAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final) {
            // Delegates with a null userState, which does not tell apart several pieces pending at
            // once.
            this.UploadPartialFileAsync(key, name, comp, companydir, qtrdir, comments, fname, filepart, zipped, final, null);
        }
        
        /// <remarks/>
        public void UploadPartialFileAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, object userState) {
            // Creates the cached completion delegate the first time only.
            if ((this.UploadPartialFileOperationCompleted == null)) {
                this.UploadPartialFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadPartialFileOperationCompleted);
            }
            // Queues one piece. Using a distinct userState per piece lets the completion handler
            // match each reply to its piece.
            this.InvokeAsync("UploadPartialFile", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        filepart,
                        zipped,
                        final}, this.UploadPartialFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of one piece to UploadPartialFileCompleted as UploadPartialFileCompletedEventArgs when UploadPartialFileCompleted
        /// is non-null.
        /// </summary>
        private void OnUploadPartialFileOperationCompleted(object arg) {
            if ((this.UploadPartialFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadPartialFileCompleted(this, new UploadPartialFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/UploadPartialFileWithPost", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadPartialFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] filepart, bool zipped, bool final, string postdatefolder) {
            // Piecewise upload with postdatefolder as the eleventh and last argument, placed after
            // final in both the signature and the array. Apart from that it follows the same
            // caller-driven order of pieces as UploadPartialFile.
            object[] results = this.Invoke("UploadPartialFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        filepart,
                        zipped,
                        final,
                        postdatefolder});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadPartialFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of UploadPartialFileWithPost. It packs eleven arguments in the
            // same order as the blocking call.
            return this.BeginInvoke("UploadPartialFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        filepart,
                        zipped,
                        final,
                        postdatefolder}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadPartialFileWithPost(System.IAsyncResult asyncResult) {
            // Ends the piece call and returns the first reply element as a string.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadPartialFileWithPostAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder) {
            // Delegates with a null userState.
            this.UploadPartialFileWithPostAsync(key, name, comp, companydir, qtrdir, comments, fname, filepart, zipped, final, postdatefolder, null);
        }
        
        /// <remarks/>
        public void UploadPartialFileWithPostAsync(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder, object userState) {
            // Creates the completion delegate once and caches it.
            if ((this.UploadPartialFileWithPostOperationCompleted == null)) {
                this.UploadPartialFileWithPostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadPartialFileWithPostOperationCompleted);
            }
            // Queues the piece, and the outcome arrives at
            // OnUploadPartialFileWithPostOperationCompleted.
            this.InvokeAsync("UploadPartialFileWithPost", new object[] {
                        key,
                        name,
                        comp,
                        companydir,
                        qtrdir,
                        comments,
                        fname,
                        filepart,
                        zipped,
                        final,
                        postdatefolder}, this.UploadPartialFileWithPostOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UploadPartialFileWithPostCompleted with UploadPartialFileWithPostCompletedEventArgs when UploadPartialFileWithPostCompleted is non-null.
        /// </summary>
        private void OnUploadPartialFileWithPostOperationCompleted(object arg) {
            if ((this.UploadPartialFileWithPostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadPartialFileWithPostCompleted(this, new UploadPartialFileWithPostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSqlUpdates", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SqlUpdate[] GetSqlUpdates(string webKey, string product, int lastUpdateID) {
            // Sends the key, the product string and an integer ID, and gets back an array of
            // SqlUpdate. The XML serializer builds those objects from the reply, so a reply with
            // no items may come back as an empty array or as null, and callers should handle both.
            object[] results = this.Invoke("GetSqlUpdates", new object[] {
                        webKey,
                        product,
                        lastUpdateID});
            // Casts the first reply element to the typed SqlUpdate array. The cast throws
            // InvalidCastException if the value is not that array type.
            return ((SqlUpdate[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSqlUpdates(string webKey, string product, int lastUpdateID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of GetSqlUpdates. lastUpdateID travels as an int in the third
            // position.
            return this.BeginInvoke("GetSqlUpdates", new object[] {
                        webKey,
                        product,
                        lastUpdateID}, callback, asyncState);
        }
        
        /// <remarks/>
        public SqlUpdate[] EndGetSqlUpdates(System.IAsyncResult asyncResult) {
            // Completes the call, returns the SqlUpdate array and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((SqlUpdate[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSqlUpdatesAsync(string webKey, string product, int lastUpdateID) {
            // Delegates with a null userState.
            this.GetSqlUpdatesAsync(webKey, product, lastUpdateID, null);
        }
        
        /// <remarks/>
        public void GetSqlUpdatesAsync(string webKey, string product, int lastUpdateID, object userState) {
            // Creates the completion delegate on first use.
            if ((this.GetSqlUpdatesOperationCompleted == null)) {
                this.GetSqlUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSqlUpdatesOperationCompleted);
            }
            // Queues the request, and the outcome is posted to OnGetSqlUpdatesOperationCompleted.
            this.InvokeAsync("GetSqlUpdates", new object[] {
                        webKey,
                        product,
                        lastUpdateID}, this.GetSqlUpdatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the outcome to GetSqlUpdatesCompleted as GetSqlUpdatesCompletedEventArgs when GetSqlUpdatesCompleted is non-null.
        /// </summary>
        private void OnGetSqlUpdatesOperationCompleted(object arg) {
            if ((this.GetSqlUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSqlUpdatesCompleted(this, new GetSqlUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSupportedFilingDeadlines", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] GetSupportedFilingDeadlines(string key) {
            // Sends only the key. The return type is a plain object array, so the runtime type of
            // each element depends on how the serializer reads the reply, and callers must check
            // each element's type before using it.
            object[] results = this.Invoke("GetSupportedFilingDeadlines", new object[] {
                        key});
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSupportedFilingDeadlines(string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form with a single argument in the array.
            return this.BeginInvoke("GetSupportedFilingDeadlines", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public object[] EndGetSupportedFilingDeadlines(System.IAsyncResult asyncResult) {
            // Ends the call and returns the untyped array from the first reply element.
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportedFilingDeadlinesAsync(string key) {
            // Delegates with a null userState.
            this.GetSupportedFilingDeadlinesAsync(key, null);
        }
        
        /// <remarks/>
        public void GetSupportedFilingDeadlinesAsync(string key, object userState) {
            // Creates the completion delegate once.
            if ((this.GetSupportedFilingDeadlinesOperationCompleted == null)) {
                this.GetSupportedFilingDeadlinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedFilingDeadlinesOperationCompleted);
            }
            // Queues the one-argument request for OnGetSupportedFilingDeadlinesOperationCompleted.
            this.InvokeAsync("GetSupportedFilingDeadlines", new object[] {
                        key}, this.GetSupportedFilingDeadlinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetSupportedFilingDeadlinesCompleted as GetSupportedFilingDeadlinesCompletedEventArgs when GetSupportedFilingDeadlinesCompleted is
        /// non-null.
        /// </summary>
        private void OnGetSupportedFilingDeadlinesOperationCompleted(object arg) {
            if ((this.GetSupportedFilingDeadlinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedFilingDeadlinesCompleted(this, new GetSupportedFilingDeadlinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetIs1099Basic", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIs1099Basic(string key, int companyid) {
            // Sends the key and an integer company ID and returns a bool. The unboxing cast in the
            // return needs the first reply element to be a boxed bool, and a null there would
            // throw.
            object[] results = this.Invoke("GetIs1099Basic", new object[] {
                        key,
                        companyid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetIs1099Basic(string key, int companyid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form. companyid is boxed into the second slot of the array.
            return this.BeginInvoke("GetIs1099Basic", new object[] {
                        key,
                        companyid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetIs1099Basic(System.IAsyncResult asyncResult) {
            // Ends the call and unboxes the bool result.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetIs1099BasicAsync(string key, int companyid) {
            // Delegates with a null userState.
            this.GetIs1099BasicAsync(key, companyid, null);
        }
        
        /// <remarks/>
        public void GetIs1099BasicAsync(string key, int companyid, object userState) {
            // Creates the completion delegate on first use.
            if ((this.GetIs1099BasicOperationCompleted == null)) {
                this.GetIs1099BasicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIs1099BasicOperationCompleted);
            }
            // Queues the request, and the outcome reaches OnGetIs1099BasicOperationCompleted.
            this.InvokeAsync("GetIs1099Basic", new object[] {
                        key,
                        companyid}, this.GetIs1099BasicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetIs1099BasicCompleted with GetIs1099BasicCompletedEventArgs when GetIs1099BasicCompleted is non-null.
        /// </summary>
        private void OnGetIs1099BasicOperationCompleted(object arg) {
            if ((this.GetIs1099BasicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIs1099BasicCompleted(this, new GetIs1099BasicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetTen99Boxes", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ten99Box[] GetTen99Boxes(string key, int year) {
            // Sends the key and a year and gets back an array of Ten99Box built by the XML
            // serializer from the reply.
            object[] results = this.Invoke("GetTen99Boxes", new object[] {
                        key,
                        year});
            return ((Ten99Box[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTen99Boxes(string key, int year, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form. year is boxed into the second slot.
            return this.BeginInvoke("GetTen99Boxes", new object[] {
                        key,
                        year}, callback, asyncState);
        }
        
        /// <remarks/>
        public Ten99Box[] EndGetTen99Boxes(System.IAsyncResult asyncResult) {
            // Ends the call and returns the Ten99Box array, or throws the stored fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((Ten99Box[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTen99BoxesAsync(string key, int year) {
            // Delegates with a null userState.
            this.GetTen99BoxesAsync(key, year, null);
        }
        
        /// <remarks/>
        public void GetTen99BoxesAsync(string key, int year, object userState) {
            // Creates the completion delegate once and caches it.
            if ((this.GetTen99BoxesOperationCompleted == null)) {
                this.GetTen99BoxesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTen99BoxesOperationCompleted);
            }
            // Queues the request for OnGetTen99BoxesOperationCompleted.
            this.InvokeAsync("GetTen99Boxes", new object[] {
                        key,
                        year}, this.GetTen99BoxesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetTen99BoxesCompleted as GetTen99BoxesCompletedEventArgs when GetTen99BoxesCompleted is non-null.
        /// </summary>
        private void OnGetTen99BoxesOperationCompleted(object arg) {
            if ((this.GetTen99BoxesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTen99BoxesCompleted(this, new GetTen99BoxesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetTen99WithholdingBox", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ten99Box GetTen99WithholdingBox(string key, string type, int year) {
            // Sends key, type and year in that order and returns a single Ten99Box rather than an
            // array.
            object[] results = this.Invoke("GetTen99WithholdingBox", new object[] {
                        key,
                        type,
                        year});
            // Reference cast of the first reply element, so an absent element yields null and
            // callers should check for it.
            return ((Ten99Box)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTen99WithholdingBox(string key, string type, int year, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of GetTen99WithholdingBox with the same three-argument order.
            return this.BeginInvoke("GetTen99WithholdingBox", new object[] {
                        key,
                        type,
                        year}, callback, asyncState);
        }
        
        /// <remarks/>
        public Ten99Box EndGetTen99WithholdingBox(System.IAsyncResult asyncResult) {
            // Ends the call and returns the single Ten99Box.
            object[] results = this.EndInvoke(asyncResult);
            return ((Ten99Box)(results[0]));
        }
        
        /// <remarks/>
        public void GetTen99WithholdingBoxAsync(string key, string type, int year) {
            // Delegates with a null userState.
            this.GetTen99WithholdingBoxAsync(key, type, year, null);
        }
        
        /// <remarks/>
        public void GetTen99WithholdingBoxAsync(string key, string type, int year, object userState) {
            // Creates the completion delegate on first use. It is the method defined further down,
            // after the Include1099 members.
            if ((this.GetTen99WithholdingBoxOperationCompleted == null)) {
                this.GetTen99WithholdingBoxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTen99WithholdingBoxOperationCompleted);
            }
            // Queues the request, and the outcome is posted to
            // OnGetTen99WithholdingBoxOperationCompleted.
            this.InvokeAsync("GetTen99WithholdingBox", new object[] {
                        key,
                        type,
                        year}, this.GetTen99WithholdingBoxOperationCompleted, userState);
        }

        /// <summary>
        /// Sends key, type, box, val and year and returns a bool. Unlike the other operations, this
        /// one is offered only as a blocking call and a Begin/End pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/Include1099", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Include1099(string key, string type, string box, string val, int year) {
            // The five arguments must stay in signature order: the three strings type, box and val
            // sit next to each other and have the same type, so swapping two of them would still
            // compile but would send the wrong values.
            object[] results = this.Invoke("Include1099", new object[] {
                        key,
                        type,
                        box,
                        val,
                        year});
            // Unboxes the first reply element, and a null value there throws instead of returning
            // false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Non-blocking form of Include1099. The operation name string must match the synchronous
        /// method so its SOAP attributes are used.
        /// </summary>
        public System.IAsyncResult BeginInclude1099(string key, string type, string box, string val, int year, System.AsyncCallback callback, object asyncState) {
            // callback runs when the reply arrives, and asyncState comes back through the returned
            // IAsyncResult.
            return this.BeginInvoke("Include1099", new object[] {
                        key,
                        type,
                        box,
                        val,
                        year}, callback, asyncState);
        }

        /// <summary>
        /// Completes the call started by BeginInclude1099 and returns its bool.
        /// </summary>
        public bool EndInclude1099(System.IAsyncResult asyncResult) {
            // Blocks if the call has not finished and rethrows any transport or SOAP fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Completion callback for GetTen99WithholdingBoxAsync. When GetTen99WithholdingBoxCompleted is non-null it raises GetTen99WithholdingBoxCompleted
        /// with GetTen99WithholdingBoxCompletedEventArgs built from Results, Error, Cancelled and
        /// userState. The outcome is dropped when GetTen99WithholdingBoxCompleted is null.
        /// </summary>
        private void OnGetTen99WithholdingBoxOperationCompleted(object arg) {
            if ((this.GetTen99WithholdingBoxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTen99WithholdingBoxCompleted(this, new GetTen99WithholdingBoxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
