/*
 * Calls a remote SOAP service over HTTP, with one group of members per remote operation. Each
 * operation comes in three forms that share the base protocol's plumbing: a blocking call that
 * returns the reply, a Begin/End pair built on IAsyncResult, and an Async method whose outcome
 * arrives through a Completed event. Every form passes the base class the operation name and an
 * object array of arguments in the remote signature's order. Each form reads back an object array
 * whose slot 0 is the return value and whose later slots are the out values, in declaration order.
 * The callback delegates used by the event forms are created on first use and then kept on the
 * instance for later calls.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
  using System;
  using System.Web.Services;
  using System.Web.Services.Protocols;
  using System.Xml.Serialization;
  using System.ComponentModel;
  
  
  public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// The first argument becomes the SOAPAction header. Literal use with Wrapped style makes the
    /// request body a single element named after the operation in the request namespace, with one
    /// child element per parameter named after that parameter, so renaming a parameter here changes
    /// the message the server receives.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetWSSolHistRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public WSSolHistRegistrationInfo GetWSSolHistRegistrationInfo(string webkey, string regkey) {
      // Invoke blocks until the reply arrives. The name must match this method's name, because the
      // base class finds the SOAP mapping through the method that carries the attribute. A SOAP
      // fault surfaces as a SoapException and a transport failure as a WebException, and this
      // method catches neither.
      object[] results = this.Invoke("GetWSSolHistRegistrationInfo", new object[] {
                  webkey,
                  regkey});
      // The operation has no out values, so only slot 0 is read, and the cast assumes it holds the
      // registration object.
      return ((WSSolHistRegistrationInfo)(results[0]));
    }
    
    /// <summary>
    /// Starts the same request without blocking. The callback runs once the reply is in, and
    /// asyncState comes back through the returned IAsyncResult. That handle must later go to the
    /// matching End method, not to another operation's.
    /// </summary>
    public System.IAsyncResult BeginGetWSSolHistRegistrationInfo(string webkey, string regkey, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("GetWSSolHistRegistrationInfo", new object[] {
                  webkey,
                  regkey}, callback, asyncState);
    }
    
    public WSSolHistRegistrationInfo EndGetWSSolHistRegistrationInfo(System.IAsyncResult asyncResult) {
      // EndInvoke waits if the request is still running. It rethrows any fault or transport error
      // from the request here, not in Begin.
      object[] results = this.EndInvoke(asyncResult);
      return ((WSSolHistRegistrationInfo)(results[0]));
    }
    
    public void GetWSSolHistRegistrationInfoAsync(string webkey, string regkey) {
      // A null userState skips the base class's uniqueness check for pending states, but it also
      // means this call cannot be singled out later by CancelAsync.
      this.GetWSSolHistRegistrationInfoAsync(webkey, regkey, null);
    }
    
    public void GetWSSolHistRegistrationInfoAsync(string webkey, string regkey, object userState) {
      // The delegate is built once per instance and reused by every later call of this operation.
      // It routes the base class's completion notice into the private handler below.
      if ((this.GetWSSolHistRegistrationInfoOperationCompleted == null)) {
        this.GetWSSolHistRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWSSolHistRegistrationInfoOperationCompleted);
      }
      // InvokeAsync captures the caller's synchronization context, so a call started on a Windows
      // Forms UI thread completes on that thread. A non-null userState that is already in use by a
      // pending call makes the base class throw.
      this.InvokeAsync("GetWSSolHistRegistrationInfo", new object[] {
                  webkey,
                  regkey}, this.GetWSSolHistRegistrationInfoOperationCompleted, userState);
    }
    
    private void OnGetWSSolHistRegistrationInfoOperationCompleted(object arg) {
      // When nothing is subscribed, the outcome, including any error, is dropped without notice.
      if ((this.GetWSSolHistRegistrationInfoCompleted != null)) {
        // The base class always passes InvokeCompletedEventArgs here, carrying the results array,
        // the error, the cancel flag and the userState given at the start.
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // The whole results array is handed to the typed event args, which read the registration
        // object from slot 0.
        this.GetWSSolHistRegistrationInfoCompleted(this, new GetWSSolHistRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public BriefLocalCode2[] GetAllBriefLocalCodes2(string webkey, out string error) {
      // Only webkey is sent. error is a response-only value, so it has no place in the argument
      // array.
      object[] results = this.Invoke("GetAllBriefLocalCodes2", new object[] {
                  webkey});
      // The reply fills slot 0 with the codes and slot 1 with the error string. This method reads
      // both and inspects neither, so the caller has to check the array and the string itself.
      error = ((string)(results[1]));
      return ((BriefLocalCode2[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetAllBriefLocalCodes2(string webkey, System.AsyncCallback callback, object asyncState) {
      // This Begin form drops the out parameter, because error only exists once the reply has been
      // read.
      return this.BeginInvoke("GetAllBriefLocalCodes2", new object[] {
                  webkey}, callback, asyncState);
    }
    
    /// <summary>
    /// The out error is unpacked from the EndInvoke results exactly as in the blocking form, so
    /// both forms hand the caller the same pair of values.
    /// </summary>
    public BriefLocalCode2[] EndGetAllBriefLocalCodes2(System.IAsyncResult asyncResult, out string error) {
      object[] results = this.EndInvoke(asyncResult);
      error = ((string)(results[1]));
      return ((BriefLocalCode2[])(results[0]));
    }
    
    public void GetAllBriefLocalCodes2Async(string webkey) {
      this.GetAllBriefLocalCodes2Async(webkey, null);
    }
    
    public void GetAllBriefLocalCodes2Async(string webkey, object userState) {
      if ((this.GetAllBriefLocalCodes2OperationCompleted == null)) {
        this.GetAllBriefLocalCodes2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllBriefLocalCodes2OperationCompleted);
      }
      // The event form carries error inside the results array, so its event args must expose slot
      // 1 as well as slot 0.
      this.InvokeAsync("GetAllBriefLocalCodes2", new object[] {
                  webkey}, this.GetAllBriefLocalCodes2OperationCompleted, userState);
    }
    
    private void OnGetAllBriefLocalCodes2OperationCompleted(object arg) {
      if ((this.GetAllBriefLocalCodes2Completed != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // The typed event args receive the full array, error string included.
        this.GetAllBriefLocalCodes2Completed(this, new GetAllBriefLocalCodes2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public BriefLocalCode[] GetAllBriefLocalCodes(string webkey, out string error) {
      // This operation has the same shape as GetAllBriefLocalCodes2 but is a separate remote
      // method. It has its own SOAPAction, element type and Completed event, so the two cannot be
      // swapped by changing only the return type.
      object[] results = this.Invoke("GetAllBriefLocalCodes", new object[] {
                  webkey});
      // Slot 1 holds the error string and slot 0 holds the BriefLocalCode array, following the
      // rule of return value first, then out values.
      error = ((string)(results[1]));
      return ((BriefLocalCode[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetAllBriefLocalCodes(string webkey, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("GetAllBriefLocalCodes", new object[] {
                  webkey}, callback, asyncState);
    }
    
    public BriefLocalCode[] EndGetAllBriefLocalCodes(System.IAsyncResult asyncResult, out string error) {
      // EndInvoke rethrows transport and SOAP failures before error is assigned. A thrown call
      // therefore never leaves a stale error value behind.
      object[] results = this.EndInvoke(asyncResult);
      error = ((string)(results[1]));
      return ((BriefLocalCode[])(results[0]));
    }
    
    public void GetAllBriefLocalCodesAsync(string webkey) {
      this.GetAllBriefLocalCodesAsync(webkey, null);
    }
    
    public void GetAllBriefLocalCodesAsync(string webkey, object userState) {
      if ((this.GetAllBriefLocalCodesOperationCompleted == null)) {
        this.GetAllBriefLocalCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllBriefLocalCodesOperationCompleted);
      }
      // Uses its own callback field, separate from the one used by GetAllBriefLocalCodes2Async, so
      // completions of the two operations never cross.
      this.InvokeAsync("GetAllBriefLocalCodes", new object[] {
                  webkey}, this.GetAllBriefLocalCodesOperationCompleted, userState);
    }
    
    private void OnGetAllBriefLocalCodesOperationCompleted(object arg) {
      if ((this.GetAllBriefLocalCodesCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.GetAllBriefLocalCodesCompleted(this, new GetAllBriefLocalCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/AllowGSLBetaRegistration", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool AllowGSLBetaRegistration() {
      // The empty array matches the operation's empty parameter list, so the request body is just
      // the wrapper element.
      object[] results = this.Invoke("AllowGSLBetaRegistration", new object[0]);
      // Unboxing assumes slot 0 holds a bool. A null there would throw NullReferenceException
      // rather than give false.
      return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginAllowGSLBetaRegistration(System.AsyncCallback callback, object asyncState) {
      // Even with no arguments, the empty array is still required by BeginInvoke's signature.
      return this.BeginInvoke("AllowGSLBetaRegistration", new object[0], callback, asyncState);
    }
    
    public bool EndAllowGSLBetaRegistration(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      return ((bool)(results[0]));
    }
    
    public void AllowGSLBetaRegistrationAsync() {
      this.AllowGSLBetaRegistrationAsync(null);
    }
    
    public void AllowGSLBetaRegistrationAsync(object userState) {
      if ((this.AllowGSLBetaRegistrationOperationCompleted == null)) {
        this.AllowGSLBetaRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowGSLBetaRegistrationOperationCompleted);
      }
      // With no arguments, only the completion delegate and userState distinguish this call from
      // another pending one.
      this.InvokeAsync("AllowGSLBetaRegistration", new object[0], this.AllowGSLBetaRegistrationOperationCompleted, userState);
    }
    
    private void OnAllowGSLBetaRegistrationOperationCompleted(object arg) {
      if ((this.AllowGSLBetaRegistrationCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // The bool result stays inside the results array passed to the typed event args.
        this.AllowGSLBetaRegistrationCompleted(this, new AllowGSLBetaRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodeRow", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public WSDataRow GetGSLocalTaxCodeRow(string webkey, string gslocaltax, out string error) {
      // webkey and gslocaltax go in that order. The base class pairs array values with parameters
      // by position, so reordering either list would send each value under the other's element
      // name.
      object[] results = this.Invoke("GetGSLocalTaxCodeRow", new object[] {
                  webkey,
                  gslocaltax});
      // Slot 1 holds the error string, and slot 0 holds a single WSDataRow for the requested code.
      error = ((string)(results[1]));
      return ((WSDataRow)(results[0]));
    }
    
    public System.IAsyncResult BeginGetGSLocalTaxCodeRow(string webkey, string gslocaltax, System.AsyncCallback callback, object asyncState) {
      // The argument order is the same as in the blocking form, for the same positional pairing.
      return this.BeginInvoke("GetGSLocalTaxCodeRow", new object[] {
                  webkey,
                  gslocaltax}, callback, asyncState);
    }
    
    public WSDataRow EndGetGSLocalTaxCodeRow(System.IAsyncResult asyncResult, out string error) {
      object[] results = this.EndInvoke(asyncResult);
      // The out error is assigned before the row is returned, as in the blocking form.
      error = ((string)(results[1]));
      return ((WSDataRow)(results[0]));
    }
    
    public void GetGSLocalTaxCodeRowAsync(string webkey, string gslocaltax) {
      this.GetGSLocalTaxCodeRowAsync(webkey, gslocaltax, null);
    }
    
    public void GetGSLocalTaxCodeRowAsync(string webkey, string gslocaltax, object userState) {
      if ((this.GetGSLocalTaxCodeRowOperationCompleted == null)) {
        this.GetGSLocalTaxCodeRowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGSLocalTaxCodeRowOperationCompleted);
      }
      this.InvokeAsync("GetGSLocalTaxCodeRow", new object[] {
                  webkey,
                  gslocaltax}, this.GetGSLocalTaxCodeRowOperationCompleted, userState);
    }
    
    private void OnGetGSLocalTaxCodeRowOperationCompleted(object arg) {
      if ((this.GetGSLocalTaxCodeRowCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.GetGSLocalTaxCodeRowCompleted(this, new GetGSLocalTaxCodeRowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxTableRows", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public WSDataRow[] GetGSLocalTaxTableRows(string webkey, string gslocaltax, out string error) {
      // The arguments are the same as for GetGSLocalTaxCodeRow, but the reply's slot 0 holds an
      // array of WSDataRow rather than one row.
      object[] results = this.Invoke("GetGSLocalTaxTableRows", new object[] {
                  webkey,
                  gslocaltax});
      // The error string comes from slot 1. The row array is cast as a whole, so an empty reply
      // array and a null one both pass through unchanged.
      error = ((string)(results[1]));
      return ((WSDataRow[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetGSLocalTaxTableRows(string webkey, string gslocaltax, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("GetGSLocalTaxTableRows", new object[] {
                  webkey,
                  gslocaltax}, callback, asyncState);
    }
    
    public WSDataRow[] EndGetGSLocalTaxTableRows(System.IAsyncResult asyncResult, out string error) {
      object[] results = this.EndInvoke(asyncResult);
      // Unpacking matches the blocking form, with error from slot 1 and rows from slot 0.
      error = ((string)(results[1]));
      return ((WSDataRow[])(results[0]));
    }
    
    public void GetGSLocalTaxTableRowsAsync(string webkey, string gslocaltax) {
      this.GetGSLocalTaxTableRowsAsync(webkey, gslocaltax, null);
    }
    
    public void GetGSLocalTaxTableRowsAsync(string webkey, string gslocaltax, object userState) {
      if ((this.GetGSLocalTaxTableRowsOperationCompleted == null)) {
        this.GetGSLocalTaxTableRowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGSLocalTaxTableRowsOperationCompleted);
      }
      // Its own callback field keeps these completions apart from those of the single-row
      // operation.
      this.InvokeAsync("GetGSLocalTaxTableRows", new object[] {
                  webkey,
                  gslocaltax}, this.GetGSLocalTaxTableRowsOperationCompleted, userState);
    }
    
    private void OnGetGSLocalTaxTableRowsOperationCompleted(object arg) {
      if ((this.GetGSLocalTaxTableRowsCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.GetGSLocalTaxTableRowsCompleted(this, new GetGSLocalTaxTableRowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/RequestPermissionLocalUpdateCheck", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RequestPermissionLocalUpdateCheck(string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes, out string publicReason, out string privateReason) {
      // companyid is boxed into the object array alongside the strings, and the two string arrays
      // go as nested elements named gscodes and gpcodes. The five values must stay in the
      // parameter order shown.
      object[] results = this.Invoke("RequestPermissionLocalUpdateCheck", new object[] {
                  webkey,
                  companyid,
                  theirid,
                  gscodes,
                  gpcodes});
      // Worked example: a reply of false with two reason strings arrives as results = [false,
      // publicReason, privateReason]. Slot 1 goes to publicReason and slot 2 to privateReason,
      // matching the order of the out parameters, and the bool is taken last.
      publicReason = ((string)(results[1]));
      privateReason = ((string)(results[2]));
      // Unboxing assumes slot 0 holds a bool. Both reason strings are assigned before this line,
      // so the caller sees them even if this cast throws.
      return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginRequestPermissionLocalUpdateCheck(string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes, System.AsyncCallback callback, object asyncState) {
      // The Begin form takes only the five inputs. Both reasons arrive later through the End
      // method.
      return this.BeginInvoke("RequestPermissionLocalUpdateCheck", new object[] {
                  webkey,
                  companyid,
                  theirid,
                  gscodes,
                  gpcodes}, callback, asyncState);
    }
    
    public bool EndRequestPermissionLocalUpdateCheck(System.IAsyncResult asyncResult, out string publicReason, out string privateReason) {
      // EndInvoke returns the same three-slot array as the blocking call, unpacked here in the
      // same order.
      object[] results = this.EndInvoke(asyncResult);
      publicReason = ((string)(results[1]));
      privateReason = ((string)(results[2]));
      return ((bool)(results[0]));
    }
    
    public void RequestPermissionLocalUpdateCheckAsync(string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes) {
      this.RequestPermissionLocalUpdateCheckAsync(webkey, companyid, theirid, gscodes, gpcodes, null);
    }
    
    public void RequestPermissionLocalUpdateCheckAsync(string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes, object userState) {
      if ((this.RequestPermissionLocalUpdateCheckOperationCompleted == null)) {
        this.RequestPermissionLocalUpdateCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestPermissionLocalUpdateCheckOperationCompleted);
      }
      // The event form keeps all three reply values inside the results array. The typed event args
      // must read slots 0, 1 and 2 to expose the decision and both reasons.
      this.InvokeAsync("RequestPermissionLocalUpdateCheck", new object[] {
                  webkey,
                  companyid,
                  theirid,
                  gscodes,
                  gpcodes}, this.RequestPermissionLocalUpdateCheckOperationCompleted, userState);
    }
    
    private void OnRequestPermissionLocalUpdateCheckOperationCompleted(object arg) {
      if ((this.RequestPermissionLocalUpdateCheckCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // The handler passes the full array through, so the reasons reach subscribers alongside
        // the bool.
        this.RequestPermissionLocalUpdateCheckCompleted(this, new RequestPermissionLocalUpdateCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetWSGltRegistrationInfo2", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public WSGltRegistrationInfo2 GetWSGltRegistrationInfo2(string webkey, string regkey) {
      // This is a separate remote operation from GetWSGltRegistrationInfo, with its own SOAPAction
      // and reply type. The inputs are the same, but the replies are not interchangeable.
      object[] results = this.Invoke("GetWSGltRegistrationInfo2", new object[] {
                  webkey,
                  regkey});
      // There are no out values, so slot 0 alone is read and cast to WSGltRegistrationInfo2.
      return ((WSGltRegistrationInfo2)(results[0]));
    }
    
    public System.IAsyncResult BeginGetWSGltRegistrationInfo2(string webkey, string regkey, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("GetWSGltRegistrationInfo2", new object[] {
                  webkey,
                  regkey}, callback, asyncState);
    }
    
    public WSGltRegistrationInfo2 EndGetWSGltRegistrationInfo2(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      // The same cast as the blocking form, applied after EndInvoke has waited for and checked the
      // reply.
      return ((WSGltRegistrationInfo2)(results[0]));
    }
    
    public void GetWSGltRegistrationInfo2Async(string webkey, string regkey) {
      this.GetWSGltRegistrationInfo2Async(webkey, regkey, null);
    }
    
    public void GetWSGltRegistrationInfo2Async(string webkey, string regkey, object userState) {
      if ((this.GetWSGltRegistrationInfo2OperationCompleted == null)) {
        this.GetWSGltRegistrationInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWSGltRegistrationInfo2OperationCompleted);
      }
      // Uses its own callback field, separate from the one for GetWSGltRegistrationInfo, so events
      // for the two versions stay distinct.
      this.InvokeAsync("GetWSGltRegistrationInfo2", new object[] {
                  webkey,
                  regkey}, this.GetWSGltRegistrationInfo2OperationCompleted, userState);
    }
    
    private void OnGetWSGltRegistrationInfo2OperationCompleted(object arg) {
      if ((this.GetWSGltRegistrationInfo2Completed != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.GetWSGltRegistrationInfo2Completed(this, new GetWSGltRegistrationInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetWSGltRegistrationInfo", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public WSGltRegistrationInfo GetWSGltRegistrationInfo(string webkey, string regkey) {
      // The request looks the same as the version 2 call apart from the operation name. That name
      // alone selects the SOAPAction and the reply type.
      object[] results = this.Invoke("GetWSGltRegistrationInfo", new object[] {
                  webkey,
                  regkey});
      return ((WSGltRegistrationInfo)(results[0]));
    }
    
    public System.IAsyncResult BeginGetWSGltRegistrationInfo(string webkey, string regkey, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("GetWSGltRegistrationInfo", new object[] {
                  webkey,
                  regkey}, callback, asyncState);
    }
    
    public WSGltRegistrationInfo EndGetWSGltRegistrationInfo(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      // Slot 0 is cast to WSGltRegistrationInfo, not to the version 2 type.
      return ((WSGltRegistrationInfo)(results[0]));
    }
    
    public void GetWSGltRegistrationInfoAsync(string webkey, string regkey) {
      this.GetWSGltRegistrationInfoAsync(webkey, regkey, null);
    }
    
    public void GetWSGltRegistrationInfoAsync(string webkey, string regkey, object userState) {
      if ((this.GetWSGltRegistrationInfoOperationCompleted == null)) {
        this.GetWSGltRegistrationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWSGltRegistrationInfoOperationCompleted);
      }
      this.InvokeAsync("GetWSGltRegistrationInfo", new object[] {
                  webkey,
                  regkey}, this.GetWSGltRegistrationInfoOperationCompleted, userState);
    }
    
    private void OnGetWSGltRegistrationInfoOperationCompleted(object arg) {
      if ((this.GetWSGltRegistrationInfoCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.GetWSGltRegistrationInfoCompleted(this, new GetWSGltRegistrationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/TKOLocalAbbr", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string TKOLocalAbbr(string webkey, int CompanyID, string fullName, out string Municipality) {
      // The three inputs go in the order webkey, CompanyID, fullName. Municipality is
      // response-only, so it is absent from the array.
      object[] results = this.Invoke("TKOLocalAbbr", new object[] {
                  webkey,
                  CompanyID,
                  fullName});
      // The reply's slot 1 becomes Municipality and slot 0 is the returned string, so one round
      // trip yields both.
      Municipality = ((string)(results[1]));
      return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginTKOLocalAbbr(string webkey, int CompanyID, string fullName, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("TKOLocalAbbr", new object[] {
                  webkey,
                  CompanyID,
                  fullName}, callback, asyncState);
    }
    
    public string EndTKOLocalAbbr(System.IAsyncResult asyncResult, out string Municipality) {
      object[] results = this.EndInvoke(asyncResult);
      // Unpacking is the same as in the blocking form, with Municipality from slot 1 and the
      // result from slot 0.
      Municipality = ((string)(results[1]));
      return ((string)(results[0]));
    }
    
    public void TKOLocalAbbrAsync(string webkey, int CompanyID, string fullName) {
      this.TKOLocalAbbrAsync(webkey, CompanyID, fullName, null);
    }
    
    public void TKOLocalAbbrAsync(string webkey, int CompanyID, string fullName, object userState) {
      if ((this.TKOLocalAbbrOperationCompleted == null)) {
        this.TKOLocalAbbrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTKOLocalAbbrOperationCompleted);
      }
      // CompanyID is boxed into the array exactly as in the other forms.
      this.InvokeAsync("TKOLocalAbbr", new object[] {
                  webkey,
                  CompanyID,
                  fullName}, this.TKOLocalAbbrOperationCompleted, userState);
    }
    
    private void OnTKOLocalAbbrOperationCompleted(object arg) {
      if ((this.TKOLocalAbbrCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // Both strings reach subscribers inside the results array.
        this.TKOLocalAbbrCompleted(this, new TKOLocalAbbrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/TestConnection", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool TestConnection() {
      // A false result comes only from the service's own answer. A failed connection throws from
      // Invoke instead, so callers testing reachability have to catch exceptions as well as check
      // the bool.
      object[] results = this.Invoke("TestConnection", new object[0]);
      return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginTestConnection(System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("TestConnection", new object[0], callback, asyncState);
    }
    
    public bool EndTestConnection(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      // EndInvoke rethrows connection failures here, so a Begin/End caller also sees them as
      // exceptions rather than as false.
      return ((bool)(results[0]));
    }
    
    public void TestConnectionAsync() {
      this.TestConnectionAsync(null);
    }
    
    public void TestConnectionAsync(object userState) {
      if ((this.TestConnectionOperationCompleted == null)) {
        this.TestConnectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestConnectionOperationCompleted);
      }
      // With no arguments, the empty array and userState are all that this call sends to the base
      // class.
      this.InvokeAsync("TestConnection", new object[0], this.TestConnectionOperationCompleted, userState);
    }
    
    private void OnTestConnectionOperationCompleted(object arg) {
      if ((this.TestConnectionCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        this.TestConnectionCompleted(this, new TestConnectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/SubmitMegaVoyeur", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void SubmitMegaVoyeur(MegaVoyeurInformation mvi) {
      // The results array is discarded because the operation returns nothing. A fault or transport
      // failure still throws from Invoke.
      this.Invoke("SubmitMegaVoyeur", new object[] {
                  mvi});
    }
    
    public System.IAsyncResult BeginSubmitMegaVoyeur(MegaVoyeurInformation mvi, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("SubmitMegaVoyeur", new object[] {
                  mvi}, callback, asyncState);
    }
    
    public void EndSubmitMegaVoyeur(System.IAsyncResult asyncResult) {
      // EndInvoke still has to be called. It is the only place this form surfaces an error from
      // the request.
      this.EndInvoke(asyncResult);
    }
    
    public void SubmitMegaVoyeurAsync(MegaVoyeurInformation mvi) {
      this.SubmitMegaVoyeurAsync(mvi, null);
    }
    
    public void SubmitMegaVoyeurAsync(MegaVoyeurInformation mvi, object userState) {
      if ((this.SubmitMegaVoyeurOperationCompleted == null)) {
        this.SubmitMegaVoyeurOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitMegaVoyeurOperationCompleted);
      }
      // The single mvi argument is serialized as one element, in the same way as in the other two
      // forms.
      this.InvokeAsync("SubmitMegaVoyeur", new object[] {
                  mvi}, this.SubmitMegaVoyeurOperationCompleted, userState);
    }
    
    private void OnSubmitMegaVoyeurOperationCompleted(object arg) {
      if ((this.SubmitMegaVoyeurCompleted != null)) {
        System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
        // There is no result to carry, so the plain AsyncCompletedEventArgs is used, holding only
        // the error, the cancel flag and the userState.
        this.SubmitMegaVoyeurCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
      }
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/RetrievePaymentRules", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataTable RetrievePaymentRules(string key) {
      // The only argument is named key rather than webkey, so the request element carries that
      // name.
      object[] results = this.Invoke("RetrievePaymentRules", new object[] {
                  key});
      // The reply's slot 0 is deserialized into a DataTable, which XmlSerializer builds through
      // the table's IXmlSerializable support.
      return ((System.Data.DataTable)(results[0]));
    }
    
    public System.IAsyncResult BeginRetrievePaymentRules(string key, System.AsyncCallback callback, object asyncState) {
      return this.BeginInvoke("RetrievePaymentRules", new object[] {
                  key}, callback, asyncState);
    }
    
    public System.Data.DataTable EndRetrievePaymentRules(System.IAsyncResult asyncResult) {
      object[] results = this.EndInvoke(asyncResult);
      // EndInvoke waits for the reply and rethrows any failure before the cast.
      return ((System.Data.DataTable)(results[0]));
    }
    
    public void RetrievePaymentRulesAsync(string key) {
      this.RetrievePaymentRulesAsync(key, null);
    }
    
    public void RetrievePaymentRulesAsync(string key, object userState) {
      if ((this.RetrievePaymentRulesOperationCompleted == null)) {
        this.RetrievePaymentRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrievePaymentRulesOperationCompleted);
      }
      // The completion is routed through the delegate stored in
      // RetrievePaymentRulesOperationCompleted, which is created once on first use like those of
      // the other operations.
      this.InvokeAsync("RetrievePaymentRules", new object[] {
                  key}, this.RetrievePaymentRulesOperationCompleted, userState);
    }
  }
}
