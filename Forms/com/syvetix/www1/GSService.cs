#pragma warning disable 1591

namespace Syvetix.Forms.com.syvetix.www1 {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GSServiceSoap", Namespace="http://www.syvetix.com/webservices/gsservice/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[][]))]
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetFormRegistrationInfo2CompletedEventHandler GetFormRegistrationInfo2Completed {
            add { bs += value; }
            remove { bs -= value; }
        }
        
        /// <remarks/>
        public event FormsUsageRequestCompletedEventHandler FormsUsageRequestCompleted {
            add { bt += value; }
            remove { bt -= value; }
        }
        
        /// <remarks/>
        public event IsAuthorizedForBinaryStreamCompletedEventHandler IsAuthorizedForBinaryStreamCompleted {
            add { bu += value; }
            remove { bu -= value; }
        }
        
        /// <remarks/>
        public event GetEmptyEFileInfoCompletedEventHandler GetEmptyEFileInfoCompleted {
            add { bv += value; }
            remove { bv -= value; }
        }
        
        /// <remarks/>
        public event StoreEFileSubmissionEncrypted2CompletedEventHandler StoreEFileSubmissionEncrypted2Completed {
            add { bw += value; }
            remove { bw -= value; }
        }
        
        /// <remarks/>
        public event StoreEFileSubmissionEncryptedCompletedEventHandler StoreEFileSubmissionEncryptedCompleted {
            add { bx += value; }
            remove { bx -= value; }
        }
        
        /// <remarks/>
        public event StoreEFileSubmissionCompletedEventHandler StoreEFileSubmissionCompleted {
            add { bz += value; }
            remove { bz -= value; }
        }
        
        /// <remarks/>
        public event StoreEFileSubmission2CompletedEventHandler StoreEFileSubmission2Completed {
            add { ca += value; }
            remove { ca -= value; }
        }
        
        /// <remarks/>
        public event StoreEFileSubmission3CompletedEventHandler StoreEFileSubmission3Completed {
            add { cb += value; }
            remove { cb -= value; }
        }
        
        /// <remarks/>
        public event SendEFileConfirmation3CompletedEventHandler SendEFileConfirmation3Completed {
            add { cd += value; }
            remove { cd -= value; }
        }
        
        /// <remarks/>
        public event GetLastEFileSubmissionCompletedEventHandler GetLastEFileSubmissionCompleted {
            add { ce += value; }
            remove { ce -= value; }
        }
        
        /// <remarks/>
        public event StartServerAppRunningCompletedEventHandler StartServerAppRunningCompleted {
            add { cf += value; }
            remove { cf -= value; }
        }
        
        /// <remarks/>
        public event GetGenericStatusNewCompletedEventHandler GetGenericStatusNewCompleted {
            add { cg += value; }
            remove { cg -= value; }
        }
        
        /// <remarks/>
        public event GetGenericEFileStatusCompletedEventHandler GetGenericEFileStatusCompleted {
            add { ch += value; }
            remove { ch -= value; }
        }
        
        /// <remarks/>
        public event Upload94xSubmissionCompletedEventHandler Upload94xSubmissionCompleted {
            add { ci += value; }
            remove { ci -= value; }
        }
        
        /// <remarks/>
        public event Cancel94xSubsmissionCompletedEventHandler Cancel94xSubsmissionCompleted {
            add { cj += value; }
            remove { cj -= value; }
        }
        
        /// <remarks/>
        public event Get94xSubStatusCompletedEventHandler Get94xSubStatusCompleted {
            add { ck += value; }
            remove { ck -= value; }
        }
        
        /// <remarks/>
        public event GetFieldMap401kInfoCompletedEventHandler GetFieldMap401kInfoCompleted {
            add { cl += value; }
            remove { cl -= value; }
        }
        
        /// <remarks/>
        public event GetSupported401kBanksCompletedEventHandler GetSupported401kBanksCompleted {
            add { cm += value; }
            remove { cm -= value; }
        }
        
        /// <remarks/>
        public event GetSupportedNewHireStatesCompletedEventHandler GetSupportedNewHireStatesCompleted {
            add { cn += value; }
            remove { cn -= value; }
        }
        
        /// <remarks/>
        public event GetAgencyInfoCompletedEventHandler GetAgencyInfoCompleted {
            add { co += value; }
            remove { co -= value; }
        }
        
        /// <remarks/>
        public event NHrequiresSUTAidCompletedEventHandler NHrequiresSUTAidCompleted {
            add { cp += value; }
            remove { cp -= value; }
        }
        
        /// <remarks/>
        public event GetNewHireInstructionsFromAbbrevCompletedEventHandler GetNewHireInstructionsFromAbbrevCompleted {
            add { cq += value; }
            remove { cq -= value; }
        }
        
        /// <remarks/>
        public event GetNewHireInstructionsCompletedEventHandler GetNewHireInstructionsCompleted {
            add { cr += value; }
            remove { cr -= value; }
        }
        
        /// <remarks/>
        public event GetEFileURLinfoCompletedEventHandler GetEFileURLinfoCompleted {
            add { cs += value; }
            remove { cs -= value; }
        }
        
        /// <remarks/>
        public event DummyToGetURLinputCompletedEventHandler DummyToGetURLinputCompleted {
            add { ct += value; }
            remove { ct -= value; }
        }
    }
}

#pragma warning restore 1591
