/*
 * Lets the user pick a target file and copies the firmware from the device over a serial port into
 * it. Backup runs on the UI thread from start to end. It opens the device, reads the raw image,
 * wraps it in Firmware and writes the file bytes, updating the status label between the steps.
 * BackupClick brackets it with Working and turns any failure into a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Structure;

namespace TELREVIO.Manager.Dialogs
{
	/// <summary>
	/// Reads the firmware from the blade into a firmware file.
	/// </summary>
	public class DlgBackupFirmware : LocalizableForm
	{
		private Label lblPath;
		private TextBox edPath;
		private Button btnBrowse;
		private Label lblState;
		private Button btnBackup;
		private Button btnClose;
		private SaveFileDialog edSaveFirmware;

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
			this.lblPath = new System.Windows.Forms.Label();
			this.edPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblState = new System.Windows.Forms.Label();
			this.btnBackup = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.edSaveFirmware = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.Location = new System.Drawing.Point(12, 12);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(122, 13);
			this.lblPath.TabIndex = 0;
			this.lblPath.Text = "@choosePathForBackup:";
			// 
			// edPath
			// 
			this.edPath.Location = new System.Drawing.Point(15, 30);
			this.edPath.Name = "edPath";
			this.edPath.Size = new System.Drawing.Size(300, 20);
			this.edPath.TabIndex = 1;
			this.edPath.TextChanged += new System.EventHandler(this.PathChanged);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(321, 28);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(30, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.BrowseForPath);
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(12, 60);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(339, 13);
			this.lblState.TabIndex = 3;
			// 
			// btnBackup
			// 
			this.btnBackup.Enabled = false;
			this.btnBackup.Location = new System.Drawing.Point(195, 86);
			this.btnBackup.Name = "btnBackup";
			this.btnBackup.Size = new System.Drawing.Size(75, 23);
			this.btnBackup.TabIndex = 4;
			this.btnBackup.Text = "@btnBackup";
			this.btnBackup.UseVisualStyleBackColor = true;
			this.btnBackup.Click += new System.EventHandler(this.BackupClick);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(276, 86);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "@btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// edSaveFirmware
			// 
			this.edSaveFirmware.DefaultExt = "fwd";
			this.edSaveFirmware.Filter = "Firmware data (*.fwd)|*.fwd";
			// 
			// DlgBackupFirmware
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(363, 121);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.edPath);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.btnBackup);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgBackupFirmware";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "@firmwareBackup";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public DlgBackupFirmware()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reads the firmware from the blade and writes it to a firmware file at path.
		/// </summary>
		internal void Backup(string path)
		{
			byte[] data;
			SetState(Strings.stateEnteringBackup);
			// The firmware is read through the bootloader, which answers with the blade on or off.
			using (RS232Device device = new RS232Device(false, 38400))
			{
				SetState(Strings.stateBackingUp);
				data = device.ReadFirmware();
			}
			// The file is written only after the device has been disposed, and a failed read
			// throws before this line, so any existing file at path stays untouched.
			File.WriteAllBytes(path, new Firmware(data).GetFileData());
			SetState(Strings.stateFinished);
		}

		private void SetState(string text)
		{
			// Backup blocks the message loop, so the label is painted at once.
			lblState.Text = text;
			lblState.Refresh();
		}

		private void BackupClick(object sender, EventArgs e)
		{
			Working(true);
			try
			{
				Backup(edPath.Text);
			}
			catch (Exception ex)
			{
				SetState(string.Empty);
				MessageBox.Show(ex.Message, Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs on every path, so the matching Working(false) follows Working(true) even
				// after an exception.
				Working(false);
			}
		}

		private void BrowseForPath(object sender, EventArgs e)
		{
			if (edSaveFirmware.ShowDialog() == DialogResult.OK)
			{
				edPath.Text = edSaveFirmware.FileName;
			}
		}

		private void PathChanged(object sender, EventArgs e)
		{
			// Only emptiness is checked here; whether the path can be written is found out when
			// Backup runs.
			btnBackup.Enabled = edPath.Text.Length > 0;
		}
	}
}
