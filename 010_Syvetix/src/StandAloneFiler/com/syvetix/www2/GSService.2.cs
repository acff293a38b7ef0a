using System;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace Syvetix.StandAloneFiler.com.syvetix.www2 {
    using System.Xml.Serialization;

    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private static void AddCompletedHandler<T>(ref T handlers, T value) where T : class {
            T current = handlers;
            T previous;
            do {
                previous = current;
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                current = Interlocked.CompareExchange(ref handlers, combined, previous);
            } while (current != previous);
        }
        
        private static void RemoveCompletedHandler<T>(ref T handlers, T value) where T : class {
            T current = handlers;
            T previous;
            do {
                previous = current;
                T remaining = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                current = Interlocked.CompareExchange(ref handlers, remaining, previous);
            } while (current != previous);
        }
        
        public event GetFormRegistrationInfo2CompletedEventHandler GetFormRegistrationInfo2Completed {
            add { AddCompletedHandler(ref j, value); }
            remove { RemoveCompletedHandler(ref j, value); }
        }
        
        public event FormsUsageRequestCompletedEventHandler FormsUsageRequestCompleted {
            add { AddCompletedHandler(ref k, value); }
            remove { RemoveCompletedHandler(ref k, value); }
        }
        
        public event IsAuthorizedForBinaryStreamCompletedEventHandler IsAuthorizedForBinaryStreamCompleted {
            add { AddCompletedHandler(ref l, value); }
            remove { RemoveCompletedHandler(ref l, value); }
        }
        
        public event GetEmptyEFileInfoCompletedEventHandler GetEmptyEFileInfoCompleted {
            add { AddCompletedHandler(ref m, value); }
            remove { RemoveCompletedHandler(ref m, value); }
        }
        
        public event StoreEFileSubmissionEncrypted2CompletedEventHandler StoreEFileSubmissionEncrypted2Completed {
            add { AddCompletedHandler(ref n, value); }
            remove { RemoveCompletedHandler(ref n, value); }
        }
        
        public event StoreEFileSubmissionEncryptedCompletedEventHandler StoreEFileSubmissionEncryptedCompleted {
            add { AddCompletedHandler(ref p, value); }
            remove { RemoveCompletedHandler(ref p, value); }
        }
        
        public event StoreEFileSubmissionCompletedEventHandler StoreEFileSubmissionCompleted {
            add { AddCompletedHandler(ref q, value); }
            remove { RemoveCompletedHandler(ref q, value); }
        }
        
        public event StoreEFileSubmission2CompletedEventHandler StoreEFileSubmission2Completed {
            add { AddCompletedHandler(ref r, value); }
            remove { RemoveCompletedHandler(ref r, value); }
        }
        
        public event StoreEFileSubmission3CompletedEventHandler StoreEFileSubmission3Completed {
            add { AddCompletedHandler(ref s, value); }
            remove { RemoveCompletedHandler(ref s, value); }
        }
        
        public event SendEFileConfirmation3CompletedEventHandler SendEFileConfirmation3Completed {
            add { AddCompletedHandler(ref t, value); }
            remove { RemoveCompletedHandler(ref t, value); }
        }
        
        public event GetLastEFileSubmissionCompletedEventHandler GetLastEFileSubmissionCompleted {
            add { AddCompletedHandler(ref u, value); }
            remove { RemoveCompletedHandler(ref u, value); }
        }
        
        public event StartServerAppRunningCompletedEventHandler StartServerAppRunningCompleted {
            add { AddCompletedHandler(ref v, value); }
            remove { RemoveCompletedHandler(ref v, value); }
        }
        
        public event GetGenericStatusNewCompletedEventHandler GetGenericStatusNewCompleted {
            add { AddCompletedHandler(ref w, value); }
            remove { RemoveCompletedHandler(ref w, value); }
        }
        
        public event GetGenericEFileStatusCompletedEventHandler GetGenericEFileStatusCompleted {
            add { AddCompletedHandler(ref x, value); }
            remove { RemoveCompletedHandler(ref x, value); }
        }
        
        public event Upload94xSubmissionCompletedEventHandler Upload94xSubmissionCompleted {
            add { AddCompletedHandler(ref y, value); }
            remove { RemoveCompletedHandler(ref y, value); }
        }
        
        public event Cancel94xSubsmissionCompletedEventHandler Cancel94xSubsmissionCompleted {
            add { AddCompletedHandler(ref z, value); }
            remove { RemoveCompletedHandler(ref z, value); }
        }
        
        public event Get94xSubStatusCompletedEventHandler Get94xSubStatusCompleted {
            add { AddCompletedHandler(ref aa, value); }
            remove { RemoveCompletedHandler(ref aa, value); }
        }
        
        public event GetFieldMap401kInfoCompletedEventHandler GetFieldMap401kInfoCompleted {
            add { AddCompletedHandler(ref ab, value); }
            remove { RemoveCompletedHandler(ref ab, value); }
        }
        
        public event GetSupported401kBanksCompletedEventHandler GetSupported401kBanksCompleted {
            add { AddCompletedHandler(ref ac, value); }
            remove { RemoveCompletedHandler(ref ac, value); }
        }
        
        public event GetSupportedNewHireStatesCompletedEventHandler GetSupportedNewHireStatesCompleted {
            add { AddCompletedHandler(ref ad, value); }
            remove { RemoveCompletedHandler(ref ad, value); }
        }
        
        public event GetAgencyInfoCompletedEventHandler GetAgencyInfoCompleted {
            add { AddCompletedHandler(ref ae, value); }
            remove { RemoveCompletedHandler(ref ae, value); }
        }
        
        public event NHrequiresSUTAidCompletedEventHandler NHrequiresSUTAidCompleted {
            add { AddCompletedHandler(ref af, value); }
            remove { RemoveCompletedHandler(ref af, value); }
        }
        
        public event GetNewHireInstructionsFromAbbrevCompletedEventHandler GetNewHireInstructionsFromAbbrevCompleted {
            add { AddCompletedHandler(ref ag, value); }
            remove { RemoveCompletedHandler(ref ag, value); }
        }
        
        public event GetNewHireInstructionsCompletedEventHandler GetNewHireInstructionsCompleted {
            add { AddCompletedHandler(ref ah, value); }
            remove { RemoveCompletedHandler(ref ah, value); }
        }
        
        public event GetEFileURLinfoCompletedEventHandler GetEFileURLinfoCompleted {
            add { AddCompletedHandler(ref ai, value); }
            remove { RemoveCompletedHandler(ref ai, value); }
        }
        
        public event DummyToGetURLinputCompletedEventHandler DummyToGetURLinputCompleted {
            add { AddCompletedHandler(ref aj, value); }
            remove { RemoveCompletedHandler(ref aj, value); }
        }
    }
}
