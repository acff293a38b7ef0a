/*
 * Wraps each remote operation of a SOAP web service in a client class built on
 * SoapHttpClientProtocol, so callers can record and look up filing IDs, upload filing bytes and
 * error reports, and fetch configuration strings, file names, line lengths and company form
 * records. Each operation has three forms, and all of them reach the same base-class machinery
 * through the operation's name string: a blocking call through Invoke, a Begin/End pair over
 * BeginInvoke and EndInvoke, and an event-based pair over InvokeAsync. The event-based form keeps
 * one SendOrPostCallback per operation, which is built on first use and reused afterward. That
 * callback passes completion to a private method, which wraps the outcome in event arguments and
 * calls the matching single-letter field (k through v) only when it is non-null. For operations
 * that return data, the value is always the first element of the object array the base class hands
 * back, cast to the declared type.
 */
namespace Syvetix.Forms.com.syvetix.www {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class MagNETService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/AddEFileID", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddEFileID(string ein, System.DateTime repdate, EFileReturnType type, string efileid) {
            // Invoke finds this operation's serialization settings by the name string, which must
            // match the method that carries the SoapDocumentMethod attribute; renaming one without
            // the other makes the lookup fail. The four values are written in this order as child
            // elements of the wrapped request, the call blocks until the reply arrives, and a SOAP
            // fault or transport failure is thrown from here.
            this.Invoke("AddEFileID", new object[] {
                        ein,
                        repdate,
                        type,
                        efileid});
        }

        /// <remarks/>
        public System.IAsyncResult BeginAddEFileID(string ein, System.DateTime repdate, EFileReturnType type, string efileid, System.AsyncCallback callback, object asyncState) {
            // Returns at once with an IAsyncResult. The same name string selects AddEFileID's
            // mapping, so the value order here must stay identical to the synchronous method. The
            // callback fires when the reply arrives, but the caller must still pass the result to
            // EndAddEFileID to complete the call.
            return this.BeginInvoke("AddEFileID", new object[] {
                        ein,
                        repdate,
                        type,
                        efileid}, callback, asyncState);
        }

        /// <remarks/>
        public void EndAddEFileID(System.IAsyncResult asyncResult) {
            // Blocks if the call is still running, then rethrows any fault or transport error from
            // the remote call; asyncResult must be the object BeginAddEFileID returned on this
            // proxy.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void AddEFileIDAsync(string ein, System.DateTime repdate, EFileReturnType type, string efileid) {
            // Passes null as userState, so the completion event reports a null UserState and the
            // handler gets no token to tell overlapping calls apart.
            this.AddEFileIDAsync(ein, repdate, type, efileid, null);
        }

        /// <remarks/>
        public void AddEFileIDAsync(string ein, System.DateTime repdate, EFileReturnType type, string efileid, object userState) {
            // The completion delegate is created on the first event-based call and then reused by
            // every later AddEFileIDAsync call on this proxy instance.
            if ((this.AddEFileIDOperationCompleted == null)) {
                this.AddEFileIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddEFileIDOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so in Windows Forms the
            // completion is posted back to the UI thread that started the call; userState comes
            // back in the event arguments and is also the key CancelAsync uses.
            this.InvokeAsync("AddEFileID", new object[] {
                        ein,
                        repdate,
                        type,
                        efileid}, this.AddEFileIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the call ends, whether it succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void OnAddEFileIDOperationCompleted(object arg) {
            // When k is null the outcome is dropped, including any error, and the caller gets no
            // notice that the ID was or was not recorded.
            if ((this.k != null)) {
                // arg is the InvokeCompletedEventArgs that InvokeAsync produced, carrying the
                // result array, error, cancel flag and user token.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddEFileID returns nothing, so only the error, cancel flag and user state are
                // forwarded in a plain AsyncCompletedEventArgs; handlers should check Error before
                // assuming the call succeeded.
                this.k(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetEfileProcessedDate", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEfileProcessedDate(string ein, System.DateTime repdate, EFileReturnType type) {
            // Sends three values in request order: ein as a string, repdate as an XML dateTime,
            // and type as an enum element.
            object[] results = this.Invoke("GetEfileProcessedDate", new object[] {
                        ein,
                        repdate,
                        type});
            // The reply's return value is element zero of the array; a nil return value casts to
            // null here rather than throwing.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetEfileProcessedDate(string ein, System.DateTime repdate, EFileReturnType type, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of GetEfileProcessedDate; the returned string can be read only
            // through EndGetEfileProcessedDate with this IAsyncResult.
            return this.BeginInvoke("GetEfileProcessedDate", new object[] {
                        ein,
                        repdate,
                        type}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetEfileProcessedDate(System.IAsyncResult asyncResult) {
            // EndInvoke returns an array of the same shape as Invoke, and it rethrows here any
            // failure raised during the remote call.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking form, the string sits at index zero.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEfileProcessedDateAsync(string ein, System.DateTime repdate, EFileReturnType type) {
            // Chains to the four-argument overload with a null userState.
            this.GetEfileProcessedDateAsync(ein, repdate, type, null);
        }

        /// <remarks/>
        public void GetEfileProcessedDateAsync(string ein, System.DateTime repdate, EFileReturnType type, object userState) {
            // Built only once, so each later call reuses the same delegate that routes to
            // OnGetEfileProcessedDateOperationCompleted.
            if ((this.GetEfileProcessedDateOperationCompleted == null)) {
                this.GetEfileProcessedDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEfileProcessedDateOperationCompleted);
            }
            // Starts the request without blocking; the result reaches the caller only through the
            // completion path below.
            this.InvokeAsync("GetEfileProcessedDate", new object[] {
                        ein,
                        repdate,
                        type}, this.GetEfileProcessedDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context after the request finishes, succeeds, fails or is
        /// cancelled.
        /// </summary>
        private void OnGetEfileProcessedDateOperationCompleted(object arg) {
            // When l is null, the processed-date result and any error are discarded.
            if ((this.l != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, the raw result array goes into
                // GetEfileProcessedDateCompletedEventArgs so the handler can reach the returned
                // string; handlers should check Error and Cancelled before reading it.
                this.l(this, new GetEfileProcessedDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/SendEFileData", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendEFileData(string company, string ein, System.DateTime repdate, EFileReturnType type, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] encrypted, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] gsf, string contact, string email, string phone) {
            // Sends nine values, two of them byte arrays that the XmlElement attribute marks as
            // base64Binary. Base64 turns every 3 bytes into 4 characters, so a 3,000-byte
            // encrypted payload travels as 4,000 characters of XML text.
            this.Invoke("SendEFileData", new object[] {
                        company,
                        ein,
                        repdate,
                        type,
                        encrypted,
                        gsf,
                        contact,
                        email,
                        phone});
        }

        /// <remarks/>
        public System.IAsyncResult BeginSendEFileData(string company, string ein, System.DateTime repdate, EFileReturnType type, byte[] encrypted, byte[] gsf, string contact, string email, string phone, System.AsyncCallback callback, object asyncState) {
            // These byte arrays carry no attribute, but the name string makes BeginInvoke reuse
            // SendEFileData's mapping, so they are still sent as base64; all nine values must keep
            // the synchronous method's order.
            return this.BeginInvoke("SendEFileData", new object[] {
                        company,
                        ein,
                        repdate,
                        type,
                        encrypted,
                        gsf,
                        contact,
                        email,
                        phone}, callback, asyncState);
        }

        /// <remarks/>
        public void EndSendEFileData(System.IAsyncResult asyncResult) {
            // Returns nothing on success; an upload that failed on the server or in transit throws
            // here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendEFileDataAsync(string company, string ein, System.DateTime repdate, EFileReturnType type, byte[] encrypted, byte[] gsf, string contact, string email, string phone) {
            // Chains to the ten-argument overload, supplying null as userState.
            this.SendEFileDataAsync(company, ein, repdate, type, encrypted, gsf, contact, email, phone, null);
        }

        /// <remarks/>
        public void SendEFileDataAsync(string company, string ein, System.DateTime repdate, EFileReturnType type, byte[] encrypted, byte[] gsf, string contact, string email, string phone, object userState) {
            // The delegate is created on first use and reused for every later upload through this
            // proxy.
            if ((this.SendEFileDataOperationCompleted == null)) {
                this.SendEFileDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendEFileDataOperationCompleted);
            }
            // The request, byte arrays included, is written while the operation runs in the
            // background. The arrays should not be changed until completion is reported, since
            // serialization may still be reading them.
            this.InvokeAsync("SendEFileData", new object[] {
                        company,
                        ein,
                        repdate,
                        type,
                        encrypted,
                        gsf,
                        contact,
                        email,
                        phone}, this.SendEFileDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished upload on the captured context.
        /// </summary>
        private void OnSendEFileDataOperationCompleted(object arg) {
            // With m null, a failed upload goes unreported.
            if ((this.m != null)) {
                // Unpacks the base-class arguments so their error, cancel flag and user token can
                // be passed on.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The upload has no return value, so a plain AsyncCompletedEventArgs is enough;
                // Error is the only signal that the data did not arrive.
                this.m(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/ReportError", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReportError(string compname, string regkey, string eventlog, string message, string stack, int specid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] pic) {
            // Seven values go out: five strings, specid as an int and pic as base64 bytes. The
            // reply is a single string.
            object[] results = this.Invoke("ReportError", new object[] {
                        compname,
                        regkey,
                        eventlog,
                        message,
                        stack,
                        specid,
                        pic});
            // Casts element zero of the reply array to string; a nil reply gives null.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginReportError(string compname, string regkey, string eventlog, string message, string stack, int specid, byte[] pic, System.AsyncCallback callback, object asyncState) {
            // Same seven values in the same order as ReportError; the name string selects that
            // method's serialization settings, including base64 for pic.
            return this.BeginInvoke("ReportError", new object[] {
                        compname,
                        regkey,
                        eventlog,
                        message,
                        stack,
                        specid,
                        pic}, callback, asyncState);
        }

        /// <remarks/>
        public string EndReportError(System.IAsyncResult asyncResult) {
            // Rethrows any error from the report call itself, so a failing report can throw here
            // even when the caller is only trying to report another failure.
            object[] results = this.EndInvoke(asyncResult);
            // The returned string is again at index zero.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ReportErrorAsync(string compname, string regkey, string eventlog, string message, string stack, int specid, byte[] pic) {
            // Chains to the overload that takes userState, passing null.
            this.ReportErrorAsync(compname, regkey, eventlog, message, stack, specid, pic, null);
        }

        /// <remarks/>
        public void ReportErrorAsync(string compname, string regkey, string eventlog, string message, string stack, int specid, byte[] pic, object userState) {
            // Created once per proxy and kept for later ReportErrorAsync calls.
            if ((this.ReportErrorOperationCompleted == null)) {
                this.ReportErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportErrorOperationCompleted);
            }
            // Sends the report without blocking; the string reply arrives through
            // OnReportErrorOperationCompleted.
            this.InvokeAsync("ReportError", new object[] {
                        compname,
                        regkey,
                        eventlog,
                        message,
                        stack,
                        specid,
                        pic}, this.ReportErrorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called on the captured context when the report call completes in any way.
        /// </summary>
        private void OnReportErrorOperationCompleted(object arg) {
            // When n is null, the reply and any error are dropped.
            if ((this.n != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw result array to ReportErrorCompletedEventArgs so the handler can
                // reach the string reply.
                this.n(this, new ReportErrorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/WageFilerConfig", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WageFilerConfig(string comp, int specid, string batch, string funds) {
            // Four values go out, specid as an int between three strings; the operation returns
            // nothing, so the result array is ignored.
            this.Invoke("WageFilerConfig", new object[] {
                        comp,
                        specid,
                        batch,
                        funds});
        }

        /// <remarks/>
        public System.IAsyncResult BeginWageFilerConfig(string comp, int specid, string batch, string funds, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the value order must match WageFilerConfig because the name
            // string chooses that mapping.
            return this.BeginInvoke("WageFilerConfig", new object[] {
                        comp,
                        specid,
                        batch,
                        funds}, callback, asyncState);
        }

        /// <remarks/>
        public void EndWageFilerConfig(System.IAsyncResult asyncResult) {
            // Completes the call and rethrows any remote or transport failure; there is no value
            // to return.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void WageFilerConfigAsync(string comp, int specid, string batch, string funds) {
            // Supplies a null userState to the five-argument overload.
            this.WageFilerConfigAsync(comp, specid, batch, funds, null);
        }

        /// <remarks/>
        public void WageFilerConfigAsync(string comp, int specid, string batch, string funds, object userState) {
            // Lazily creates the shared completion delegate for this operation.
            if ((this.WageFilerConfigOperationCompleted == null)) {
                this.WageFilerConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWageFilerConfigOperationCompleted);
            }
            // Queues the request; the outcome is reported later through
            // OnWageFilerConfigOperationCompleted.
            this.InvokeAsync("WageFilerConfig", new object[] {
                        comp,
                        specid,
                        batch,
                        funds}, this.WageFilerConfigOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured context after the configuration call ends.
        /// </summary>
        private void OnWageFilerConfigOperationCompleted(object arg) {
            // When o is null, the outcome is silently lost.
            if ((this.o != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards only error, cancel flag and user token, since the operation has no
                // result.
                this.o(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/SpecialConflict", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SpecialConflict(string mes, string stack) {
            // Sends the two strings mes and stack in that order and waits; nothing comes back
            // except an exception on failure.
            this.Invoke("SpecialConflict", new object[] {
                        mes,
                        stack});
        }

        /// <remarks/>
        public System.IAsyncResult BeginSpecialConflict(string mes, string stack, System.AsyncCallback callback, object asyncState) {
            // Returns immediately; the pair of strings must stay in the same order as in
            // SpecialConflict.
            return this.BeginInvoke("SpecialConflict", new object[] {
                        mes,
                        stack}, callback, asyncState);
        }

        /// <remarks/>
        public void EndSpecialConflict(System.IAsyncResult asyncResult) {
            // Blocks until the call finishes and rethrows any error.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void SpecialConflictAsync(string mes, string stack) {
            // Chains to the three-argument overload with a null userState.
            this.SpecialConflictAsync(mes, stack, null);
        }

        /// <remarks/>
        public void SpecialConflictAsync(string mes, string stack, object userState) {
            // The completion delegate is built once and reused afterward.
            if ((this.SpecialConflictOperationCompleted == null)) {
                this.SpecialConflictOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSpecialConflictOperationCompleted);
            }
            // Starts the call in the background; completion is posted to the caller's
            // synchronization context.
            this.InvokeAsync("SpecialConflict", new object[] {
                        mes,
                        stack}, this.SpecialConflictOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the finished call on the captured context.
        /// </summary>
        private void OnSpecialConflictOperationCompleted(object arg) {
            // Any error is discarded when p is null.
            if ((this.p != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result to pass, so the plain AsyncCompletedEventArgs carries error,
                // cancellation and user state.
                this.p(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/FederalConfiguration", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FederalConfiguration(string config, double regnum, string agent, string refnumber, int multiplier) {
            // Five values: config, regnum as an XML double, agent, refnumber and multiplier as an
            // XML int. The reply is a single string.
            object[] results = this.Invoke("FederalConfiguration", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier});
            // Element zero holds the configuration string; a nil value becomes null.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginFederalConfiguration(string config, double regnum, string agent, string refnumber, int multiplier, System.AsyncCallback callback, object asyncState) {
            // The non-blocking variant; the value order must mirror FederalConfiguration for the
            // name-based mapping to line up.
            return this.BeginInvoke("FederalConfiguration", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier}, callback, asyncState);
        }

        /// <remarks/>
        public string EndFederalConfiguration(System.IAsyncResult asyncResult) {
            // Rethrows any failure captured during the remote call.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the configuration string from index zero.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void FederalConfigurationAsync(string config, double regnum, string agent, string refnumber, int multiplier) {
            // Passes a null userState to the six-argument overload.
            this.FederalConfigurationAsync(config, regnum, agent, refnumber, multiplier, null);
        }

        /// <remarks/>
        public void FederalConfigurationAsync(string config, double regnum, string agent, string refnumber, int multiplier, object userState) {
            // The completion delegate is cached after the first call.
            if ((this.FederalConfigurationOperationCompleted == null)) {
                this.FederalConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFederalConfigurationOperationCompleted);
            }
            // Sends the request asynchronously and returns at once.
            this.InvokeAsync("FederalConfiguration", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier}, this.FederalConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context once the configuration call is done.
        /// </summary>
        private void OnFederalConfigurationOperationCompleted(object arg) {
            // With q null, the returned string and any error are not delivered anywhere.
            if ((this.q != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results to FederalConfigurationCompletedEventArgs so the handler
                // can read the configuration string.
                this.q(this, new FederalConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/FederalConfiguration2", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FederalConfiguration2(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4) {
            // Sends the same five leading values as FederalConfiguration, then switch1 to switch4
            // as XML booleans. The four flags are positional, so swapping two arguments at a call
            // site changes the request without any error.
            object[] results = this.Invoke("FederalConfiguration2", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier,
                        switch1,
                        switch2,
                        switch3,
                        switch4});
            // Returns element zero cast to string.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginFederalConfiguration2(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4, System.AsyncCallback callback, object asyncState) {
            // All nine values, plus callback and state, keep the order of FederalConfiguration2 so
            // the shared mapping serializes them correctly.
            return this.BeginInvoke("FederalConfiguration2", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier,
                        switch1,
                        switch2,
                        switch3,
                        switch4}, callback, asyncState);
        }

        /// <remarks/>
        public string EndFederalConfiguration2(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows a remote or transport failure.
            object[] results = this.EndInvoke(asyncResult);
            // The reply string is at index zero.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void FederalConfiguration2Async(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4) {
            // Calls the overload that takes userState, with null.
            this.FederalConfiguration2Async(config, regnum, agent, refnumber, multiplier, switch1, switch2, switch3, switch4, null);
        }

        /// <remarks/>
        public void FederalConfiguration2Async(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4, object userState) {
            // Builds the completion delegate on the first asynchronous call only.
            if ((this.FederalConfiguration2OperationCompleted == null)) {
                this.FederalConfiguration2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFederalConfiguration2OperationCompleted);
            }
            // Queues the nine-value request; the result comes back through
            // OnFederalConfiguration2OperationCompleted.
            this.InvokeAsync("FederalConfiguration2", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier,
                        switch1,
                        switch2,
                        switch3,
                        switch4}, this.FederalConfiguration2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context after the request ends.
        /// </summary>
        private void OnFederalConfiguration2OperationCompleted(object arg) {
            // When r is null, nothing is reported.
            if ((this.r != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the result array in FederalConfiguration2CompletedEventArgs so the handler
                // can get the returned string.
                this.r(this, new FederalConfiguration2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/FederalConfiguration3", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FederalConfiguration3(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4, string newpin, string when) {
            // Extends the FederalConfiguration2 values with newpin and when. when is a string, not
            // a DateTime, so the caller's text goes over the wire exactly as the caller formats
            // it.
            object[] results = this.Invoke("FederalConfiguration3", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier,
                        switch1,
                        switch2,
                        switch3,
                        switch4,
                        newpin,
                        when});
            // Returns the reply string from element zero.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginFederalConfiguration3(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4, string newpin, string when, System.AsyncCallback callback, object asyncState) {
            // The eleven values must keep FederalConfiguration3's order because that method's
            // mapping is used for serialization.
            return this.BeginInvoke("FederalConfiguration3", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier,
                        switch1,
                        switch2,
                        switch3,
                        switch4,
                        newpin,
                        when}, callback, asyncState);
        }

        /// <remarks/>
        public string EndFederalConfiguration3(System.IAsyncResult asyncResult) {
            // Completes the call, rethrowing any failure, and returns element zero as a string.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void FederalConfiguration3Async(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4, string newpin, string when) {
            // Chains to the twelve-argument overload with a null userState.
            this.FederalConfiguration3Async(config, regnum, agent, refnumber, multiplier, switch1, switch2, switch3, switch4, newpin, when, null);
        }

        /// <remarks/>
        public void FederalConfiguration3Async(string config, double regnum, string agent, string refnumber, int multiplier, bool switch1, bool switch2, bool switch3, bool switch4, string newpin, string when, object userState) {
            // Creates the completion delegate once for this operation.
            if ((this.FederalConfiguration3OperationCompleted == null)) {
                this.FederalConfiguration3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFederalConfiguration3OperationCompleted);
            }
            // Starts the eleven-value request without blocking the caller.
            this.InvokeAsync("FederalConfiguration3", new object[] {
                        config,
                        regnum,
                        agent,
                        refnumber,
                        multiplier,
                        switch1,
                        switch2,
                        switch3,
                        switch4,
                        newpin,
                        when}, this.FederalConfiguration3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Called on the captured context after the request finishes.
        /// </summary>
        private void OnFederalConfiguration3OperationCompleted(object arg) {
            // Results and errors are dropped when s is null.
            if ((this.s != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the result array to FederalConfiguration3CompletedEventArgs so the
                // handler can read the string.
                this.s(this, new FederalConfiguration3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetMultiDiskFileName", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMultiDiskFileName(string filename, int filenum, int specid) {
            // Sends filename as a string, then filenum and specid as ints, and waits for a single
            // string in reply.
            object[] results = this.Invoke("GetMultiDiskFileName", new object[] {
                        filename,
                        filenum,
                        specid});
            // The file name string is element zero of the reply array.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetMultiDiskFileName(string filename, int filenum, int specid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the three values keep GetMultiDiskFileName's order.
            return this.BeginInvoke("GetMultiDiskFileName", new object[] {
                        filename,
                        filenum,
                        specid}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetMultiDiskFileName(System.IAsyncResult asyncResult) {
            // Rethrows any failure and otherwise yields the reply array.
            object[] results = this.EndInvoke(asyncResult);
            // Casts index zero to string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMultiDiskFileNameAsync(string filename, int filenum, int specid) {
            // Supplies a null userState to the four-argument overload.
            this.GetMultiDiskFileNameAsync(filename, filenum, specid, null);
        }

        /// <remarks/>
        public void GetMultiDiskFileNameAsync(string filename, int filenum, int specid, object userState) {
            // The completion delegate is created lazily and reused.
            if ((this.GetMultiDiskFileNameOperationCompleted == null)) {
                this.GetMultiDiskFileNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMultiDiskFileNameOperationCompleted);
            }
            // Sends the request in the background; the name is delivered through
            // OnGetMultiDiskFileNameOperationCompleted.
            this.InvokeAsync("GetMultiDiskFileName", new object[] {
                        filename,
                        filenum,
                        specid}, this.GetMultiDiskFileNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completed call on the captured context.
        /// </summary>
        private void OnGetMultiDiskFileNameOperationCompleted(object arg) {
            // When t is null, the result is ignored.
            if ((this.t != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the result array in GetMultiDiskFileNameCompletedEventArgs so the
                // handler can read the name.
                this.t(this, new GetMultiDiskFileNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetLineLength", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLineLength(int specid) {
            // Sends a single int. The reply is typed as a string, not a number, so callers must
            // parse it themselves.
            object[] results = this.Invoke("GetLineLength", new object[] {
                        specid});
            // Returns element zero cast to string.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetLineLength(int specid, System.AsyncCallback callback, object asyncState) {
            // Begins the one-value request and returns immediately.
            return this.BeginInvoke("GetLineLength", new object[] {
                        specid}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetLineLength(System.IAsyncResult asyncResult) {
            // Rethrows any remote failure before the reply is read.
            object[] results = this.EndInvoke(asyncResult);
            // The line length text is at index zero.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetLineLengthAsync(int specid) {
            // Chains with a null userState.
            this.GetLineLengthAsync(specid, null);
        }

        /// <remarks/>
        public void GetLineLengthAsync(int specid, object userState) {
            // Creates the delegate on the first asynchronous request only.
            if ((this.GetLineLengthOperationCompleted == null)) {
                this.GetLineLengthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLineLengthOperationCompleted);
            }
            // Queues the request; the reply arrives through OnGetLineLengthOperationCompleted.
            this.InvokeAsync("GetLineLength", new object[] {
                        specid}, this.GetLineLengthOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on the captured context after the call completes.
        /// </summary>
        private void OnGetLineLengthOperationCompleted(object arg) {
            // When u is null, the result goes nowhere.
            if ((this.u != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the result array to GetLineLengthCompletedEventArgs for the handler.
                this.u(this, new GetLineLengthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/RefreshCompFormInfo", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompanyFormInfo RefreshCompFormInfo(CompanyFormInfo cfi) {
            // Serializes cfi's public read/write members into the request. The reply is
            // deserialized into a separate CompanyFormInfo instance, so the object passed in is
            // not updated by this call.
            object[] results = this.Invoke("RefreshCompFormInfo", new object[] {
                        cfi});
            // Returns that newly built instance from element zero, or null if the reply held none.
            return ((CompanyFormInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginRefreshCompFormInfo(CompanyFormInfo cfi, System.AsyncCallback callback, object asyncState) {
            // The object is written using RefreshCompFormInfo's mapping when the request is sent,
            // so cfi should not be changed until the call completes.
            return this.BeginInvoke("RefreshCompFormInfo", new object[] {
                        cfi}, callback, asyncState);
        }

        /// <remarks/>
        public CompanyFormInfo EndRefreshCompFormInfo(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the remote call.
            object[] results = this.EndInvoke(asyncResult);
            // Casts index zero to CompanyFormInfo, a new object separate from the one sent.
            return ((CompanyFormInfo)(results[0]));
        }

        /// <remarks/>
        public void RefreshCompFormInfoAsync(CompanyFormInfo cfi) {
            // Calls the two-argument overload with null as userState.
            this.RefreshCompFormInfoAsync(cfi, null);
        }

        /// <remarks/>
        public void RefreshCompFormInfoAsync(CompanyFormInfo cfi, object userState) {
            // Caches the completion delegate after first use.
            if ((this.RefreshCompFormInfoOperationCompleted == null)) {
                this.RefreshCompFormInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshCompFormInfoOperationCompleted);
            }
            // Starts the refresh in the background; the updated record comes back through
            // OnRefreshCompFormInfoOperationCompleted.
            this.InvokeAsync("RefreshCompFormInfo", new object[] {
                        cfi}, this.RefreshCompFormInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Invoked on the captured context when the refresh ends.
        /// </summary>
        private void OnRefreshCompFormInfoOperationCompleted(object arg) {
            // When v is null, the refreshed record and any error are discarded.
            if ((this.v != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the result array in RefreshCompFormInfoCompletedEventArgs so the handler
                // can reach the returned record.
                this.v(this, new RefreshCompFormInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://syvetix/MagNET/GetCompFormInfo", RequestNamespace="http://syvetix/MagNET", ResponseNamespace="http://syvetix/MagNET", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompanyFormInfo GetCompFormInfo(string compname, string regkey, int formspecid) {
            // Sends compname and regkey as strings and formspecid as an int; the reply is
            // deserialized into a new CompanyFormInfo.
            object[] results = this.Invoke("GetCompFormInfo", new object[] {
                        compname,
                        regkey,
                        formspecid});
            // Returns element zero cast to CompanyFormInfo; a nil reply gives null.
            return ((CompanyFormInfo)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetCompFormInfo(string compname, string regkey, int formspecid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the three values keep GetCompFormInfo's order for the shared
            // mapping.
            return this.BeginInvoke("GetCompFormInfo", new object[] {
                        compname,
                        regkey,
                        formspecid}, callback, asyncState);
        }

        /// <remarks/>
        public CompanyFormInfo EndGetCompFormInfo(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows any remote or transport failure.
            object[] results = this.EndInvoke(asyncResult);
            // The form record is at index zero of the reply array.
            return ((CompanyFormInfo)(results[0]));
        }

        /// <remarks/>
        public void GetCompFormInfoAsync(string compname, string regkey, int formspecid) {
            // Chains to the overload that also takes a userState, passing null, so the completion
            // event's UserState is null.
            this.GetCompFormInfoAsync(compname, regkey, formspecid, null);
        }
    }

}
