/*
 * Client-side stubs for a set of SOAP operations, each exposed in up to four shapes over the
 * SoapHttpClientProtocol base. The blocking method calls Invoke and casts the returned object
 * array, where index 0 is the return value and later indexes are out parameters. A Begin/End pair
 * wraps BeginInvoke and EndInvoke, and End must receive the IAsyncResult from the matching Begin.
 * The Async overloads call InvokeAsync with a completion callback that each operation caches in
 * its own field. That callback unpacks InvokeCompletedEventArgs into an operation-specific
 * event-args object and raises the matching Completed event, but only when a handler is attached.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public string EndDum1(System.IAsyncResult asyncResult) {
            // EndInvoke needs the IAsyncResult returned by the BeginInvoke that started the "Dum1"
            // call. If that call has not finished, EndInvoke waits, and any failure from the call
            // is thrown here rather than in Begin.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 of the result array is the operation's return value. A string cast lets a
            // null reply pass through as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Dum1Async() {
            // Passes a null userState, so concurrent Dum1 calls cannot be told apart in the
            // Completed handler; use the other overload to tag each call.
            this.Dum1Async(null);
        }
        
        /// <remarks/>
        public void Dum1Async(object userState) {
            // The SendOrPostCallback is built on the first asynchronous call and cached in the
            // field. Every later call on this proxy reuses the same delegate instead of allocating
            // a new one.
            if ((this.Dum1OperationCompleted == null)) {
                this.Dum1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDum1OperationCompleted);
            }
            // Returns at once. The empty argument array matches an operation with no parameters,
            // and userState comes back unchanged in the event args so the handler can match the
            // reply to this request.
            this.InvokeAsync("Dum1", new object[0], this.Dum1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback passed to InvokeAsync; arg is the InvokeCompletedEventArgs built by
        /// the base class. It runs once per asynchronous call, whether that call succeeded, failed
        /// or was cancelled.
        /// </summary>
        private void OnDum1OperationCompleted(object arg) {
            // With no handler attached, the outcome is dropped, including any error the call
            // produced.
            if ((this.Dum1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged, so a handler should check them
                // before reading the results of a failed or cancelled call.
                this.Dum1Completed(this, new Dum1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/DumnWeather", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DumnWeather() {
            // Blocks until the reply arrives. The name string must match this attributed method
            // exactly, because the base class finds the SOAP action and namespaces by that name. A
            // SOAP fault or transport failure surfaces as an exception from Invoke.
            object[] results = this.Invoke("DumnWeather", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginDumnWeather(System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The callback runs when it finishes, and
            // asyncState can be read back from the returned IAsyncResult's AsyncState.
            return this.BeginInvoke("DumnWeather", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public string EndDumnWeather(System.IAsyncResult asyncResult) {
            // Pair this only with a result from BeginDumnWeather. EndInvoke waits for completion,
            // rethrows any failure, and gives back the same array layout as Invoke.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DumnWeatherAsync() {
            // Convenience overload that forwards a null userState.
            this.DumnWeatherAsync(null);
        }
        
        /// <remarks/>
        public void DumnWeatherAsync(object userState) {
            // Creates the callback for this operation once and keeps it in a field separate from
            // every other operation's callback.
            if ((this.DumnWeatherOperationCompleted == null)) {
                this.DumnWeatherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDumnWeatherOperationCompleted);
            }
            // Same request as DumnWeather, but the reply is delivered through
            // OnDumnWeatherOperationCompleted instead of being returned.
            this.InvokeAsync("DumnWeather", new object[0], this.DumnWeatherOperationCompleted, userState);
        }
        
        private void OnDumnWeatherOperationCompleted(object arg) {
            if ((this.DumnWeatherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base-class results into the typed args for this event; the sender is
                // this proxy instance.
                this.DumnWeatherCompleted(this, new DumnWeatherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/DebugGetWeather", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DebugGetWeather(string zip) {
            // The single zip argument is sent as the only element of the wrapped request. The
            // argument array must keep the parameter order of the method signature, because
            // elements are serialized by position.
            object[] results = this.Invoke("DebugGetWeather", new object[] {
                        zip});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDebugGetWeather(string zip, System.AsyncCallback callback, object asyncState) {
            // Sends the same one-element argument array as the blocking call, so both paths
            // produce the same request.
            return this.BeginInvoke("DebugGetWeather", new object[] {
                        zip}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndDebugGetWeather(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DebugGetWeatherAsync(string zip) {
            // Forwards zip with a null userState.
            this.DebugGetWeatherAsync(zip, null);
        }
        
        /// <remarks/>
        public void DebugGetWeatherAsync(string zip, object userState) {
            if ((this.DebugGetWeatherOperationCompleted == null)) {
                this.DebugGetWeatherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDebugGetWeatherOperationCompleted);
            }
            // Starts the asynchronous request with zip, and userState is carried through to the
            // event args.
            this.InvokeAsync("DebugGetWeather", new object[] {
                        zip}, this.DebugGetWeatherOperationCompleted, userState);
        }
        
        private void OnDebugGetWeatherOperationCompleted(object arg) {
            if ((this.DebugGetWeatherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with DebugGetWeatherCompletedEventArgs, and Error is set when the call
                // failed.
                this.DebugGetWeatherCompleted(this, new DebugGetWeatherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetWeather", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WeatherStruct GetWeather(string zip) {
            // The response element is deserialized into a WeatherStruct, and the cast checks that
            // runtime type.
            object[] results = this.Invoke("GetWeather", new object[] {
                        zip});
            return ((WeatherStruct)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWeather(string zip, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of GetWeather; the result is read later through EndGetWeather.
            return this.BeginInvoke("GetWeather", new object[] {
                        zip}, callback, asyncState);
        }
        
        /// <remarks/>
        public WeatherStruct EndGetWeather(System.IAsyncResult asyncResult) {
            // EndInvoke yields the same array as Invoke, so index 0 again holds the WeatherStruct.
            object[] results = this.EndInvoke(asyncResult);
            return ((WeatherStruct)(results[0]));
        }
        
        /// <remarks/>
        public void GetWeatherAsync(string zip) {
            this.GetWeatherAsync(zip, null);
        }
        
        /// <remarks/>
        public void GetWeatherAsync(string zip, object userState) {
            // Lazy creation of the shared callback, as in the other Async methods; it is not
            // rebuilt per call.
            if ((this.GetWeatherOperationCompleted == null)) {
                this.GetWeatherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWeatherOperationCompleted);
            }
            this.InvokeAsync("GetWeather", new object[] {
                        zip}, this.GetWeatherOperationCompleted, userState);
        }
        
        private void OnGetWeatherOperationCompleted(object arg) {
            if ((this.GetWeatherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw results array, so the WeatherStruct reaches the
                // handler through them.
                this.GetWeatherCompleted(this, new GetWeatherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetWeatherFromRSS", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WeatherStruct GetWeatherFromRSS(string zip) {
            // Same argument shape and return type as GetWeather, but it names a separate remote
            // operation with its own SOAP action.
            object[] results = this.Invoke("GetWeatherFromRSS", new object[] {
                        zip});
            return ((WeatherStruct)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWeatherFromRSS(string zip, System.AsyncCallback callback, object asyncState) {
            // Begin variant; hold on to the IAsyncResult, because it is the only handle
            // EndGetWeatherFromRSS accepts.
            return this.BeginInvoke("GetWeatherFromRSS", new object[] {
                        zip}, callback, asyncState);
        }
        
        /// <remarks/>
        public WeatherStruct EndGetWeatherFromRSS(System.IAsyncResult asyncResult) {
            // Waits for the call if it is still running, then casts index 0 to WeatherStruct.
            object[] results = this.EndInvoke(asyncResult);
            return ((WeatherStruct)(results[0]));
        }
        
        /// <remarks/>
        public void GetWeatherFromRSSAsync(string zip) {
            this.GetWeatherFromRSSAsync(zip, null);
        }
        
        /// <remarks/>
        public void GetWeatherFromRSSAsync(string zip, object userState) {
            // The callback field is specific to GetWeatherFromRSS, so completions of different
            // operations never share a handler path.
            if ((this.GetWeatherFromRSSOperationCompleted == null)) {
                this.GetWeatherFromRSSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWeatherFromRSSOperationCompleted);
            }
            this.InvokeAsync("GetWeatherFromRSS", new object[] {
                        zip}, this.GetWeatherFromRSSOperationCompleted, userState);
        }
        
        private void OnGetWeatherFromRSSOperationCompleted(object arg) {
            if ((this.GetWeatherFromRSSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetWeatherFromRSSCompleted only if someone subscribed; otherwise the
                // reply is discarded.
                this.GetWeatherFromRSSCompleted(this, new GetWeatherFromRSSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSoftwareFeeVisible", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetSoftwareFeeVisible(string key, int accountingPackageID) {
            // key and accountingPackageID are serialized in this order, matching the parameter
            // list.
            object[] results = this.Invoke("GetSoftwareFeeVisible", new object[] {
                        key,
                        accountingPackageID});
            // Unboxing cast: results[0] must hold a boxed bool, otherwise the cast throws instead
            // of returning a default.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSoftwareFeeVisible(string key, int accountingPackageID, System.AsyncCallback callback, object asyncState) {
            // The argument array has to match the blocking call's array element for element, or
            // the two paths would send different requests.
            return this.BeginInvoke("GetSoftwareFeeVisible", new object[] {
                        key,
                        accountingPackageID}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndGetSoftwareFeeVisible(System.IAsyncResult asyncResult) {
            // The bool is unboxed from index 0 of the array returned by EndInvoke.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetSoftwareFeeVisibleAsync(string key, int accountingPackageID) {
            this.GetSoftwareFeeVisibleAsync(key, accountingPackageID, null);
        }
        
        /// <remarks/>
        public void GetSoftwareFeeVisibleAsync(string key, int accountingPackageID, object userState) {
            // Caches the callback on first use; later GetSoftwareFeeVisibleAsync calls reuse it.
            if ((this.GetSoftwareFeeVisibleOperationCompleted == null)) {
                this.GetSoftwareFeeVisibleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSoftwareFeeVisibleOperationCompleted);
            }
            this.InvokeAsync("GetSoftwareFeeVisible", new object[] {
                        key,
                        accountingPackageID}, this.GetSoftwareFeeVisibleOperationCompleted, userState);
        }
        
        private void OnGetSoftwareFeeVisibleOperationCompleted(object arg) {
            if ((this.GetSoftwareFeeVisibleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the boxed bool inside the typed args, together with Error,
                // Cancelled and UserState.
                this.GetSoftwareFeeVisibleCompleted(this, new GetSoftwareFeeVisibleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetDMFTaxFormUploadOrConsentFeeCost", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetDMFTaxFormUploadOrConsentFeeCost(string key, int accountingPackageID, int taxYear) {
            // Three arguments in declared order. accountingPackageID and taxYear are both int, so
            // swapping them in the array would still compile yet send the wrong values.
            object[] results = this.Invoke("GetDMFTaxFormUploadOrConsentFeeCost", new object[] {
                        key,
                        accountingPackageID,
                        taxYear});
            // Unboxes a decimal; a reply of any other runtime type makes the cast throw.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDMFTaxFormUploadOrConsentFeeCost(string key, int accountingPackageID, int taxYear, System.AsyncCallback callback, object asyncState) {
            // Uses the same three-element array as the blocking call.
            return this.BeginInvoke("GetDMFTaxFormUploadOrConsentFeeCost", new object[] {
                        key,
                        accountingPackageID,
                        taxYear}, callback, asyncState);
        }
        
        /// <remarks/>
        public decimal EndGetDMFTaxFormUploadOrConsentFeeCost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 carries the decimal result, unboxed here.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetDMFTaxFormUploadOrConsentFeeCostAsync(string key, int accountingPackageID, int taxYear) {
            // Forwards all three arguments with a null userState.
            this.GetDMFTaxFormUploadOrConsentFeeCostAsync(key, accountingPackageID, taxYear, null);
        }
        
        /// <remarks/>
        public void GetDMFTaxFormUploadOrConsentFeeCostAsync(string key, int accountingPackageID, int taxYear, object userState) {
            if ((this.GetDMFTaxFormUploadOrConsentFeeCostOperationCompleted == null)) {
                this.GetDMFTaxFormUploadOrConsentFeeCostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDMFTaxFormUploadOrConsentFeeCostOperationCompleted);
            }
            // The request carries key, accountingPackageID and taxYear in order; the reply arrives
            // through OnGetDMFTaxFormUploadOrConsentFeeCostOperationCompleted.
            this.InvokeAsync("GetDMFTaxFormUploadOrConsentFeeCost", new object[] {
                        key,
                        accountingPackageID,
                        taxYear}, this.GetDMFTaxFormUploadOrConsentFeeCostOperationCompleted, userState);
        }
        
        private void OnGetDMFTaxFormUploadOrConsentFeeCostOperationCompleted(object arg) {
            if ((this.GetDMFTaxFormUploadOrConsentFeeCostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied so the handler can tell which call
                // this was and whether it worked.
                this.GetDMFTaxFormUploadOrConsentFeeCostCompleted(this, new GetDMFTaxFormUploadOrConsentFeeCostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/HaveAd", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HaveAd(int companyid) {
            // companyid is the only request element, and the reply is a single bool at index 0.
            object[] results = this.Invoke("HaveAd", new object[] {
                        companyid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginHaveAd(int companyid, System.AsyncCallback callback, object asyncState) {
            // Starts HaveAd without blocking; the callback and asyncState are handed to
            // BeginInvoke unchanged.
            return this.BeginInvoke("HaveAd", new object[] {
                        companyid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndHaveAd(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void HaveAdAsync(int companyid) {
            this.HaveAdAsync(companyid, null);
        }
        
        /// <remarks/>
        public void HaveAdAsync(int companyid, object userState) {
            // Shares the lazily built callback pattern, keyed to the HaveAd field.
            if ((this.HaveAdOperationCompleted == null)) {
                this.HaveAdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHaveAdOperationCompleted);
            }
            this.InvokeAsync("HaveAd", new object[] {
                        companyid}, this.HaveAdOperationCompleted, userState);
        }
        
        private void OnHaveAdOperationCompleted(object arg) {
            if ((this.HaveAdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only when HaveAdCompleted has a subscriber at the moment the call
                // completes.
                this.HaveAdCompleted(this, new HaveAdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetAds", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AdInfo[] GetAds(int companyid) {
            // The reply is deserialized to an AdInfo array. The cast checks the runtime type, and
            // a null reply passes through as null.
            object[] results = this.Invoke("GetAds", new object[] {
                        companyid});
            return ((AdInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAds(int companyid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking GetAds; EndGetAds must receive the returned IAsyncResult.
            return this.BeginInvoke("GetAds", new object[] {
                        companyid}, callback, asyncState);
        }
        
        /// <remarks/>
        public AdInfo[] EndGetAds(System.IAsyncResult asyncResult) {
            // Same cast as the blocking call, so callers see a null array here too when the reply
            // carries none.
            object[] results = this.EndInvoke(asyncResult);
            return ((AdInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAdsAsync(int companyid) {
            this.GetAdsAsync(companyid, null);
        }
        
        /// <remarks/>
        public void GetAdsAsync(int companyid, object userState) {
            // Builds the GetAds callback once per proxy instance.
            if ((this.GetAdsOperationCompleted == null)) {
                this.GetAdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdsOperationCompleted);
            }
            this.InvokeAsync("GetAds", new object[] {
                        companyid}, this.GetAdsOperationCompleted, userState);
        }
        
        private void OnGetAdsOperationCompleted(object arg) {
            if ((this.GetAdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The array reaches the handler inside the typed args rather than as a return
                // value.
                this.GetAdsCompleted(this, new GetAdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetFICAInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FICAInfo GetFICAInfo(string key, int year) {
            // Sends key then year. year is an int parameter of this remote operation and needs no
            // conversion here.
            object[] results = this.Invoke("GetFICAInfo", new object[] {
                        key,
                        year});
            return ((FICAInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFICAInfo(string key, int year, System.AsyncCallback callback, object asyncState) {
            // Begin form of GetFICAInfo with the same two-element argument array.
            return this.BeginInvoke("GetFICAInfo", new object[] {
                        key,
                        year}, callback, asyncState);
        }
        
        /// <remarks/>
        public FICAInfo EndGetFICAInfo(System.IAsyncResult asyncResult) {
            // Index 0 is cast to FICAInfo after EndInvoke completes or rethrows.
            object[] results = this.EndInvoke(asyncResult);
            return ((FICAInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetFICAInfoAsync(string key, int year) {
            this.GetFICAInfoAsync(key, year, null);
        }
        
        /// <remarks/>
        public void GetFICAInfoAsync(string key, int year, object userState) {
            // Lazy one-time creation of the GetFICAInfo callback.
            if ((this.GetFICAInfoOperationCompleted == null)) {
                this.GetFICAInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFICAInfoOperationCompleted);
            }
            this.InvokeAsync("GetFICAInfo", new object[] {
                        key,
                        year}, this.GetFICAInfoOperationCompleted, userState);
        }
        
        private void OnGetFICAInfoOperationCompleted(object arg) {
            if ((this.GetFICAInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the deserialized FICAInfo through in the results array of the typed args.
                this.GetFICAInfoCompleted(this, new GetFICAInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetMinimumWage", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetMinimumWage(string key, string state) {
            // The state argument is a request value sent to the service. It is unrelated to the
            // userState and asyncState objects that only travel locally.
            object[] results = this.Invoke("GetMinimumWage", new object[] {
                        key,
                        state});
            // Unboxes a decimal from index 0.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMinimumWage(string key, string state, System.AsyncCallback callback, object asyncState) {
            // key and state go out in declared order, the same as in the blocking call.
            return this.BeginInvoke("GetMinimumWage", new object[] {
                        key,
                        state}, callback, asyncState);
        }

        /// <remarks/>
        public decimal EndGetMinimumWage(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the call before this cast runs.
            object[] results = this.EndInvoke(asyncResult);
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetMinimumWageAsync(string key, string state) {
            this.GetMinimumWageAsync(key, state, null);
        }
        
        /// <remarks/>
        public void GetMinimumWageAsync(string key, string state, object userState) {
            // Callback for GetMinimumWage is created on first use and then reused.
            if ((this.GetMinimumWageOperationCompleted == null)) {
                this.GetMinimumWageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMinimumWageOperationCompleted);
            }
            // Here state is a request argument and userState is the local tag. Passing one in
            // place of the other would compile only when both are strings and objects, so keep
            // them distinct.
            this.InvokeAsync("GetMinimumWage", new object[] {
                        key,
                        state}, this.GetMinimumWageOperationCompleted, userState);
        }
        
        private void OnGetMinimumWageOperationCompleted(object arg) {
            if ((this.GetMinimumWageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The decimal result sits in invokeArgs.Results for the typed args to expose.
                this.GetMinimumWageCompleted(this, new GetMinimumWageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/UploadSubmission", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UploadSubmission(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] fileToSubmit, string themedCompanyName, string themedSupportName, out string error) {
            // Thirteen arguments are serialized in exactly this order. fileToSubmit is sent as
            // base64Binary text because of the XmlElement attribute on its parameter, and error is
            // not sent because it is an out parameter.
            object[] results = this.Invoke("UploadSubmission", new object[] {
                        key,
                        isTest,
                        CompanyID,
                        CompanyName,
                        repDate,
                        taxType,
                        subType,
                        contactName,
                        contactEmail,
                        contactPhone,
                        fileToSubmit,
                        themedCompanyName,
                        themedSupportName});
            // The array holds the return value first, then out parameters in declared order, so
            // the error text is at index 1. If Invoke throws, neither error nor the return value
            // is produced.
            error = ((string)(results[1]));
            // Index 0 is the operation's return value, read after error has been assigned.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadSubmission(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName, System.AsyncCallback callback, object asyncState) {
            // The Begin form has no out parameter; error is only obtainable from
            // EndUploadSubmission.
            return this.BeginInvoke("UploadSubmission", new object[] {
                        key,
                        isTest,
                        CompanyID,
                        CompanyName,
                        repDate,
                        taxType,
                        subType,
                        contactName,
                        contactEmail,
                        contactPhone,
                        fileToSubmit,
                        themedCompanyName,
                        themedSupportName}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndUploadSubmission(System.IAsyncResult asyncResult, out string error) {
            // EndInvoke produces the same layout as Invoke, with the return value at 0 and error
            // at 1.
            object[] results = this.EndInvoke(asyncResult);
            // The out value must be assigned before returning, and it comes from the second slot
            // of the array.
            error = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSubmissionAsync(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName) {
            // Forwards all thirteen arguments with a null userState.
            this.UploadSubmissionAsync(key, isTest, CompanyID, CompanyName, repDate, taxType, subType, contactName, contactEmail, contactPhone, fileToSubmit, themedCompanyName, themedSupportName, null);
        }
        
        /// <remarks/>
        public void UploadSubmissionAsync(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName, object userState) {
            if ((this.UploadSubmissionOperationCompleted == null)) {
                this.UploadSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSubmissionOperationCompleted);
            }
            // The Async form has no out parameter, so error reaches the caller only inside the
            // results carried by the Completed event args.
            this.InvokeAsync("UploadSubmission", new object[] {
                        key,
                        isTest,
                        CompanyID,
                        CompanyName,
                        repDate,
                        taxType,
                        subType,
                        contactName,
                        contactEmail,
                        contactPhone,
                        fileToSubmit,
                        themedCompanyName,
                        themedSupportName}, this.UploadSubmissionOperationCompleted, userState);
        }
        
        private void OnUploadSubmissionOperationCompleted(object arg) {
            if ((this.UploadSubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Both the return value and the error string travel in invokeArgs.Results to the
                // typed args.
                this.UploadSubmissionCompleted(this, new UploadSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/CancelSubsmission", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CancelSubsmission(string key, string GSid) {
            // The name string must be spelled exactly as the method name, CancelSubsmission, for
            // the base class to find its SOAP metadata.
            object[] results = this.Invoke("CancelSubsmission", new object[] {
                        key,
                        GSid});
            // Unboxes the bool reply from index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancelSubsmission(string key, string GSid, System.AsyncCallback callback, object asyncState) {
            // key and GSid are sent in the same order as in the blocking call.
            return this.BeginInvoke("CancelSubsmission", new object[] {
                        key,
                        GSid}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCancelSubsmission(System.IAsyncResult asyncResult) {
            // Waits for and unpacks the result of a BeginCancelSubsmission call.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CancelSubsmissionAsync(string key, string GSid) {
            this.CancelSubsmissionAsync(key, GSid, null);
        }
        
        /// <remarks/>
        public void CancelSubsmissionAsync(string key, string GSid, object userState) {
            // Lazily creates the cancel operation's callback, once per proxy instance.
            if ((this.CancelSubsmissionOperationCompleted == null)) {
                this.CancelSubsmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelSubsmissionOperationCompleted);
            }
            this.InvokeAsync("CancelSubsmission", new object[] {
                        key,
                        GSid}, this.CancelSubsmissionOperationCompleted, userState);
        }
        
        private void OnCancelSubsmissionOperationCompleted(object arg) {
            if ((this.CancelSubsmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only when CancelSubsmissionCompleted has a handler attached.
                this.CancelSubsmissionCompleted(this, new CancelSubsmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSubStatus", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSubStatus(string key, string GSid, out string errorString) {
            // Two request arguments go out, and errorString comes back as an out parameter rather
            // than being sent.
            object[] results = this.Invoke("GetSubStatus", new object[] {
                        key,
                        GSid});
            // Index 1 holds errorString, the first out parameter after the return value at index
            // 0.
            errorString = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSubStatus(string key, string GSid, System.AsyncCallback callback, object asyncState) {
            // No out parameter here; errorString is returned by EndGetSubStatus instead.
            return this.BeginInvoke("GetSubStatus", new object[] {
                        key,
                        GSid}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetSubStatus(System.IAsyncResult asyncResult, out string errorString) {
            // Same array layout as Invoke, so the status is at index 0 and errorString at index 1.
            object[] results = this.EndInvoke(asyncResult);
            errorString = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSubStatusAsync(string key, string GSid) {
            this.GetSubStatusAsync(key, GSid, null);
        }
        
        /// <remarks/>
        public void GetSubStatusAsync(string key, string GSid, object userState) {
            // Caches the GetSubStatus callback on first use.
            if ((this.GetSubStatusOperationCompleted == null)) {
                this.GetSubStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubStatusOperationCompleted);
            }
            // The reply, including errorString, reaches the caller only through the Completed
            // event args.
            this.InvokeAsync("GetSubStatus", new object[] {
                        key,
                        GSid}, this.GetSubStatusOperationCompleted, userState);
        }
        
        private void OnGetSubStatusOperationCompleted(object arg) {
            if ((this.GetSubStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Both result slots are carried into the typed args, along with Error for failures
                // of the call itself.
                this.GetSubStatusCompleted(this, new GetSubStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
