// The proxy class of the generated Form94xWebService reference (wsdl.exe, form94xwebservice.asmx),
// which Reference.cs lacks, with the operations its callers use, and the two enums EFPError names.
namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Form94xWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Form94xWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Form94xWebService() {
            this.Url = global::Syvetix.StandAloneFiler.Properties.Settings.Default.Submitter_Form94xWebServiceSpace_Form94xWebService;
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExistingFilingSnapshotID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetExistingFilingSnapshotID(string key, int parentID, string companyID, int formID, System.DateTime repDate) {
            object[] results = this.Invoke("GetExistingFilingSnapshotID", new object[] {
                        key,
                        parentID,
                        companyID,
                        formID,
                        repDate});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadFilingSnapshotData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UploadFilingSnapshotData(string key, int parentID, string companyID, int formID, System.DateTime repDate, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] dataset) {
            object[] results = this.Invoke("UploadFilingSnapshotData", new object[] {
                        key,
                        parentID,
                        companyID,
                        formID,
                        repDate,
                        dataset});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ValidateFilingSnapshot", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ValidationResult ValidateFilingSnapshot(string key, int snapshotID, int parentID, string companyID, int strictMode, int formID, System.DateTime repDate) {
            object[] results = this.Invoke("ValidateFilingSnapshot", new object[] {
                        key,
                        snapshotID,
                        parentID,
                        companyID,
                        strictMode,
                        formID,
                        repDate});
            return ((ValidationResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReductionRates", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StateReductionRate[] GetReductionRates(string key, System.DateTime repDate) {
            object[] results = this.Invoke("GetReductionRates", new object[] {
                        key,
                        repDate});
            return ((StateReductionRate[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBusinessNameControlCodesToUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdatedBusinessNameControlCode[] GetBusinessNameControlCodesToUpdate(string key, int snapshotID, int parentID, string companyID, int formID, System.DateTime repDate) {
            object[] results = this.Invoke("GetBusinessNameControlCodesToUpdate", new object[] {
                        key,
                        snapshotID,
                        parentID,
                        companyID,
                        formID,
                        repDate});
            return ((UpdatedBusinessNameControlCode[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBusinessNameControlCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateBusinessNameControlCodes(string key, int snapshotID, int parentID, string companyID, int formID, System.DateTime repDate, UpdatedBusinessNameControlCode[] codes) {
            this.Invoke("UpdateBusinessNameControlCodes", new object[] {
                        key,
                        snapshotID,
                        parentID,
                        companyID,
                        formID,
                        repDate,
                        codes});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BuildAndSubmitFilingSnapshot2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BuildAndSubmitFilingSnapshot2(string key, int snapshotID, int parentID, string companyID, int contactID, int formID, System.DateTime repDate) {
            object[] results = this.Invoke("BuildAndSubmitFilingSnapshot2", new object[] {
                        key,
                        snapshotID,
                        parentID,
                        companyID,
                        contactID,
                        formID,
                        repDate});
            return ((string)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum EFPErrorSeverity {
        Error,
        Warning,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum EFPErrorType {
        Other,
    }
}
