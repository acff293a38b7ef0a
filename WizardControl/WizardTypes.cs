/*
 * The small types of the wizard framework: the navigation and button enums, the look enums, the
 * quit delegate, the stock button sets and the base class of every wizard state.
 */
using System;

namespace Syvetix.WizardControl
{
	/// <summary>The way the user is moving through the wizard.</summary>
	public enum NavigationDirection { Next, Previous }

	/// <summary>The buttons of the wizard's navigation bar.</summary>
	public enum WizardButton { Back, Next, Finish, Cancel, Help }

	/// <summary>How a page is laid out: WithThumbnail shows DefaultThumbnail in the title bar.</summary>
	public enum WizardPageLayout { Standard, WithThumbnail }

	/// <summary>The corner of the title bar that holds the thumbnail.</summary>
	public enum Orientation { NorthEast, NorthWest, SouthEast, SouthWest }

	/// <summary>Raised when the wizard ends; lastbutton is the button that ended it.</summary>
	public delegate void WizardFinishDelegate(object sender, WizardButton lastbutton);

	/// <summary>Stock button sets for WizardPage.DisplayButtons; each call returns a new array.</summary>
	public static class WizardButtonSets
	{
		public static WizardButton[] StandardButtons
		{
			get { return new WizardButton[] { WizardButton.Back, WizardButton.Next, WizardButton.Cancel }; }
		}

		/// <summary>For the last page of a wizard: Finish takes the place of Next.</summary>
		public static WizardButton[] StandardButtonsWithFinish
		{
			get { return new WizardButton[] { WizardButton.Back, WizardButton.Finish, WizardButton.Cancel }; }
		}
	}

	/// <summary>
	/// Base of the data a wizard carries from page to page. The factory owns it; each page gets it
	/// through WizardPage.State. Persist and BeforePersist are for subclasses that save their state
	/// (BeforePersist clears what should not be saved).
	/// </summary>
	[Serializable]
	public class WizardState
	{
		private bool persist;

		public WizardState()
		{
		}

		public bool Persist
		{
			get { return persist; }
			set { persist = value; }
		}

		public virtual void BeforePersist()
		{
		}
	}
}
