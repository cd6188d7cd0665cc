using System.ComponentModel;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager.Controls.Wizard;
using TELREVIO.Manager.Dialogs.UpdateFirmware;

namespace TELREVIO.Manager.Dialogs
{
	/// <summary>
	/// Заливка прошивки
	/// </summary>
	public class DlgUpdateFirmware : WizardSheet
	{
		private readonly UpdateFirmwareContext context;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DlgUpdateFirmware
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(425, 212);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DlgUpdateFirmware";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "@updateFirmware";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DlgUpdateFirmware()
		{
			InitializeComponent();
			// The same context instance goes to the first and last page, so both pages work on
			// shared state. It must exist before the pages are built.
			context = new UpdateFirmwareContext();
			// Pages are added in this order. The two bootloader pages take no context.
			Pages.Add(new SelectUpgradeType(context));
			Pages.Add(new EnterBootloaderOne());
			Pages.Add(new EnterBootloaderTwo());
            Pages.Add(new SelectFirmware(context));
        }
	}
}
