#pragma warning disable 1591

namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GSServiceSoap", Namespace="http://www.syvetix.com/webservices/gsservice/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[][]))]
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {    
        private System.Threading.SendOrPostCallback GetRegistrationInfoOperationCompleted;
        private System.Threading.SendOrPostCallback RefreshFormRegistrationInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetFormRegistrationInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetFormRegistrationInfo2OperationCompleted;
        private System.Threading.SendOrPostCallback FormsUsageRequestOperationCompleted;
        private System.Threading.SendOrPostCallback IsAuthorizedForBinaryStreamOperationCompleted;
        private System.Threading.SendOrPostCallback GetEmptyEFileInfoOperationCompleted;
        private System.Threading.SendOrPostCallback StoreEFileSubmissionEncrypted2OperationCompleted;
        private System.Threading.SendOrPostCallback StoreEFileSubmissionEncryptedOperationCompleted;
        private System.Threading.SendOrPostCallback StoreEFileSubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback StoreEFileSubmission2OperationCompleted;
        private System.Threading.SendOrPostCallback StoreEFileSubmission3OperationCompleted;
        private System.Threading.SendOrPostCallback SendEFileConfirmation3OperationCompleted;
        private System.Threading.SendOrPostCallback GetLastEFileSubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback StartServerAppRunningOperationCompleted;
        private System.Threading.SendOrPostCallback GetGenericStatusNewOperationCompleted;
        private System.Threading.SendOrPostCallback GetGenericEFileStatusOperationCompleted;
        private System.Threading.SendOrPostCallback Upload94xSubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback Cancel94xSubsmissionOperationCompleted;
        private System.Threading.SendOrPostCallback Get94xSubStatusOperationCompleted;
        private System.Threading.SendOrPostCallback GetFieldMap401kInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetSupported401kBanksOperationCompleted;
        private System.Threading.SendOrPostCallback GetSupportedNewHireStatesOperationCompleted;
        private System.Threading.SendOrPostCallback GetAgencyInfoOperationCompleted;
        private System.Threading.SendOrPostCallback NHrequiresSUTAidOperationCompleted;
        private System.Threading.SendOrPostCallback GetNewHireInstructionsFromAbbrevOperationCompleted;
        private System.Threading.SendOrPostCallback GetNewHireInstructionsOperationCompleted;
        private System.Threading.SendOrPostCallback GetEFileURLinfoOperationCompleted;
        private System.Threading.SendOrPostCallback DummyToGetURLinputOperationCompleted;
        private System.Threading.SendOrPostCallback SetTypicaPasswordOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitTypicaVoyeurOperationCompleted;
        private System.Threading.SendOrPostCallback GetTypicaRegistrationOperationCompleted;
        private System.Threading.SendOrPostCallback AddTypicaEmployeesOperationCompleted;
        private System.Threading.SendOrPostCallback EmailEEOFileOperationCompleted;
        private System.Threading.SendOrPostCallback GetSSAPasswordOperationCompleted;
        private System.Threading.SendOrPostCallback GetSSAloginOperationCompleted;
        private System.Threading.SendOrPostCallback GetFsetPasswordOperationCompleted;
        private System.Threading.SendOrPostCallback GetFsetLoginOperationCompleted;
        private System.Threading.SendOrPostCallback GetEServicesPasswordOperationCompleted;
        private System.Threading.SendOrPostCallback GetEServicesLoginOperationCompleted;
        private System.Threading.SendOrPostCallback GetEServicesPinOperationCompleted;
        private System.Threading.SendOrPostCallback RequestSSNVerificationPermissionOperationCompleted;
        private System.Threading.SendOrPostCallback TestSSNVOperationCompleted;
        private System.Threading.SendOrPostCallback CanIProcessSSNVOperationCompleted;
        private System.Threading.SendOrPostCallback FinishedProcessingSSNVOperationCompleted;
        private System.Threading.SendOrPostCallback GetSSNVFailuresFromBatchOperationCompleted;
        private System.Threading.SendOrPostCallback SSNVGetPlaceInLineOperationCompleted;
        private System.Threading.SendOrPostCallback SSNVBatchCompletedCountOperationCompleted;
        private System.Threading.SendOrPostCallback SSNVCancelBatchOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitSSNVBatchOperationCompleted;
        private System.Threading.SendOrPostCallback ProcessBriefTypicaEmployeeBatch1OperationCompleted;
        private System.Threading.SendOrPostCallback CreateSSNVInvoiceOperationCompleted;
        private System.Threading.SendOrPostCallback LogProVoyeur2OperationCompleted;
        private System.Threading.SendOrPostCallback LogCalculateOperationCompleted;
        private System.Threading.SendOrPostCallback GetProRegistrationInfoOperationCompleted;
        private System.Threading.SendOrPostCallback OfferLTInfoOperationCompleted;
        private System.Threading.SendOrPostCallback ReportLTInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetSpecialInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetWSGarnishmentRegistrationInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetWSGarnishmentRegistrationInfo2OperationCompleted;
        private System.Threading.SendOrPostCallback GetGarnishmentRulesOperationCompleted;
        private System.Threading.SendOrPostCallback GetGarnishmentFeeRulesOperationCompleted;
        private System.Threading.SendOrPostCallback GetDailyFreqOperationCompleted;
        private System.Threading.SendOrPostCallback GarnishmentSetup2OperationCompleted;
        private System.Threading.SendOrPostCallback GarnishmentSetupOperationCompleted;
        private System.Threading.SendOrPostCallback SetGarnishmentsOperationCompleted;
        private System.Threading.SendOrPostCallback SetGarnishmentFeesOperationCompleted;
        private System.Threading.SendOrPostCallback GetSDUInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllSDUInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetGarTableDescriptionsOperationCompleted;
        private System.Threading.SendOrPostCallback GetWSSolHistRegistrationInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllBriefLocalCodes2OperationCompleted;
        private System.Threading.SendOrPostCallback GetAllBriefLocalCodesOperationCompleted;
        private System.Threading.SendOrPostCallback AllowGSLBetaRegistrationOperationCompleted;
        private System.Threading.SendOrPostCallback GetGSLocalTaxCodeRowOperationCompleted;
        private System.Threading.SendOrPostCallback GetGSLocalTaxTableRowsOperationCompleted;
        private System.Threading.SendOrPostCallback RequestPermissionLocalUpdateCheckOperationCompleted;
        private System.Threading.SendOrPostCallback GetWSGltRegistrationInfo2OperationCompleted;
        private System.Threading.SendOrPostCallback GetWSGltRegistrationInfoOperationCompleted;
        private System.Threading.SendOrPostCallback TKOLocalAbbrOperationCompleted;
        private System.Threading.SendOrPostCallback TestConnectionOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitMegaVoyeurOperationCompleted;
        private System.Threading.SendOrPostCallback RetrievePaymentRulesOperationCompleted;
        private System.Threading.SendOrPostCallback RetrievePaymentRuleOperationCompleted;
        private System.Threading.SendOrPostCallback Hello20OperationCompleted;
        private System.Threading.SendOrPostCallback WebServiceVersionOperationCompleted;
        private System.Threading.SendOrPostCallback ThrowExceptionOperationCompleted;
        private System.Threading.SendOrPostCallback GetAuthorizedSpecInfos2OperationCompleted;
        private System.Threading.SendOrPostCallback CreateAxaptaAuthorizationOperationCompleted;
        private System.Threading.SendOrPostCallback GetCanadaFormsOperationCompleted;
        private System.Threading.SendOrPostCallback GetCanadaMetaFileOperationCompleted;
        private System.Threading.SendOrPostCallback GetCanadaFormSpecOperationCompleted;
        private System.Threading.SendOrPostCallback GetCanadaEFilerOperationCompleted;
        private System.Threading.SendOrPostCallback GetCanadaSchemasOperationCompleted;
        private System.Threading.SendOrPostCallback GetQuebecSchemasOperationCompleted;
        private System.Threading.SendOrPostCallback GetCanadaAuthorizationOperationCompleted;
        private System.Threading.SendOrPostCallback Dum1OperationCompleted;
        private System.Threading.SendOrPostCallback DumnWeatherOperationCompleted;
        private System.Threading.SendOrPostCallback DebugGetWeatherOperationCompleted;
        private System.Threading.SendOrPostCallback GetWeatherOperationCompleted;
        private System.Threading.SendOrPostCallback GetWeatherFromRSSOperationCompleted;
        private System.Threading.SendOrPostCallback GetSoftwareFeeVisibleOperationCompleted;
        private System.Threading.SendOrPostCallback GetDMFTaxFormUploadOrConsentFeeCostOperationCompleted;
        private System.Threading.SendOrPostCallback HaveAdOperationCompleted;
        private System.Threading.SendOrPostCallback GetAdsOperationCompleted;
        private System.Threading.SendOrPostCallback GetFICAInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetMinimumWageOperationCompleted;
        private System.Threading.SendOrPostCallback UploadSubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback CancelSubsmissionOperationCompleted;
        private System.Threading.SendOrPostCallback GetSubStatusOperationCompleted;
        private System.Threading.SendOrPostCallback GetEfileDeadlineOperationCompleted;
        private System.Threading.SendOrPostCallback GetSutaAutoSpecOperationCompleted;
        private System.Threading.SendOrPostCallback DebugOperationCompleted;
        private System.Threading.SendOrPostCallback IsTKOExtendedCompanyKeyOperationCompleted;
        private System.Threading.SendOrPostCallback GetLocalCodesOperationCompleted;
        private System.Threading.SendOrPostCallback GetMunicipalityCodesOperationCompleted;
        private System.Threading.SendOrPostCallback GetLocalityCodesOperationCompleted;
        private System.Threading.SendOrPostCallback GetEfileOptionsFromSpecIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetSpecGroupsOperationCompleted;
        private System.Threading.SendOrPostCallback FederalConfiguration3OperationCompleted;
        private System.Threading.SendOrPostCallback FederalConfigurationOperationCompleted;
        private System.Threading.SendOrPostCallback GetEFileOptionsMediaBulkOperationCompleted;
        private System.Threading.SendOrPostCallback GetInternetOptionsOperationCompleted;
        private System.Threading.SendOrPostCallback GetEFileOptionsInternetBulkOperationCompleted;
        private System.Threading.SendOrPostCallback GetTCCInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetFireTCCOperationCompleted;
        private System.Threading.SendOrPostCallback Get8027TCCInfoOperationCompleted;
        private System.Threading.SendOrPostCallback Get1042TCCInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetAuthorizedSpecInfosOperationCompleted;
        private System.Threading.SendOrPostCallback GetFormSpecGroupOperationCompleted;
        private System.Threading.SendOrPostCallback GetFormSpecInfoWSOperationCompleted;
        private System.Threading.SendOrPostCallback GetSpecInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetAvailableSubmitterInfosOperationCompleted;
        private System.Threading.SendOrPostCallback GetAgencyInfoFromSpecAndFormatOperationCompleted;
        private System.Threading.SendOrPostCallback GetEPayInformationOperationCompleted;
        private System.Threading.SendOrPostCallback GetEPayFrequencyInformationOperationCompleted;
        private System.Threading.SendOrPostCallback GetTaxTypeCodeOperationCompleted;
        private System.Threading.SendOrPostCallback GetTXPFormatOperationCompleted;
        private System.Threading.SendOrPostCallback GetTaxPayerIDTypeOperationCompleted;
        private System.Threading.SendOrPostCallback GetDestinationBankInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetAcceptedPaymentInformationOperationCompleted;
        private System.Threading.SendOrPostCallback IsEPayAcceptedOperationCompleted;
        private System.Threading.SendOrPostCallback GetEPayMailingLabelOperationCompleted;
        private System.Threading.SendOrPostCallback GetEPayVoucherLinkOperationCompleted;
        private System.Threading.SendOrPostCallback GetUpdateBlockingLevelOperationCompleted;
        private System.Threading.SendOrPostCallback GetUpdateBlockingLevel2OperationCompleted;
        private System.Threading.SendOrPostCallback GetUpdatedFileOperationCompleted;
        private System.Threading.SendOrPostCallback GetFileInfos2OperationCompleted;
        private System.Threading.SendOrPostCallback GetFileInfosOperationCompleted;
        private System.Threading.SendOrPostCallback RefreshUpdateVersionsOperationCompleted;
        private System.Threading.SendOrPostCallback GetAvailableForms2OperationCompleted;
        private System.Threading.SendOrPostCallback GetAvailableFormsOperationCompleted;
        private System.Threading.SendOrPostCallback GetFormSpecFromInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetFormSpecOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitAutoMailFileOperationCompleted;
        private System.Threading.SendOrPostCallback GetBDSCodeOperationCompleted;
        private System.Threading.SendOrPostCallback GetIRSPasswordOperationCompleted;
        private System.Threading.SendOrPostCallback GetFIREContactNameOperationCompleted;
        private System.Threading.SendOrPostCallback GetFIREContactEmailOperationCompleted;
        private System.Threading.SendOrPostCallback GetRecentChangesOperationCompleted;
        private System.Threading.SendOrPostCallback GetWageBasesOperationCompleted;
        private System.Threading.SendOrPostCallback GetTransFormsOperationCompleted;
        private System.Threading.SendOrPostCallback SendOperationCompleted;
        private System.Threading.SendOrPostCallback UploadFileOperationCompleted;
        private System.Threading.SendOrPostCallback UploadFileWithPostOperationCompleted;
        private System.Threading.SendOrPostCallback testAccessOperationCompleted;
        private System.Threading.SendOrPostCallback UploadOneFileOperationCompleted;
        private System.Threading.SendOrPostCallback UploadOneFileWithPostOperationCompleted;
        private System.Threading.SendOrPostCallback UploadPartialFileOperationCompleted;
        private System.Threading.SendOrPostCallback UploadPartialFileWithPostOperationCompleted;
        private System.Threading.SendOrPostCallback GetSqlUpdatesOperationCompleted;
        private System.Threading.SendOrPostCallback GetSupportedFilingDeadlinesOperationCompleted;
        private System.Threading.SendOrPostCallback GetIs1099BasicOperationCompleted;
        private System.Threading.SendOrPostCallback GetTen99BoxesOperationCompleted;
        private System.Threading.SendOrPostCallback GetTen99WithholdingBoxOperationCompleted;
        private System.Threading.SendOrPostCallback Include1099OperationCompleted;
        private System.Threading.SendOrPostCallback Get1099BoxMinsOperationCompleted;
        private System.Threading.SendOrPostCallback GetVendorBoxesOperationCompleted;
        private System.Threading.SendOrPostCallback GetCompanyAdvancedPasswordOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        public GSService() {
            this.Url = global::Syvetix.StandAloneFiler.Properties.Settings.Default.Submitter_com_syvetix_www_GSService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetRegistrationInfoCompletedEventHandler GetRegistrationInfoCompleted;
        
        public event RefreshFormRegistrationInfoCompletedEventHandler RefreshFormRegistrationInfoCompleted;
        
        public event GetFormRegistrationInfoCompletedEventHandler GetFormRegistrationInfoCompleted;
    }
}

#pragma warning restore 1591
