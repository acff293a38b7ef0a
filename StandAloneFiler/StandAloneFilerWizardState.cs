/*
 * Keeps the serializable wizard state for filing: lists of pending and completed FilingInfo
 * objects, the current one, registration data and verification results. Before the state is
 * persisted, the verification problem lists and the payment flag are reset.
 */
using System;
using Syvetix.Registration;
using Syvetix.WizardControl;
using System.Collections;

namespace Syvetix.StandAloneFiler
{
	[Serializable]
	public class StandAloneFilerWizardState : WizardState
	{
		public StandAloneFilerWizardState() : base()
		{
			this.FilingInfos = new  ArrayList();
			this.Persist = true;
		}

		/// <summary>
		/// The reset happens before base.BeforePersist runs, so the base step sees both problem
		/// lists as null and willPay as false. ssvNumberVerified is left unchanged.
		/// </summary>
		public override void BeforePersist()
		{
			this.ssvMinorProblems = null;
			this.ssvMajorProblems = null;
        	this.willPay = false;
 
			base.BeforePersist ();
		}

		public const string WebKey = "YOUR_WEB_SERVICE_KEY";
        public const int Form2CICSpecID = 355;
        public const int Form2W2EFileSpecID = 356;
        public const int Form21099CICSpecID = 358;
        public const int Form21099EFileSpecID = 357;
        public const int Form2941EFileSpecID = 404;

		public bool FromForm;
        public bool DefaultVerificationChoice;
        public bool NeverAskAgain;

        public ArrayList FilingInfos = new ArrayList();
        public ArrayList CompletedFilingInfos = new ArrayList();

        public FilingInfo Current = null;
        public RegistrationInfo RegistrationInfo = null;

        /// <summary>
        /// These lists are nulled by BeforePersist, so code that reads them after persisting must
        /// handle null.
        /// </summary>
        public System.Collections.ArrayList ssvMinorProblems;
        public System.Collections.ArrayList ssvMajorProblems;
        public int ssvNumberVerified;
        public bool willPay;
	}
}
