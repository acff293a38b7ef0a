namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event SetTypicaPasswordCompletedEventHandler SetTypicaPasswordCompleted;
        
        /// <remarks/>
        public event SubmitTypicaVoyeurCompletedEventHandler SubmitTypicaVoyeurCompleted;
        
        /// <remarks/>
        public event GetTypicaRegistrationCompletedEventHandler GetTypicaRegistrationCompleted;
        
        /// <remarks/>
        public event AddTypicaEmployeesCompletedEventHandler AddTypicaEmployeesCompleted;
        
        /// <remarks/>
        public event EmailEEOFileCompletedEventHandler EmailEEOFileCompleted;
        
        /// <remarks/>
        public event GetSSAPasswordCompletedEventHandler GetSSAPasswordCompleted;
        
        /// <remarks/>
        public event GetSSAloginCompletedEventHandler GetSSAloginCompleted;
        
        /// <remarks/>
        public event GetFsetPasswordCompletedEventHandler GetFsetPasswordCompleted;
        
        /// <remarks/>
        public event GetFsetLoginCompletedEventHandler GetFsetLoginCompleted;
        
        /// <remarks/>
        public event GetEServicesPasswordCompletedEventHandler GetEServicesPasswordCompleted;
        
        /// <remarks/>
        public event GetEServicesLoginCompletedEventHandler GetEServicesLoginCompleted;
        
        /// <remarks/>
        public event GetEServicesPinCompletedEventHandler GetEServicesPinCompleted;
        
        /// <remarks/>
        public event RequestSSNVerificationPermissionCompletedEventHandler RequestSSNVerificationPermissionCompleted;
        
        /// <remarks/>
        public event TestSSNVCompletedEventHandler TestSSNVCompleted;
        
        /// <remarks/>
        public event CanIProcessSSNVCompletedEventHandler CanIProcessSSNVCompleted;
        
        /// <remarks/>
        public event FinishedProcessingSSNVCompletedEventHandler FinishedProcessingSSNVCompleted;
        
        /// <remarks/>
        public event GetSSNVFailuresFromBatchCompletedEventHandler GetSSNVFailuresFromBatchCompleted;
        
        /// <remarks/>
        public event SSNVGetPlaceInLineCompletedEventHandler SSNVGetPlaceInLineCompleted;
        
        /// <remarks/>
        public event SSNVBatchCompletedCountCompletedEventHandler SSNVBatchCompletedCountCompleted;
        
        /// <remarks/>
        public event SSNVCancelBatchCompletedEventHandler SSNVCancelBatchCompleted;
        
        /// <remarks/>
        public event SubmitSSNVBatchCompletedEventHandler SubmitSSNVBatchCompleted;
        
        /// <remarks/>
        public event ProcessBriefTypicaEmployeeBatch1CompletedEventHandler ProcessBriefTypicaEmployeeBatch1Completed;
        
        /// <remarks/>
        public event CreateSSNVInvoiceCompletedEventHandler CreateSSNVInvoiceCompleted;
        
        /// <remarks/>
        public event LogProVoyeur2CompletedEventHandler LogProVoyeur2Completed;
        
        /// <remarks/>
        public event LogCalculateCompletedEventHandler LogCalculateCompleted;
        
        /// <remarks/>
        public event GetProRegistrationInfoCompletedEventHandler GetProRegistrationInfoCompleted;
        
        /// <remarks/>
        public event OfferLTInfoCompletedEventHandler OfferLTInfoCompleted;
    }
}
