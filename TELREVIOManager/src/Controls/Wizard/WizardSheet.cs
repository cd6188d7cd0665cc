/*
 * Hosts a list of InternalWizardPage controls in a filling panel above a button bar and shows one
 * of them at a time. Callers fill Pages before the form loads; OnLoad then sizes the dialog, docks
 * every page hidden into the panel and activates the first. Back and Next ask the active page,
 * through WizardPageEventArgs, for the name of the page to go to, and Finish asks it through
 * CancelEventArgs. Any page can veto the step by setting Cancel. Pages call back into
 * SetWizardButtons to choose which buttons show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TELREVIO.Manager.Controls.Wizard
{
	/// <summary>
	/// A wizard dialog: shows its pages one at a time with Back, Next, Finish and Cancel.
	/// </summary>
	public class WizardSheet : LocalizableForm
	{
		private Panel pagePanel;
		private Panel buttonPanel;
		private EtchedLine etchedLine;
		private Button backButton;
		private Button nextButton;
		private Button finishButton;
		private Button cancelButton;

		// ========================================================================= Fields

		private readonly List<InternalWizardPage> pages = new List<InternalWizardPage>();
		/// <summary>
		/// The page now visible; only ActivatePage changes it, and only after the new page
		/// accepted.
		/// </summary>
		private InternalWizardPage activePage;

		// ========================================================================= Methods

		#region InitializeComponent Method

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pagePanel = new System.Windows.Forms.Panel();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.etchedLine = new TELREVIO.Manager.Controls.Wizard.EtchedLine();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.finishButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pagePanel
			// 
			this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagePanel.Location = new System.Drawing.Point(0, 0);
			this.pagePanel.Name = "pagePanel";
			this.pagePanel.Size = new System.Drawing.Size(425, 220);
			this.pagePanel.TabIndex = 0;
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.etchedLine);
			this.buttonPanel.Controls.Add(this.backButton);
			this.buttonPanel.Controls.Add(this.nextButton);
			this.buttonPanel.Controls.Add(this.finishButton);
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 220);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(425, 48);
			this.buttonPanel.TabIndex = 1;
			// 
			// etchedLine
			// 
			this.etchedLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.etchedLine.Edge = TELREVIO.Manager.Controls.Wizard.EtchEdge.Top;
			this.etchedLine.Location = new System.Drawing.Point(0, 0);
			this.etchedLine.Name = "etchedLine";
			this.etchedLine.Size = new System.Drawing.Size(425, 8);
			this.etchedLine.TabIndex = 4;
			// 
			// backButton
			// 
			this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.backButton.Location = new System.Drawing.Point(177, 14);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 0;
			this.backButton.Text = "@btnBack";
			this.backButton.UseVisualStyleBackColor = true;
			this.backButton.Click += new System.EventHandler(this.BackButtonClick);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Location = new System.Drawing.Point(252, 14);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 1;
			this.nextButton.Text = "@btnNext";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.NextButtonClick);
			// 
			// finishButton
			// 
			this.finishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.finishButton.Location = new System.Drawing.Point(252, 14);
			this.finishButton.Name = "finishButton";
			this.finishButton.Size = new System.Drawing.Size(75, 23);
			this.finishButton.TabIndex = 2;
			this.finishButton.Text = "@btnFinish";
			this.finishButton.UseVisualStyleBackColor = true;
			this.finishButton.Click += new System.EventHandler(this.FinishButtonClick);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(338, 14);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "@btnCancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// WizardSheet
			// 
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(425, 268);
			this.Controls.Add(this.pagePanel);
			this.Controls.Add(this.buttonPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardSheet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Constructor

		public WizardSheet()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The pages in their order; the first one is shown when the sheet opens.
		/// </summary>
		public IList<InternalWizardPage> Pages
		{
			get
			{
				return pages;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Shows the buttons the active page asks for. Next and Finish share one place.
		/// </summary>
		public void SetWizardButtons(WizardButtons buttons)
		{
			// Each flag is tested on its own, so WizardButtons works as a bit set; a button whose
			// flag is missing is hidden, not disabled.
			backButton.Visible = (buttons & WizardButtons.Back) != 0;
			nextButton.Visible = (buttons & WizardButtons.Next) != 0;
			finishButton.Visible = (buttons & WizardButtons.Finish) != 0;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// The pages join the form before the base class translates the "@key" texts, so their
		/// texts and banner titles are translated with the rest; then the first page is shown.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The sheet grows to hold the largest page with everything on it.
			Size size = new Size(ClientSize.Width, ClientSize.Height - buttonPanel.Height);
			// Example: the client area without the 48-pixel button bar is 425x220; a 384x220 page
			// whose rightmost control ends at 450 makes the sheet 450x268.
			foreach (InternalWizardPage page in pages)
			{
				size.Width = Math.Max(size.Width, page.Width);
				size.Height = Math.Max(size.Height, page.Height);
				foreach (Control control in page.Controls)
				{
					size.Width = Math.Max(size.Width, control.Right);
					size.Height = Math.Max(size.Height, control.Bottom);
				}

				// Every page starts hidden, so only ActivatePage makes one visible.
				page.Visible = false;
				page.Dock = DockStyle.Fill;
				pagePanel.Controls.Add(page);
			}
			// The button bar's height is added back, because the measured size covers only the
			// page area.
			ClientSize = new Size(size.Width, size.Height + buttonPanel.Height);

			base.OnLoad(e);

			if (pages.Count > 0)
			{
				ActivatePage(pages[0]);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Shows the page unless its OnSetActive cancels; the current page stays until then, also
		/// when OnSetActive throws.
		/// </summary>
		private void ActivatePage(InternalWizardPage page)
		{
			CancelEventArgs e = new CancelEventArgs();
			page.OnSetActive(e);
			if (e.Cancel)
			{
				return;
			}

			if (activePage != null)
			{
				activePage.Visible = false;
			}
			activePage = page;
			activePage.Visible = true;
		}

		/// <summary>
		/// Moves to the page whose Name is the given one.
		/// </summary>
		private void ActivatePage(string name)
		{
			// Find returns null when no page has that name, and then the click leaves the current
			// page in place.
			InternalWizardPage page = pages.Find(p => p.Name == name);
			if (page != null)
			{
				ActivatePage(page);
			}
		}

		#endregion

		#region Events

		private void BackButtonClick(object sender, EventArgs e)
		{
			WizardPageEventArgs args = new WizardPageEventArgs();
			activePage.OnWizardBack(args);
			if (!args.Cancel)
			{
				// NewPage is whatever the page's handler left in it; a name that matches no page
				// keeps the current page.
				ActivatePage(args.NewPage);
			}
		}

		private void NextButtonClick(object sender, EventArgs e)
		{
			WizardPageEventArgs args = new WizardPageEventArgs();
			activePage.OnWizardNext(args);
			if (!args.Cancel)
			{
				ActivatePage(args.NewPage);
			}
		}

		private void FinishButtonClick(object sender, EventArgs e)
		{
			CancelEventArgs args = new CancelEventArgs();
			activePage.OnWizardFinish(args);
			if (!args.Cancel)
			{
				// Setting DialogResult ends a modal ShowDialog with OK, and Close also closes a
				// sheet that is shown without ShowDialog.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		#endregion
	}
}
