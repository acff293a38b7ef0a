/*
 * Declares more completion events of the GSService proxy class, one for each service operation.
 * They cover form registration and usage, e-file submission storing and status, 94x uploads, 401k
 * field maps and banks, and new hire states, agencies, instructions and URL information. Each
 * event is typed by its own handler delegate named after its operation, so a subscriber hears only
 * about that operation's completion.
 */
using System;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Xml.Serialization;

    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event GetFormRegistrationInfo2CompletedEventHandler GetFormRegistrationInfo2Completed;
        
        public event FormsUsageRequestCompletedEventHandler FormsUsageRequestCompleted;
        
        public event IsAuthorizedForBinaryStreamCompletedEventHandler IsAuthorizedForBinaryStreamCompleted;
        
        public event GetEmptyEFileInfoCompletedEventHandler GetEmptyEFileInfoCompleted;
        
        /// <summary>
        /// The encrypted and plain store operations, and their numbered forms, each complete
        /// through a separate event, so handling one form's completion does not catch another
        /// form's.
        /// </summary>
        public event StoreEFileSubmissionEncrypted2CompletedEventHandler StoreEFileSubmissionEncrypted2Completed;
        
        public event StoreEFileSubmissionEncryptedCompletedEventHandler StoreEFileSubmissionEncryptedCompleted;
        
        public event StoreEFileSubmissionCompletedEventHandler StoreEFileSubmissionCompleted;
        
        public event StoreEFileSubmission2CompletedEventHandler StoreEFileSubmission2Completed;
        
        public event StoreEFileSubmission3CompletedEventHandler StoreEFileSubmission3Completed;
        
        public event SendEFileConfirmation3CompletedEventHandler SendEFileConfirmation3Completed;
        
        public event GetLastEFileSubmissionCompletedEventHandler GetLastEFileSubmissionCompleted;
        
        public event StartServerAppRunningCompletedEventHandler StartServerAppRunningCompleted;
        
        public event GetGenericStatusNewCompletedEventHandler GetGenericStatusNewCompleted;
        
        public event GetGenericEFileStatusCompletedEventHandler GetGenericEFileStatusCompleted;
        
        /// <summary>
        /// Uploading, cancelling and querying 94x submissions complete through three separate
        /// events, each named after its operation.
        /// </summary>
        public event Upload94xSubmissionCompletedEventHandler Upload94xSubmissionCompleted;
        
        public event Cancel94xSubsmissionCompletedEventHandler Cancel94xSubsmissionCompleted;
        
        public event Get94xSubStatusCompletedEventHandler Get94xSubStatusCompleted;
        
        public event GetFieldMap401kInfoCompletedEventHandler GetFieldMap401kInfoCompleted;
        
        public event GetSupported401kBanksCompletedEventHandler GetSupported401kBanksCompleted;
        
        public event GetSupportedNewHireStatesCompletedEventHandler GetSupportedNewHireStatesCompleted;
        
        public event GetAgencyInfoCompletedEventHandler GetAgencyInfoCompleted;
        
        public event NHrequiresSUTAidCompletedEventHandler NHrequiresSUTAidCompleted;
        
        /// <summary>
        /// GetNewHireInstructionsFromAbbrev and GetNewHireInstructions have separate events, so a
        /// handler attached to one is not called when the other finishes.
        /// </summary>
        public event GetNewHireInstructionsFromAbbrevCompletedEventHandler GetNewHireInstructionsFromAbbrevCompleted;
        
        public event GetNewHireInstructionsCompletedEventHandler GetNewHireInstructionsCompleted;
        
        public event GetEFileURLinfoCompletedEventHandler GetEFileURLinfoCompleted;
        
        public event DummyToGetURLinputCompletedEventHandler DummyToGetURLinputCompleted;
    }
}
