namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Form940Container {
        
        private Form940Info data940Field;
        
        private Form940ReductionInfo data940ReductionsField;
        
        private string companyIDField;
        
        private string companyNameField;
        
        public Form940Info Data940 {
            get {
                return this.data940Field;
            }
            set {
                this.data940Field = value;
            }
        }
        
        public Form940ReductionInfo Data940Reductions {
            get {
                return this.data940ReductionsField;
            }
            set {
                this.data940ReductionsField = value;
            }
        }
        
        public string CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Form940Info))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Form941Info))]
    public partial class Form94xEmployerInfo {
        
        private string eINField;
        
        private string companyNameField;
        
        private string tradeNameField;
        
        private string companyAddressField;
        
        private string companyCityField;
        
        private string companyStateField;
        
        private string companyZipField;
        
        public string EIN {
            get {
                return this.eINField;
            }
            set {
                this.eINField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string TradeName {
            get {
                return this.tradeNameField;
            }
            set {
                this.tradeNameField = value;
            }
        }
        
        public string CompanyAddress {
            get {
                return this.companyAddressField;
            }
            set {
                this.companyAddressField = value;
            }
        }
        
        public string CompanyCity {
            get {
                return this.companyCityField;
            }
            set {
                this.companyCityField = value;
            }
        }
        
        public string CompanyState {
            get {
                return this.companyStateField;
            }
            set {
                this.companyStateField = value;
            }
        }
        
        public string CompanyZip {
            get {
                return this.companyZipField;
            }
            set {
                this.companyZipField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Form940Info : Form94xEmployerInfo {
        
        private System.Nullable<int> filingQuarterField;
        
        private System.Nullable<int> filingYearField;
        
        private System.Nullable<bool> isAmendedField;
        
        private System.Nullable<bool> isSuccessorEmployerField;
        
        private System.Nullable<bool> isNo2011PaymentsField;
        
        private System.Nullable<bool> isBusinessClosedField;
        
        private string line1AField;
        
        private System.Nullable<bool> line1BField;
        
        private System.Nullable<bool> line2Field;
        
        private System.Nullable<decimal> line3Field;
        
        private System.Nullable<decimal> line4Field;
        
        private System.Nullable<bool> line4AField;
        
        private System.Nullable<bool> line4BField;
        
        private System.Nullable<bool> line4CField;
        
        private System.Nullable<bool> line4DField;
        
        private System.Nullable<bool> line4EField;
        
        private System.Nullable<decimal> line5Field;
        
        private System.Nullable<decimal> line7aField;
        
        private System.Nullable<decimal> line7bField;
        
        private System.Nullable<decimal> line7dField;
        
        private System.Nullable<decimal> line9Field;
        
        private System.Nullable<decimal> line10Field;
        
        private System.Nullable<decimal> line11Field;
        
        private System.Nullable<decimal> line12Field;
        
        private System.Nullable<decimal> line13Field;
        
        private System.Nullable<decimal> line14Field;
        
        private System.Nullable<decimal> line15Field;
        
        private System.Nullable<bool> overPaymentSendRefundField;
        
        private System.Nullable<bool> overPaymentApplyToNextReturnField;
        
        private System.Nullable<decimal> line16AField;
        
        private System.Nullable<decimal> line16BField;
        
        private System.Nullable<decimal> line16CField;
        
        private System.Nullable<decimal> line16DField;
        
        private System.Nullable<decimal> line17Field;
        
        private System.Nullable<bool> part6DesigneeIndicatorField;
        
        private string part6DesigneeNameField;
        
        private string part6PhoneField;
        
        private string part6PINField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingQuarter {
            get {
                return this.filingQuarterField;
            }
            set {
                this.filingQuarterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingYear {
            get {
                return this.filingYearField;
            }
            set {
                this.filingYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsAmended {
            get {
                return this.isAmendedField;
            }
            set {
                this.isAmendedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsSuccessorEmployer {
            get {
                return this.isSuccessorEmployerField;
            }
            set {
                this.isSuccessorEmployerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsNo2011Payments {
            get {
                return this.isNo2011PaymentsField;
            }
            set {
                this.isNo2011PaymentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsBusinessClosed {
            get {
                return this.isBusinessClosedField;
            }
            set {
                this.isBusinessClosedField = value;
            }
        }
        
        public string Line1A {
            get {
                return this.line1AField;
            }
            set {
                this.line1AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line1B {
            get {
                return this.line1BField;
            }
            set {
                this.line1BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line2 {
            get {
                return this.line2Field;
            }
            set {
                this.line2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line3 {
            get {
                return this.line3Field;
            }
            set {
                this.line3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line4 {
            get {
                return this.line4Field;
            }
            set {
                this.line4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4A {
            get {
                return this.line4AField;
            }
            set {
                this.line4AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4B {
            get {
                return this.line4BField;
            }
            set {
                this.line4BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4C {
            get {
                return this.line4CField;
            }
            set {
                this.line4CField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4D {
            get {
                return this.line4DField;
            }
            set {
                this.line4DField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4E {
            get {
                return this.line4EField;
            }
            set {
                this.line4EField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5 {
            get {
                return this.line5Field;
            }
            set {
                this.line5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7a {
            get {
                return this.line7aField;
            }
            set {
                this.line7aField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7b {
            get {
                return this.line7bField;
            }
            set {
                this.line7bField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7d {
            get {
                return this.line7dField;
            }
            set {
                this.line7dField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line9 {
            get {
                return this.line9Field;
            }
            set {
                this.line9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line10 {
            get {
                return this.line10Field;
            }
            set {
                this.line10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line11 {
            get {
                return this.line11Field;
            }
            set {
                this.line11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line12 {
            get {
                return this.line12Field;
            }
            set {
                this.line12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line13 {
            get {
                return this.line13Field;
            }
            set {
                this.line13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line14 {
            get {
                return this.line14Field;
            }
            set {
                this.line14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line15 {
            get {
                return this.line15Field;
            }
            set {
                this.line15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OverPaymentSendRefund {
            get {
                return this.overPaymentSendRefundField;
            }
            set {
                this.overPaymentSendRefundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> OverPaymentApplyToNextReturn {
            get {
                return this.overPaymentApplyToNextReturnField;
            }
            set {
                this.overPaymentApplyToNextReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16A {
            get {
                return this.line16AField;
            }
            set {
                this.line16AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16B {
            get {
                return this.line16BField;
            }
            set {
                this.line16BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16C {
            get {
                return this.line16CField;
            }
            set {
                this.line16CField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line16D {
            get {
                return this.line16DField;
            }
            set {
                this.line16DField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17 {
            get {
                return this.line17Field;
            }
            set {
                this.line17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Part6DesigneeIndicator {
            get {
                return this.part6DesigneeIndicatorField;
            }
            set {
                this.part6DesigneeIndicatorField = value;
            }
        }
        
        public string Part6DesigneeName {
            get {
                return this.part6DesigneeNameField;
            }
            set {
                this.part6DesigneeNameField = value;
            }
        }
        
        public string Part6Phone {
            get {
                return this.part6PhoneField;
            }
            set {
                this.part6PhoneField = value;
            }
        }
        
        public string Part6PIN {
            get {
                return this.part6PINField;
            }
            set {
                this.part6PINField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdatedBusinessNameControlCode {
        
        private string companyIDField;
        
        private string companyNameField;
        
        private string businessNameControlCodeField;
        
        public string CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string BusinessNameControlCode {
            get {
                return this.businessNameControlCodeField;
            }
            set {
                this.businessNameControlCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EFPTotal {
        
        private string totalNameField;
        
        private object valueField;
        
        public string TotalName {
            get {
                return this.totalNameField;
            }
            set {
                this.totalNameField = value;
            }
        }
        
        public object Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EFPError {
        
        private string companyIDField;
        
        private string employeeIDField;
        
        private string dataColumnField;
        
        private EFPErrorSeverity severityField;
        
        private EFPErrorType errorTypeField;
        
        private string messageField;
        
        private string errorCodeField;
        
        private string friendlyWhoField;
        
        public string CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string EmployeeID {
            get {
                return this.employeeIDField;
            }
            set {
                this.employeeIDField = value;
            }
        }
        
        public string DataColumn {
            get {
                return this.dataColumnField;
            }
            set {
                this.dataColumnField = value;
            }
        }
        
        public EFPErrorSeverity Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        public EFPErrorType ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public string ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string FriendlyWho {
            get {
                return this.friendlyWhoField;
            }
            set {
                this.friendlyWhoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidationResult {
        
        private EFPError[] errorsField;
        
        private EFPTotal[] totalsField;
        
        public EFPError[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        public EFPTotal[] Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StateReductionRate {
        
        private string stateField;
        
        private decimal reductionRateField;
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public decimal ReductionRate {
            get {
                return this.reductionRateField;
            }
            set {
                this.reductionRateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Form941Container {
        
        private Form941Info data941Field;
        
        private Form941ScheduleBInfo dataScheduleBField;
        
        private string companyIDField;
        
        private string companyNameField;
        
        public Form941Info Data941 {
            get {
                return this.data941Field;
            }
            set {
                this.data941Field = value;
            }
        }
        
        public Form941ScheduleBInfo DataScheduleB {
            get {
                return this.dataScheduleBField;
            }
            set {
                this.dataScheduleBField = value;
            }
        }
        
        public string CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Form941Info : Form94xEmployerInfo {
        
        private System.Nullable<int> filingQuarterField;
        
        private System.Nullable<int> filingYearField;
        
        private System.Nullable<int> line1Field;
        
        private System.Nullable<decimal> line2Field;
        
        private System.Nullable<decimal> line3Field;
        
        private System.Nullable<bool> line4Field;
        
        private System.Nullable<decimal> line5AColumn1Field;
        
        private System.Nullable<decimal> line5BColumn1Field;
        
        private System.Nullable<decimal> line5CColumn1Field;
        
        private System.Nullable<decimal> line5EField;
        
        private System.Nullable<decimal> line7Field;
        
        private System.Nullable<decimal> line8Field;
        
        private System.Nullable<decimal> line9Field;
        
        private System.Nullable<decimal> line11Field;
        
        private System.Nullable<decimal> line12AField;
        
        private System.Nullable<int> line12BField;
        
        private System.Nullable<bool> line15ApplyToNextReturnField;
        
        private System.Nullable<bool> line15SendRefundField;
        
        private string line16Field;
        
        private System.Nullable<bool> line17WasLine10Under2500Field;
        
        private System.Nullable<bool> line17MonthlyDepositorField;
        
        private System.Nullable<decimal> line17MonthlyDepositorMonth1Field;
        
        private System.Nullable<decimal> line17MonthlyDepositorMonth2Field;
        
        private System.Nullable<decimal> line17MonthlyDepositorMonth3Field;
        
        private System.Nullable<bool> line17SemiWeeklyDepositorField;
        
        private System.Nullable<bool> line18StoppedPayingWagesField;
        
        private System.Nullable<System.DateTime> line18DateStoppedPayingWagesField;
        
        private System.Nullable<bool> line19Field;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingQuarter {
            get {
                return this.filingQuarterField;
            }
            set {
                this.filingQuarterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingYear {
            get {
                return this.filingYearField;
            }
            set {
                this.filingYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Line1 {
            get {
                return this.line1Field;
            }
            set {
                this.line1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line2 {
            get {
                return this.line2Field;
            }
            set {
                this.line2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line3 {
            get {
                return this.line3Field;
            }
            set {
                this.line3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line4 {
            get {
                return this.line4Field;
            }
            set {
                this.line4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5AColumn1 {
            get {
                return this.line5AColumn1Field;
            }
            set {
                this.line5AColumn1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5BColumn1 {
            get {
                return this.line5BColumn1Field;
            }
            set {
                this.line5BColumn1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5CColumn1 {
            get {
                return this.line5CColumn1Field;
            }
            set {
                this.line5CColumn1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line5E {
            get {
                return this.line5EField;
            }
            set {
                this.line5EField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line7 {
            get {
                return this.line7Field;
            }
            set {
                this.line7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line8 {
            get {
                return this.line8Field;
            }
            set {
                this.line8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line9 {
            get {
                return this.line9Field;
            }
            set {
                this.line9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line11 {
            get {
                return this.line11Field;
            }
            set {
                this.line11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line12A {
            get {
                return this.line12AField;
            }
            set {
                this.line12AField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Line12B {
            get {
                return this.line12BField;
            }
            set {
                this.line12BField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line15ApplyToNextReturn {
            get {
                return this.line15ApplyToNextReturnField;
            }
            set {
                this.line15ApplyToNextReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line15SendRefund {
            get {
                return this.line15SendRefundField;
            }
            set {
                this.line15SendRefundField = value;
            }
        }
        
        public string Line16 {
            get {
                return this.line16Field;
            }
            set {
                this.line16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line17WasLine10Under2500 {
            get {
                return this.line17WasLine10Under2500Field;
            }
            set {
                this.line17WasLine10Under2500Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line17MonthlyDepositor {
            get {
                return this.line17MonthlyDepositorField;
            }
            set {
                this.line17MonthlyDepositorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17MonthlyDepositorMonth1 {
            get {
                return this.line17MonthlyDepositorMonth1Field;
            }
            set {
                this.line17MonthlyDepositorMonth1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17MonthlyDepositorMonth2 {
            get {
                return this.line17MonthlyDepositorMonth2Field;
            }
            set {
                this.line17MonthlyDepositorMonth2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Line17MonthlyDepositorMonth3 {
            get {
                return this.line17MonthlyDepositorMonth3Field;
            }
            set {
                this.line17MonthlyDepositorMonth3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line17SemiWeeklyDepositor {
            get {
                return this.line17SemiWeeklyDepositorField;
            }
            set {
                this.line17SemiWeeklyDepositorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line18StoppedPayingWages {
            get {
                return this.line18StoppedPayingWagesField;
            }
            set {
                this.line18StoppedPayingWagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Line18DateStoppedPayingWages {
            get {
                return this.line18DateStoppedPayingWagesField;
            }
            set {
                this.line18DateStoppedPayingWagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Line19 {
            get {
                return this.line19Field;
            }
            set {
                this.line19Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Form941ScheduleBInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Form940ReductionInfo))]
    public partial class Form94xScheduleEmployerInfo {
        
        private string eINField;
        
        private string companyNameField;
        
        public string EIN {
            get {
                return this.eINField;
            }
            set {
                this.eINField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Form941ScheduleBInfo : Form94xScheduleEmployerInfo {
        
        private System.Nullable<int> filingYearField;
        
        private System.Nullable<int> filingQuarterField;
        
        private ScheduleBHelper[] month1LiabilityEntriesField;
        
        private ScheduleBHelper[] month2LiabilityEntriesField;
        
        private ScheduleBHelper[] month3LiabilityEntriesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingYear {
            get {
                return this.filingYearField;
            }
            set {
                this.filingYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FilingQuarter {
            get {
                return this.filingQuarterField;
            }
            set {
                this.filingQuarterField = value;
            }
        }
        
        public ScheduleBHelper[] Month1LiabilityEntries {
            get {
                return this.month1LiabilityEntriesField;
            }
            set {
                this.month1LiabilityEntriesField = value;
            }
        }
        
        public ScheduleBHelper[] Month2LiabilityEntries {
            get {
                return this.month2LiabilityEntriesField;
            }
            set {
                this.month2LiabilityEntriesField = value;
            }
        }
        
        public ScheduleBHelper[] Month3LiabilityEntries {
            get {
                return this.month3LiabilityEntriesField;
            }
            set {
                this.month3LiabilityEntriesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ScheduleBHelper {
        
        private int dayField;
        
        private System.Nullable<decimal> liabilityAmountField;
        
        public int Day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> LiabilityAmount {
            get {
                return this.liabilityAmountField;
            }
            set {
                this.liabilityAmountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Form940ReductionInfo : Form94xScheduleEmployerInfo {
        
        private ReductionDetail[] reductionListField;
        
        private System.Nullable<decimal> totalCreditReductionField;
        
        public ReductionDetail[] ReductionList {
            get {
                return this.reductionListField;
            }
            set {
                this.reductionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalCreditReduction {
            get {
                return this.totalCreditReductionField;
            }
            set {
                this.totalCreditReductionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ReductionDetail {
        
        private string stateField;
        
        private System.Nullable<decimal> rateField;
        
        private System.Nullable<decimal> taxableWagesField;
        
        private System.Nullable<decimal> reductionAmountField;
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TaxableWages {
            get {
                return this.taxableWagesField;
            }
            set {
                this.taxableWagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ReductionAmount {
            get {
                return this.reductionAmountField;
            }
            set {
                this.reductionAmountField = value;
            }
        }
    }
}
