using System.ComponentModel;
using TELREVIO.Manager.Controls.Wizard;

namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    public partial class EnterBootloaderTwo : InternalWizardPage
    {
        public EnterBootloaderTwo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The blade was switched on by the page before; replugging the dongle now brings it into
        /// its bootloader.
        /// </summary>
        public override void OnSetActive(CancelEventArgs e)
        {
            base.OnSetActive(e);

            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            SetSubtitle();
        }

        private void SetSubtitle()
        {
            Banner.Subtitle = string.Format(Core.Strings.step, 3, 4);
        }

        public override void OnWizardNext(WizardPageEventArgs e)
        {
            e.NewPage = "SelectFirmware";
        }

        public override void OnWizardBack(WizardPageEventArgs e)
        {
            e.NewPage = "EnterBootloaderOne";
        }
    }
}
