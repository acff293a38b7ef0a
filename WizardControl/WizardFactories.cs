/*
 * A wizard factory decides which page comes next. The host (WizardControl) asks GetFirst once,
 * then GetNext with the Name of the page being left; a null page ends the wizard. The state is
 * read again through GetState before each page is shown, because a factory may replace it with
 * SetState while choosing the next page.
 */
using System;

namespace Syvetix.WizardControl.WizardFactories
{
	public interface IWizardFactory
	{
		WizardPage GetFirst();
		WizardPage GetNext(string id);
		WizardState GetState();
	}

	/// <summary>Holds the wizard state; subclasses override GetFirst and GetNext.</summary>
	public class DefaultWizardFactory : IWizardFactory
	{
		private WizardState state;

		public DefaultWizardFactory(WizardState initial)
		{
			state = initial;
		}

		public virtual WizardPage GetFirst()
		{
			return null;
		}

		/// <param name="id">Name of the page the user is leaving.</param>
		/// <returns>The next page, or null when the wizard is done.</returns>
		public virtual WizardPage GetNext(string id)
		{
			return null;
		}

		public WizardState GetState()
		{
			return state;
		}

		public void SetState(WizardState newState)
		{
			state = newState;
		}
	}
}
