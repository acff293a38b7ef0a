#pragma warning disable 1591

namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetEPayFrequencyInformationCompletedEventHandler GetEPayFrequencyInformationCompleted;
        
        /// <remarks/>
        public event GetTaxTypeCodeCompletedEventHandler GetTaxTypeCodeCompleted;
        
        /// <remarks/>
        public event GetTXPFormatCompletedEventHandler GetTXPFormatCompleted;
        
        /// <remarks/>
        public event GetTaxPayerIDTypeCompletedEventHandler GetTaxPayerIDTypeCompleted;
        
        /// <remarks/>
        public event GetDestinationBankInfoCompletedEventHandler GetDestinationBankInfoCompleted;
        
        /// <remarks/>
        public event GetAcceptedPaymentInformationCompletedEventHandler GetAcceptedPaymentInformationCompleted;
        
        /// <remarks/>
        public event IsEPayAcceptedCompletedEventHandler IsEPayAcceptedCompleted;
        
        /// <remarks/>
        public event GetEPayMailingLabelCompletedEventHandler GetEPayMailingLabelCompleted;
        
        /// <remarks/>
        public event GetEPayVoucherLinkCompletedEventHandler GetEPayVoucherLinkCompleted;
        
        /// <remarks/>
        public event GetUpdateBlockingLevelCompletedEventHandler GetUpdateBlockingLevelCompleted;
        
        /// <remarks/>
        public event GetUpdateBlockingLevel2CompletedEventHandler GetUpdateBlockingLevel2Completed;
        
        /// <remarks/>
        public event GetUpdatedFileCompletedEventHandler GetUpdatedFileCompleted;
        
        /// <remarks/>
        public event GetFileInfos2CompletedEventHandler GetFileInfos2Completed;
        
        /// <remarks/>
        public event GetFileInfosCompletedEventHandler GetFileInfosCompleted;
        
        /// <remarks/>
        public event RefreshUpdateVersionsCompletedEventHandler RefreshUpdateVersionsCompleted;
        
        /// <remarks/>
        public event GetAvailableForms2CompletedEventHandler GetAvailableForms2Completed;
        
        /// <remarks/>
        public event GetAvailableFormsCompletedEventHandler GetAvailableFormsCompleted;
        
        /// <remarks/>
        public event GetFormSpecFromInfoCompletedEventHandler GetFormSpecFromInfoCompleted;
        
        /// <remarks/>
        public event GetFormSpecCompletedEventHandler GetFormSpecCompleted;
        
        /// <remarks/>
        public event SubmitAutoMailFileCompletedEventHandler SubmitAutoMailFileCompleted;
        
        /// <remarks/>
        public event GetBDSCodeCompletedEventHandler GetBDSCodeCompleted;
        
        /// <remarks/>
        public event GetIRSPasswordCompletedEventHandler GetIRSPasswordCompleted;
        
        /// <remarks/>
        public event GetFIREContactNameCompletedEventHandler GetFIREContactNameCompleted;
        
        /// <remarks/>
        public event GetFIREContactEmailCompletedEventHandler GetFIREContactEmailCompleted;
        
        /// <remarks/>
        public event GetRecentChangesCompletedEventHandler GetRecentChangesCompleted;
        
        /// <remarks/>
        public event GetWageBasesCompletedEventHandler GetWageBasesCompleted;
        
        /// <remarks/>
        public event GetTransFormsCompletedEventHandler GetTransFormsCompleted;
    }
}

#pragma warning restore 1591
