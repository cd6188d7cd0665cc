/*
 * Carries a page name string alongside the Cancel flag inherited from CancelEventArgs, which
 * handlers can set.
 */
namespace TELREVIO.Manager.Controls.Wizard
{
	using System;
	using System.ComponentModel;

	public class WizardPageEventArgs : CancelEventArgs
	{
		private String newPage;

		public String NewPage 
		{
			get
			{
				return newPage;
			}

			set
			{
				newPage = value; 
			}
		}
	}
}
