namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event SubmitMegaVoyeurCompletedEventHandler SubmitMegaVoyeurCompleted;
        
        /// <remarks/>
        public event RetrievePaymentRulesCompletedEventHandler RetrievePaymentRulesCompleted;
        
        /// <remarks/>
        public event RetrievePaymentRuleCompletedEventHandler RetrievePaymentRuleCompleted;
        
        /// <remarks/>
        public event Hello20CompletedEventHandler Hello20Completed;
        
        /// <remarks/>
        public event WebServiceVersionCompletedEventHandler WebServiceVersionCompleted;
        
        /// <remarks/>
        public event ThrowExceptionCompletedEventHandler ThrowExceptionCompleted;
        
        /// <remarks/>
        public event GetAuthorizedSpecInfos2CompletedEventHandler GetAuthorizedSpecInfos2Completed;
        
        /// <remarks/>
        public event CreateAxaptaAuthorizationCompletedEventHandler CreateAxaptaAuthorizationCompleted;
        
        /// <remarks/>
        public event GetCanadaFormsCompletedEventHandler GetCanadaFormsCompleted;
        
        /// <remarks/>
        public event GetCanadaMetaFileCompletedEventHandler GetCanadaMetaFileCompleted;
        
        /// <remarks/>
        public event GetCanadaFormSpecCompletedEventHandler GetCanadaFormSpecCompleted;
        
        /// <remarks/>
        public event GetCanadaEFilerCompletedEventHandler GetCanadaEFilerCompleted;
        
        /// <remarks/>
        public event GetCanadaSchemasCompletedEventHandler GetCanadaSchemasCompleted;
        
        /// <remarks/>
        public event GetQuebecSchemasCompletedEventHandler GetQuebecSchemasCompleted;
        
        /// <remarks/>
        public event GetCanadaAuthorizationCompletedEventHandler GetCanadaAuthorizationCompleted;
        
        /// <remarks/>
        public event Dum1CompletedEventHandler Dum1Completed;
        
        /// <remarks/>
        public event DumnWeatherCompletedEventHandler DumnWeatherCompleted;
        
        /// <remarks/>
        public event DebugGetWeatherCompletedEventHandler DebugGetWeatherCompleted;
        
        /// <remarks/>
        public event GetWeatherCompletedEventHandler GetWeatherCompleted;
        
        /// <remarks/>
        public event GetWeatherFromRSSCompletedEventHandler GetWeatherFromRSSCompleted;
        
        /// <remarks/>
        public event GetSoftwareFeeVisibleCompletedEventHandler GetSoftwareFeeVisibleCompleted;
        
        /// <remarks/>
        public event GetDMFTaxFormUploadOrConsentFeeCostCompletedEventHandler GetDMFTaxFormUploadOrConsentFeeCostCompleted;
        
        /// <remarks/>
        public event HaveAdCompletedEventHandler HaveAdCompleted;
        
        /// <remarks/>
        public event GetAdsCompletedEventHandler GetAdsCompleted;
        
        /// <remarks/>
        public event GetFICAInfoCompletedEventHandler GetFICAInfoCompleted;
        
        /// <remarks/>
        public event GetMinimumWageCompletedEventHandler GetMinimumWageCompleted;
        
        /// <remarks/>
        public event UploadSubmissionCompletedEventHandler UploadSubmissionCompleted;
    }
}
