/*
 * Exposes completion notifications for the asynchronous operations of a SOAP client proxy as
 * events whose accessors write straight into delegate fields of the partial class. Each event is
 * paired with its own field, so subscribing to one never touches another. Because the accessors
 * are written out, the events cannot be invoked by name, even inside the class; notifying
 * subscribers means invoking the paired field. The accessors use delegate += and -=, so each field
 * holds a combined invocation list, and a subscriber must remove the same handler it added to stop
 * receiving calls.
 */
namespace Syvetix.Forms.com.syvetix.www {
    public partial class MagNETService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetCompFormInfoCompletedEventHandler GetCompFormInfoCompleted {
            // Adding combines the handler onto the end of the list held in w; adding the same
            // handler twice leaves two entries, so it runs twice each time w is invoked.
            add { this.w += value; }
            // Removal takes out only the last matching entry; removing a handler that was never
            // added leaves w unchanged, and removing the sole handler sets w to null.
            remove { this.w -= value; }
        }
        
        /// <remarks/>
        public event GetAvailableFormSpecsCompletedEventHandler GetAvailableFormSpecsCompleted {
            // The list in y follows the same combine and remove rules, independently of w.
            add { this.y += value; }
            remove { this.y -= value; }
        }
        
        /// <remarks/>
        public event GetFormSpecTypeCompletedEventHandler GetFormSpecTypeCompleted {
            add { this.z += value; }
            remove { this.z -= value; }
        }
        
        /// <remarks/>
        public event GetTransFormsCompletedEventHandler GetTransFormsCompleted {
            add { this.aa += value; }
            remove { this.aa -= value; }
        }
        
        /// <remarks/>
        public event GetSpecialSpecCompletedEventHandler GetSpecialSpecCompleted {
            add { this.ab += value; }
            remove { this.ab -= value; }
        }
        
        /// <remarks/>
        public event GetAllAuthFormSpecsForSpecIdCompletedEventHandler GetAllAuthFormSpecsForSpecIdCompleted {
            // The handlers for GetAllAuthFormSpecsForSpecIdCompleted are kept only in ac, so any
            // code that raises this event has to read ac.
            add { this.ac += value; }
            remove { this.ac -= value; }
        }
        
        /// <remarks/>
        public event GetAvailableFormSpecs2CompletedEventHandler GetAvailableFormSpecs2Completed {
            add { this.ad += value; }
            remove { this.ad -= value; }
        }
        
        /// <remarks/>
        public event GetEmptySpecFieldCompletedEventHandler GetEmptySpecFieldCompleted {
            // Subscribing with a null handler leaves ae as it was, because combining a delegate
            // with null returns the other operand.
            add { this.ae += value; }
            remove { this.ae -= value; }
        }
        
        /// <remarks/>
        public event GetSpecialInfoInsecureCompletedEventHandler GetSpecialInfoInsecureCompleted {
            add { this.af += value; }
            remove { this.af -= value; }
        }
        
        /// <remarks/>
        public event GetSpecialInfoCompletedEventHandler GetSpecialInfoCompleted {
            add { this.ag += value; }
            remove { this.ag -= value; }
        }
        
        /// <remarks/>
        public event GetAvailableSpecsCompletedEventHandler GetAvailableSpecsCompleted {
            add { this.ah += value; }
            remove { this.ah -= value; }
        }
        
        /// <remarks/>
        public event WebStubCompletedEventHandler WebStubCompleted {
            // Handlers in ai run in the order they were added when ai is invoked.
            add { this.ai += value; }
            remove { this.ai -= value; }
        }
        
        /// <remarks/>
        public event GetSecureSpecCompletedEventHandler GetSecureSpecCompleted {
            add { this.aj += value; }
            remove { this.aj -= value; }
        }
        
        /// <remarks/>
        public event GetSecureWageFilerSpecCompletedEventHandler GetSecureWageFilerSpecCompleted {
            add { this.ak += value; }
            remove { this.ak -= value; }
        }
        
        /// <remarks/>
        public event GetSecureFormSpecCompletedEventHandler GetSecureFormSpecCompleted {
            add { this.al += value; }
            remove { this.al -= value; }
        }
        
        /// <remarks/>
        public event GetSpecCompletedEventHandler GetSpecCompleted {
            // Unsubscribing with a handler that compares equal to an entry, such as one built from
            // the same target and method, removes that entry from am.
            add { this.am += value; }
            remove { this.am -= value; }
        }
        
        /// <remarks/>
        public event GetFormMetaFileCompletedEventHandler GetFormMetaFileCompleted {
            add { this.an += value; }
            remove { this.an -= value; }
        }
        
        /// <remarks/>
        public event GetSpecNameCompletedEventHandler GetSpecNameCompleted {
            add { this.ao += value; }
            remove { this.ao -= value; }
        }
        
        /// <remarks/>
        public event GetSchemaCompletedEventHandler GetSchemaCompleted {
            add { this.ap += value; }
            remove { this.ap -= value; }
        }
        
        /// <remarks/>
        public event GetTransmitterInfoCompletedEventHandler GetTransmitterInfoCompleted {
            add { this.aq += value; }
            remove { this.aq -= value; }
        }
        
        /// <remarks/>
        public event GetEachRegCompletedEventHandler GetEachRegCompleted {
            add { this.ar += value; }
            remove { this.ar -= value; }
        }
        
        /// <remarks/>
        public event GetRegInfoCompletedEventHandler GetRegInfoCompleted {
            // This event is paired with at, so code that notifies its subscribers must invoke at.
            add { this.at += value; }
            remove { this.at -= value; }
        }
        
        /// <remarks/>
        public event PackToNameCompletedEventHandler PackToNameCompleted {
            add { this.au += value; }
            remove { this.au -= value; }
        }
        
        /// <remarks/>
        public event GetEmptyWageFilerErrorTypeCompletedEventHandler GetEmptyWageFilerErrorTypeCompleted {
            // When av holds no handlers it is null, so code that invokes av needs a null check
            // first.
            add { this.av += value; }
            remove { this.av -= value; }
        }
        
        /// <remarks/>
        public event GetEmptyWageFilerErrorCompletedEventHandler GetEmptyWageFilerErrorCompleted {
            add { this.aw += value; }
            remove { this.aw -= value; }
        }
        
        /// <remarks/>
        public event GetEmptyWageFilerStatusCompletedEventHandler GetEmptyWageFilerStatusCompleted {
            add { this.ax += value; }
            remove { this.ax -= value; }
        }
        
        /// <remarks/>
        public event GetWageFilerErrorTypesCompletedEventHandler GetWageFilerErrorTypesCompleted {
            add { this.ay += value; }
            // The last pairing puts GetWageFilerErrorTypesCompleted handlers in ay, with the same
            // combine, remove and null rules as every event above.
            remove { this.ay -= value; }
        }
    }
}
