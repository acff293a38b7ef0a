/*
 * Further completion events of the GSService SOAP client proxy, one per remote operation, each
 * typed by its own CompletedEventHandler delegate. Because the class is partial, these events
 * belong to the same proxy type as the operation methods in its other parts. A subscriber must
 * therefore attach to the same instance that starts the asynchronous calls.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Field-like event: its backing delegate stays null until the first handler is added with
        /// +=. Any raise must check for null before invoking, and -= removes the handler again.
        /// </summary>
        public event ReportLTInfoCompletedEventHandler ReportLTInfoCompleted;

        public event GetSpecialInfoCompletedEventHandler GetSpecialInfoCompleted;

        public event GetWSGarnishmentRegistrationInfoCompletedEventHandler GetWSGarnishmentRegistrationInfoCompleted;

        public event GetWSGarnishmentRegistrationInfo2CompletedEventHandler GetWSGarnishmentRegistrationInfo2Completed;

        public event GetGarnishmentRulesCompletedEventHandler GetGarnishmentRulesCompleted;

        public event GetGarnishmentFeeRulesCompletedEventHandler GetGarnishmentFeeRulesCompleted;

        public event GetDailyFreqCompletedEventHandler GetDailyFreqCompleted;

        public event GarnishmentSetup2CompletedEventHandler GarnishmentSetup2Completed;

        public event GarnishmentSetupCompletedEventHandler GarnishmentSetupCompleted;

        public event SetGarnishmentsCompletedEventHandler SetGarnishmentsCompleted;

        public event SetGarnishmentFeesCompletedEventHandler SetGarnishmentFeesCompleted;

        public event GetSDUInfoCompletedEventHandler GetSDUInfoCompleted;

        public event GetAllSDUInfoCompletedEventHandler GetAllSDUInfoCompleted;

        public event GetGarTableDescriptionsCompletedEventHandler GetGarTableDescriptionsCompleted;

        public event GetWSSolHistRegistrationInfoCompletedEventHandler GetWSSolHistRegistrationInfoCompleted;

        public event GetAllBriefLocalCodes2CompletedEventHandler GetAllBriefLocalCodes2Completed;

        public event GetAllBriefLocalCodesCompletedEventHandler GetAllBriefLocalCodesCompleted;

        public event AllowGSLBetaRegistrationCompletedEventHandler AllowGSLBetaRegistrationCompleted;

        public event GetGSLocalTaxCodeRowCompletedEventHandler GetGSLocalTaxCodeRowCompleted;

        public event GetGSLocalTaxTableRowsCompletedEventHandler GetGSLocalTaxTableRowsCompleted;

        public event RequestPermissionLocalUpdateCheckCompletedEventHandler RequestPermissionLocalUpdateCheckCompleted;

        public event GetWSGltRegistrationInfo2CompletedEventHandler GetWSGltRegistrationInfo2Completed;

        public event GetWSGltRegistrationInfoCompletedEventHandler GetWSGltRegistrationInfoCompleted;

        public event TKOLocalAbbrCompletedEventHandler TKOLocalAbbrCompleted;

        /// <summary>
        /// A multicast event: attached handlers run in the order they were added. Removing a
        /// handler that was never added leaves the list unchanged.
        /// </summary>
        public event TestConnectionCompletedEventHandler TestConnectionCompleted;
    }
}
