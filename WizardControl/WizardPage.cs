/*
 * Base class of every wizard page. The host calls, for a page it moves to:
 *   WizLoadState(state) (only when moving forward) -> WizSetupPage(direction) -> page shown ->
 *   WizPerformPageAction(Next) (only when moving forward);
 * and, before moving away (Next, Back or Finish), WizLeavingPage(direction): false keeps the user
 * on the page. The WizButtons* helpers enable or disable the host's buttons; they may be called
 * at any time, also before the page is shown. This class must not declare members named
 * WizardControl, StandAloneFiler, GSUtils or InternetFilers: pages use those names as namespace
 * qualifiers inside their class bodies.
 */
using System;
using System.Windows.Forms;

namespace Syvetix.WizardControl
{
	public class WizardPage : UserControl
	{
		private string stateName;
		private string wizTitle = "";
		private string wizDescription = "";
		private WizardButton[] displayButtons;
		private WizardState state;
		private bool prevEnabled = true;
		private bool nextEnabled = true;
		private bool finishEnabled = true;

		/// <summary>Raised when the title, description, buttons or their enabled state change.</summary>
		internal event EventHandler WizPageChanged;

		public WizardPage()
		{
		}

		/// <summary>Name of the state class the page expects (informational only).</summary>
		public string StateName { get { return stateName; } set { stateName = value; } }

		public string WizTitle { get { return wizTitle; } set { wizTitle = value; OnWizPageChanged(); } }

		public string WizDescription { get { return wizDescription; } set { wizDescription = value; OnWizPageChanged(); } }

		/// <summary>Buttons shown with this page; null means the host's DefaultDisplayButtons.</summary>
		public WizardButton[] DisplayButtons { get { return displayButtons; } set { displayButtons = value; OnWizPageChanged(); } }

		/// <summary>The wizard's state, set by the host before WizLoadState and WizSetupPage.</summary>
		public WizardState State { get { return state; } }

		internal void WizSetState(WizardState newState)
		{
			state = newState;
		}

		internal bool WizPrevEnabled { get { return prevEnabled; } }
		internal bool WizNextEnabled { get { return nextEnabled; } }
		internal bool WizFinishEnabled { get { return finishEnabled; } }

		public virtual void WizLoadState(WizardState state)
		{
			this.state = state;
		}

		public virtual void WizSetupPage(NavigationDirection nd)
		{
		}

		public virtual void WizPerformPageAction(NavigationDirection nd)
		{
		}

		public virtual bool WizLeavingPage(NavigationDirection nd)
		{
			return true;
		}

		/// <summary>The help topic of the page, or null for none.</summary>
		public virtual string WizGetHelp()
		{
			return null;
		}

		public void WizButtonsEnablePrev() { prevEnabled = true; OnWizPageChanged(); }
		public void WizButtonsDisablePrev() { prevEnabled = false; OnWizPageChanged(); }
		public void WizButtonsEnableNext() { nextEnabled = true; OnWizPageChanged(); }
		public void WizButtonsDisableNext() { nextEnabled = false; OnWizPageChanged(); }
		public void WizButtonsEnableFinish() { finishEnabled = true; OnWizPageChanged(); }
		public void WizButtonsDisableFinish() { finishEnabled = false; OnWizPageChanged(); }

		private void OnWizPageChanged()
		{
			EventHandler handler = WizPageChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
