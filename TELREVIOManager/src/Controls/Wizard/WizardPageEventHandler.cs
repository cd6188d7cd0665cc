namespace TELREVIO.Manager.Controls.Wizard
{
    /// <summary>
    /// Wizard page event handler.
    /// </summary>
    public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);
}
