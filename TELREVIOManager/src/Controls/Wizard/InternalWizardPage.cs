using System.ComponentModel;
using System.Windows.Forms;

namespace TELREVIO.Manager.Controls.Wizard
{
	/// <summary>
	/// A page of a WizardSheet, with a banner at the top. The sheet finds pages by their Name.
	/// </summary>
	public class InternalWizardPage : UserControl
	{
		private WizardBanner banner;

		public event WizardPageEventHandler WizardNext;

		public event WizardPageEventHandler WizardBack;

		public InternalWizardPage()
		{
			InitializeComponent();
		}

		#region InitializeComponent Method

		private void InitializeComponent()
		{
			this.banner = new TELREVIO.Manager.Controls.Wizard.WizardBanner();
			this.SuspendLayout();
			// 
			// banner
			// 
			this.banner.Dock = System.Windows.Forms.DockStyle.Top;
			this.banner.Location = new System.Drawing.Point(0, 0);
			this.banner.Name = "banner";
			this.banner.Size = new System.Drawing.Size(384, 64);
			this.banner.TabIndex = 0;
			// 
			// InternalWizardPage
			// 
			this.Controls.Add(this.banner);
			this.Name = "InternalWizardPage";
			this.Size = new System.Drawing.Size(384, 220);
			this.ResumeLayout(false);
		}

		#endregion

		public WizardBanner Banner
		{
			get
			{
				return banner;
			}
		}

		/// <summary>
		/// Shows the given buttons on the sheet that holds this page.
		/// </summary>
		protected void SetWizardButtons(WizardButtons buttons)
		{
			WizardSheet sheet = ParentForm as WizardSheet;
			if (sheet != null)
			{
				sheet.SetWizardButtons(buttons);
			}
		}

		#region Wizard Methods

		/// <summary>
		/// Called before the page is shown; setting Cancel keeps the current page.
		/// </summary>
		public virtual void OnSetActive(CancelEventArgs e)
		{
		}

		/// <summary>
		/// Called on Next; the sheet moves to the page named by e.NewPage unless e.Cancel is set.
		/// </summary>
		public virtual void OnWizardNext(WizardPageEventArgs e)
		{
			if (WizardNext != null)
			{
				WizardNext(this, e);
			}
		}

		/// <summary>
		/// Called on Back; the sheet moves to the page named by e.NewPage unless e.Cancel is set.
		/// </summary>
		public virtual void OnWizardBack(WizardPageEventArgs e)
		{
			if (WizardBack != null)
			{
				WizardBack(this, e);
			}
		}

		/// <summary>
		/// Called on Finish; the sheet closes unless e.Cancel is set.
		/// </summary>
		public virtual void OnWizardFinish(CancelEventArgs e)
		{
		}

		#endregion
	}
}
