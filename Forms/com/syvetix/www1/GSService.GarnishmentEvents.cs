/*
 * Declares twenty-six completion events on the GSService SOAP client class, which derives from
 * SoapHttpClientProtocol. Each event is backed by a private delegate field and has hand-written
 * add and remove accessors. Every accessor follows the same lock-free pattern. It takes a snapshot
 * of the field and builds a new multicast delegate with Delegate.Combine or Delegate.Remove. It
 * then publishes that delegate with Interlocked.CompareExchange only if the field still holds the
 * snapshot, and retries otherwise. Because delegates are immutable, a subscriber list is never
 * edited in place, so concurrent subscribe and unsubscribe calls on different threads cannot lose
 * each other's changes.
 */
namespace Syvetix.Forms.com.syvetix.www1 {
    
    
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Holds the current subscriber list for ReportLTInfoCompleted as one multicast delegate,
        /// and null means nobody is subscribed. The accessors below never mutate it; they only
        /// replace it with a whole new delegate through CompareExchange. Code that has copied the
        /// reference therefore keeps a stable list, and the same holds for every field declared
        /// after it.
        /// </summary>
        private ReportLTInfoCompletedEventHandler ReportLTInfoCompletedEvent;
        
        private GetSpecialInfoCompletedEventHandler GetSpecialInfoCompletedEvent;
        
        private GetWSGarnishmentRegistrationInfoCompletedEventHandler GetWSGarnishmentRegistrationInfoCompletedEvent;
        
        private GetWSGarnishmentRegistrationInfo2CompletedEventHandler GetWSGarnishmentRegistrationInfo2CompletedEvent;
        
        private GetGarnishmentRulesCompletedEventHandler GetGarnishmentRulesCompletedEvent;
        
        private GetGarnishmentFeeRulesCompletedEventHandler GetGarnishmentFeeRulesCompletedEvent;
        
        private GetDailyFreqCompletedEventHandler GetDailyFreqCompletedEvent;
        
        private GarnishmentSetup2CompletedEventHandler GarnishmentSetup2CompletedEvent;
        
        private GarnishmentSetupCompletedEventHandler GarnishmentSetupCompletedEvent;
        
        private SetGarnishmentsCompletedEventHandler SetGarnishmentsCompletedEvent;
        
        private SetGarnishmentFeesCompletedEventHandler SetGarnishmentFeesCompletedEvent;
        
        private GetSDUInfoCompletedEventHandler GetSDUInfoCompletedEvent;
        
        private GetAllSDUInfoCompletedEventHandler GetAllSDUInfoCompletedEvent;
        
        private GetGarTableDescriptionsCompletedEventHandler GetGarTableDescriptionsCompletedEvent;
        
        private GetWSSolHistRegistrationInfoCompletedEventHandler GetWSSolHistRegistrationInfoCompletedEvent;
        
        private GetAllBriefLocalCodes2CompletedEventHandler GetAllBriefLocalCodes2CompletedEvent;
        
        private GetAllBriefLocalCodesCompletedEventHandler GetAllBriefLocalCodesCompletedEvent;
        
        private AllowGSLBetaRegistrationCompletedEventHandler AllowGSLBetaRegistrationCompletedEvent;
        
        private GetGSLocalTaxCodeRowCompletedEventHandler GetGSLocalTaxCodeRowCompletedEvent;
        
        private GetGSLocalTaxTableRowsCompletedEventHandler GetGSLocalTaxTableRowsCompletedEvent;
        
        private RequestPermissionLocalUpdateCheckCompletedEventHandler RequestPermissionLocalUpdateCheckCompletedEvent;
        
        private GetWSGltRegistrationInfo2CompletedEventHandler GetWSGltRegistrationInfo2CompletedEvent;
        
        private GetWSGltRegistrationInfoCompletedEventHandler GetWSGltRegistrationInfoCompletedEvent;
        
        private TKOLocalAbbrCompletedEventHandler TKOLocalAbbrCompletedEvent;
        
        private TestConnectionCompletedEventHandler TestConnectionCompletedEvent;
        
        private SubmitMegaVoyeurCompletedEventHandler SubmitMegaVoyeurCompletedEvent;
        
        public event ReportLTInfoCompletedEventHandler ReportLTInfoCompleted {
            add {
                // Takes a snapshot of the field. A plain read is enough here, because the
                // CompareExchange below refuses the write if the field has moved on since this
                // read.
                ReportLTInfoCompletedEventHandler i = this.ReportLTInfoCompletedEvent;
                ReportLTInfoCompletedEventHandler u;
                do {
                    // u is the comparand for this attempt. It is both the list the new delegate is
                    // built from and the value the field must still hold for the swap to succeed.
                    u = i;
                    // Combine returns a fresh delegate whose invocation list is u's handlers
                    // followed by value's, so handlers run in subscription order and u itself is
                    // left unchanged. The cast is needed because Combine returns the base Delegate
                    // type.
                    ReportLTInfoCompletedEventHandler e = (ReportLTInfoCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // Returns the value the field held just before the call, so i equals u exactly
                    // when e was stored. Any other result means another thread changed the field
                    // first, and the loop retries from that newer list.
                    i = System.Threading.Interlocked.CompareExchange(ref this.ReportLTInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                ReportLTInfoCompletedEventHandler i = this.ReportLTInfoCompletedEvent;
                ReportLTInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Remove drops the last occurrence of value's invocation list from u. If value
                    // is not in the list, the result is u itself. If nothing is left, the result
                    // is null, which returns the event to its no-subscriber state.
                    ReportLTInfoCompletedEventHandler e = (ReportLTInfoCompletedEventHandler)(System.Delegate.Remove(u, value));
                    // If value was not subscribed, e is the same reference as u, so this call
                    // stores the unchanged list and the loop ends on its first pass.
                    i = System.Threading.Interlocked.CompareExchange(ref this.ReportLTInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetSpecialInfoCompletedEventHandler GetSpecialInfoCompleted {
            add {
                GetSpecialInfoCompletedEventHandler i = this.GetSpecialInfoCompletedEvent;
                GetSpecialInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Worked case: the field holds A, and two threads add B and C at the same
                    // moment. Both read A; the first thread swaps in A+B and leaves the loop.
                    GetSpecialInfoCompletedEventHandler e = (GetSpecialInfoCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // The second thread's CompareExchange now sees A+B rather than A, so it writes
                    // nothing and returns A+B. The loop then rebuilds from A+B and stores A+B+C,
                    // so neither subscription is lost.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetSpecialInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetSpecialInfoCompletedEventHandler i = this.GetSpecialInfoCompletedEvent;
                GetSpecialInfoCompletedEventHandler u;
                do {
                    u = i;
                    // A removal racing with an add on this event is ordered by the swap as well.
                    // Whichever change lands first, the other retries against the list it
                    // produced.
                    GetSpecialInfoCompletedEventHandler e = (GetSpecialInfoCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetSpecialInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetWSGarnishmentRegistrationInfoCompletedEventHandler GetWSGarnishmentRegistrationInfoCompleted {
            add {
                GetWSGarnishmentRegistrationInfoCompletedEventHandler i = this.GetWSGarnishmentRegistrationInfoCompletedEvent;
                GetWSGarnishmentRegistrationInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Adding null leaves the list as it is. Combine with a null second argument
                    // returns u, so the swap rewrites the same reference and the add has no
                    // effect.
                    GetWSGarnishmentRegistrationInfoCompletedEventHandler e = (GetWSGarnishmentRegistrationInfoCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGarnishmentRegistrationInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetWSGarnishmentRegistrationInfoCompletedEventHandler i = this.GetWSGarnishmentRegistrationInfoCompletedEvent;
                GetWSGarnishmentRegistrationInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Removing from a field that is still null yields null. Unsubscribing from an
                    // event that has no subscribers therefore stores null again without error.
                    GetWSGarnishmentRegistrationInfoCompletedEventHandler e = (GetWSGarnishmentRegistrationInfoCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGarnishmentRegistrationInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }

        public event GetWSGarnishmentRegistrationInfo2CompletedEventHandler GetWSGarnishmentRegistrationInfo2Completed
        {
            add {
                GetWSGarnishmentRegistrationInfo2CompletedEventHandler i = this.GetWSGarnishmentRegistrationInfo2CompletedEvent;
                GetWSGarnishmentRegistrationInfo2CompletedEventHandler u;
                do {
                    u = i;
                    // Subscribing the same handler twice puts it in the list twice, so it is
                    // invoked once per subscription whenever the combined delegate is called.
                    GetWSGarnishmentRegistrationInfo2CompletedEventHandler e = (GetWSGarnishmentRegistrationInfo2CompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGarnishmentRegistrationInfo2CompletedEvent, e, u);
                }
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetWSGarnishmentRegistrationInfo2CompletedEventHandler i = this.GetWSGarnishmentRegistrationInfo2CompletedEvent;
                GetWSGarnishmentRegistrationInfo2CompletedEventHandler u;
                do {
                    u = i;
                    // Worked case: with A+B+A subscribed, removing A takes off the later A and
                    // leaves A+B. A second removal of A then leaves B.
                    GetWSGarnishmentRegistrationInfo2CompletedEventHandler e = (GetWSGarnishmentRegistrationInfo2CompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGarnishmentRegistrationInfo2CompletedEvent, e, u);
                }
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetGarnishmentRulesCompletedEventHandler GetGarnishmentRulesCompleted {
            add {
                // Each event field is read and swapped on its own. Contention on this event never
                // forces a retry in any other event's accessors.
                GetGarnishmentRulesCompletedEventHandler i = this.GetGarnishmentRulesCompletedEvent;
                GetGarnishmentRulesCompletedEventHandler u;
                do {
                    u = i;
                    GetGarnishmentRulesCompletedEventHandler e = (GetGarnishmentRulesCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGarnishmentRulesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetGarnishmentRulesCompletedEventHandler i = this.GetGarnishmentRulesCompletedEvent;
                GetGarnishmentRulesCompletedEventHandler u;
                do {
                    u = i;
                    // Remove matches by delegate equality, which means the same method on the same
                    // target object. An unsubscription must therefore pass a delegate equal to the
                    // one that was added.
                    GetGarnishmentRulesCompletedEventHandler e = (GetGarnishmentRulesCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGarnishmentRulesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetGarnishmentFeeRulesCompletedEventHandler GetGarnishmentFeeRulesCompleted {
            add {
                GetGarnishmentFeeRulesCompletedEventHandler i = this.GetGarnishmentFeeRulesCompletedEvent;
                GetGarnishmentFeeRulesCompletedEventHandler u;
                do {
                    u = i;
                    GetGarnishmentFeeRulesCompletedEventHandler e = (GetGarnishmentFeeRulesCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // The loop test uses ReferenceEquals because CompareExchange decides by
                    // reference, not by the delegates' value equality. Only an identical instance
                    // proves that the write happened.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGarnishmentFeeRulesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetGarnishmentFeeRulesCompletedEventHandler i = this.GetGarnishmentFeeRulesCompletedEvent;
                GetGarnishmentFeeRulesCompletedEventHandler u;
                do {
                    u = i;
                    // When value is itself a multicast delegate, Remove looks for its whole
                    // invocation list as one contiguous run in u and removes the last such run. A
                    // partial match removes nothing.
                    GetGarnishmentFeeRulesCompletedEventHandler e = (GetGarnishmentFeeRulesCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGarnishmentFeeRulesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetDailyFreqCompletedEventHandler GetDailyFreqCompleted {
            add {
                // No lock is taken in these accessors, so a thread adding or removing here never
                // blocks; at most it is made to retry.
                GetDailyFreqCompletedEventHandler i = this.GetDailyFreqCompletedEvent;
                GetDailyFreqCompletedEventHandler u;
                do {
                    u = i;
                    GetDailyFreqCompletedEventHandler e = (GetDailyFreqCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // A retry happens only because some other thread's write to this field
                    // succeeded in the meantime, so each pass of the loop marks progress by some
                    // thread.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetDailyFreqCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetDailyFreqCompletedEventHandler i = this.GetDailyFreqCompletedEvent;
                GetDailyFreqCompletedEventHandler u;
                do {
                    u = i;
                    // A thread that copied the field before this swap still holds the old list. A
                    // handler may therefore run once more after its removal has been stored.
                    GetDailyFreqCompletedEventHandler e = (GetDailyFreqCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetDailyFreqCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GarnishmentSetup2CompletedEventHandler GarnishmentSetup2Completed {
            add {
                GarnishmentSetup2CompletedEventHandler i = this.GarnishmentSetup2CompletedEvent;
                GarnishmentSetup2CompletedEventHandler u;
                do {
                    u = i;
                    // The cast back to GarnishmentSetup2CompletedEventHandler succeeds, since both
                    // arguments have that type and Combine returns a delegate of the same type.
                    GarnishmentSetup2CompletedEventHandler e = (GarnishmentSetup2CompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GarnishmentSetup2CompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GarnishmentSetup2CompletedEventHandler i = this.GarnishmentSetup2CompletedEvent;
                GarnishmentSetup2CompletedEventHandler u;
                do {
                    u = i;
                    // If value is null, Remove returns u unchanged, so a null unsubscription is
                    // ignored in the same way as a null subscription.
                    GarnishmentSetup2CompletedEventHandler e = (GarnishmentSetup2CompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GarnishmentSetup2CompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GarnishmentSetupCompletedEventHandler GarnishmentSetupCompleted {
            add {
                // This read can be stale the moment it is taken. Correctness rests on the
                // comparison inside CompareExchange, not on this read.
                GarnishmentSetupCompletedEventHandler i = this.GarnishmentSetupCompletedEvent;
                GarnishmentSetupCompletedEventHandler u;
                do {
                    u = i;
                    // For an event with no subscribers, u is null and Combine returns value
                    // itself. The first subscriber's delegate then becomes the field without being
                    // wrapped.
                    GarnishmentSetupCompletedEventHandler e = (GarnishmentSetupCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GarnishmentSetupCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GarnishmentSetupCompletedEventHandler i = this.GarnishmentSetupCompletedEvent;
                GarnishmentSetupCompletedEventHandler u;
                do {
                    u = i;
                    // Removing the only subscriber returns null rather than an empty delegate, so
                    // a null field always stands for no subscribers.
                    GarnishmentSetupCompletedEventHandler e = (GarnishmentSetupCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GarnishmentSetupCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event SetGarnishmentsCompletedEventHandler SetGarnishmentsCompleted {
            add {
                SetGarnishmentsCompletedEventHandler i = this.SetGarnishmentsCompletedEvent;
                SetGarnishmentsCompletedEventHandler u;
                do {
                    u = i;
                    // Worked case: the field holds A+B, one thread removes A, and another adds C.
                    // If the removal lands first, the field becomes B and the add retries and
                    // stores B+C. The other order gives A+B+C and then B+C. Both orders end with
                    // B+C.
                    SetGarnishmentsCompletedEventHandler e = (SetGarnishmentsCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.SetGarnishmentsCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                SetGarnishmentsCompletedEventHandler i = this.SetGarnishmentsCompletedEvent;
                SetGarnishmentsCompletedEventHandler u;
                do {
                    u = i;
                    SetGarnishmentsCompletedEventHandler e = (SetGarnishmentsCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.SetGarnishmentsCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event SetGarnishmentFeesCompletedEventHandler SetGarnishmentFeesCompleted {
            add {
                SetGarnishmentFeesCompletedEventHandler i = this.SetGarnishmentFeesCompletedEvent;
                SetGarnishmentFeesCompletedEventHandler u;
                do {
                    u = i;
                    // Combine allocates a new delegate on every attempt, retries included. The
                    // ones whose swap failed are simply dropped, and the list in the field is
                    // never touched by a failed attempt.
                    SetGarnishmentFeesCompletedEventHandler e = (SetGarnishmentFeesCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.SetGarnishmentFeesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                SetGarnishmentFeesCompletedEventHandler i = this.SetGarnishmentFeesCompletedEvent;
                SetGarnishmentFeesCompletedEventHandler u;
                do {
                    u = i;
                    // Removal builds its candidate from the snapshot u, never from a second read
                    // of the field. This prevents a concurrent change made between two reads from
                    // being overwritten.
                    SetGarnishmentFeesCompletedEventHandler e = (SetGarnishmentFeesCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.SetGarnishmentFeesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetSDUInfoCompletedEventHandler GetSDUInfoCompleted {
            add {
                GetSDUInfoCompletedEventHandler i = this.GetSDUInfoCompletedEvent;
                GetSDUInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Building e from u, rather than from a fresh read, keeps the swap consistent:
                    // the list that is compared is exactly the list that was extended.
                    GetSDUInfoCompletedEventHandler e = (GetSDUInfoCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetSDUInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetSDUInfoCompletedEventHandler i = this.GetSDUInfoCompletedEvent;
                GetSDUInfoCompletedEventHandler u;
                do {
                    u = i;
                    // After a failed swap, i already holds the field's newer value, so the next
                    // pass needs no extra read of the field.
                    GetSDUInfoCompletedEventHandler e = (GetSDUInfoCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetSDUInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetAllSDUInfoCompletedEventHandler GetAllSDUInfoCompleted {
            add {
                GetAllSDUInfoCompletedEventHandler i = this.GetAllSDUInfoCompletedEvent;
                GetAllSDUInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Worked case of ordering: with A+B subscribed, removing A and then adding it
                    // again gives B+A. Re-subscribing therefore moves a handler to the end of the
                    // invocation order.
                    GetAllSDUInfoCompletedEventHandler e = (GetAllSDUInfoCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetAllSDUInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetAllSDUInfoCompletedEventHandler i = this.GetAllSDUInfoCompletedEvent;
                GetAllSDUInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Removing a handler that occurs once in the middle, such as B from A+B+C,
                    // yields A+C, and the remaining handlers keep their order.
                    GetAllSDUInfoCompletedEventHandler e = (GetAllSDUInfoCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetAllSDUInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetGarTableDescriptionsCompletedEventHandler GetGarTableDescriptionsCompleted {
            add {
                GetGarTableDescriptionsCompletedEventHandler i = this.GetGarTableDescriptionsCompletedEvent;
                GetGarTableDescriptionsCompletedEventHandler u;
                do {
                    u = i;
                    // If value is a multicast delegate, all of its handlers are appended after u's
                    // handlers as one block, in their own order.
                    GetGarTableDescriptionsCompletedEventHandler e = (GetGarTableDescriptionsCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGarTableDescriptionsCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetGarTableDescriptionsCompletedEventHandler i = this.GetGarTableDescriptionsCompletedEvent;
                GetGarTableDescriptionsCompletedEventHandler u;
                do {
                    u = i;
                    GetGarTableDescriptionsCompletedEventHandler e = (GetGarTableDescriptionsCompletedEventHandler)(System.Delegate.Remove(u, value));
                    // CompareExchange is an interlocked operation with a full memory barrier. The
                    // published list therefore becomes visible to other threads without the field
                    // being declared volatile.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGarTableDescriptionsCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetWSSolHistRegistrationInfoCompletedEventHandler GetWSSolHistRegistrationInfoCompleted {
            add {
                GetWSSolHistRegistrationInfoCompletedEventHandler i = this.GetWSSolHistRegistrationInfoCompletedEvent;
                GetWSSolHistRegistrationInfoCompletedEventHandler u;
                do {
                    u = i;
                    GetWSSolHistRegistrationInfoCompletedEventHandler e = (GetWSSolHistRegistrationInfoCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // There is no limit on how many handlers may be attached; each successful add
                    // lengthens the invocation list by value's handler count.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSSolHistRegistrationInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetWSSolHistRegistrationInfoCompletedEventHandler i = this.GetWSSolHistRegistrationInfoCompletedEvent;
                GetWSSolHistRegistrationInfoCompletedEventHandler u;
                do {
                    u = i;
                    GetWSSolHistRegistrationInfoCompletedEventHandler e = (GetWSSolHistRegistrationInfoCompletedEventHandler)(System.Delegate.Remove(u, value));
                    // The same compare-and-swap guards removal, so an unsubscription that races
                    // with a subscription on this event cannot undo it.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSSolHistRegistrationInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetAllBriefLocalCodes2CompletedEventHandler GetAllBriefLocalCodes2Completed {
            add {
                GetAllBriefLocalCodes2CompletedEventHandler i = this.GetAllBriefLocalCodes2CompletedEvent;
                GetAllBriefLocalCodes2CompletedEventHandler u;
                do {
                    u = i;
                    // Combine never changes u. Even when this attempt fails, the list other
                    // threads see stays the one they last stored.
                    GetAllBriefLocalCodes2CompletedEventHandler e = (GetAllBriefLocalCodes2CompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetAllBriefLocalCodes2CompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetAllBriefLocalCodes2CompletedEventHandler i = this.GetAllBriefLocalCodes2CompletedEvent;
                GetAllBriefLocalCodes2CompletedEventHandler u;
                do {
                    u = i;
                    GetAllBriefLocalCodes2CompletedEventHandler e = (GetAllBriefLocalCodes2CompletedEventHandler)(System.Delegate.Remove(u, value));
                    // Worked case: the field holds A+B and two threads both remove B. The first
                    // stores A. The second fails its swap, retries against A, finds no B and
                    // stores A again unchanged.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetAllBriefLocalCodes2CompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetAllBriefLocalCodesCompletedEventHandler GetAllBriefLocalCodesCompleted {
            add {
                GetAllBriefLocalCodesCompletedEventHandler i = this.GetAllBriefLocalCodesCompletedEvent;
                GetAllBriefLocalCodesCompletedEventHandler u;
                do {
                    u = i;
                    GetAllBriefLocalCodesCompletedEventHandler e = (GetAllBriefLocalCodesCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // A successful swap is the only point at which the subscription takes effect.
                    // Until then the handler is absent from the list any reader can see.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetAllBriefLocalCodesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                // This is the same snapshot read as in the add accessor. The field may already
                // differ by the time Remove runs, and the swap then detects that.
                GetAllBriefLocalCodesCompletedEventHandler i = this.GetAllBriefLocalCodesCompletedEvent;
                GetAllBriefLocalCodesCompletedEventHandler u;
                do {
                    u = i;
                    GetAllBriefLocalCodesCompletedEventHandler e = (GetAllBriefLocalCodesCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetAllBriefLocalCodesCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event AllowGSLBetaRegistrationCompletedEventHandler AllowGSLBetaRegistrationCompleted {
            add {
                AllowGSLBetaRegistrationCompletedEventHandler i = this.AllowGSLBetaRegistrationCompletedEvent;
                AllowGSLBetaRegistrationCompletedEventHandler u;
                do {
                    u = i;
                    // value is the handler passed with +=, and e is the candidate list that will
                    // replace the field if the swap succeeds.
                    AllowGSLBetaRegistrationCompletedEventHandler e = (AllowGSLBetaRegistrationCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.AllowGSLBetaRegistrationCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                AllowGSLBetaRegistrationCompletedEventHandler i = this.AllowGSLBetaRegistrationCompletedEvent;
                AllowGSLBetaRegistrationCompletedEventHandler u;
                do {
                    u = i;
                    // value is the handler passed with -=. If it was never added, the list comes
                    // back unchanged and the call has no effect.
                    AllowGSLBetaRegistrationCompletedEventHandler e = (AllowGSLBetaRegistrationCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.AllowGSLBetaRegistrationCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetGSLocalTaxCodeRowCompletedEventHandler GetGSLocalTaxCodeRowCompleted {
            add {
                GetGSLocalTaxCodeRowCompletedEventHandler i = this.GetGSLocalTaxCodeRowCompletedEvent;
                GetGSLocalTaxCodeRowCompletedEventHandler u;
                do {
                    u = i;
                    GetGSLocalTaxCodeRowCompletedEventHandler e = (GetGSLocalTaxCodeRowCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // The generic reference overload of CompareExchange is used here, so e, u and
                    // the field keep their exact delegate type and need no further cast.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGSLocalTaxCodeRowCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetGSLocalTaxCodeRowCompletedEventHandler i = this.GetGSLocalTaxCodeRowCompletedEvent;
                GetGSLocalTaxCodeRowCompletedEventHandler u;
                do {
                    u = i;
                    GetGSLocalTaxCodeRowCompletedEventHandler e = (GetGSLocalTaxCodeRowCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGSLocalTaxCodeRowCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetGSLocalTaxTableRowsCompletedEventHandler GetGSLocalTaxTableRowsCompleted {
            add {
                GetGSLocalTaxTableRowsCompletedEventHandler i = this.GetGSLocalTaxTableRowsCompletedEvent;
                GetGSLocalTaxTableRowsCompletedEventHandler u;
                do {
                    u = i;
                    GetGSLocalTaxTableRowsCompletedEventHandler e = (GetGSLocalTaxTableRowsCompletedEventHandler)(System.Delegate.Combine(u, value));
                    // Worked case: the field holds A and three threads add B, C and D together. At
                    // least one swap succeeds per round and the rest retry. With no other
                    // activity, all four handlers are present after at most three rounds, in the
                    // order the swaps landed.
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGSLocalTaxTableRowsCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetGSLocalTaxTableRowsCompletedEventHandler i = this.GetGSLocalTaxTableRowsCompletedEvent;
                GetGSLocalTaxTableRowsCompletedEventHandler u;
                do {
                    u = i;
                    GetGSLocalTaxTableRowsCompletedEventHandler e = (GetGSLocalTaxTableRowsCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetGSLocalTaxTableRowsCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event RequestPermissionLocalUpdateCheckCompletedEventHandler RequestPermissionLocalUpdateCheckCompleted {
            add {
                RequestPermissionLocalUpdateCheckCompletedEventHandler i = this.RequestPermissionLocalUpdateCheckCompletedEvent;
                RequestPermissionLocalUpdateCheckCompletedEventHandler u;
                do {
                    u = i;
                    // Handlers run in the order their subscriptions were stored, not the order in
                    // which the add calls began, because a retried add lands after the one that
                    // beat it.
                    RequestPermissionLocalUpdateCheckCompletedEventHandler e = (RequestPermissionLocalUpdateCheckCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.RequestPermissionLocalUpdateCheckCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                RequestPermissionLocalUpdateCheckCompletedEventHandler i = this.RequestPermissionLocalUpdateCheckCompletedEvent;
                RequestPermissionLocalUpdateCheckCompletedEventHandler u;
                do {
                    u = i;
                    RequestPermissionLocalUpdateCheckCompletedEventHandler e = (RequestPermissionLocalUpdateCheckCompletedEventHandler)(System.Delegate.Remove(u, value));
                    // A failed removal attempt leaves the field exactly as another thread stored
                    // it; the handler is gone only once this call's own swap succeeds.
                    i = System.Threading.Interlocked.CompareExchange(ref this.RequestPermissionLocalUpdateCheckCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetWSGltRegistrationInfo2CompletedEventHandler GetWSGltRegistrationInfo2Completed {
            add {
                GetWSGltRegistrationInfo2CompletedEventHandler i = this.GetWSGltRegistrationInfo2CompletedEvent;
                GetWSGltRegistrationInfo2CompletedEventHandler u;
                do {
                    u = i;
                    // The handler joins the list only when the following swap returns u; until
                    // then a concurrent reader still sees the earlier list.
                    GetWSGltRegistrationInfo2CompletedEventHandler e = (GetWSGltRegistrationInfo2CompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGltRegistrationInfo2CompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetWSGltRegistrationInfo2CompletedEventHandler i = this.GetWSGltRegistrationInfo2CompletedEvent;
                GetWSGltRegistrationInfo2CompletedEventHandler u;
                do {
                    u = i;
                    GetWSGltRegistrationInfo2CompletedEventHandler e = (GetWSGltRegistrationInfo2CompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGltRegistrationInfo2CompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event GetWSGltRegistrationInfoCompletedEventHandler GetWSGltRegistrationInfoCompleted {
            add {
                GetWSGltRegistrationInfoCompletedEventHandler i = this.GetWSGltRegistrationInfoCompletedEvent;
                GetWSGltRegistrationInfoCompletedEventHandler u;
                do {
                    u = i;
                    GetWSGltRegistrationInfoCompletedEventHandler e = (GetWSGltRegistrationInfoCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGltRegistrationInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                GetWSGltRegistrationInfoCompletedEventHandler i = this.GetWSGltRegistrationInfoCompletedEvent;
                GetWSGltRegistrationInfoCompletedEventHandler u;
                do {
                    u = i;
                    // Removing from an event with no subscribers and removing its last handler
                    // both leave the field null.
                    GetWSGltRegistrationInfoCompletedEventHandler e = (GetWSGltRegistrationInfoCompletedEventHandler)(System.Delegate.Remove(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.GetWSGltRegistrationInfoCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event TKOLocalAbbrCompletedEventHandler TKOLocalAbbrCompleted {
            add {
                TKOLocalAbbrCompletedEventHandler i = this.TKOLocalAbbrCompletedEvent;
                TKOLocalAbbrCompletedEventHandler u;
                do {
                    u = i;
                    // Both arguments and the result keep the TKOLocalAbbrCompletedEventHandler
                    // type, so only handlers of this one delegate type are ever joined into this
                    // list.
                    TKOLocalAbbrCompletedEventHandler e = (TKOLocalAbbrCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.TKOLocalAbbrCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                TKOLocalAbbrCompletedEventHandler i = this.TKOLocalAbbrCompletedEvent;
                TKOLocalAbbrCompletedEventHandler u;
                do {
                    u = i;
                    TKOLocalAbbrCompletedEventHandler e = (TKOLocalAbbrCompletedEventHandler)(System.Delegate.Remove(u, value));
                    // Removing a handler that sits twice at the end, as in A+B+B, takes off only
                    // the final B and leaves A+B.
                    i = System.Threading.Interlocked.CompareExchange(ref this.TKOLocalAbbrCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event TestConnectionCompletedEventHandler TestConnectionCompleted {
            add {
                TestConnectionCompletedEventHandler i = this.TestConnectionCompletedEvent;
                TestConnectionCompletedEventHandler u;
                do {
                    u = i;
                    // An add that loses the race is not reported to the caller; the loop absorbs
                    // the conflict and returns only after its own list has been stored.
                    TestConnectionCompletedEventHandler e = (TestConnectionCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.TestConnectionCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                TestConnectionCompletedEventHandler i = this.TestConnectionCompletedEvent;
                TestConnectionCompletedEventHandler u;
                do {
                    u = i;
                    TestConnectionCompletedEventHandler e = (TestConnectionCompletedEventHandler)(System.Delegate.Remove(u, value));
                    // Since i is the value the field actually held, a mismatch is never a false
                    // alarm: it always means another write occurred between the read and this
                    // swap.
                    i = System.Threading.Interlocked.CompareExchange(ref this.TestConnectionCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
        
        public event SubmitMegaVoyeurCompletedEventHandler SubmitMegaVoyeurCompleted {
            add {
                SubmitMegaVoyeurCompletedEventHandler i = this.SubmitMegaVoyeurCompletedEvent;
                SubmitMegaVoyeurCompletedEventHandler u;
                do {
                    u = i;
                    // As with every event in this class, a newly added handler runs after all
                    // handlers already in the list.
                    SubmitMegaVoyeurCompletedEventHandler e = (SubmitMegaVoyeurCompletedEventHandler)(System.Delegate.Combine(u, value));
                    i = System.Threading.Interlocked.CompareExchange(ref this.SubmitMegaVoyeurCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
            remove {
                SubmitMegaVoyeurCompletedEventHandler i = this.SubmitMegaVoyeurCompletedEvent;
                SubmitMegaVoyeurCompletedEventHandler u;
                do {
                    u = i;
                    SubmitMegaVoyeurCompletedEventHandler e = (SubmitMegaVoyeurCompletedEventHandler)(System.Delegate.Remove(u, value));
                    // Once this swap succeeds, later readers of the field no longer see the
                    // removed handler, though copies taken earlier still do.
                    i = System.Threading.Interlocked.CompareExchange(ref this.SubmitMegaVoyeurCompletedEvent, e, u);
                } 
                while ((object.ReferenceEquals(i, u) != true));
            }
        }
    }
}
