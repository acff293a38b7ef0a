namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GSServiceSoap", Namespace="http://www.syvetix.com/webservices/gsservice/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[][]))]
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public event ReportLTInfoCompletedEventHandler ReportLTInfoCompleted {
            add { bm += value; }
            remove { bm -= value; }
        }

        public event GetSpecialInfoCompletedEventHandler GetSpecialInfoCompleted {
            add { bn += value; }
            remove { bn -= value; }
        }

        public event GetWSGarnishmentRegistrationInfoCompletedEventHandler GetWSGarnishmentRegistrationInfoCompleted {
            add { bo += value; }
            remove { bo -= value; }
        }

        public event GetWSGarnishmentRegistrationInfo2CompletedEventHandler GetWSGarnishmentRegistrationInfo2Completed {
            add { bp += value; }
            remove { bp -= value; }
        }

        public event GetGarnishmentRulesCompletedEventHandler GetGarnishmentRulesCompleted {
            add { bq += value; }
            remove { bq -= value; }
        }

        public event GetGarnishmentFeeRulesCompletedEventHandler GetGarnishmentFeeRulesCompleted {
            add { br += value; }
            remove { br -= value; }
        }

        public event GetDailyFreqCompletedEventHandler GetDailyFreqCompleted {
            add { bs += value; }
            remove { bs -= value; }
        }

        public event GarnishmentSetup2CompletedEventHandler GarnishmentSetup2Completed {
            add { bt += value; }
            remove { bt -= value; }
        }

        public event GarnishmentSetupCompletedEventHandler GarnishmentSetupCompleted {
            add { bu += value; }
            remove { bu -= value; }
        }

        public event SetGarnishmentsCompletedEventHandler SetGarnishmentsCompleted {
            add { bv += value; }
            remove { bv -= value; }
        }

        public event SetGarnishmentFeesCompletedEventHandler SetGarnishmentFeesCompleted {
            add { bw += value; }
            remove { bw -= value; }
        }

        public event GetSDUInfoCompletedEventHandler GetSDUInfoCompleted {
            add { bx += value; }
            remove { bx -= value; }
        }

        public event GetAllSDUInfoCompletedEventHandler GetAllSDUInfoCompleted {
            add { bz += value; }
            remove { bz -= value; }
        }

        public event GetGarTableDescriptionsCompletedEventHandler GetGarTableDescriptionsCompleted {
            add { ca += value; }
            remove { ca -= value; }
        }

        public event GetWSSolHistRegistrationInfoCompletedEventHandler GetWSSolHistRegistrationInfoCompleted {
            add { cb += value; }
            remove { cb -= value; }
        }

        public event GetAllBriefLocalCodes2CompletedEventHandler GetAllBriefLocalCodes2Completed {
            add { cd += value; }
            remove { cd -= value; }
        }

        public event GetAllBriefLocalCodesCompletedEventHandler GetAllBriefLocalCodesCompleted {
            add { ce += value; }
            remove { ce -= value; }
        }

        public event AllowGSLBetaRegistrationCompletedEventHandler AllowGSLBetaRegistrationCompleted {
            add { cf += value; }
            remove { cf -= value; }
        }

        public event GetGSLocalTaxCodeRowCompletedEventHandler GetGSLocalTaxCodeRowCompleted {
            add { cg += value; }
            remove { cg -= value; }
        }

        public event GetGSLocalTaxTableRowsCompletedEventHandler GetGSLocalTaxTableRowsCompleted {
            add { ch += value; }
            remove { ch -= value; }
        }

        public event RequestPermissionLocalUpdateCheckCompletedEventHandler RequestPermissionLocalUpdateCheckCompleted {
            add { cj += value; }
            remove { cj -= value; }
        }

        public event GetWSGltRegistrationInfo2CompletedEventHandler GetWSGltRegistrationInfo2Completed {
            add { ck += value; }
            remove { ck -= value; }
        }

        public event GetWSGltRegistrationInfoCompletedEventHandler GetWSGltRegistrationInfoCompleted {
            add { cl += value; }
            remove { cl -= value; }
        }

        public event TKOLocalAbbrCompletedEventHandler TKOLocalAbbrCompleted {
            add { cm += value; }
            remove { cm -= value; }
        }

        public event TestConnectionCompletedEventHandler TestConnectionCompleted {
            add { cn += value; }
            remove { cn -= value; }
        }
    }
}
