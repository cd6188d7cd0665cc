/*
 * Wizard page that, on activation, turns off a new RS232Device and offers Back and Next. On Next
 * it turns the device back on before going to EnterBootloaderTwo, and Back returns to
 * SelectUpgradeType; each device is disposed right after its call.
 */
using System.ComponentModel;
using TELREVIO.Manager.Controls.Wizard;
using TELREVIO.Manager.Properties;

namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    public partial class EnterBootloaderOne : InternalWizardPage
    {
        public EnterBootloaderOne()
        {
            InitializeComponent();
        }

        public override void OnSetActive(CancelEventArgs e)
        {
            base.OnSetActive(e);

			// Make sure we are completely off to start with
			using (RS232Device device = new RS232Device(false, 38400))
			{
				device.TurnOff();
			}

            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            SetSubtitle();
        }

        private void SetSubtitle()
        {
            // The numbers 2 and 4 are formatted into Core.Strings.step, so the subtitle's wording
            // depends on that resource's placeholders.
            Banner.Subtitle = string.Format(Core.Strings.step, 2, 4);
        }

        public override void OnWizardNext(WizardPageEventArgs e)
        {
			// Turn the device back on for the next step
			using (RS232Device device = new RS232Device(false, 38400))
			{
				device.TurnOn();
			}
            e.NewPage = "EnterBootloaderTwo";
        }

        public override void OnWizardBack(WizardPageEventArgs e)
        {
            e.NewPage = "SelectUpgradeType";
        }
    }
}
