using System.ComponentModel;
using TELREVIO.Core;
using TELREVIO.Manager.Controls.Wizard;

namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    /// <summary>
    /// Step 1: a Normal update through the running firmware, or a Rescue through the bootloader.
    /// </summary>
    public partial class SelectUpgradeType : InternalWizardPage
    {
        private UpdateFirmwareContext context;

        public SelectUpgradeType(UpdateFirmwareContext context)
        {
            this.context = context;
            InitializeComponent();
        }

        public override void OnSetActive(CancelEventArgs e)
        {
            base.OnSetActive(e);

            SetWizardButtons(WizardButtons.Next);
            // A Normal update has two steps, a Rescue four.
            Banner.Subtitle = string.Format(Strings.step, 1, context.UpdateType == UpdateType.Normal ? 2 : 4);
        }

        public override void OnWizardNext(WizardPageEventArgs e)
        {
            context.UpdateType = rbRescue.Checked ? UpdateType.Rescue : UpdateType.Normal;
            // A Rescue first brings the blade into its bootloader.
            e.NewPage = context.UpdateType == UpdateType.Normal ? "SelectFirmware" : "EnterBootloaderOne";
        }
    }
}
