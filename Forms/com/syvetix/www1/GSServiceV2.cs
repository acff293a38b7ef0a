/*
 * Declares twenty-seven public events on a SOAP HTTP client proxy class, each with its own add and
 * remove accessors that keep its subscribers in a separate private delegate field, running from ga
 * through gz and then ha. Every accessor follows one lock-free pattern. It reads the field and
 * builds a new delegate with Delegate.Combine or Delegate.Remove. It then publishes that delegate
 * with Interlocked.CompareExchange, retrying until no other thread has changed the field in
 * between. Subscribing and unsubscribing can therefore happen on any thread without a lock and
 * without losing a concurrent change. None of these accessors invokes the stored delegates; here
 * the fields are only read and swapped.
 */
using System;
using System.Web.Services;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using Syvetix.Forms.com.syvetix.www1;

namespace Syvetix.Forms.com.syvetix.www1 {
    public partial class GSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Public event whose handlers are kept in ga. The add and remove accessors below never
        /// take a lock; each change is published with a compare-and-swap, so handlers may attach or
        /// detach from any thread.
        /// </summary>
        public event GetEfileDeadlineCompletedEventHandler GetEfileDeadlineCompleted {
            add {
                // Snapshot of ga taken without a lock or volatile read. If it is stale, the
                // CompareExchange below sees the real value, fails and hands that value back for
                // the next pass, so a stale first read costs only one retry.
                GetEfileDeadlineCompletedEventHandler handler = this.ga;
                GetEfileDeadlineCompletedEventHandler eventHandler;
                // Each pass rebuilds the candidate from the latest observed value. The loop
                // condition compares references through object casts because a delegate's ==
                // compares invocation lists. Two distinct instances with equal lists would
                // otherwise end the loop even though the swap had failed.
                do {
                    eventHandler = handler;
                    // Delegate.Combine returns a new multicast delegate with value appended after
                    // the current list and leaves the snapshot untouched. It returns Delegate, so
                    // the result is cast back; the cast holds because both operands have this
                    // event's delegate type.
                    GetEfileDeadlineCompletedEventHandler handler2 = ((GetEfileDeadlineCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // Writes handler2 into ga only if ga still holds the snapshot, and returns
                    // whatever ga held. Example: ga holds A while one thread adds B and another
                    // adds C. One swap wins with A+B. The other gets A+B back, retries and stores
                    // A+B+C, so neither subscription is lost.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ga, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Detaches value with the same compare-and-swap loop, so a removal racing an add on
            // another thread keeps both effects instead of overwriting one.
            remove {
                GetEfileDeadlineCompletedEventHandler handler = this.ga;
                GetEfileDeadlineCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // Delegate.Remove drops the last occurrence of value's invocation list from
                    // the snapshot; with A+B+A stored, removing A leaves A+B. If value is absent
                    // the snapshot comes back unchanged. If nothing remains the result is null, so
                    // ga returns to null after its last handler leaves.
                    GetEfileDeadlineCompletedEventHandler handler2 = ((GetEfileDeadlineCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ga, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Same lock-free subscription scheme as the other events here, kept in its own field gb.
        /// Changes to this event therefore never contend with changes to the other events' fields.
        /// </summary>
        public event GetSutaAutoSpecCompletedEventHandler GetSutaAutoSpecCompleted {
            add {
                // handler always carries the most recent value seen in gb: first this plain read,
                // then each value CompareExchange returns after a failed swap.
                GetSutaAutoSpecCompletedEventHandler handler = this.gb;
                GetSutaAutoSpecCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // The first subscriber meets a null snapshot. Combine with a null first
                    // operand returns value itself, so gb then holds exactly the delegate that was
                    // passed in.
                    GetSutaAutoSpecCompletedEventHandler handler2 = ((GetSutaAutoSpecCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // On success the returned value equals eventHandler by reference and the loop
                    // ends after one pass. This is the usual case when no other thread touches gb
                    // at the same time.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gb, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Unsubscribes value from gb while keeping the order of the remaining handlers, since
            // Remove only cuts out the matched entries.
            remove {
                GetSutaAutoSpecCompletedEventHandler handler = this.gb;
                GetSutaAutoSpecCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // Matching is by delegate equality, not by reference. A fresh delegate built
                    // from the same method on the same target instance removes the earlier
                    // subscription. A delegate for a different target leaves the list unchanged.
                    GetSutaAutoSpecCompletedEventHandler handler2 = ((GetSutaAutoSpecCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gb, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gc. When the stored multicast delegate is invoked, its
        /// handlers run in subscription order, because Combine always appends to the end.
        /// </summary>
        public event DebugCompletedEventHandler DebugCompleted {
            add {
                DebugCompletedEventHandler handler = this.gc;
                DebugCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // Combining a null value yields the current list itself. Subscribing null
                    // therefore stores the same reference back and leaves gc unchanged.
                    DebugCompletedEventHandler handler2 = ((DebugCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // Returns the value gc held at the moment of the attempt, which is how the
                    // loop learns whether its swap took effect.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gc, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gc. When gc is already null, Remove returns null, the swap replaces
            // null with null, and the loop ends on its first pass.
            remove {
                DebugCompletedEventHandler handler = this.gc;
                DebugCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // A null value makes Remove return the snapshot unchanged, so unsubscribing
                    // null does nothing.
                    DebugCompletedEventHandler handler2 = ((DebugCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gc, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gd. Subscribing one handler twice stores it twice, so
        /// it runs twice per invocation and needs two removals to detach fully.
        /// </summary>
        public event IsTKOExtendedCompanyKeyCompletedEventHandler IsTKOExtendedCompanyKeyCompleted {
            add {
                IsTKOExtendedCompanyKeyCompletedEventHandler handler = this.gd;
                IsTKOExtendedCompanyKeyCompletedEventHandler eventHandler;
                // The body may repeat under contention, but each failed pass means another
                // thread's swap succeeded. Progress is therefore always made, and no thread blocks
                // waiting for another.
                do {
                    eventHandler = handler;
                    IsTKOExtendedCompanyKeyCompletedEventHandler handler2 = ((IsTKOExtendedCompanyKeyCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // Delegates are immutable, so the snapshot and the candidate never change
                    // after they are built. A thread that already read gd keeps a consistent list
                    // even while this swap replaces it.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gd, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gd uses the same retry loop. If an add lands between the read and the
            // swap, the swap fails and Remove runs again against the longer list.
            remove {
                IsTKOExtendedCompanyKeyCompletedEventHandler handler = this.gd;
                IsTKOExtendedCompanyKeyCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // Example of that race: gd holds A+B, this thread removes B, and another
                    // thread adds C. If the add wins, CompareExchange returns A+B+C, and the next
                    // pass computes A+C and stores it.
                    IsTKOExtendedCompanyKeyCompletedEventHandler handler2 = ((IsTKOExtendedCompanyKeyCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gd, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in ge. No lock is taken on this instance, so code that
        /// locks the proxy object cannot stall subscription here.
        /// </summary>
        public event GetLocalCodesCompletedEventHandler GetLocalCodesCompleted {
            add {
                GetLocalCodesCompletedEventHandler handler = this.ge;
                GetLocalCodesCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // A multicast value is appended as a whole: with A stored and value being B+C,
                    // the result is A, B, C in that order.
                    GetLocalCodesCompletedEventHandler handler2 = ((GetLocalCodesCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // If ge matches eventHandler by reference, handler2 is published atomically.
                    // Readers see either the old list or the new one, never a partial list.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ge, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Unsubscribing with a multicast value removes it only as a contiguous run. With A+B+C
            // stored, removing B+C leaves A, but removing A+C changes nothing because A and C are
            // not adjacent.
            remove {
                GetLocalCodesCompletedEventHandler handler = this.ge;
                GetLocalCodesCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetLocalCodesCompletedEventHandler handler2 = ((GetLocalCodesCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ge, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gf, with the same contract as the others: additions
        /// append, removals cut the last match, and both publish through a single compare-and-swap.
        /// </summary>
        public event GetMunicipalityCodesCompletedEventHandler GetMunicipalityCodesCompleted {
            add {
                GetMunicipalityCodesCompletedEventHandler handler = this.gf;
                GetMunicipalityCodesCompletedEventHandler eventHandler;
                // handler2 is built outside the atomic step, so it is recomputed from the latest
                // list on each retry.
                do {
                    eventHandler = handler;
                    GetMunicipalityCodesCompletedEventHandler handler2 = ((GetMunicipalityCodesCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // The case where gf changes away and back to the same reference is harmless.
                    // The swap then succeeds, and because delegates are immutable the snapshot
                    // still describes exactly what gf holds.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gf, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // A detach here that races another thread's add of a different handler can finish in
            // either order. The final list contains the new handler and lacks the removed one.
            remove {
                GetMunicipalityCodesCompletedEventHandler handler = this.gf;
                GetMunicipalityCodesCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // When value occurs more than once, only the later copy goes. Example: B+A+C+A
                    // minus A yields B+A+C.
                    GetMunicipalityCodesCompletedEventHandler handler2 = ((GetMunicipalityCodesCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gf, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gg. Every change replaces the whole field with a new
        /// delegate rather than editing a list in place.
        /// </summary>
        public event GetLocalityCodesCompletedEventHandler GetLocalityCodesCompleted {
            add {
                GetLocalityCodesCompletedEventHandler handler = this.gg;
                GetLocalityCodesCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // Combine never changes eventHandler; it builds a new delegate each time, so a
                    // failed attempt leaves nothing to undo.
                    GetLocalityCodesCompletedEventHandler handler2 = ((GetLocalityCodesCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // The reference check after this call is the only success test; nothing else
                    // signals that the swap happened.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gg, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gg. A handler that was never added leaves gg's reference unchanged, and
            // the swap then succeeds at once.
            remove {
                GetLocalityCodesCompletedEventHandler handler = this.gg;
                GetLocalityCodesCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // The cast back to this event's delegate type holds, because Remove returns
                    // either null or a delegate built from the snapshot's own entries.
                    GetLocalityCodesCompletedEventHandler handler2 = ((GetLocalityCodesCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gg, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gh. Concurrent subscribers on many threads each retry
        /// until their own swap lands, so the final list holds every one of them in the order their
        /// swaps succeeded.
        /// </summary>
        public event GetEfileOptionsFromSpecIDCompletedEventHandler GetEfileOptionsFromSpecIDCompleted {
            add {
                GetEfileOptionsFromSpecIDCompletedEventHandler handler = this.gh;
                GetEfileOptionsFromSpecIDCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEfileOptionsFromSpecIDCompletedEventHandler handler2 = ((GetEfileOptionsFromSpecIDCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    // CompareExchange compares by reference, matching the object-cast test in the
                    // loop condition. Both must agree for the loop to stop exactly when the swap
                    // worked.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gh, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Detach the same instance that was attached or a delegate equal to it. An unequal
            // one, such as a new lambda that produces a distinct delegate, may not match and would
            // leave gh as it was.
            remove {
                GetEfileOptionsFromSpecIDCompletedEventHandler handler = this.gh;
                GetEfileOptionsFromSpecIDCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEfileOptionsFromSpecIDCompletedEventHandler handler2 = ((GetEfileOptionsFromSpecIDCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gh, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gi. Subscription order is the order in which the swaps
        /// succeed, which under contention need not match the order in which callers entered add.
        /// </summary>
        public event GetSpecGroupsCompletedEventHandler GetSpecGroupsCompleted {
            add {
                GetSpecGroupsCompletedEventHandler handler = this.gi;
                GetSpecGroupsCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetSpecGroupsCompletedEventHandler handler2 = ((GetSpecGroupsCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gi, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gi. Calling it more times than the handler was added does no harm,
            // since the extra calls find no match and leave gi as it is.
            remove {
                GetSpecGroupsCompletedEventHandler handler = this.gi;
                GetSpecGroupsCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetSpecGroupsCompletedEventHandler handler2 = ((GetSpecGroupsCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gi, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gj. The accessors hold no state besides gj, so no
        /// ordering between add and remove calls is required.
        /// </summary>
        public event FederalConfiguration3CompletedEventHandler FederalConfiguration3Completed {
            add {
                FederalConfiguration3CompletedEventHandler handler = this.gj;
                FederalConfiguration3CompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // With gj null and value null, Combine returns null, so the swap writes null
                    // back and gj stays empty.
                    FederalConfiguration3CompletedEventHandler handler2 = ((FederalConfiguration3CompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gj, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gj publishes the trimmed list only if gj still matches the snapshot it
            // was computed from.
            remove {
                FederalConfiguration3CompletedEventHandler handler = this.gj;
                FederalConfiguration3CompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    FederalConfiguration3CompletedEventHandler handler2 = ((FederalConfiguration3CompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    // A failed swap here returns gj's newer value, which becomes the next snapshot
                    // for Remove.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gj, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gk, separate from gj above. Each event keeps its own
        /// list, so handlers added to one never run for the other.
        /// </summary>
        public event FederalConfigurationCompletedEventHandler FederalConfigurationCompleted {
            add {
                FederalConfigurationCompletedEventHandler handler = this.gk;
                FederalConfigurationCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // handler2 always holds eventHandler's entries first and value's entries after
                    // them, so earlier subscribers keep their place.
                    FederalConfigurationCompletedEventHandler handler2 = ((FederalConfigurationCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gk, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gk matches value against the list as it stands at the successful swap,
            // not as it stood when remove was called.
            remove {
                FederalConfigurationCompletedEventHandler handler = this.gk;
                FederalConfigurationCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    FederalConfigurationCompletedEventHandler handler2 = ((FederalConfigurationCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gk, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gl. With no concurrent callers, every add or remove
        /// finishes in a single pass of its loop.
        /// </summary>
        public event GetEFileOptionsMediaBulkCompletedEventHandler GetEFileOptionsMediaBulkCompleted {
            add {
                GetEFileOptionsMediaBulkCompletedEventHandler handler = this.gl;
                GetEFileOptionsMediaBulkCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEFileOptionsMediaBulkCompletedEventHandler handler2 = ((GetEFileOptionsMediaBulkCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gl, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gl. Example: gl holds A+B+C and value is B; Remove yields A+C, and the
            // swap stores it if gl still holds A+B+C.
            remove {
                GetEFileOptionsMediaBulkCompletedEventHandler handler = this.gl;
                GetEFileOptionsMediaBulkCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEFileOptionsMediaBulkCompletedEventHandler handler2 = ((GetEFileOptionsMediaBulkCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gl, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gm. Its add and remove accessors mirror each other and
        /// differ only in calling Combine or Remove.
        /// </summary>
        public event GetInternetOptionsCompletedEventHandler GetInternetOptionsCompleted {
            add {
                GetInternetOptionsCompletedEventHandler handler = this.gm;
                GetInternetOptionsCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetInternetOptionsCompletedEventHandler handler2 = ((GetInternetOptionsCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gm, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gm. A remove that finds no match still performs the CompareExchange,
            // writing back the very reference it read.
            remove {
                GetInternetOptionsCompletedEventHandler handler = this.gm;
                GetInternetOptionsCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetInternetOptionsCompletedEventHandler handler2 = ((GetInternetOptionsCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gm, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gn. Attaching and then detaching the same handler
        /// leaves gn with a list equal to the one before; if gn was null, it is null again.
        /// </summary>
        public event GetEFileOptionsInternetBulkCompletedEventHandler GetEFileOptionsInternetBulkCompleted {
            add {
                GetEFileOptionsInternetBulkCompletedEventHandler handler = this.gn;
                GetEFileOptionsInternetBulkCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEFileOptionsInternetBulkCompletedEventHandler handler2 = ((GetEFileOptionsInternetBulkCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gn, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            remove {
                GetEFileOptionsInternetBulkCompletedEventHandler handler = this.gn;
                GetEFileOptionsInternetBulkCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEFileOptionsInternetBulkCompletedEventHandler handler2 = ((GetEFileOptionsInternetBulkCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    // Under contention this call may fail repeatedly, and each failure yields the
                    // newer value to rebuild from.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gn, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in go. After the first plain read, the loop takes each new
        /// snapshot from CompareExchange's return value instead of reading go again.
        /// </summary>
        public event GetTCCInfoCompletedEventHandler GetTCCInfoCompleted {
            add {
                GetTCCInfoCompletedEventHandler handler = this.go;
                GetTCCInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetTCCInfoCompletedEventHandler handler2 = ((GetTCCInfoCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.go, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from go. After it returns, value is no longer in go, unless it was added
            // more than once or another thread added it again.
            remove {
                GetTCCInfoCompletedEventHandler handler = this.go;
                GetTCCInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetTCCInfoCompletedEventHandler handler2 = ((GetTCCInfoCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.go, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gp. The accessors guard only the list itself, so a
        /// handler removed here may still run once if an earlier snapshot of gp is invoked.
        /// </summary>
        public event GetFireTCCCompletedEventHandler GetFireTCCCompleted {
            add {
                GetFireTCCCompletedEventHandler handler = this.gp;
                GetFireTCCCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetFireTCCCompletedEventHandler handler2 = ((GetFireTCCCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gp, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gp. Remove yields null only when value's entries made up the whole
            // list.
            remove {
                GetFireTCCCompletedEventHandler handler = this.gp;
                GetFireTCCCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetFireTCCCompletedEventHandler handler2 = ((GetFireTCCCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gp, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gq. Both accessors return only after their own change
        /// is stored, so an add followed by a remove on one thread always acts on a list that
        /// includes the add.
        /// </summary>
        public event Get8027TCCInfoCompletedEventHandler Get8027TCCInfoCompleted {
            add {
                Get8027TCCInfoCompletedEventHandler handler = this.gq;
                Get8027TCCInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    Get8027TCCInfoCompletedEventHandler handler2 = ((Get8027TCCInfoCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gq, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gq. A handler added on one thread can be removed on another, because a
            // failed swap always supplies gq's current value.
            remove {
                Get8027TCCInfoCompletedEventHandler handler = this.gq;
                Get8027TCCInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    Get8027TCCInfoCompletedEventHandler handler2 = ((Get8027TCCInfoCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gq, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gr. Handlers attached here are independent of those on
        /// gq, even though the two accessor pairs are identical in form.
        /// </summary>
        public event Get1042TCCInfoCompletedEventHandler Get1042TCCInfoCompleted {
            add {
                Get1042TCCInfoCompletedEventHandler handler = this.gr;
                Get1042TCCInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    Get1042TCCInfoCompletedEventHandler handler2 = ((Get1042TCCInfoCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gr, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gr, retried until the trimmed list is stored over exactly the list it
            // was computed from.
            remove {
                Get1042TCCInfoCompletedEventHandler handler = this.gr;
                Get1042TCCInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    Get1042TCCInfoCompletedEventHandler handler2 = ((Get1042TCCInfoCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gr, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gs. Adding k single handlers leaves a k-entry
        /// invocation list, each attach building a new delegate one entry longer.
        /// </summary>
        public event GetAuthorizedSpecInfosCompletedEventHandler GetAuthorizedSpecInfosCompleted {
            add {
                GetAuthorizedSpecInfosCompletedEventHandler handler = this.gs;
                GetAuthorizedSpecInfosCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetAuthorizedSpecInfosCompletedEventHandler handler2 = ((GetAuthorizedSpecInfosCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gs, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gs. With a single stored handler equal to value, Remove yields null and
            // gs goes back to empty.
            remove {
                GetAuthorizedSpecInfosCompletedEventHandler handler = this.gs;
                GetAuthorizedSpecInfosCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetAuthorizedSpecInfosCompletedEventHandler handler2 = ((GetAuthorizedSpecInfosCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gs, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gt. Any number of threads may add and remove at once,
        /// and gt ends up as if their successful swaps had run one after another.
        /// </summary>
        public event GetFormSpecGroupCompletedEventHandler GetFormSpecGroupCompleted {
            add {
                GetFormSpecGroupCompletedEventHandler handler = this.gt;
                GetFormSpecGroupCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetFormSpecGroupCompletedEventHandler handler2 = ((GetFormSpecGroupCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gt, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            remove {
                GetFormSpecGroupCompletedEventHandler handler = this.gt;
                GetFormSpecGroupCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetFormSpecGroupCompletedEventHandler handler2 = ((GetFormSpecGroupCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gt, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gu. The first add turns null into a single delegate,
        /// and later adds extend it to a multicast list.
        /// </summary>
        public event GetFormSpecInfoWSCompletedEventHandler GetFormSpecInfoWSCompleted {
            add {
                GetFormSpecInfoWSCompletedEventHandler handler = this.gu;
                GetFormSpecInfoWSCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetFormSpecInfoWSCompletedEventHandler handler2 = ((GetFormSpecInfoWSCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gu, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gu. If another thread adds the same handler at the same moment, it ends
            // up present or absent depending on which swap lands last.
            remove {
                GetFormSpecInfoWSCompletedEventHandler handler = this.gu;
                GetFormSpecInfoWSCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetFormSpecInfoWSCompletedEventHandler handler2 = ((GetFormSpecInfoWSCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gu, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gv. Subscribing null is accepted and leaves gv
        /// unchanged, since Combine ignores a null second operand.
        /// </summary>
        public event GetSpecInfoCompletedEventHandler GetSpecInfoCompleted {
            add {
                GetSpecInfoCompletedEventHandler handler = this.gv;
                GetSpecInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetSpecInfoCompletedEventHandler handler2 = ((GetSpecInfoCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gv, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gv matches each entry by its target and method.
            remove {
                GetSpecInfoCompletedEventHandler handler = this.gv;
                GetSpecInfoCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetSpecInfoCompletedEventHandler handler2 = ((GetSpecInfoCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gv, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gw. Nothing in these accessors checks value beyond what
        /// Combine and Remove do themselves.
        /// </summary>
        public event GetAvailableSubmitterInfosCompletedEventHandler GetAvailableSubmitterInfosCompleted {
            add {
                GetAvailableSubmitterInfosCompletedEventHandler handler = this.gw;
                GetAvailableSubmitterInfosCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetAvailableSubmitterInfosCompletedEventHandler handler2 = ((GetAvailableSubmitterInfosCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gw, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gw. Example: gw holds A+B and value is A; Remove returns B, and that
            // single delegate replaces the list.
            remove {
                GetAvailableSubmitterInfosCompletedEventHandler handler = this.gw;
                GetAvailableSubmitterInfosCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetAvailableSubmitterInfosCompletedEventHandler handler2 = ((GetAvailableSubmitterInfosCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gw, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gx. The snapshot eventHandler feeds both the delegate
        /// operation and the swap's comparand, so the two always refer to the same list.
        /// </summary>
        public event GetAgencyInfoFromSpecAndFormatCompletedEventHandler GetAgencyInfoFromSpecAndFormatCompleted {
            add {
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler handler = this.gx;
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetAgencyInfoFromSpecAndFormatCompletedEventHandler handler2 = ((GetAgencyInfoFromSpecAndFormatCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gx, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gx. The loop holds no lock, so a handler running elsewhere can itself
            // call remove without deadlocking.
            remove {
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler handler = this.gx;
                GetAgencyInfoFromSpecAndFormatCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetAgencyInfoFromSpecAndFormatCompletedEventHandler handler2 = ((GetAgencyInfoFromSpecAndFormatCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gx, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gy. Each successful add lengthens the invocation list
        /// by the number of entries in value.
        /// </summary>
        public event GetEPayInformationCompletedEventHandler GetEPayInformationCompleted {
            add {
                GetEPayInformationCompletedEventHandler handler = this.gy;
                GetEPayInformationCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEPayInformationCompletedEventHandler handler2 = ((GetEPayInformationCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gy, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gy shortens the list by the number of entries in value when they are
            // found as a contiguous run, and by none otherwise.
            remove {
                GetEPayInformationCompletedEventHandler handler = this.gy;
                GetEPayInformationCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEPayInformationCompletedEventHandler handler2 = ((GetEPayInformationCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gy, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in gz. As with the other events here, add places value's
        /// entries at the end of the list.
        /// </summary>
        public event GetEPayFrequencyInformationCompletedEventHandler GetEPayFrequencyInformationCompleted {
            add {
                GetEPayFrequencyInformationCompletedEventHandler handler = this.gz;
                GetEPayFrequencyInformationCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEPayFrequencyInformationCompletedEventHandler handler2 = ((GetEPayFrequencyInformationCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gz, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from gz. A null result is stored as it is, so later adds start again from an
            // empty list.
            remove {
                GetEPayFrequencyInformationCompletedEventHandler handler = this.gz;
                GetEPayFrequencyInformationCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetEPayFrequencyInformationCompletedEventHandler handler2 = ((GetEPayFrequencyInformationCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.gz, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }

        /// <summary>
        /// Event whose handlers are kept in ha, using the same accessor pattern, so the add and
        /// remove contract above applies unchanged.
        /// </summary>
        public event GetTaxTypeCodeCompletedEventHandler GetTaxTypeCodeCompleted {
            add {
                GetTaxTypeCodeCompletedEventHandler handler = this.ha;
                GetTaxTypeCodeCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    // Combine builds the candidate from the snapshot: with ha holding A and value
                    // B, handler2 is A+B.
                    GetTaxTypeCodeCompletedEventHandler handler2 = ((GetTaxTypeCodeCompletedEventHandler)(System.Delegate.Combine(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ha, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
            // Removal from ha. With ha holding A+B and value B, Remove gives A, which is stored
            // only if ha still holds that same A+B.
            remove {
                GetTaxTypeCodeCompletedEventHandler handler = this.ha;
                GetTaxTypeCodeCompletedEventHandler eventHandler;
                do {
                    eventHandler = handler;
                    GetTaxTypeCodeCompletedEventHandler handler2 = ((GetTaxTypeCodeCompletedEventHandler)(System.Delegate.Remove(eventHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ha, handler2, eventHandler);
                } 
                while ((object)handler != (object)eventHandler) ;
            }
        }
    }
}
