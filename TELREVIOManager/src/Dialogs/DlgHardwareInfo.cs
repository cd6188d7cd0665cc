using System;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Structure;

namespace TELREVIO.Manager.Dialogs
{
	/// <summary>
	/// Shows what the blade tells about itself.
	/// </summary>
	public class DlgHardwareInfo : LocalizableForm
	{
		private TextBox edInfo;
		private Button btnClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.edInfo = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// edInfo
			// 
			this.edInfo.Location = new System.Drawing.Point(12, 12);
			this.edInfo.Multiline = true;
			this.edInfo.Name = "edInfo";
			this.edInfo.ReadOnly = true;
			this.edInfo.Size = new System.Drawing.Size(258, 100);
			this.edInfo.TabIndex = 0;
			this.edInfo.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(195, 122);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "@btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// DlgHardwareInfo
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(282, 157);
			this.Controls.Add(this.edInfo);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgHardwareInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "@firmwareInformation";
			this.Load += new System.EventHandler(this.HandleLoad);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public DlgHardwareInfo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Asks the blade; a failure is shown in place of the info.
		/// </summary>
		private void HandleLoad(object sender, EventArgs e)
		{
			try
			{
				DeviceInfo info;
				using (RS232Device device = new RS232Device(true, 38400))
				{
					info = device.GetInfo();
				}
				edInfo.Text = Describe(info);
			}
			catch (Exception ex)
			{
				edInfo.Text = ex.Message;
				MessageBox.Show(ex.Message, Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// One line per fact; the catalog names the blade.
		/// </summary>
		private static string Describe(DeviceInfo info)
		{
			Device device = Catalog.GetDevice(info.SerialNumber.PN);

			return string.Join(Environment.NewLine, new string[]
			{
				string.Format(Strings.statusBlade, device != null ? device.Name : Strings.unknown),
				"Serial number: " + info.SerialNumber.Number,
				"Part number: " + info.SerialNumber.PN,
				"Platform: " + info.PlatformID,
				"Firmware: " + info.FirmwareVersion,
				string.Format(Strings.statusBattery, info.BatteryVoltage.ToString("0.0") + " V")
			});
		}
	}
}
