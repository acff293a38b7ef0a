// The parts of the generated GSService proxy (wsdl.exe, GSService.asmx) that the GSService*.cs
// slices lack: IsLocalFileSystemWebService, OnSubmitTypicaVoyeurOperationCompleted, the lost
// operations that callers use (blocking form only), the XxxCompletedEventHandler delegates, the
// XxxCompletedEventArgs classes the On-methods construct (14 more of them stand in their own files
// in this folder) and the WSDL data types, with the fields callers use.
#pragma warning disable 1591

namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    
    public partial class GSService {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/CanIProcessSSNV", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CanIProcessSSNV(int parentCompanyID) {
            // The name passed to Invoke must stay identical to this method's own name, because the
            // SOAP client protocol looks the method up by that name and reads the
            // SoapDocumentMethod attribute above it to build the request. Renaming one without the
            // other makes the call fail. The action URI and both namespaces in that attribute must
            // also match what the service expects. parentCompanyID is boxed into the argument
            // array as the single child element of the wrapped request.
            object[] results = this.Invoke("CanIProcessSSNV", new object[] {
                        parentCompanyID});
            // results[0] holds the deserialized return element of the response. The unboxing cast
            // needs a boxed bool there, so the declared return type here and the service's schema
            // have to agree. A SOAP fault from the server surfaces as a SoapException thrown from
            // Invoke, and this line is never reached.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/FinishedProcessingSSNV", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FinishedProcessingSSNV() {
            // An empty argument array still sends a wrapper element named after the operation,
            // because the attribute sets the parameter style to Wrapped. The method waits for the
            // reply and returns nothing, so any server-side failure shows up only as an exception
            // from Invoke. A caller that needs the work finished before going on can rely on the
            // call returning after the response has arrived.
            this.Invoke("FinishedProcessingSSNV", new object[0]);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetSSNVFailuresFromBatch", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid) {
            // The array order must follow the parameter order of the signature. With wrapped
            // literal style each entry becomes a child element named after the matching parameter,
            // so swapping key and batchid here would put a string into the int slot and fail
            // serialization before anything is sent.
            object[] results = this.Invoke("GetSSNVFailuresFromBatch", new object[] {
                        key,
                        batchid});
            // The cast requires the serializer to have produced a WSBriefTypicaEmployee array.
            // Each element's errCode comes back as one of the SSAVerificationResults names, which
            // the serializer maps to the enum by exact member name.
            return ((WSBriefTypicaEmployee[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/EmailEEOFile", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EmailEEOFile(string key, int parentCompanyID, string companyName, string contactName, string contactEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] file) {
            // All six values go out in one request, and file is written as base64 text because of
            // the DataType on its parameter. Encoding grows the payload by a third: for example,
            // 300 bytes become 400 characters, and 1 MB becomes about 1.33 MB on the wire. Large
            // files therefore make the request much bigger than the raw bytes. The order of the
            // array entries has to stay in step with the parameter list.
            this.Invoke("EmailEEOFile", new object[] {
                        key,
                        parentCompanyID,
                        companyName,
                        contactName,
                        contactEmail,
                        file});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.syvetix.com/webservices/gsservice/GetCRMContactID", RequestNamespace="http://www.syvetix.com/webservices/gsservice/", ResponseNamespace="http://www.syvetix.com/webservices/gsservice/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCRMContactID(string key, string name, string email, string phone, int parentCompanyID) {
            // Two ints and three strings are boxed into the wrapped request in signature order. A
            // null string among name, email or phone is left out of the XML rather than sent
            // empty. Callers that need the server to see an empty value must pass an empty string
            // instead of null.
            object[] results = this.Invoke("GetCRMContactID", new object[] {
                        key,
                        name,
                        email,
                        phone,
                        parentCompanyID});
            // The reply's single return element is unboxed to int. If the call fails, nothing is
            // returned, because Invoke throws before this line is reached.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Completion callback for the asynchronous SubmitTypicaVoyeur call. arg must be the
        /// InvokeCompletedEventArgs that the SOAP client protocol hands to its callback, or the
        /// cast below throws InvalidCastException. The handler receives plain
        /// AsyncCompletedEventArgs, so subscribers learn only whether the call failed or was
        /// cancelled and what user state was passed in.
        /// </summary>
        private void OnSubmitTypicaVoyeurOperationCompleted(object arg) {
            // With no subscriber attached, the completion is dropped silently. Any error the call
            // produced is then never observed, so code that starts this call and needs to know
            // about failures must subscribe first.
            if ((this.SubmitTypicaVoyeurCompleted != null)) {
                // InvokeCompletedEventArgs carries the outcome of the finished SOAP call: the
                // exception if it failed, the cancellation flag, and the userState object the
                // caller supplied when starting it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied into a fresh AsyncCompletedEventArgs,
                // with this proxy as sender. A handler should check e.Error, or call
                // RaiseExceptionIfNecessary, before trusting that the submission took effect.
                this.SubmitTypicaVoyeurCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // A null or zero-length URL returns false before any parsing, so neither case reaches
            // the Uri constructor.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // The Uri constructor throws UriFormatException for text that is not an absolute URI.
            // A relative path such as GSService.asmx, or a string of spaces, therefore escapes as
            // an exception rather than producing false. Callers passing user-entered URLs must
            // expect that exception.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                // Reached only when both the port rule and the case-insensitive host match
                // succeed.
                return true;
            }
            // Any other parsed URI, including loopback given as an IP address, returns false.
            return false;
        }
    }
    
    /// <summary>
    /// Each XxxCompletedEventHandler is the signature for the event raised when the asynchronous
    /// form of operation Xxx finishes. sender is the proxy instance that made the call. The second
    /// argument is either the matching XxxCompletedEventArgs class declared below, or plain
    /// AsyncCompletedEventArgs. A handler must have exactly this signature to be attached to the
    /// event that uses the delegate.
    /// </summary>
    public delegate void GetRegistrationInfoCompletedEventHandler(object sender, GetRegistrationInfoCompletedEventArgs e);
    public delegate void RefreshFormRegistrationInfoCompletedEventHandler(object sender, RefreshFormRegistrationInfoCompletedEventArgs e);
    public delegate void GetFormRegistrationInfoCompletedEventHandler(object sender, GetFormRegistrationInfoCompletedEventArgs e);
    public delegate void GetFormRegistrationInfo2CompletedEventHandler(object sender, GetFormRegistrationInfo2CompletedEventArgs e);
    public delegate void FormsUsageRequestCompletedEventHandler(object sender, FormsUsageRequestCompletedEventArgs e);
    public delegate void IsAuthorizedForBinaryStreamCompletedEventHandler(object sender, IsAuthorizedForBinaryStreamCompletedEventArgs e);
    public delegate void GetEmptyEFileInfoCompletedEventHandler(object sender, GetEmptyEFileInfoCompletedEventArgs e);
    /// <summary>
    /// From here on, some handlers take plain AsyncCompletedEventArgs rather than a class of their
    /// own. Their subscribers can read only Error, Cancelled and UserState, so they cannot get a
    /// reply value through the event.
    /// </summary>
    public delegate void StoreEFileSubmissionEncrypted2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void StoreEFileSubmissionEncryptedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void StoreEFileSubmissionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void StoreEFileSubmission2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void StoreEFileSubmission3CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SendEFileConfirmation3CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Pairs with GetLastEFileSubmissionCompletedEventArgs. Because that class derives from
    /// AsyncCompletedEventArgs, this handler can also read Error and Cancelled.
    /// </summary>
    public delegate void GetLastEFileSubmissionCompletedEventHandler(object sender, GetLastEFileSubmissionCompletedEventArgs e);
    public delegate void StartServerAppRunningCompletedEventHandler(object sender, StartServerAppRunningCompletedEventArgs e);
    public delegate void GetGenericStatusNewCompletedEventHandler(object sender, GetGenericStatusNewCompletedEventArgs e);
    public delegate void GetGenericEFileStatusCompletedEventHandler(object sender, GetGenericEFileStatusCompletedEventArgs e);
    /// <summary>
    /// The 94x operations have their own upload, cancel and status handlers. Each uses a separate
    /// args type, so handlers for one cannot be attached to another's event.
    /// </summary>
    public delegate void Upload94xSubmissionCompletedEventHandler(object sender, Upload94xSubmissionCompletedEventArgs e);
    public delegate void Cancel94xSubsmissionCompletedEventHandler(object sender, Cancel94xSubsmissionCompletedEventArgs e);
    public delegate void Get94xSubStatusCompletedEventHandler(object sender, Get94xSubStatusCompletedEventArgs e);
    public delegate void GetFieldMap401kInfoCompletedEventHandler(object sender, GetFieldMap401kInfoCompletedEventArgs e);
    public delegate void GetSupported401kBanksCompletedEventHandler(object sender, GetSupported401kBanksCompletedEventArgs e);
    public delegate void GetSupportedNewHireStatesCompletedEventHandler(object sender, GetSupportedNewHireStatesCompletedEventArgs e);
    public delegate void GetAgencyInfoCompletedEventHandler(object sender, GetAgencyInfoCompletedEventArgs e);
    public delegate void NHrequiresSUTAidCompletedEventHandler(object sender, NHrequiresSUTAidCompletedEventArgs e);
    public delegate void GetNewHireInstructionsFromAbbrevCompletedEventHandler(object sender, GetNewHireInstructionsFromAbbrevCompletedEventArgs e);
    public delegate void GetNewHireInstructionsCompletedEventHandler(object sender, GetNewHireInstructionsCompletedEventArgs e);
    public delegate void GetEFileURLinfoCompletedEventHandler(object sender, GetEFileURLinfoCompletedEventArgs e);
    public delegate void DummyToGetURLinputCompletedEventHandler(object sender, DummyToGetURLinputCompletedEventArgs e);
    /// <summary>
    /// SetTypicaPassword completes with the plain args type, so a handler can only detect failure
    /// through e.Error. No reply value reaches it.
    /// </summary>
    public delegate void SetTypicaPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The handler type invoked by OnSubmitTypicaVoyeurOperationCompleted above, which always
    /// passes an AsyncCompletedEventArgs built from the finished call.
    /// </summary>
    public delegate void SubmitTypicaVoyeurCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetTypicaRegistrationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AddTypicaEmployeesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Asynchronous counterpart of the blocking EmailEEOFile above. Since that method returns
    /// nothing, a handler here has only the error and cancellation state to inspect.
    /// </summary>
    public delegate void EmailEEOFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSSAPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetSSAloginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFsetPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetFsetLoginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetEServicesPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetEServicesLoginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetEServicesPinCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RequestSSNVerificationPermissionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void TestSSNVCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The blocking CanIProcessSSNV above returns a bool, but this handler receives only plain
    /// AsyncCompletedEventArgs. Code that needs the bool answer has to use the blocking call.
    /// </summary>
    public delegate void CanIProcessSSNVCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Matches the blocking FinishedProcessingSSNV above, which takes no arguments and returns
    /// nothing. e.Error is the only way a handler learns of a failure.
    /// </summary>
    public delegate void FinishedProcessingSSNVCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Takes GetSSNVFailuresFromBatchCompletedEventArgs, the typed args class declared below for
    /// the operation whose blocking form returns WSBriefTypicaEmployee records.
    /// </summary>
    public delegate void GetSSNVFailuresFromBatchCompletedEventHandler(object sender, GetSSNVFailuresFromBatchCompletedEventArgs e);
    public delegate void SSNVGetPlaceInLineCompletedEventHandler(object sender, SSNVGetPlaceInLineCompletedEventArgs e);
    public delegate void SSNVBatchCompletedCountCompletedEventHandler(object sender, SSNVBatchCompletedCountCompletedEventArgs e);
    /// <summary>
    /// Cancelling a batch completes with plain args, so success is signalled only by e.Error being
    /// null and e.Cancelled being false.
    /// </summary>
    public delegate void SSNVCancelBatchCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SubmitSSNVBatchCompletedEventHandler(object sender, SubmitSSNVBatchCompletedEventArgs e);
    public delegate void ProcessBriefTypicaEmployeeBatch1CompletedEventHandler(object sender, ProcessBriefTypicaEmployeeBatch1CompletedEventArgs e);
    public delegate void CreateSSNVInvoiceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LogProVoyeur2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void LogCalculateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetProRegistrationInfoCompletedEventHandler(object sender, GetProRegistrationInfoCompletedEventArgs e);
    public delegate void OfferLTInfoCompletedEventHandler(object sender, OfferLTInfoCompletedEventArgs e);
    public delegate void ReportLTInfoCompletedEventHandler(object sender, ReportLTInfoCompletedEventArgs e);
    public delegate void GetSpecialInfoCompletedEventHandler(object sender, GetSpecialInfoCompletedEventArgs e);
    public delegate void GetWSGarnishmentRegistrationInfoCompletedEventHandler(object sender, GetWSGarnishmentRegistrationInfoCompletedEventArgs e);
    public delegate void GetWSGarnishmentRegistrationInfo2CompletedEventHandler(object sender, GetWSGarnishmentRegistrationInfo2CompletedEventArgs e);
    public delegate void GetGarnishmentRulesCompletedEventHandler(object sender, GetGarnishmentRulesCompletedEventArgs e);
    public delegate void GetGarnishmentFeeRulesCompletedEventHandler(object sender, GetGarnishmentFeeRulesCompletedEventArgs e);
    public delegate void GetDailyFreqCompletedEventHandler(object sender, GetDailyFreqCompletedEventArgs e);
    public delegate void GarnishmentSetup2CompletedEventHandler(object sender, GarnishmentSetup2CompletedEventArgs e);
    public delegate void GarnishmentSetupCompletedEventHandler(object sender, GarnishmentSetupCompletedEventArgs e);
    public delegate void SetGarnishmentsCompletedEventHandler(object sender, SetGarnishmentsCompletedEventArgs e);
    public delegate void SetGarnishmentFeesCompletedEventHandler(object sender, SetGarnishmentFeesCompletedEventArgs e);
    public delegate void GetSDUInfoCompletedEventHandler(object sender, GetSDUInfoCompletedEventArgs e);
    public delegate void GetAllSDUInfoCompletedEventHandler(object sender, GetAllSDUInfoCompletedEventArgs e);
    public delegate void GetGarTableDescriptionsCompletedEventHandler(object sender, GetGarTableDescriptionsCompletedEventArgs e);
    public delegate void GetWSSolHistRegistrationInfoCompletedEventHandler(object sender, GetWSSolHistRegistrationInfoCompletedEventArgs e);
    public delegate void GetAllBriefLocalCodes2CompletedEventHandler(object sender, GetAllBriefLocalCodes2CompletedEventArgs e);
    public delegate void GetAllBriefLocalCodesCompletedEventHandler(object sender, GetAllBriefLocalCodesCompletedEventArgs e);
    public delegate void AllowGSLBetaRegistrationCompletedEventHandler(object sender, AllowGSLBetaRegistrationCompletedEventArgs e);
    public delegate void GetGSLocalTaxCodeRowCompletedEventHandler(object sender, GetGSLocalTaxCodeRowCompletedEventArgs e);
    public delegate void GetGSLocalTaxTableRowsCompletedEventHandler(object sender, GetGSLocalTaxTableRowsCompletedEventArgs e);
    public delegate void RequestPermissionLocalUpdateCheckCompletedEventHandler(object sender, RequestPermissionLocalUpdateCheckCompletedEventArgs e);
    public delegate void GetWSGltRegistrationInfo2CompletedEventHandler(object sender, GetWSGltRegistrationInfo2CompletedEventArgs e);
    public delegate void GetWSGltRegistrationInfoCompletedEventHandler(object sender, GetWSGltRegistrationInfoCompletedEventArgs e);
    public delegate void TKOLocalAbbrCompletedEventHandler(object sender, TKOLocalAbbrCompletedEventArgs e);
    /// <summary>
    /// TestConnection has its own args type, so its handler also gets Error and UserState for
    /// correlating replies when several tests run at once.
    /// </summary>
    public delegate void TestConnectionCompletedEventHandler(object sender, TestConnectionCompletedEventArgs e);
    public delegate void SubmitMegaVoyeurCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RetrievePaymentRulesCompletedEventHandler(object sender, RetrievePaymentRulesCompletedEventArgs e);
    public delegate void RetrievePaymentRuleCompletedEventHandler(object sender, RetrievePaymentRuleCompletedEventArgs e);
    public delegate void Hello20CompletedEventHandler(object sender, Hello20CompletedEventArgs e);
    public delegate void WebServiceVersionCompletedEventHandler(object sender, WebServiceVersionCompletedEventArgs e);
    public delegate void ThrowExceptionCompletedEventHandler(object sender, ThrowExceptionCompletedEventArgs e);
    public delegate void GetAuthorizedSpecInfos2CompletedEventHandler(object sender, GetAuthorizedSpecInfos2CompletedEventArgs e);
    public delegate void CreateAxaptaAuthorizationCompletedEventHandler(object sender, CreateAxaptaAuthorizationCompletedEventArgs e);
    public delegate void GetCanadaFormsCompletedEventHandler(object sender, GetCanadaFormsCompletedEventArgs e);
    public delegate void GetCanadaMetaFileCompletedEventHandler(object sender, GetCanadaMetaFileCompletedEventArgs e);
    public delegate void GetCanadaFormSpecCompletedEventHandler(object sender, GetCanadaFormSpecCompletedEventArgs e);
    public delegate void GetCanadaEFilerCompletedEventHandler(object sender, GetCanadaEFilerCompletedEventArgs e);
    public delegate void GetCanadaSchemasCompletedEventHandler(object sender, GetCanadaSchemasCompletedEventArgs e);
    public delegate void GetQuebecSchemasCompletedEventHandler(object sender, GetQuebecSchemasCompletedEventArgs e);
    public delegate void GetCanadaAuthorizationCompletedEventHandler(object sender, GetCanadaAuthorizationCompletedEventArgs e);
    public delegate void Dum1CompletedEventHandler(object sender, Dum1CompletedEventArgs e);
    public delegate void DumnWeatherCompletedEventHandler(object sender, DumnWeatherCompletedEventArgs e);
    public delegate void DebugGetWeatherCompletedEventHandler(object sender, DebugGetWeatherCompletedEventArgs e);
    public delegate void GetWeatherCompletedEventHandler(object sender, GetWeatherCompletedEventArgs e);
    public delegate void GetWeatherFromRSSCompletedEventHandler(object sender, GetWeatherFromRSSCompletedEventArgs e);
    public delegate void GetSoftwareFeeVisibleCompletedEventHandler(object sender, GetSoftwareFeeVisibleCompletedEventArgs e);
    public delegate void GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler(object sender, GetDMFTaxFormUploadOrConsentFeeCostCompletedEventArgs e);
    public delegate void HaveAdCompletedEventHandler(object sender, HaveAdCompletedEventArgs e);
    public delegate void GetAdsCompletedEventHandler(object sender, GetAdsCompletedEventArgs e);
    public delegate void GetFICAInfoCompletedEventHandler(object sender, GetFICAInfoCompletedEventArgs e);
    public delegate void GetMinimumWageCompletedEventHandler(object sender, GetMinimumWageCompletedEventArgs e);
    public delegate void UploadSubmissionCompletedEventHandler(object sender, UploadSubmissionCompletedEventArgs e);
    public delegate void CancelSubsmissionCompletedEventHandler(object sender, CancelSubsmissionCompletedEventArgs e);
    public delegate void GetSubStatusCompletedEventHandler(object sender, GetSubStatusCompletedEventArgs e);
    public delegate void GetEfileDeadlineCompletedEventHandler(object sender, GetEfileDeadlineCompletedEventArgs e);
    public delegate void GetSutaAutoSpecCompletedEventHandler(object sender, GetSutaAutoSpecCompletedEventArgs e);
    /// <summary>
    /// Debug completes with the plain args type, like the other operations here that use
    /// AsyncCompletedEventArgs directly.
    /// </summary>
    public delegate void DebugCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void IsTKOExtendedCompanyKeyCompletedEventHandler(object sender, IsTKOExtendedCompanyKeyCompletedEventArgs e);
    public delegate void GetLocalCodesCompletedEventHandler(object sender, GetLocalCodesCompletedEventArgs e);
    public delegate void GetMunicipalityCodesCompletedEventHandler(object sender, GetMunicipalityCodesCompletedEventArgs e);
    public delegate void GetLocalityCodesCompletedEventHandler(object sender, GetLocalityCodesCompletedEventArgs e);
    public delegate void GetEfileOptionsFromSpecIDCompletedEventHandler(object sender, GetEfileOptionsFromSpecIDCompletedEventArgs e);
    public delegate void GetSpecGroupsCompletedEventHandler(object sender, GetSpecGroupsCompletedEventArgs e);
    public delegate void FederalConfiguration3CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void FederalConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetEFileOptionsMediaBulkCompletedEventHandler(object sender, GetEFileOptionsMediaBulkCompletedEventArgs e);
    public delegate void GetInternetOptionsCompletedEventHandler(object sender, GetInternetOptionsCompletedEventArgs e);
    public delegate void GetEFileOptionsInternetBulkCompletedEventHandler(object sender, GetEFileOptionsInternetBulkCompletedEventArgs e);
    public delegate void GetTCCInfoCompletedEventHandler(object sender, GetTCCInfoCompletedEventArgs e);
    public delegate void GetFireTCCCompletedEventHandler(object sender, GetFireTCCCompletedEventArgs e);
    public delegate void Get8027TCCInfoCompletedEventHandler(object sender, Get8027TCCInfoCompletedEventArgs e);
    public delegate void Get1042TCCInfoCompletedEventHandler(object sender, Get1042TCCInfoCompletedEventArgs e);
    public delegate void GetAuthorizedSpecInfosCompletedEventHandler(object sender, GetAuthorizedSpecInfosCompletedEventArgs e);
    public delegate void GetFormSpecGroupCompletedEventHandler(object sender, GetFormSpecGroupCompletedEventArgs e);
    public delegate void GetFormSpecInfoWSCompletedEventHandler(object sender, GetFormSpecInfoWSCompletedEventArgs e);
    public delegate void GetSpecInfoCompletedEventHandler(object sender, GetSpecInfoCompletedEventArgs e);
    public delegate void GetAvailableSubmitterInfosCompletedEventHandler(object sender, GetAvailableSubmitterInfosCompletedEventArgs e);
    public delegate void GetAgencyInfoFromSpecAndFormatCompletedEventHandler(object sender, GetAgencyInfoFromSpecAndFormatCompletedEventArgs e);
    public delegate void GetEPayInformationCompletedEventHandler(object sender, GetEPayInformationCompletedEventArgs e);
    public delegate void GetEPayFrequencyInformationCompletedEventHandler(object sender, GetEPayFrequencyInformationCompletedEventArgs e);
    public delegate void GetTaxTypeCodeCompletedEventHandler(object sender, GetTaxTypeCodeCompletedEventArgs e);
    public delegate void GetTXPFormatCompletedEventHandler(object sender, GetTXPFormatCompletedEventArgs e);
    public delegate void GetTaxPayerIDTypeCompletedEventHandler(object sender, GetTaxPayerIDTypeCompletedEventArgs e);
    public delegate void GetDestinationBankInfoCompletedEventHandler(object sender, GetDestinationBankInfoCompletedEventArgs e);
    public delegate void GetAcceptedPaymentInformationCompletedEventHandler(object sender, GetAcceptedPaymentInformationCompletedEventArgs e);
    public delegate void IsEPayAcceptedCompletedEventHandler(object sender, IsEPayAcceptedCompletedEventArgs e);
    public delegate void GetEPayMailingLabelCompletedEventHandler(object sender, GetEPayMailingLabelCompletedEventArgs e);
    public delegate void GetEPayVoucherLinkCompletedEventHandler(object sender, GetEPayVoucherLinkCompletedEventArgs e);
    public delegate void GetUpdateBlockingLevelCompletedEventHandler(object sender, GetUpdateBlockingLevelCompletedEventArgs e);
    public delegate void GetUpdateBlockingLevel2CompletedEventHandler(object sender, GetUpdateBlockingLevel2CompletedEventArgs e);
    public delegate void GetUpdatedFileCompletedEventHandler(object sender, GetUpdatedFileCompletedEventArgs e);
    public delegate void GetFileInfos2CompletedEventHandler(object sender, GetFileInfos2CompletedEventArgs e);
    public delegate void GetFileInfosCompletedEventHandler(object sender, GetFileInfosCompletedEventArgs e);
    public delegate void RefreshUpdateVersionsCompletedEventHandler(object sender, RefreshUpdateVersionsCompletedEventArgs e);
    public delegate void GetAvailableForms2CompletedEventHandler(object sender, GetAvailableForms2CompletedEventArgs e);
    public delegate void GetAvailableFormsCompletedEventHandler(object sender, GetAvailableFormsCompletedEventArgs e);
    public delegate void GetFormSpecFromInfoCompletedEventHandler(object sender, GetFormSpecFromInfoCompletedEventArgs e);
    public delegate void GetFormSpecCompletedEventHandler(object sender, GetFormSpecCompletedEventArgs e);
    public delegate void SubmitAutoMailFileCompletedEventHandler(object sender, SubmitAutoMailFileCompletedEventArgs e);
    public delegate void GetBDSCodeCompletedEventHandler(object sender, GetBDSCodeCompletedEventArgs e);
    public delegate void GetIRSPasswordCompletedEventHandler(object sender, GetIRSPasswordCompletedEventArgs e);
    public delegate void GetFIREContactNameCompletedEventHandler(object sender, GetFIREContactNameCompletedEventArgs e);
    public delegate void GetFIREContactEmailCompletedEventHandler(object sender, GetFIREContactEmailCompletedEventArgs e);
    public delegate void GetRecentChangesCompletedEventHandler(object sender, GetRecentChangesCompletedEventArgs e);
    public delegate void GetWageBasesCompletedEventHandler(object sender, GetWageBasesCompletedEventArgs e);
    public delegate void GetTransFormsCompletedEventHandler(object sender, GetTransFormsCompletedEventArgs e);
    /// <summary>
    /// Send uses the plain args type, while the upload operations that follow each have a typed
    /// args class.
    /// </summary>
    public delegate void SendCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UploadFileCompletedEventHandler(object sender, UploadFileCompletedEventArgs e);
    public delegate void UploadFileWithPostCompletedEventHandler(object sender, UploadFileWithPostCompletedEventArgs e);
    public delegate void testAccessCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UploadOneFileCompletedEventHandler(object sender, UploadOneFileCompletedEventArgs e);
    public delegate void UploadOneFileWithPostCompletedEventHandler(object sender, UploadOneFileWithPostCompletedEventArgs e);
    /// <summary>
    /// The partial-file uploads have separate handlers for the plain and the WithPost forms. Each
    /// delegate must match the args type of its own operation.
    /// </summary>
    public delegate void UploadPartialFileCompletedEventHandler(object sender, UploadPartialFileCompletedEventArgs e);
    public delegate void UploadPartialFileWithPostCompletedEventHandler(object sender, UploadPartialFileWithPostCompletedEventArgs e);
    public delegate void GetSqlUpdatesCompletedEventHandler(object sender, GetSqlUpdatesCompletedEventArgs e);
    public delegate void GetSupportedFilingDeadlinesCompletedEventHandler(object sender, GetSupportedFilingDeadlinesCompletedEventArgs e);
    public delegate void GetIs1099BasicCompletedEventHandler(object sender, GetIs1099BasicCompletedEventArgs e);
    public delegate void GetTen99BoxesCompletedEventHandler(object sender, GetTen99BoxesCompletedEventArgs e);
    public delegate void GetTen99WithholdingBoxCompletedEventHandler(object sender, GetTen99WithholdingBoxCompletedEventArgs e);
    /// <summary>
    /// Include1099 and the three handlers after it all complete with plain AsyncCompletedEventArgs.
    /// </summary>
    public delegate void Include1099CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Get1099BoxMinsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetVendorBoxesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The last handler declared here. Like the other plain-args handlers, it lets a subscriber
    /// tell only failure, cancellation and user state.
    /// </summary>
    public delegate void GetCompanyAdvancedPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public partial class GetRegistrationInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Each XxxCompletedEventArgs constructor passes exception, cancelled and userState to
        /// AsyncCompletedEventArgs, which exposes them as Error, Cancelled and UserState. The
        /// constructor is internal, so only code in this assembly can create these objects;
        /// handlers elsewhere, including test code, can only receive them. Each class is partial,
        /// so further members can be declared for the same type in other files of the assembly.
        /// </summary>
        internal GetRegistrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class RefreshFormRegistrationInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal RefreshFormRegistrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFormRegistrationInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFormRegistrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFormRegistrationInfo2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same constructor shape as the others. The arguments must come in the order results,
        /// exception, cancelled, userState, because every completion callback that builds one of
        /// these passes them positionally.
        /// </summary>
        internal GetFormRegistrationInfo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class FormsUsageRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal FormsUsageRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class IsAuthorizedForBinaryStreamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal IsAuthorizedForBinaryStreamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEmptyEFileInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEmptyEFileInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetLastEFileSubmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Error is non-null when the call failed. Reading results in that case is something a
        /// handler should avoid, and AsyncCompletedEventArgs.RaiseExceptionIfNecessary rethrows the
        /// error wrapped in a TargetInvocationException.
        /// </summary>
        internal GetLastEFileSubmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class StartServerAppRunningCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal StartServerAppRunningCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetGenericStatusNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetGenericStatusNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetGenericEFileStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetGenericEFileStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class Upload94xSubmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal Upload94xSubmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class Cancel94xSubsmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The base class stores cancelled as given. A caller that cancels still gets its handler
        /// invoked, with Cancelled set to true.
        /// </summary>
        internal Cancel94xSubsmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class Get94xSubStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal Get94xSubStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFieldMap401kInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFieldMap401kInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSupported401kBanksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSupported401kBanksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSupportedNewHireStatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSupportedNewHireStatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAgencyInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAgencyInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class NHrequiresSUTAidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal NHrequiresSUTAidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetNewHireInstructionsFromAbbrevCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetNewHireInstructionsFromAbbrevCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetNewHireInstructionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetNewHireInstructionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEFileURLinfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEFileURLinfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class DummyToGetURLinputCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal DummyToGetURLinputCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSSNVFailuresFromBatchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Typed args for GetSSNVFailuresFromBatch. UserState lets a caller that runs several
        /// batches at once match each completion to the batch it started.
        /// </summary>
        internal GetSSNVFailuresFromBatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class SSNVGetPlaceInLineCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SSNVGetPlaceInLineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class SSNVBatchCompletedCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SSNVBatchCompletedCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class SubmitSSNVBatchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same pattern for SubmitSSNVBatch. Error set here means the batch submission itself
        /// failed.
        /// </summary>
        internal SubmitSSNVBatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class ProcessBriefTypicaEmployeeBatch1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ProcessBriefTypicaEmployeeBatch1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetProRegistrationInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetProRegistrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class OfferLTInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal OfferLTInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class ReportLTInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ReportLTInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSpecialInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSpecialInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetWSGarnishmentRegistrationInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetWSGarnishmentRegistrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetWSGarnishmentRegistrationInfo2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetWSGarnishmentRegistrationInfo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetGarnishmentRulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetGarnishmentRulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetGarnishmentFeeRulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetGarnishmentFeeRulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetDailyFreqCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetDailyFreqCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GarnishmentSetup2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GarnishmentSetup2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GarnishmentSetupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GarnishmentSetupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class SetGarnishmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SetGarnishmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class SetGarnishmentFeesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SetGarnishmentFeesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSDUInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSDUInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAllSDUInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAllSDUInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetGarTableDescriptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetGarTableDescriptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetWSSolHistRegistrationInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetWSSolHistRegistrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAllBriefLocalCodes2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAllBriefLocalCodes2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAllBriefLocalCodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAllBriefLocalCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class AllowGSLBetaRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal AllowGSLBetaRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetGSLocalTaxCodeRowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetGSLocalTaxCodeRowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetGSLocalTaxTableRowsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetGSLocalTaxTableRowsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class RequestPermissionLocalUpdateCheckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal RequestPermissionLocalUpdateCheckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetWSGltRegistrationInfo2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetWSGltRegistrationInfo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetWSGltRegistrationInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetWSGltRegistrationInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class TKOLocalAbbrCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal TKOLocalAbbrCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class TestConnectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// TestConnection's args, built with the same four-argument constructor as every other args
        /// class.
        /// </summary>
        internal TestConnectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class RetrievePaymentRulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal RetrievePaymentRulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class RetrievePaymentRuleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal RetrievePaymentRuleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class Hello20CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal Hello20CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class WebServiceVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// WebServiceVersion's args follow the same rule: exception, cancelled and userState are
        /// forwarded unchanged to the base class.
        /// </summary>
        internal WebServiceVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class ThrowExceptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ThrowExceptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAuthorizedSpecInfos2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAuthorizedSpecInfos2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class CreateAxaptaAuthorizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CreateAxaptaAuthorizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetCanadaFormsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetCanadaFormsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetCanadaMetaFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetCanadaMetaFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetCanadaFormSpecCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetCanadaFormSpecCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetCanadaEFilerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetCanadaEFilerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetCanadaSchemasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetCanadaSchemasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetQuebecSchemasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetQuebecSchemasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetCanadaAuthorizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetCanadaAuthorizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class Dum1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal Dum1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class DumnWeatherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal DumnWeatherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class DebugGetWeatherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal DebugGetWeatherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetWeatherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetWeatherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetWeatherFromRSSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetWeatherFromRSSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSoftwareFeeVisibleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSoftwareFeeVisibleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetDMFTaxFormUploadOrConsentFeeCostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetDMFTaxFormUploadOrConsentFeeCostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class HaveAdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal HaveAdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAdsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAdsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFICAInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFICAInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetMinimumWageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetMinimumWageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class UploadSubmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Upload and cancel for submissions each get their own args type, so handlers for one
        /// cannot be reused for the other.
        /// </summary>
        internal UploadSubmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class CancelSubsmissionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CancelSubsmissionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSubStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSubStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEfileDeadlineCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEfileDeadlineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSutaAutoSpecCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSutaAutoSpecCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class IsTKOExtendedCompanyKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal IsTKOExtendedCompanyKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetLocalCodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetLocalCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetMunicipalityCodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetMunicipalityCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetLocalityCodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetLocalityCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEfileOptionsFromSpecIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEfileOptionsFromSpecIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSpecGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSpecGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEFileOptionsMediaBulkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEFileOptionsMediaBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetInternetOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetInternetOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEFileOptionsInternetBulkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEFileOptionsInternetBulkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetTCCInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetTCCInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFireTCCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFireTCCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class Get8027TCCInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal Get8027TCCInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class Get1042TCCInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal Get1042TCCInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAuthorizedSpecInfosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAuthorizedSpecInfosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFormSpecGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFormSpecGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFormSpecInfoWSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFormSpecInfoWSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetSpecInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetSpecInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAvailableSubmitterInfosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAvailableSubmitterInfosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAgencyInfoFromSpecAndFormatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAgencyInfoFromSpecAndFormatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEPayInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEPayInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEPayFrequencyInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEPayFrequencyInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetTaxTypeCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetTaxTypeCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetTXPFormatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetTXPFormatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetTaxPayerIDTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetTaxPayerIDTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetDestinationBankInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetDestinationBankInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetAcceptedPaymentInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetAcceptedPaymentInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class IsEPayAcceptedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal IsEPayAcceptedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEPayMailingLabelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEPayMailingLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetEPayVoucherLinkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetEPayVoucherLinkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class RefreshUpdateVersionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// RefreshUpdateVersions' args, constructed only by code in this assembly because the
        /// constructor is internal.
        /// </summary>
        internal RefreshUpdateVersionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class SubmitAutoMailFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SubmitAutoMailFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetBDSCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetBDSCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetIRSPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetIRSPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFIREContactNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFIREContactNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetFIREContactEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetFIREContactEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class UploadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The four upload variants that follow each declare a separate args class with the
        /// identical internal constructor.
        /// </summary>
        internal UploadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class UploadFileWithPostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal UploadFileWithPostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class UploadOneFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal UploadOneFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class UploadOneFileWithPostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal UploadOneFileWithPostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class UploadPartialFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal UploadPartialFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class UploadPartialFileWithPostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal UploadPartialFileWithPostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetIs1099BasicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetIs1099BasicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetTen99BoxesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetTen99BoxesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public partial class GetTen99WithholdingBoxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Last of the typed args classes. Like all the others, it gets Error, Cancelled and
        /// UserState from AsyncCompletedEventArgs.
        /// </summary>
        internal GetTen99WithholdingBoxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    
    public partial class SpecGroupWS {
        /// <summary>
        /// XML data type exchanged with the service. The serializer maps each public field to an
        /// element of the same name, so renaming a field changes the element it reads and writes
        /// and breaks the exchange unless an XmlElement attribute keeps the old name. A null string
        /// is left out of the XML when sending, and an element absent from a reply leaves the field
        /// null.
        /// </summary>
        public string TaxType;
        public string SubType;
        public string JurisdictionAbbr;
        public string JurisdictionName;
        /// <summary>
        /// InternetOptions and MediaOptions are arrays of EFileOptionWS. An absent element
        /// deserializes as null and a present but empty one as a zero-length array, so code walking
        /// them should allow for both.
        /// </summary>
        public EFileOptionWS[] InternetOptions;
        public EFileOptionWS[] MediaOptions;
    }
    public partial class EFileOptionWS {
        public string JurisdictionAbbr;
        public string TaxType;
        public string SubType;
        /// <summary>
        /// A value-type field is always written when sending. An element missing from a reply
        /// leaves SpecID at 0, which callers cannot tell apart from a real 0.
        /// </summary>
        public int SpecID;
        public string Format;
        /// <summary>
        /// The five instruction fields are separate elements, not an array. Adding a sixth means a
        /// new field here and the service sending an element with that exact name.
        /// </summary>
        public string Instructions1;
        public string Instructions2;
        public string Instructions3;
        public string Instructions4;
        public string Instructions5;
        public string Description;
        /// <summary>
        /// A nested object, serialized as a child element holding the AgencyInfoWS fields. If the
        /// reply omits it, the field stays null.
        /// </summary>
        public AgencyInfoWS AgencyInfo;
    }
    public partial class AgencyInfoWS {
        /// <summary>
        /// Every field is a string, so a reply with no contact data leaves each field null rather
        /// than empty. Code that formats an address must check each one.
        /// </summary>
        public string AgencyName;
        public string Address1;
        public string Address2;
        public string City;
        public string State;
        public string ZipCode;
        public string ContactName;
        public string ContactPhone;
        public string ContactPhoneExt;
        public string ContactFax;
        public string ContactEmail;
    }
    public partial class SpecInfoWS {
        /// <summary>
        /// Shares TaxType, SubType and the jurisdiction fields with SpecGroupWS and EFileOptionWS.
        /// Each type declares its own copy, with no common base.
        /// </summary>
        public int SpecID;
        public int JurisdictionID;
        public string JurisdictionAbbr;
        public string JurisdictionName;
        public string TaxType;
        public string SubType;
        public string FileName;
        /// <summary>
        /// LineLength is an int, so a reply without it reads as 0. Code that uses it to size
        /// records should treat 0 as missing rather than as a width.
        /// </summary>
        public int LineLength;
        /// <summary>
        /// A bool that defaults to false when the element is absent. A reply that leaves out NoCRLF
        /// therefore reads as if the flag were off.
        /// </summary>
        public bool NoCRLF;
    }
    public partial class VoyeurInformation {
        /// <summary>
        /// The caller fills this object and sends it to the service. All bool, int, long and
        /// DateTime fields are written on every send even when never set. An unset record goes out
        /// with zeros, falses and DateTime.MinValue rather than with those elements omitted.
        /// </summary>
        public int SpecID;
        public string CompanyName;
        public string ActualCompanyName;
        public string TheirID;
        public int AccountingPackageID;
        public int TotalEmployees;
        public bool Succeeded;
        public bool FromAdvancedMode;
        public bool Is94x;
        public bool FromGSC;
        public bool Online;
        public bool FromMerged;
        /// <summary>
        /// Sent as an xs:dateTime string. A value left at default goes out as DateTime.MinValue,
        /// and the DateTime's Kind decides whether an offset or a Z is written with it.
        /// </summary>
        public System.DateTime ReportingDate;
        public string OperatingSystem;
        /// <summary>
        /// A long, so memory sizes past the int range fit. For example, 8 GB is 8589934592 bytes,
        /// above int's maximum of 2147483647.
        /// </summary>
        public long TotalRAM;
    }
    public partial class EFileInfo {
        /// <summary>
        /// Mixes identity, contact and period fields with two file payloads, all carried as
        /// elements of one object.
        /// </summary>
        public int CompanyID;
        public string CompanyName;
        public string ContactName;
        public string ContactEmail;
        public string ContactPhone;
        public string TaxType;
        public string SubType;
        /// <summary>
        /// Like the other DateTime fields, an absent element in a reply leaves DateTime.MinValue
        /// here.
        /// </summary>
        public System.DateTime ReportingPeriod;
        public bool SendTest;
        public string EFileID;
        /// <summary>
        /// byte[] fields are written as base64Binary by default. Each 3 raw bytes become 4
        /// characters, so a 30 KB file adds about 40 KB to the message. A null array is left out of
        /// the XML instead of being sent as empty.
        /// </summary>
        public byte[] ReturnFile;
        public byte[] GSFFile;
    }
    public partial class NHInstructions {
        /// <summary>
        /// A reply without an ID element gives 0, since the field cannot be null.
        /// </summary>
        public int ID;
        public string Instr1;
    }
    public partial class AutoSubURL {
        /// <summary>
        /// Array of AutoSubURLinput. The element name is the lowercase field name, so its spelling
        /// must match the service's exactly.
        /// </summary>
        public AutoSubURLinput[] inputs;
    }
    public partial class AutoSubURLinput {
        /// <summary>
        /// NiceName starts with a capital while inputType and inputName start lowercase. Each must
        /// keep its current casing, because element names are compared case-sensitively.
        /// </summary>
        public string NiceName;
        public string inputType;
        public string inputName;
    }
    public partial class WSBriefTypicaEmployee {
        /// <summary>
        /// The record type returned by GetSSNVFailuresFromBatch above. EmployeeID and SSN are
        /// strings, so leading zeros in an SSN survive the round trip.
        /// </summary>
        public string EmployeeID;
        public string SSN;
        public string FirstName;
        public string LastName;
        /// <summary>
        /// Written as xs:dateTime even where only the date matters. A default BirthDate goes out as
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime BirthDate;
        /// <summary>
        /// A single bool. A reply without the element reads as false.
        /// </summary>
        public bool IsMale;
        /// <summary>
        /// errCode holds one SSAVerificationResults member. If the reply leaves the element out, it
        /// keeps the enum's default value 0, which is NameIncorrect. A record with no error code
        /// therefore looks like a name error.
        /// </summary>
        public SSAVerificationResults errCode;
    }
    /// <summary>
    /// Enum members travel as their names, for example SSNInvalid, not as numbers. Renaming a
    /// member changes the wire text, and a reply carrying a name not listed here makes
    /// deserialization throw InvalidOperationException. Reordering members leaves the XML the same
    /// but shifts the underlying numbers, including the default used for an absent errCode.
    /// </summary>
    public enum SSAVerificationResults {
        /// <summary>
        /// First member, so its numeric value is 0 and it is what a fresh or unset
        /// SSAVerificationResults field holds.
        /// </summary>
        NameIncorrect,
        SSNInvalid,
        UnknownMismatch,
        DOBAndGenderIncorrect,
        DOBIncorrect,
        /// <summary>
        /// Last member, with underlying value 5. A member added after it would take 6 without
        /// changing any existing name on the wire.
        /// </summary>
        GenderIncorrect,
    }
    public partial class AdInfo { }
    public partial class AgencyInfo { }
    public partial class Bank401kInfo { }
    public partial class BankInfoWS { }
    public partial class BriefLocalCode { }
    public partial class BriefLocalCode2 { }
    public partial class CanadaAuthorization { }
    public partial class CanadaForm { }
    public partial class EFileNameValue { }
    public partial class FICAInfo { }
    public partial class FieldMap401kInfo { }
    public partial class GarTableDesc { }
    public partial class GarnishmentFeeRules { }
    public partial class GarnishmentRules { }
    public partial class LocalCode { }
    public partial class MegaVoyeurInformation { }
    public partial class MunicipalityCode { }
    public partial class PaymentInformation { }
    public partial class RecentChange { }
    public partial class SDUInfo { }
    public partial class SerFileInfo { }
    public partial class ServiceFormRegistrationInfo { }
    public partial class ServiceFormRegistrationInfo2 { }
    public partial class ServiceFormSpecInfo { }
    public partial class ServiceFormSpecInfo2 { }
    public partial class ServiceProRegistrationInfo { }
    public partial class ServiceRegistrationInfo { }
    public partial class SpecField { }
    public partial class SpecInfoWS2 { }
    public partial class SqlUpdate { }
    public partial class StateJurisdictionInfo { }
    public partial class SubmitterInfoWS { }
    public partial class Ten99Box { }
    public partial class TransFormInfo { }
    public partial class WSDataRow { }
    public partial class WSFileInfoRequest { }
    public partial class WSGarnishmentRegistrationInfo { }
    public partial class WSGarnishmentRegistrationInfo2 { }
    public partial class WSGarnishmentsGarnData { }
    public partial class WSGltRegistrationInfo { }
    public partial class WSGltRegistrationInfo2 { }
    public partial class WSSolHistRegistrationInfo { }
    public partial class WageBase { }
    public partial class WeatherStruct { }
}

#pragma warning restore 1591
