/*
 * Builds a fixed band with two labels above an etched line docked to its bottom. Title and
 * Subtitle only read and write the label texts, so the band keeps no text of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TELREVIO.Manager.Controls.Wizard
{
	/// <summary>
	/// The band at the top of a wizard page: title, subtitle and an etched bottom line.
	/// </summary>
	public class WizardBanner : UserControl
	{
		private Label titleLabel;
		private Label subtitleLabel;
		private EtchedLine etchedLine;

		public WizardBanner()
		{
			InitializeComponent();
		}

		#region InitializeComponent Method

		private void InitializeComponent()
		{
			this.titleLabel = new System.Windows.Forms.Label();
			this.subtitleLabel = new System.Windows.Forms.Label();
			this.etchedLine = new TELREVIO.Manager.Controls.Wizard.EtchedLine();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.Location = new System.Drawing.Point(8, 8);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(368, 16);
			this.titleLabel.TabIndex = 0;
			// 
			// subtitleLabel
			// 
			this.subtitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.subtitleLabel.Location = new System.Drawing.Point(24, 28);
			this.subtitleLabel.Name = "subtitleLabel";
			this.subtitleLabel.Size = new System.Drawing.Size(352, 26);
			this.subtitleLabel.TabIndex = 1;
			// 
			// etchedLine
			// 
			this.etchedLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.etchedLine.Edge = TELREVIO.Manager.Controls.Wizard.EtchEdge.Bottom;
			this.etchedLine.Location = new System.Drawing.Point(0, 56);
			this.etchedLine.Name = "etchedLine";
			this.etchedLine.Size = new System.Drawing.Size(384, 8);
			this.etchedLine.TabIndex = 2;
			// 
			// WizardBanner
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.subtitleLabel);
			this.Controls.Add(this.etchedLine);
			this.Name = "WizardBanner";
			this.Size = new System.Drawing.Size(384, 64);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// An "@key" title is translated with the form's other texts, since the title label is one
		/// of the controls LocalizableForm walks.
		/// </summary>
		public string Title
		{
			get
			{
				return titleLabel.Text;
			}

			set
			{
				titleLabel.Text = value;
			}
		}

		/// <summary>
		/// Unlike the title, the subtitle label keeps the form's regular font and sits indented
		/// below it.
		/// </summary>
		public string Subtitle
		{
			get
			{
				return subtitleLabel.Text;
			}

			set
			{
				subtitleLabel.Text = value;
			}
		}
	}
}
