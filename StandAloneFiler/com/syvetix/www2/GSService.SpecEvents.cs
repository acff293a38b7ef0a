/*
 * Declares the completion events of the GSService SOAP client, one per remote operation, that back
 * its event-based asynchronous calls. When a call such as GetTCCInfoAsync finishes, its private
 * On...OperationCompleted callback checks the matching event here. If there is a subscriber, the
 * callback raises the event with the results, error, cancel flag and user state. Handlers must be
 * attached before the call completes, because a completion with no subscribers is dropped.
 */
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event has its own delegate type, so a handler written for one operation's event
        /// cannot be attached to another's.
        /// </summary>
        public event CancelSubsmissionCompletedEventHandler CancelSubsmissionCompleted;
        
        public event GetSubStatusCompletedEventHandler GetSubStatusCompleted;
        
        public event GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompleted;
        
        public event GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompleted;
        
        public event DebugCompletedEventHandler DebugCompleted;
        
        public event IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompleted;
        
        public event GetLocalCodesCompletedEventHandler GetLocalCodesCompleted;
        
        public event GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompleted;
        
        public event GetLocalityCodesCompletedEventHandler GetLocalityCodesCompleted;
        
        public event GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompleted;
        
        public event GetSpecGroupsCompletedEventHandler GetSpecGroupsCompleted;
        
        /// <summary>
        /// FederalConfiguration3Completed and FederalConfigurationCompleted are separate events, so
        /// a subscriber to one is not notified when the other operation completes.
        /// </summary>
        public event FederalConfiguration3CompletedEventHandler FederalConfiguration3Completed;
        
        public event FederalConfigurationCompletedEventHandler FederalConfigurationCompleted;
        
        public event GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompleted;
        
        public event GetInternetOptionsCompletedEventHandler GetInternetOptionsCompleted;
        
        public event GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompleted;
        
        /// <summary>
        /// Raised by OnGetTCCInfoOperationCompleted after GetTCCInfoAsync finishes, through the
        /// synchronization context that was current when the call started.
        /// </summary>
        public event GetTCCInfoCompletedEventHandler GetTCCInfoCompleted;
        
        public event GetFireTCCCompletedEventHandler GetFireTCCCompleted;
        
        public event Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompleted;
        
        public event Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompleted;
        
        public event GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompleted;
        
        public event GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompleted;
        
        public event GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompleted;
        
        public event GetSpecInfoCompletedEventHandler GetSpecInfoCompleted;
        
        public event GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompleted;
        
        public event GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompleted;
        
        public event GetEPayInformationCompletedEventHandler GetEPayInformationCompleted;
    }
}
