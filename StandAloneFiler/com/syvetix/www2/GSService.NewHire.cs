namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when the asynchronous upload call finishes. The base class hands over an
        /// InvokeCompletedEventArgs typed as object, which is unwrapped here and raised again as
        /// the operation's own event. If nobody has subscribed, the result and any error are
        /// dropped without being seen by anyone.
        /// </summary>
        private void OnUpload94xSubmissionOperationCompleted(object arg) {
            if ((this.Upload94xSubmissionCompleted != null)) {
                // The cast holds because this method is reached only through a SendOrPostCallback
                // given to InvokeAsync, which passes InvokeCompletedEventArgs. Calling it with any
                // other object would throw InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so a failed or
                // cancelled call still raises the event; handlers must check Error and Cancelled
                // before reading the result.
                this.Upload94xSubmissionCompleted(this, new Upload94xSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/Cancel94xSubsmission", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Cancel94xSubsmission(string key, string GSid) {
            // The string must match this method's name exactly as spelled, because the base class
            // looks up the SOAP action, namespaces and parameter layout from the attribute on the
            // method it names. The array maps by position to the declared parameters, so key goes
            // first and GSid second; reordering the array without reordering the signature would
            // send the values under the wrong element names.
            object[] results = this.Invoke("Cancel94xSubsmission", new object[] {
                        key,
                        GSid});
            // The wrapped reply holds one value, the boolean return, at index 0, and the cast
            // unboxes it. A SOAP fault or transport failure throws out of Invoke before this line,
            // so an error never shows up as a false return.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancel94xSubsmission(string key, string GSid, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The callback runs when the reply arrives,
            // and asyncState is returned through the IAsyncResult. The call is not complete, and
            // its outcome is not known, until the End method is called with this result.
            return this.BeginInvoke("Cancel94xSubsmission", new object[] {
                        key,
                        GSid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCancel94xSubsmission(System.IAsyncResult asyncResult) {
            // EndInvoke blocks if the reply has not yet arrived. It also rethrows any fault or
            // network error from the call, so exceptions surface here rather than in the Begin
            // method.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as the blocking version: index 0 holds the boolean. Both must change
            // together if the reply's shape changes.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void Cancel94xSubsmissionAsync(string key, string GSid) {
            // Passes a null userState. A subscriber to the completed event then has no token to
            // tell this call apart from others started the same way.
            this.Cancel94xSubsmissionAsync(key, GSid, null);
        }
        
        /// <remarks/>
        public void Cancel94xSubsmissionAsync(string key, string GSid, object userState) {
            // The delegate is built once, on first use, and kept in a field, so later calls on
            // this proxy instance reuse the same callback object.
            if ((this.Cancel94xSubsmissionOperationCompleted == null)) {
                this.Cancel94xSubsmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancel94xSubsmissionOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion handler
            // runs on that context, for example a form's UI thread, and not on a worker thread.
            this.InvokeAsync("Cancel94xSubsmission", new object[] {
                        key,
                        GSid}, this.Cancel94xSubsmissionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same unwrapping as the upload handler, raised under the cancel event. The event args
        /// receive the raw result array, whose single element is the boolean reply.
        /// </summary>
        private void OnCancel94xSubsmissionOperationCompleted(object arg) {
            if ((this.Cancel94xSubsmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Cancel94xSubsmissionCompleted(this, new Cancel94xSubsmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/Get94xSubStatus", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get94xSubStatus(string key, string GSid, out string errorString) {
            // This operation has an out parameter, so the reply carries two values instead of one,
            // and only key and GSid are sent; errorString is not part of the request.
            object[] results = this.Invoke("Get94xSubStatus", new object[] {
                        key,
                        GSid});
            // The result array follows the method signature: index 0 is the return value, and each
            // out parameter follows in declaration order, which puts errorString at index 1. It is
            // assigned before the return because C# requires an out parameter to be set on every
            // normal exit.
            errorString = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGet94xSubStatus(string key, string GSid, System.AsyncCallback callback, object asyncState) {
            // Only the two inputs go into the request; the out parameter appears only on the End
            // method, where the reply is read.
            return this.BeginInvoke("Get94xSubStatus", new object[] {
                        key,
                        GSid}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGet94xSubStatus(System.IAsyncResult asyncResult, out string errorString) {
            // EndInvoke rethrows any call failure. In that case errorString is never assigned and
            // the caller gets an exception, not an error string.
            object[] results = this.EndInvoke(asyncResult);
            // Same index layout as the blocking call (status at 0, error text at 1). The two
            // methods must be kept in step if the reply gains values.
            errorString = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Get94xSubStatusAsync(string key, string GSid) {
            // Null userState overload; the status result is delivered only through the completed
            // event, not as a return value.
            this.Get94xSubStatusAsync(key, GSid, null);
        }
        
        /// <remarks/>
        public void Get94xSubStatusAsync(string key, string GSid, object userState) {
            // The callback field is created lazily, as in the other operations, and is specific to
            // the status operation.
            if ((this.Get94xSubStatusOperationCompleted == null)) {
                this.Get94xSubStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet94xSubStatusOperationCompleted);
            }
            this.InvokeAsync("Get94xSubStatus", new object[] {
                        key,
                        GSid}, this.Get94xSubStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// The status and error strings stay together in the result array passed to the event args;
        /// splitting them is left to that type.
        /// </summary>
        private void OnGet94xSubStatusOperationCompleted(object arg) {
            if ((this.Get94xSubStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get94xSubStatusCompleted(this, new Get94xSubStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetFieldMap401kInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldMap401kInfo[] GetFieldMap401kInfo(string key) {
            // Sends only the key. Casting a null result to an array passes the null through, so a
            // reply without the array reaches the caller as null rather than throwing here.
            object[] results = this.Invoke("GetFieldMap401kInfo", new object[] {
                        key});
            return ((FieldMap401kInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFieldMap401kInfo(string key, System.AsyncCallback callback, object asyncState) {
            // Begin half of the field-map lookup; the key is the only request value.
            return this.BeginInvoke("GetFieldMap401kInfo", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public FieldMap401kInfo[] EndGetFieldMap401kInfo(System.IAsyncResult asyncResult) {
            // Returns the same array type as the blocking call; any fault raised during the call
            // is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldMap401kInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFieldMap401kInfoAsync(string key) {
            // Null userState overload of the event-based field-map lookup.
            this.GetFieldMap401kInfoAsync(key, null);
        }
        
        /// <remarks/>
        public void GetFieldMap401kInfoAsync(string key, object userState) {
            if ((this.GetFieldMap401kInfoOperationCompleted == null)) {
                // Created once and reused for every later async field-map call on this instance.
                this.GetFieldMap401kInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldMap401kInfoOperationCompleted);
            }
            this.InvokeAsync("GetFieldMap401kInfo", new object[] {
                        key}, this.GetFieldMap401kInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the field-map result array to the typed event unchanged, together with error
        /// and cancellation state.
        /// </summary>
        private void OnGetFieldMap401kInfoOperationCompleted(object arg) {
            if ((this.GetFieldMap401kInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFieldMap401kInfoCompleted(this, new GetFieldMap401kInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSupported401kBanks", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Bank401kInfo[] GetSupported401kBanks(string key) {
            // Same shape as the field-map lookup: a key in, an array of bank records out, with a
            // missing array passed through as null.
            object[] results = this.Invoke("GetSupported401kBanks", new object[] {
                        key});
            return ((Bank401kInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSupported401kBanks(string key, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the bank list request; pair it with the matching End method.
            return this.BeginInvoke("GetSupported401kBanks", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bank401kInfo[] EndGetSupported401kBanks(System.IAsyncResult asyncResult) {
            // The cast expects the reply's first element to be the bank record array built by the
            // serializer.
            object[] results = this.EndInvoke(asyncResult);
            return ((Bank401kInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSupported401kBanksAsync(string key) {
            this.GetSupported401kBanksAsync(key, null);
        }
        
        /// <remarks/>
        public void GetSupported401kBanksAsync(string key, object userState) {
            // Lazy creation of the bank-list callback; it is kept separate from the other
            // operations' callbacks so each handler raises its own event.
            if ((this.GetSupported401kBanksOperationCompleted == null)) {
                this.GetSupported401kBanksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupported401kBanksOperationCompleted);
            }
            this.InvokeAsync("GetSupported401kBanks", new object[] {
                        key}, this.GetSupported401kBanksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Re-raises completion under the bank-list event; no subscribers means the result is
        /// discarded.
        /// </summary>
        private void OnGetSupported401kBanksOperationCompleted(object arg) {
            if ((this.GetSupported401kBanksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupported401kBanksCompleted(this, new GetSupported401kBanksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSupportedNewHireStates", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StateJurisdictionInfo[] GetSupportedNewHireStates(string key) {
            // Key in, array of state jurisdiction records out; like the other array lookups, the
            // cast passes a null reply through.
            object[] results = this.Invoke("GetSupportedNewHireStates", new object[] {
                        key});
            return ((StateJurisdictionInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSupportedNewHireStates(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSupportedNewHireStates", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public StateJurisdictionInfo[] EndGetSupportedNewHireStates(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows failures here, so callers should handle exceptions around this
            // call rather than the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((StateJurisdictionInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportedNewHireStatesAsync(string key) {
            this.GetSupportedNewHireStatesAsync(key, null);
        }
        
        /// <remarks/>
        public void GetSupportedNewHireStatesAsync(string key, object userState) {
            // Same lazy delegate pattern, for the new-hire state list.
            if ((this.GetSupportedNewHireStatesOperationCompleted == null)) {
                this.GetSupportedNewHireStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportedNewHireStatesOperationCompleted);
            }
            this.InvokeAsync("GetSupportedNewHireStates", new object[] {
                        key}, this.GetSupportedNewHireStatesOperationCompleted, userState);
        }
        
        private void OnGetSupportedNewHireStatesOperationCompleted(object arg) {
            if ((this.GetSupportedNewHireStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportedNewHireStatesCompleted(this, new GetSupportedNewHireStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetAgencyInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AgencyInfo GetAgencyInfo(string key, int AgencyID) {
            // AgencyID is boxed into the object array and serialized as an integer element after
            // key, matching the declared parameter order.
            object[] results = this.Invoke("GetAgencyInfo", new object[] {
                        key,
                        AgencyID});
            // Returns a single record, not an array; a null reply element passes through the cast
            // as null.
            return ((AgencyInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAgencyInfo(string key, int AgencyID, System.AsyncCallback callback, object asyncState) {
            // The int is boxed here too; the Begin, End and Async forms all rely on the same
            // positional layout as the blocking call.
            return this.BeginInvoke("GetAgencyInfo", new object[] {
                        key,
                        AgencyID}, callback, asyncState);
        }
        
        /// <remarks/>
        public AgencyInfo EndGetAgencyInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AgencyInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetAgencyInfoAsync(string key, int AgencyID) {
            this.GetAgencyInfoAsync(key, AgencyID, null);
        }
        
        /// <remarks/>
        public void GetAgencyInfoAsync(string key, int AgencyID, object userState) {
            // Lazy creation of the agency-info callback on first async request.
            if ((this.GetAgencyInfoOperationCompleted == null)) {
                this.GetAgencyInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgencyInfoOperationCompleted);
            }
            this.InvokeAsync("GetAgencyInfo", new object[] {
                        key,
                        AgencyID}, this.GetAgencyInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the agency reply through the typed event args unchanged.
        /// </summary>
        private void OnGetAgencyInfoOperationCompleted(object arg) {
            if ((this.GetAgencyInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgencyInfoCompleted(this, new GetAgencyInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/NHrequiresSUTAid", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NHrequiresSUTAid(string key, string state) {
            // Sends the key and a state value and gets back one boolean answer for that state.
            object[] results = this.Invoke("NHrequiresSUTAid", new object[] {
                        key,
                        state});
            // The boolean at index 0 is unboxed; call failures throw from Invoke, so false is
            // always a real answer from the server.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginNHrequiresSUTAid(string key, string state, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of the state check; the answer is read only in the matching End
            // call.
            return this.BeginInvoke("NHrequiresSUTAid", new object[] {
                        key,
                        state}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndNHrequiresSUTAid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void NHrequiresSUTAidAsync(string key, string state) {
            this.NHrequiresSUTAidAsync(key, state, null);
        }
        
        /// <remarks/>
        public void NHrequiresSUTAidAsync(string key, string state, object userState) {
            // Callback field for the state check, built once.
            if ((this.NHrequiresSUTAidOperationCompleted == null)) {
                this.NHrequiresSUTAidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNHrequiresSUTAidOperationCompleted);
            }
            this.InvokeAsync("NHrequiresSUTAid", new object[] {
                        key,
                        state}, this.NHrequiresSUTAidOperationCompleted, userState);
        }
        
        /// <summary>
        /// Re-raises the state check's completion; the boolean stays inside the forwarded result
        /// array.
        /// </summary>
        private void OnNHrequiresSUTAidOperationCompleted(object arg) {
            if ((this.NHrequiresSUTAidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NHrequiresSUTAidCompleted(this, new NHrequiresSUTAidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetNewHireInstructionsFromAbbrev", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NHInstructions[] GetNewHireInstructionsFromAbbrev(string key, string jurAbbr) {
            // Looks up instructions by a jurisdiction abbreviation string. The next operation
            // returns the same record type but takes an integer id, so callers pick whichever key
            // they hold.
            object[] results = this.Invoke("GetNewHireInstructionsFromAbbrev", new object[] {
                        key,
                        jurAbbr});
            // The same NHInstructions array type is produced by both instruction lookups; a null
            // reply passes through.
            return ((NHInstructions[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNewHireInstructionsFromAbbrev(string key, string jurAbbr, System.AsyncCallback callback, object asyncState) {
            // Begin half of the abbreviation-based lookup.
            return this.BeginInvoke("GetNewHireInstructionsFromAbbrev", new object[] {
                        key,
                        jurAbbr}, callback, asyncState);
        }
        
        /// <remarks/>
        public NHInstructions[] EndGetNewHireInstructionsFromAbbrev(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((NHInstructions[])(results[0]));
        }
        
        /// <remarks/>
        public void GetNewHireInstructionsFromAbbrevAsync(string key, string jurAbbr) {
            this.GetNewHireInstructionsFromAbbrevAsync(key, jurAbbr, null);
        }
        
        /// <remarks/>
        public void GetNewHireInstructionsFromAbbrevAsync(string key, string jurAbbr, object userState) {
            // Each of the two instruction lookups keeps its own callback field and event, so their
            // completions never mix.
            if ((this.GetNewHireInstructionsFromAbbrevOperationCompleted == null)) {
                this.GetNewHireInstructionsFromAbbrevOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewHireInstructionsFromAbbrevOperationCompleted);
            }
            this.InvokeAsync("GetNewHireInstructionsFromAbbrev", new object[] {
                        key,
                        jurAbbr}, this.GetNewHireInstructionsFromAbbrevOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the abbreviation lookup's event with the raw results.
        /// </summary>
        private void OnGetNewHireInstructionsFromAbbrevOperationCompleted(object arg) {
            if ((this.GetNewHireInstructionsFromAbbrevCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewHireInstructionsFromAbbrevCompleted(this, new GetNewHireInstructionsFromAbbrevCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetNewHireInstructions", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NHInstructions[] GetNewHireInstructions(string key, int JurisdictionID) {
            // Integer-keyed counterpart of the abbreviation lookup; JurisdictionID is boxed and
            // sent after key.
            object[] results = this.Invoke("GetNewHireInstructions", new object[] {
                        key,
                        JurisdictionID});
            return ((NHInstructions[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetNewHireInstructions(string key, int JurisdictionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewHireInstructions", new object[] {
                        key,
                        JurisdictionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public NHInstructions[] EndGetNewHireInstructions(System.IAsyncResult asyncResult) {
            // Rethrows call failures; otherwise returns the instruction array from index 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((NHInstructions[])(results[0]));
        }
        
        /// <remarks/>
        public void GetNewHireInstructionsAsync(string key, int JurisdictionID) {
            this.GetNewHireInstructionsAsync(key, JurisdictionID, null);
        }
        
        /// <remarks/>
        public void GetNewHireInstructionsAsync(string key, int JurisdictionID, object userState) {
            // Callback for the id-based instruction lookup, created on first use.
            if ((this.GetNewHireInstructionsOperationCompleted == null)) {
                this.GetNewHireInstructionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewHireInstructionsOperationCompleted);
            }
            this.InvokeAsync("GetNewHireInstructions", new object[] {
                        key,
                        JurisdictionID}, this.GetNewHireInstructionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the id-based lookup's completion to its own typed event.
        /// </summary>
        private void OnGetNewHireInstructionsOperationCompleted(object arg) {
            if ((this.GetNewHireInstructionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewHireInstructionsCompleted(this, new GetNewHireInstructionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetEFileURLinfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AutoSubURL[] GetEFileURLinfo(string key, int SpecID) {
            // Sends the key and an integer SpecID and gets back an array of AutoSubURL records.
            object[] results = this.Invoke("GetEFileURLinfo", new object[] {
                        key,
                        SpecID});
            return ((AutoSubURL[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEFileURLinfo(string key, int SpecID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEFileURLinfo", new object[] {
                        key,
                        SpecID}, callback, asyncState);
        }
        
        /// <remarks/>
        public AutoSubURL[] EndGetEFileURLinfo(System.IAsyncResult asyncResult) {
            // EndInvoke completes the call and rethrows failures before the array is cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((AutoSubURL[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEFileURLinfoAsync(string key, int SpecID) {
            this.GetEFileURLinfoAsync(key, SpecID, null);
        }
        
        /// <remarks/>
        public void GetEFileURLinfoAsync(string key, int SpecID, object userState) {
            // Lazy callback creation for the URL-info lookup.
            if ((this.GetEFileURLinfoOperationCompleted == null)) {
                this.GetEFileURLinfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEFileURLinfoOperationCompleted);
            }
            this.InvokeAsync("GetEFileURLinfo", new object[] {
                        key,
                        SpecID}, this.GetEFileURLinfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Re-raises URL-info completion with results, error, cancellation and user state.
        /// </summary>
        private void OnGetEFileURLinfoOperationCompleted(object arg) {
            if ((this.GetEFileURLinfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEFileURLinfoCompleted(this, new GetEFileURLinfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/DummyToGetURLinput", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AutoSubURL DummyToGetURLinput() {
            // The operation takes no parameters, so an empty array matches its zero declared
            // parameters; the reply is a single AutoSubURL at index 0.
            object[] results = this.Invoke("DummyToGetURLinput", new object[0]);
            return ((AutoSubURL)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDummyToGetURLinput(System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of the parameterless call; only the callback and state are
            // supplied.
            return this.BeginInvoke("DummyToGetURLinput", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public AutoSubURL EndDummyToGetURLinput(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AutoSubURL)(results[0]));
        }
        
        /// <remarks/>
        public void DummyToGetURLinputAsync() {
            // Null userState overload for the parameterless call.
            this.DummyToGetURLinputAsync(null);
        }
        
        /// <remarks/>
        public void DummyToGetURLinputAsync(object userState) {
            // Callback field for the parameterless call, created once.
            if ((this.DummyToGetURLinputOperationCompleted == null)) {
                this.DummyToGetURLinputOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDummyToGetURLinputOperationCompleted);
            }
            this.InvokeAsync("DummyToGetURLinput", new object[0], this.DummyToGetURLinputOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the single AutoSubURL result through the typed event args.
        /// </summary>
        private void OnDummyToGetURLinputOperationCompleted(object arg) {
            if ((this.DummyToGetURLinputCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DummyToGetURLinputCompleted(this, new DummyToGetURLinputCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SetTypicaPassword", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetTypicaPassword(string webkey, int companyid, string password) {
            // No return value, so the result of Invoke is ignored; success is shown only by the
            // absence of an exception. The three values are sent in declared order: webkey,
            // companyid, then password.
            this.Invoke("SetTypicaPassword", new object[] {
                        webkey,
                        companyid,
                        password});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetTypicaPassword(string webkey, int companyid, string password, System.AsyncCallback callback, object asyncState) {
            // Begin form of the password call with the same three values in the same order.
            return this.BeginInvoke("SetTypicaPassword", new object[] {
                        webkey,
                        companyid,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetTypicaPassword(System.IAsyncResult asyncResult) {
            // Still required even though nothing is returned: it completes the call and rethrows
            // any fault.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetTypicaPasswordAsync(string webkey, int companyid, string password) {
            // Null userState overload of the event-based password call.
            this.SetTypicaPasswordAsync(webkey, companyid, password, null);
        }
        
        /// <remarks/>
        public void SetTypicaPasswordAsync(string webkey, int companyid, string password, object userState) {
            // Lazy creation of the callback for the password call.
            if ((this.SetTypicaPasswordOperationCompleted == null)) {
                this.SetTypicaPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTypicaPasswordOperationCompleted);
            }
            this.InvokeAsync("SetTypicaPassword", new object[] {
                        webkey,
                        companyid,
                        password}, this.SetTypicaPasswordOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no return value there is no typed args class for this operation.
        /// </summary>
        private void OnSetTypicaPasswordOperationCompleted(object arg) {
            if ((this.SetTypicaPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plain AsyncCompletedEventArgs carries only error, cancellation and user
                // state; Results from the base class is dropped because it holds nothing to read.
                this.SetTypicaPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SubmitTypicaVoyeur", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitTypicaVoyeur(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor) {
            // Sends eleven values with no reply value. Their order in the array must follow the
            // declared parameter list exactly, strings and ints interleaved, because they map to
            // request elements by position.
            this.Invoke("SubmitTypicaVoyeur", new object[] {
                        RegistrationKey,
                        CompanyNameUsed,
                        IntegrationName,
                        PluginName,
                        Action,
                        Version,
                        IncludedRecords,
                        ExtractedRecords,
                        OperatingSystem,
                        TotalRAM,
                        Processor});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSubmitTypicaVoyeur(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor, System.AsyncCallback callback, object asyncState) {
            // Must list the same eleven values in the same order as the blocking call; callback
            // and asyncState come after them and are not sent.
            return this.BeginInvoke("SubmitTypicaVoyeur", new object[] {
                        RegistrationKey,
                        CompanyNameUsed,
                        IntegrationName,
                        PluginName,
                        Action,
                        Version,
                        IncludedRecords,
                        ExtractedRecords,
                        OperatingSystem,
                        TotalRAM,
                        Processor}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSubmitTypicaVoyeur(System.IAsyncResult asyncResult) {
            // Completes the report call and rethrows any failure; nothing is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SubmitTypicaVoyeurAsync(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor) {
            // Forwards all eleven values with a null userState.
            this.SubmitTypicaVoyeurAsync(RegistrationKey, CompanyNameUsed, IntegrationName, PluginName, Action, Version, IncludedRecords, ExtractedRecords, OperatingSystem, TotalRAM, Processor, null);
        }
        
        /// <remarks/>
        public void SubmitTypicaVoyeurAsync(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor, object userState) {
            // Callback field for the report call, created on first async use and reused
            // afterwards.
            if ((this.SubmitTypicaVoyeurOperationCompleted == null)) {
                this.SubmitTypicaVoyeurOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitTypicaVoyeurOperationCompleted);
            }
            // Same eleven-value positional layout as the blocking and Begin forms; completion
            // comes back through the stored callback on the captured synchronization context.
            this.InvokeAsync("SubmitTypicaVoyeur", new object[] {
                        RegistrationKey,
                        CompanyNameUsed,
                        IntegrationName,
                        PluginName,
                        Action,
                        Version,
                        IncludedRecords,
                        ExtractedRecords,
                        OperatingSystem,
                        TotalRAM,
                        Processor}, this.SubmitTypicaVoyeurOperationCompleted, userState);
        }
    }
}
