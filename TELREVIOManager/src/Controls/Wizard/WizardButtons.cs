namespace TELREVIO.Manager.Controls.Wizard
{
	/// <summary>
	/// Indicate which buttons are visible in wizard dialog.
	/// </summary>
    [System.Flags]
	public enum WizardButtons
	{
		/// <summary>
		/// Powers of two combine. Back | Next is 3, and None means no buttons.
		/// </summary>
		None = 0, Back = 1, Next = 2, Finish = 4,
	}
}
