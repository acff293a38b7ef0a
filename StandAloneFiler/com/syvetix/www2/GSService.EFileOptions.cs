/*
 * Exposes fourteen GSService operations, covering filing deadlines, SUTA auto specs, local,
 * municipality and locality codes, e-file options and spec groups, and federal configuration, each
 * in up to three calling styles that name the same service operation. The blocking method sends
 * the SOAP request with Invoke and reads element 0 of the returned array. The Begin/End pair
 * splits that call around an IAsyncResult. The ...Async overloads start it with InvokeAsync and
 * report back through a cached SendOrPostCallback, whose On...OperationCompleted method raises the
 * matching ...Completed event.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    /// <remarks/>
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetEfileDeadline", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetEfileDeadline(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype) {
            // Invoke blocks the calling thread until the service answers, so on the UI thread it
            // freezes the window for the whole round trip. The values are serialized in this
            // array's order against this method's parameter list, and each parameter's name as
            // spelled here, Jurisdiciton included, becomes the XML element name the service reads.
            object[] results = this.Invoke("GetEfileDeadline", new object[] {
                        key,
                        RepDate,
                        Jurisdiciton,
                        taxtype,
                        subtype});
            // Element 0 holds the return value; the direct unboxing cast throws
            // InvalidCastException if it is anything but a boxed DateTime and
            // NullReferenceException if it is null.
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEfileDeadline(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking; the returned IAsyncResult must later go to
            // EndGetEfileDeadline, callback runs when the response arrives, and asyncState comes
            // back as IAsyncResult.AsyncState.
            return this.BeginInvoke("GetEfileDeadline", new object[] {
                        key,
                        RepDate,
                        Jurisdiciton,
                        taxtype,
                        subtype}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.DateTime EndGetEfileDeadline(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished and rethrows any failure of the
            // request, so errors of a Begin call surface here rather than in
            // BeginGetEfileDeadline.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetEfileDeadlineAsync(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype) {
            // Forwards with a null userState, so the Completed handler sees UserState null and
            // cannot tell this call apart from other GetEfileDeadline calls.
            this.GetEfileDeadlineAsync(key, RepDate, Jurisdiciton, taxtype, subtype, null);
        }
        
        /// <remarks/>
        public void GetEfileDeadlineAsync(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype, object userState) {
            // The callback delegate is created on the first asynchronous call only and cached in
            // the field, so every later call reuses the same instance.
            if ((this.GetEfileDeadlineOperationCompleted == null)) {
                this.GetEfileDeadlineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEfileDeadlineOperationCompleted);
            }
            // InvokeAsync returns at once; when the request ends it posts the cached callback
            // through the synchronization context current at this call, so a call started on the
            // UI thread completes back on that thread, where controls may be touched.
            this.InvokeAsync("GetEfileDeadline", new object[] {
                        key,
                        RepDate,
                        Jurisdiciton,
                        taxtype,
                        subtype}, this.GetEfileDeadlineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per asynchronous call with the InvokeCompletedEventArgs passed as object, and
        /// only turns them into this operation's own event arguments.
        /// </summary>
        private void OnGetEfileDeadlineOperationCompleted(object arg) {
            // If nothing is subscribed when the call completes, the result and any Error are
            // dropped without notice, so a handler has to be attached before the call finishes.
            if ((this.GetEfileDeadlineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged; reading the
                // DateTime out of the raw Results array is left to
                // GetEfileDeadlineCompletedEventArgs.
                this.GetEfileDeadlineCompleted(this, new GetEfileDeadlineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSutaAutoSpec", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSutaAutoSpec(string key, int specid) {
            // specid is boxed into the array as an int and sent as an integer element named
            // specid, after key, following the parameter order.
            object[] results = this.Invoke("GetSutaAutoSpec", new object[] {
                        key,
                        specid});
            // The return is marked base64Binary, so the base64 text of the response is decoded
            // into this byte array before the cast; a null element casts to null without error, so
            // callers must allow for a null array.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSutaAutoSpec(string key, int specid, System.AsyncCallback callback, object asyncState) {
            // The same request as GetSutaAutoSpec without blocking; only this IAsyncResult can be
            // given to EndGetSutaAutoSpec to collect the bytes.
            return this.BeginInvoke("GetSutaAutoSpec", new object[] {
                        key,
                        specid}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[] EndGetSutaAutoSpec(System.IAsyncResult asyncResult) {
            // Any failure of the request is rethrown here by EndInvoke, before element 0 is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSutaAutoSpecAsync(string key, int specid) {
            // For example GetSutaAutoSpecAsync(k, 12) becomes GetSutaAutoSpecAsync(k, 12, null)
            // and sends the array { k, 12 }.
            this.GetSutaAutoSpecAsync(key, specid, null);
        }
        
        /// <remarks/>
        public void GetSutaAutoSpecAsync(string key, int specid, object userState) {
            // Cached like the other operations' callbacks: built on the first GetSutaAutoSpecAsync
            // call, then reused.
            if ((this.GetSutaAutoSpecOperationCompleted == null)) {
                this.GetSutaAutoSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSutaAutoSpecOperationCompleted);
            }
            // Returns before the response arrives; the decoded bytes later reach
            // GetSutaAutoSpecCompleted through the callback.
            this.InvokeAsync("GetSutaAutoSpec", new object[] {
                        key,
                        specid}, this.GetSutaAutoSpecOperationCompleted, userState);
        }
        
        private void OnGetSutaAutoSpecOperationCompleted(object arg) {
            // Without a subscriber at completion time the downloaded bytes are discarded.
            if ((this.GetSutaAutoSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSutaAutoSpecCompleted(this, new GetSutaAutoSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/Debug", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Debug(string key) {
            // The operation returns nothing, so the array from Invoke is ignored, but the call
            // still blocks until the service answers and still throws if it fails.
            this.Invoke("Debug", new object[] {
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDebug(string key, System.AsyncCallback callback, object asyncState) {
            // Starts the Debug request without waiting; the IAsyncResult is needed by EndDebug.
            return this.BeginInvoke("Debug", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDebug(System.IAsyncResult asyncResult) {
            // EndDebug has no value to return, but calling it is still the only way this style
            // learns whether the request failed, because EndInvoke rethrows the error.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DebugAsync(string key) {
            // Forwards with a null userState, as the other single-state overloads do.
            this.DebugAsync(key, null);
        }
        
        /// <remarks/>
        public void DebugAsync(string key, object userState) {
            // Cached on the first call, like the other callbacks.
            if ((this.DebugOperationCompleted == null)) {
                this.DebugOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDebugOperationCompleted);
            }
            // Only key is sent; completion arrives through the cached callback on the starting
            // thread's synchronization context.
            this.InvokeAsync("Debug", new object[] {
                        key}, this.DebugOperationCompleted, userState);
        }
        
        private void OnDebugOperationCompleted(object arg) {
            if ((this.DebugCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no return value there are no Results to forward, so the plain
                // AsyncCompletedEventArgs carries only Error, Cancelled and UserState.
                this.DebugCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/IsTKOExtendedCompanyKey", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsTKOExtendedCompanyKey(string key, string CompanyKey) {
            // Both strings go out as elements named key and CompanyKey, in this order.
            object[] results = this.Invoke("IsTKOExtendedCompanyKey", new object[] {
                        key,
                        CompanyKey});
            // Element 0 is unboxed to bool; for example a results array of { true } returns true,
            // and a null element would throw NullReferenceException on unboxing.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsTKOExtendedCompanyKey(string key, string CompanyKey, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of the same check; EndIsTKOExtendedCompanyKey must receive the
            // IAsyncResult returned here.
            return this.BeginInvoke("IsTKOExtendedCompanyKey", new object[] {
                        key,
                        CompanyKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndIsTKOExtendedCompanyKey(System.IAsyncResult asyncResult) {
            // A failed request is rethrown here rather than yielding false.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsTKOExtendedCompanyKeyAsync(string key, string CompanyKey) {
            // The null userState here leaves UserState null in the event arguments.
            this.IsTKOExtendedCompanyKeyAsync(key, CompanyKey, null);
        }
        
        /// <remarks/>
        public void IsTKOExtendedCompanyKeyAsync(string key, string CompanyKey, object userState) {
            // Built once and reused by every later IsTKOExtendedCompanyKeyAsync call.
            if ((this.IsTKOExtendedCompanyKeyOperationCompleted == null)) {
                this.IsTKOExtendedCompanyKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsTKOExtendedCompanyKeyOperationCompleted);
            }
            // Starts the check and returns at once; the bool arrives through
            // IsTKOExtendedCompanyKeyCompleted.
            this.InvokeAsync("IsTKOExtendedCompanyKey", new object[] {
                        key,
                        CompanyKey}, this.IsTKOExtendedCompanyKeyOperationCompleted, userState);
        }
        
        private void OnIsTKOExtendedCompanyKeyOperationCompleted(object arg) {
            if ((this.IsTKOExtendedCompanyKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean stays inside the raw Results array;
                // IsTKOExtendedCompanyKeyCompletedEventArgs reads it out.
                this.IsTKOExtendedCompanyKeyCompleted(this, new IsTKOExtendedCompanyKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetLocalCodes", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LocalCode[] GetLocalCodes(string webkey) {
            // Sends only the webkey; the reply is deserialized into an array of LocalCode objects.
            object[] results = this.Invoke("GetLocalCodes", new object[] {
                        webkey});
            // The reference-type cast passes a null element through, so an absent list reaches the
            // caller as null, not as an empty array.
            return ((LocalCode[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLocalCodes(string webkey, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the codes are collected with EndGetLocalCodes.
            return this.BeginInvoke("GetLocalCodes", new object[] {
                        webkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public LocalCode[] EndGetLocalCodes(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows request failures before the array is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((LocalCode[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLocalCodesAsync(string webkey) {
            // Forwards with a null userState.
            this.GetLocalCodesAsync(webkey, null);
        }
        
        /// <remarks/>
        public void GetLocalCodesAsync(string webkey, object userState) {
            // Cached on the first GetLocalCodesAsync call.
            if ((this.GetLocalCodesOperationCompleted == null)) {
                this.GetLocalCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocalCodesOperationCompleted);
            }
            // The codes arrive later through GetLocalCodesCompleted on the starting thread's
            // context.
            this.InvokeAsync("GetLocalCodes", new object[] {
                        webkey}, this.GetLocalCodesOperationCompleted, userState);
        }
        
        private void OnGetLocalCodesOperationCompleted(object arg) {
            if ((this.GetLocalCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results in GetLocalCodesCompletedEventArgs; nothing is raised
                // without a subscriber.
                this.GetLocalCodesCompleted(this, new GetLocalCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetMunicipalityCodes", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MunicipalityCode[] GetMunicipalityCodes(string webkey) {
            // Same request shape as GetLocalCodes, a single webkey element, for the
            // MunicipalityCode list.
            object[] results = this.Invoke("GetMunicipalityCodes", new object[] {
                        webkey});
            // A null element becomes a null array for the caller, so check for it before looping.
            return ((MunicipalityCode[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMunicipalityCodes(string webkey, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; EndGetMunicipalityCodes needs this IAsyncResult.
            return this.BeginInvoke("GetMunicipalityCodes", new object[] {
                        webkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public MunicipalityCode[] EndGetMunicipalityCodes(System.IAsyncResult asyncResult) {
            // Request failures are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((MunicipalityCode[])(results[0]));
        }
        
        /// <remarks/>
        public void GetMunicipalityCodesAsync(string webkey) {
            // Forwards with a null userState.
            this.GetMunicipalityCodesAsync(webkey, null);
        }
        
        /// <remarks/>
        public void GetMunicipalityCodesAsync(string webkey, object userState) {
            // The callback is built once, then reused.
            if ((this.GetMunicipalityCodesOperationCompleted == null)) {
                this.GetMunicipalityCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMunicipalityCodesOperationCompleted);
            }
            // Returns at once; results come back through the cached callback.
            this.InvokeAsync("GetMunicipalityCodes", new object[] {
                        webkey}, this.GetMunicipalityCodesOperationCompleted, userState);
        }
        
        private void OnGetMunicipalityCodesOperationCompleted(object arg) {
            // Without a subscriber the municipality codes are dropped.
            if ((this.GetMunicipalityCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMunicipalityCodesCompleted(this, new GetMunicipalityCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetLocalityCodes", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetLocalityCodes(string webkey) {
            // Same webkey-only request; unlike the two code lists above, this one comes back as
            // plain strings.
            object[] results = this.Invoke("GetLocalityCodes", new object[] {
                        webkey});
            // Each string element of the response becomes one array entry; a null element gives
            // the caller a null array.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLocalityCodes(string webkey, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; EndGetLocalityCodes needs this IAsyncResult.
            return this.BeginInvoke("GetLocalityCodes", new object[] {
                        webkey}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetLocalityCodes(System.IAsyncResult asyncResult) {
            // Request failures are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLocalityCodesAsync(string webkey) {
            // Forwards with a null userState.
            this.GetLocalityCodesAsync(webkey, null);
        }
        
        /// <remarks/>
        public void GetLocalityCodesAsync(string webkey, object userState) {
            // Cached on the first call.
            if ((this.GetLocalityCodesOperationCompleted == null)) {
                this.GetLocalityCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocalityCodesOperationCompleted);
            }
            // The strings arrive later through GetLocalityCodesCompleted.
            this.InvokeAsync("GetLocalityCodes", new object[] {
                        webkey}, this.GetLocalityCodesOperationCompleted, userState);
        }
        
        private void OnGetLocalityCodesOperationCompleted(object arg) {
            if ((this.GetLocalityCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocalityCodesCompleted(this, new GetLocalityCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetEfileOptionsFromSpecID", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EFileOptionWS[] GetEfileOptionsFromSpecID(string key, int SpecID) {
            // SpecID is sent as an integer element named SpecID after key; the reply is an array
            // of EFileOptionWS objects.
            object[] results = this.Invoke("GetEfileOptionsFromSpecID", new object[] {
                        key,
                        SpecID});
            // A null element passes through the cast as a null array.
            return ((EFileOptionWS[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEfileOptionsFromSpecID(string key, int SpecID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the options are collected with EndGetEfileOptionsFromSpecID.
            return this.BeginInvoke("GetEfileOptionsFromSpecID", new object[] {
                        key,
                        SpecID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EFileOptionWS[] EndGetEfileOptionsFromSpecID(System.IAsyncResult asyncResult) {
            // Any failure of the request is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((EFileOptionWS[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEfileOptionsFromSpecIDAsync(string key, int SpecID) {
            // Forwards with a null userState.
            this.GetEfileOptionsFromSpecIDAsync(key, SpecID, null);
        }
        
        /// <remarks/>
        public void GetEfileOptionsFromSpecIDAsync(string key, int SpecID, object userState) {
            // Built once, then shared by later calls.
            if ((this.GetEfileOptionsFromSpecIDOperationCompleted == null)) {
                this.GetEfileOptionsFromSpecIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEfileOptionsFromSpecIDOperationCompleted);
            }
            // Returns before the response; the options reach GetEfileOptionsFromSpecIDCompleted on
            // the starting thread's context.
            this.InvokeAsync("GetEfileOptionsFromSpecID", new object[] {
                        key,
                        SpecID}, this.GetEfileOptionsFromSpecIDOperationCompleted, userState);
        }
        
        private void OnGetEfileOptionsFromSpecIDOperationCompleted(object arg) {
            // Without a subscriber the options and any Error are discarded.
            if ((this.GetEfileOptionsFromSpecIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEfileOptionsFromSpecIDCompleted(this, new GetEfileOptionsFromSpecIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSpecGroups", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SpecGroupWS[] GetSpecGroups(string key, SpecInfoWS[] specs) {
            // The whole SpecInfoWS array is serialized into the request body, one element per
            // entry, so the message grows with the number of specs sent.
            object[] results = this.Invoke("GetSpecGroups", new object[] {
                        key,
                        specs});
            // The reply is one SpecGroupWS array; a null element casts to null.
            return ((SpecGroupWS[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSpecGroups(string key, SpecInfoWS[] specs, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of the grouping request; EndGetSpecGroups needs this IAsyncResult.
            return this.BeginInvoke("GetSpecGroups", new object[] {
                        key,
                        specs}, callback, asyncState);
        }
        
        /// <remarks/>
        public SpecGroupWS[] EndGetSpecGroups(System.IAsyncResult asyncResult) {
            // Request failures are rethrown before the groups are read.
            object[] results = this.EndInvoke(asyncResult);
            return ((SpecGroupWS[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSpecGroupsAsync(string key, SpecInfoWS[] specs) {
            // Forwards with a null userState.
            this.GetSpecGroupsAsync(key, specs, null);
        }
        
        /// <remarks/>
        public void GetSpecGroupsAsync(string key, SpecInfoWS[] specs, object userState) {
            // Cached on the first GetSpecGroupsAsync call.
            if ((this.GetSpecGroupsOperationCompleted == null)) {
                this.GetSpecGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecGroupsOperationCompleted);
            }
            // The specs array is serialized when the request is sent, so changing it before then
            // can change what the service receives.
            this.InvokeAsync("GetSpecGroups", new object[] {
                        key,
                        specs}, this.GetSpecGroupsOperationCompleted, userState);
        }
        
        private void OnGetSpecGroupsOperationCompleted(object arg) {
            if ((this.GetSpecGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results to GetSpecGroupsCompletedEventArgs.
                this.GetSpecGroupsCompleted(this, new GetSpecGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/FederalConfiguration3", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FederalConfiguration3(string key, VoyeurInformation voyeur, string[] otherdata) {
            // voyeur is serialized member by member by the XML serializer and otherdata as a
            // sequence of string elements; nothing is returned, so the call only blocks until the
            // service acknowledges it or throws.
            this.Invoke("FederalConfiguration3", new object[] {
                        key,
                        voyeur,
                        otherdata});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFederalConfiguration3(string key, VoyeurInformation voyeur, string[] otherdata, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; EndFederalConfiguration3 must still be called to learn of a
            // failure.
            return this.BeginInvoke("FederalConfiguration3", new object[] {
                        key,
                        voyeur,
                        otherdata}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndFederalConfiguration3(System.IAsyncResult asyncResult) {
            // Has no value to return; it exists to finish the call and rethrow any error.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void FederalConfiguration3Async(string key, VoyeurInformation voyeur, string[] otherdata) {
            // Forwards with a null userState.
            this.FederalConfiguration3Async(key, voyeur, otherdata, null);
        }
        
        /// <remarks/>
        public void FederalConfiguration3Async(string key, VoyeurInformation voyeur, string[] otherdata, object userState) {
            // Built once and reused.
            if ((this.FederalConfiguration3OperationCompleted == null)) {
                this.FederalConfiguration3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFederalConfiguration3OperationCompleted);
            }
            // Returns before the service has stored anything; success or failure is known only
            // when FederalConfiguration3Completed fires.
            this.InvokeAsync("FederalConfiguration3", new object[] {
                        key,
                        voyeur,
                        otherdata}, this.FederalConfiguration3OperationCompleted, userState);
        }
        
        private void OnFederalConfiguration3OperationCompleted(object arg) {
            if ((this.FederalConfiguration3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With nothing returned, only Error, Cancelled and UserState reach the handler, so
                // a handler checks Error to learn whether the configuration was accepted.
                this.FederalConfiguration3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/FederalConfiguration", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FederalConfiguration(string key, VoyeurInformation voyeur) {
            // The two-argument operation sends key and voyeur only, with no otherdata element, and
            // it is a separate service operation from FederalConfiguration3.
            this.Invoke("FederalConfiguration", new object[] {
                        key,
                        voyeur});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFederalConfiguration(string key, VoyeurInformation voyeur, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; EndFederalConfiguration reports any failure.
            return this.BeginInvoke("FederalConfiguration", new object[] {
                        key,
                        voyeur}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndFederalConfiguration(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows a failed request; there is no result to read.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void FederalConfigurationAsync(string key, VoyeurInformation voyeur) {
            // Forwards with a null userState.
            this.FederalConfigurationAsync(key, voyeur, null);
        }
        
        /// <remarks/>
        public void FederalConfigurationAsync(string key, VoyeurInformation voyeur, object userState) {
            // Cached on the first call.
            if ((this.FederalConfigurationOperationCompleted == null)) {
                this.FederalConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFederalConfigurationOperationCompleted);
            }
            // Completion is reported through FederalConfigurationCompleted, which is separate from
            // FederalConfiguration3Completed.
            this.InvokeAsync("FederalConfiguration", new object[] {
                        key,
                        voyeur}, this.FederalConfigurationOperationCompleted, userState);
        }
        
        private void OnFederalConfigurationOperationCompleted(object arg) {
            if ((this.FederalConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error and cancellation status are forwarded, since the operation returns
                // nothing.
                this.FederalConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetEFileOptionsMediaBulk", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EFileNameValue[] GetEFileOptionsMediaBulk(string key, SpecInfoWS[] specs) {
            // Sends the specs in bulk and receives EFileNameValue pairs for media filing in one
            // round trip, instead of one call per spec.
            object[] results = this.Invoke("GetEFileOptionsMediaBulk", new object[] {
                        key,
                        specs});
            // A null element gives the caller a null array.
            return ((EFileNameValue[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEFileOptionsMediaBulk(string key, SpecInfoWS[] specs, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; EndGetEFileOptionsMediaBulk needs this IAsyncResult.
            return this.BeginInvoke("GetEFileOptionsMediaBulk", new object[] {
                        key,
                        specs}, callback, asyncState);
        }
        
        /// <remarks/>
        public EFileNameValue[] EndGetEFileOptionsMediaBulk(System.IAsyncResult asyncResult) {
            // Request failures are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((EFileNameValue[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEFileOptionsMediaBulkAsync(string key, SpecInfoWS[] specs) {
            // Forwards with a null userState.
            this.GetEFileOptionsMediaBulkAsync(key, specs, null);
        }
        
        /// <remarks/>
        public void GetEFileOptionsMediaBulkAsync(string key, SpecInfoWS[] specs, object userState) {
            // Built on the first call, then reused.
            if ((this.GetEFileOptionsMediaBulkOperationCompleted == null)) {
                this.GetEFileOptionsMediaBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEFileOptionsMediaBulkOperationCompleted);
            }
            // The name-value pairs arrive later through GetEFileOptionsMediaBulkCompleted.
            this.InvokeAsync("GetEFileOptionsMediaBulk", new object[] {
                        key,
                        specs}, this.GetEFileOptionsMediaBulkOperationCompleted, userState);
        }
        
        private void OnGetEFileOptionsMediaBulkOperationCompleted(object arg) {
            if ((this.GetEFileOptionsMediaBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Without a subscriber the pairs are discarded.
                this.GetEFileOptionsMediaBulkCompleted(this, new GetEFileOptionsMediaBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetInternetOptions", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EFileOptionWS[] GetInternetOptions(string key, int specID) {
            // Asks for one spec's options by its integer id, sent as specID, unlike the bulk form,
            // which takes a SpecInfoWS array.
            object[] results = this.Invoke("GetInternetOptions", new object[] {
                        key,
                        specID});
            // The reply is an EFileOptionWS array, the same type GetEfileOptionsFromSpecID
            // returns; a null element casts to null.
            return ((EFileOptionWS[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInternetOptions(string key, int specID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; EndGetInternetOptions needs this IAsyncResult.
            return this.BeginInvoke("GetInternetOptions", new object[] {
                        key,
                        specID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EFileOptionWS[] EndGetInternetOptions(System.IAsyncResult asyncResult) {
            // Request failures are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((EFileOptionWS[])(results[0]));
        }
        
        /// <remarks/>
        public void GetInternetOptionsAsync(string key, int specID) {
            // Forwards with a null userState.
            this.GetInternetOptionsAsync(key, specID, null);
        }
        
        /// <remarks/>
        public void GetInternetOptionsAsync(string key, int specID, object userState) {
            // Cached on the first GetInternetOptionsAsync call.
            if ((this.GetInternetOptionsOperationCompleted == null)) {
                this.GetInternetOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInternetOptionsOperationCompleted);
            }
            // Returns at once; the options come back through GetInternetOptionsCompleted.
            this.InvokeAsync("GetInternetOptions", new object[] {
                        key,
                        specID}, this.GetInternetOptionsOperationCompleted, userState);
        }
        
        private void OnGetInternetOptionsOperationCompleted(object arg) {
            if ((this.GetInternetOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results to GetInternetOptionsCompletedEventArgs.
                this.GetInternetOptionsCompleted(this, new GetInternetOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetEFileOptionsInternetBulk", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EFileNameValue[] GetEFileOptionsInternetBulk(string key, SpecInfoWS[] specs) {
            // Bulk form for internet filing: all specs go in one request and EFileNameValue pairs
            // come back.
            object[] results = this.Invoke("GetEFileOptionsInternetBulk", new object[] {
                        key,
                        specs});
            // A null element passes through as a null array.
            return ((EFileNameValue[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEFileOptionsInternetBulk(string key, SpecInfoWS[] specs, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; EndGetEFileOptionsInternetBulk needs this IAsyncResult.
            return this.BeginInvoke("GetEFileOptionsInternetBulk", new object[] {
                        key,
                        specs}, callback, asyncState);
        }
        
        /// <remarks/>
        public EFileNameValue[] EndGetEFileOptionsInternetBulk(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the request before the pairs are read.
            object[] results = this.EndInvoke(asyncResult);
            return ((EFileNameValue[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEFileOptionsInternetBulkAsync(string key, SpecInfoWS[] specs) {
            // Forwards with a null userState to the overload that takes one, so the completed
            // event's UserState is null.
            this.GetEFileOptionsInternetBulkAsync(key, specs, null);
        }
    }
}
