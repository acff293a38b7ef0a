/*
 * Wraps a remote SOAP web service in a typed client. Each public method packs its arguments, in
 * declared order, into an object array and hands it to the base class's Invoke. Invoke serializes
 * a document/literal wrapped request, posts it to Url and returns the reply's values as an object
 * array: element 0 is the return value and later elements fill out parameters. Every operation
 * comes in three forms: a blocking call, and a Begin/End pair where Begin starts the same request
 * and End, given that IAsyncResult, waits for it and yields the same result. All calls on one
 * instance share its Url, timeout and credential settings.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www1 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <summary>
    /// The debugger steps over these members instead of into them. The binding name and namespace
    /// set the XML namespace every request below is written in, so changing them breaks agreement
    /// with the server's contract.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service94xSoap", Namespace="http://www.syvetix.com/webservices/Service94x/")]
    public class Service94x : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service94x() {
            // Every call on this instance posts to this address. Callers may reassign Url after
            // construction, and the change applies to all later calls, so talking to two hosts at
            // once takes two instances.
            this.Url = "https://www.syvetix.com/webservices/service94x/service94x.asmx";
        }

        /// <summary>
        /// The action string must equal the server's SOAPAction for this operation. With Wrapped
        /// style each parameter becomes a child element named after it, so renaming a parameter
        /// changes what the server receives. The file goes out as base64 text, about a third larger
        /// than the bytes: 3,000,000 bytes become 4,000,000 characters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/Initial94xSubmission", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Initial94xSubmission(string webkey, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] file, bool isTest) {
            // Invoke pairs these values with the parameters of the method named here, so the array
            // order must match the signature. A SOAP fault is thrown from this call as a
            // SoapException, and a transport failure as a WebException.
            object[] results = this.Invoke("Initial94xSubmission", new object[] {
                        webkey,
                        file,
                        isTest});
            // Element 0 is the operation's return value; a null element casts to a null string
            // without error.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. The IAsyncResult must later go to
        /// EndInitial94xSubmission, which both collects the result and rethrows any failure. The
        /// callback may run on a worker thread, so Windows Forms controls must be updated through
        /// Control.Invoke.
        /// </summary>
        public System.IAsyncResult BeginInitial94xSubmission(string webkey, byte[] file, bool isTest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Initial94xSubmission", new object[] {
                        webkey,
                        file,
                        isTest}, callback, asyncState);
        }
        
        public string EndInitial94xSubmission(System.IAsyncResult asyncResult) {
            // If the reply has not yet arrived, EndInvoke blocks until it does, so calling End
            // right after Begin behaves like the synchronous call.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same request shape as Initial94xSubmission, differing only in operation name. The bytes
        /// are sent unchanged, so any encryption must already be applied by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/Initial94xSubmissionEncrypted", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Initial94xSubmissionEncrypted(string webkey, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] file, bool isTest) {
            object[] results = this.Invoke("Initial94xSubmissionEncrypted", new object[] {
                        webkey,
                        file,
                        isTest});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Pairs with EndInitial94xSubmissionEncrypted; mixing an IAsyncResult with another
        /// operation's End method reads the wrong result shape.
        /// </summary>
        public System.IAsyncResult BeginInitial94xSubmissionEncrypted(string webkey, byte[] file, bool isTest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Initial94xSubmissionEncrypted", new object[] {
                        webkey,
                        file,
                        isTest}, callback, asyncState);
        }
        
        public string EndInitial94xSubmissionEncrypted(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// No compression happens here: the caller passes already compressed bytes, which are
        /// base64-encoded like the other uploads.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/SubmitCompressed94x", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SubmitCompressed94x(string webkey, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] file, bool isTest) {
            object[] results = this.Invoke("SubmitCompressed94x", new object[] {
                        webkey,
                        file,
                        isTest});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginSubmitCompressed94x(string webkey, byte[] file, bool isTest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubmitCompressed94x", new object[] {
                        webkey,
                        file,
                        isTest}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same string the blocking SubmitCompressed94x would.
        /// </summary>
        public string EndSubmitCompressed94x(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Nothing is returned, yet Invoke still waits for the server's reply. This blocks for the
        /// full round trip, and success is known only by the absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/Retreive94xAcks", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Retreive94xAcks(string webkey, bool isTest) {
            this.Invoke("Retreive94xAcks", new object[] {
                        webkey,
                        isTest});
        }
        
        public System.IAsyncResult BeginRetreive94xAcks(string webkey, bool isTest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Retreive94xAcks", new object[] {
                        webkey,
                        isTest}, callback, asyncState);
        }
        
        /// <summary>
        /// Must still be called despite having no result, since this is where a failed request's
        /// exception is rethrown.
        /// </summary>
        public void EndRetreive94xAcks(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends only the webkey; no id or file is involved.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/GetManagerStatus", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetManagerStatus(string webkey) {
            object[] results = this.Invoke("GetManagerStatus", new object[] {
                        webkey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetManagerStatus(string webkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetManagerStatus", new object[] {
                        webkey}, callback, asyncState);
        }
        
        public string EndGetManagerStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The out parameter is not sent: only the four inputs go into the request. reportingDate
        /// is written as an xs:dateTime whose text depends on its Kind; a Local value carries the
        /// machine's offset and an Unspecified one carries none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/GetEFileStatus", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEFileStatus(string webkey, string efileid, System.DateTime reportingDate, string taxtype, out string errors) {
            object[] results = this.Invoke("GetEFileStatus", new object[] {
                        webkey,
                        efileid,
                        reportingDate,
                        taxtype});
            // Element 1 of the reply holds the first out value, so errors is set from it before
            // the return value is read. A null element leaves errors null rather than throwing.
            errors = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The Begin form has no errors parameter; the out value is only available from
        /// EndGetEFileStatus.
        /// </summary>
        public System.IAsyncResult BeginGetEFileStatus(string webkey, string efileid, System.DateTime reportingDate, string taxtype, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEFileStatus", new object[] {
                        webkey,
                        efileid,
                        reportingDate,
                        taxtype}, callback, asyncState);
        }
        
        /// <summary>
        /// errors is filled here from the same reply slot the blocking call uses, so both forms
        /// report identically.
        /// </summary>
        public string EndGetEFileStatus(System.IAsyncResult asyncResult, out string errors) {
            object[] results = this.EndInvoke(asyncResult);
            errors = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments and sends a request whose wrapper element is empty.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/tester", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string tester() {
            // An empty array is passed because Invoke expects one value per parameter, and there
            // are none.
            object[] results = this.Invoke("tester", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Begintester(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("tester", new object[0], callback, asyncState);
        }
        
        public string Endtester(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns an int array whose length and slots are set by the server. The cast yields null
        /// if no array comes back, so check for null and length before indexing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/Progress94x", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] Progress94x(string webkey, int id) {
            object[] results = this.Invoke("Progress94x", new object[] {
                        webkey,
                        id});
            // Unlike the string operations, element 0 is cast to int[], so its shape depends
            // entirely on the reply.
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginProgress94x(string webkey, int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Progress94x", new object[] {
                        webkey,
                        id}, callback, asyncState);
        }
        
        public int[] EndProgress94x(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// Takes the same webkey and id pair as Progress94x, EfileID94x and Kill94x. An id returned
        /// by Managed94xSubStart can therefore be passed to any of them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/Status94x", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Status94x(string webkey, int id) {
            object[] results = this.Invoke("Status94x", new object[] {
                        webkey,
                        id});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Pairs with EndStatus94x, which returns the status string or rethrows the request's
        /// failure.
        /// </summary>
        public System.IAsyncResult BeginStatus94x(string webkey, int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Status94x", new object[] {
                        webkey,
                        id}, callback, asyncState);
        }
        
        public string EndStatus94x(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same webkey and id inputs as Status94x; only the operation name and the string it
        /// returns differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/EfileID94x", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EfileID94x(string webkey, int id) {
            object[] results = this.Invoke("EfileID94x", new object[] {
                        webkey,
                        id});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginEfileID94x(string webkey, int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EfileID94x", new object[] {
                        webkey,
                        id}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns element 0 of the reply as a string, null if absent.
        /// </summary>
        public string EndEfileID94x(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Like Retreive94xAcks, returns nothing, so a completed call without an exception is the
        /// only sign the request was accepted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/Kill94x", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Kill94x(string webkey, int id) {
            this.Invoke("Kill94x", new object[] {
                        webkey,
                        id});
        }
        
        public System.IAsyncResult BeginKill94x(string webkey, int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Kill94x", new object[] {
                        webkey,
                        id}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called to observe any fault from the Begin request, even though there is no
        /// value to collect.
        /// </summary>
        public void EndKill94x(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Unlike the other uploads, this returns an int, the same type the id parameters of
        /// Progress94x, Status94x, EfileID94x and Kill94x take. A caller keeps it to follow or stop
        /// that submission.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/Managed94xSubStart", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Managed94xSubStart(string webkey, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] file, bool isTest) {
            object[] results = this.Invoke("Managed94xSubStart", new object[] {
                        webkey,
                        file,
                        isTest});
            // Element 0 is unboxed to int here rather than cast to a reference type.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginManaged94xSubStart(string webkey, byte[] file, bool isTest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Managed94xSubStart", new object[] {
                        webkey,
                        file,
                        isTest}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same int the blocking Managed94xSubStart would, for use with the id-taking
        /// calls.
        /// </summary>
        public int EndManaged94xSubStart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends only the webkey and returns the server's reply string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/Service94x/CleanUp", RequestNamespace="http://www.syvetix.com/webservices/Service94x/", ResponseNamespace="http://www.syvetix.com/webservices/Service94x/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CleanUp(string webkey) {
            object[] results = this.Invoke("CleanUp", new object[] {
                        webkey});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCleanUp(string webkey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CleanUp", new object[] {
                        webkey}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginCleanUp and returns element 0 of the reply, rethrowing any failure from
        /// the request.
        /// </summary>
        public string EndCleanUp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
