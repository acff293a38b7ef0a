#pragma warning disable 1591

namespace Syvetix.Forms.com.syvetix.www1 {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GSServiceSoap", Namespace="http://www.syvetix.com/webservices/gsservice/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[][]))]
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        
        /// <remarks/>
        public event SendCompletedEventHandler SendCompleted;
        
        /// <remarks/>
        public event UploadFileCompletedEventHandler UploadFileCompleted;
        
        /// <remarks/>
        public event UploadFileWithPostCompletedEventHandler UploadFileWithPostCompleted;
    }
}

#pragma warning restore 1591
