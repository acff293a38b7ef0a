#pragma warning disable 1591

namespace Syvetix.Forms.com.syvetix.www {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MagNETServiceSoap", Namespace="http://syvetix/MagNET")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecType))]
    public partial class MagNETService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetEmptyEFileTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmptyNeedOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReturnIDIfAutoMailAuthorizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback NumAuthForAutoMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitFormsLiteActionFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthForAutoMailOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEFileIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEfileProcessedDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendEFileDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback WageFilerConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback SpecialConflictOperationCompleted;
        
        private System.Threading.SendOrPostCallback FederalConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback FederalConfiguration2OperationCompleted;
        
        private System.Threading.SendOrPostCallback FederalConfiguration3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMultiDiskFileNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLineLengthOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshCompFormInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompFormInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableFormSpecsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormSpecTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTransFormsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecialSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAuthFormSpecsForSpecIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableFormSpecs2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmptySpecFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecialInfoInsecureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecialInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableSpecsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WebStubOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSecureSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSecureWageFilerSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSecureFormSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormMetaFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSchemaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTransmitterInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEachRegOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback PackToNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmptyWageFilerErrorTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmptyWageFilerErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmptyWageFilerStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWageFilerErrorTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWageFilerErrorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWageFilerStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback WageFilerAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUpdatedFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFileInfosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManagerFileInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManagerFileCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManagerFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompanyIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDllVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDllOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLocalRollOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSyvetixAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostIntDllOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAccountingPackagesOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MagNETService() {
            this.Url = "http://www.syvetix.example/webservice/magnet.asmx";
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
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetEmptyEFileTypeCompletedEventHandler GetEmptyEFileTypeCompleted;
        
        /// <remarks/>
        public event GetEmptyNeedCompletedEventHandler GetEmptyNeedCompleted;
        
        /// <remarks/>
        public event TestMailCompletedEventHandler TestMailCompleted;
        
        /// <remarks/>
        public event ReturnIDIfAutoMailAuthorizedCompletedEventHandler ReturnIDIfAutoMailAuthorizedCompleted;
        
        /// <remarks/>
        public event NumAuthForAutoMailCompletedEventHandler NumAuthForAutoMailCompleted;
        
        /// <remarks/>
        public event SubmitFormsLiteActionFileCompletedEventHandler SubmitFormsLiteActionFileCompleted;
        
        /// <remarks/>
        public event AuthForAutoMailCompletedEventHandler AuthForAutoMailCompleted;
        
        /// <remarks/>
        public event AddEFileIDCompletedEventHandler AddEFileIDCompleted;
        
        /// <remarks/>
        public event GetEfileProcessedDateCompletedEventHandler GetEfileProcessedDateCompleted;
        
        /// <remarks/>
        public event SendEFileDataCompletedEventHandler SendEFileDataCompleted;
        
        /// <remarks/>
        public event ReportErrorCompletedEventHandler ReportErrorCompleted;
        
        /// <remarks/>
        public event WageFilerConfigCompletedEventHandler WageFilerConfigCompleted;
        
        /// <remarks/>
        public event SpecialConflictCompletedEventHandler SpecialConflictCompleted;
        
        /// <remarks/>
        public event FederalConfigurationCompletedEventHandler FederalConfigurationCompleted;
        
        /// <remarks/>
        public event FederalConfiguration2CompletedEventHandler FederalConfiguration2Completed;
        
        /// <remarks/>
        public event FederalConfiguration3CompletedEventHandler FederalConfiguration3Completed;
        
        /// <remarks/>
        public event GetMultiDiskFileNameCompletedEventHandler GetMultiDiskFileNameCompleted;
        
        /// <remarks/>
        public event GetLineLengthCompletedEventHandler GetLineLengthCompleted;
        
        /// <remarks/>
        public event RefreshCompFormInfoCompletedEventHandler RefreshCompFormInfoCompleted;
    }
}

#pragma warning restore 1591
