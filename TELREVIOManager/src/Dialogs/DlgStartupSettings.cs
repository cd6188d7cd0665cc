/*
 * Edits the settings the blade starts with. The Values property converts between the controls and
 * a StartupSettings object in both directions. Read and Write each open a device connection for a
 * single call and dispose it afterwards. Both go through Run, which brackets the call with
 * Working(true) and Working(false) and turns any exception into a message box. The close button
 * only cancels, and the dialog keeps nothing itself.
 */
using System;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Structure;

namespace TELREVIO.Manager.Dialogs
{
	/// <summary>
	/// Reads and writes the settings the blade starts with.
	/// </summary>
	public class DlgStartupSettings : LocalizableForm
	{
		private CheckBox edIdleScanEffect;
		private Label lblLowVoltage;
		private NumericUpDown edLowVoltage;
		private Label lblStartDrawingFrom;
		private ComboBox cbStartDrawingFrom;
		private Label lblSynchroAngle;
		private NumericUpDown edSynchroAngle;
		private Button btnRead;
		private Button btnWrite;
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
			this.edIdleScanEffect = new System.Windows.Forms.CheckBox();
			this.lblLowVoltage = new System.Windows.Forms.Label();
			this.edLowVoltage = new System.Windows.Forms.NumericUpDown();
			this.lblStartDrawingFrom = new System.Windows.Forms.Label();
			this.cbStartDrawingFrom = new System.Windows.Forms.ComboBox();
			this.lblSynchroAngle = new System.Windows.Forms.Label();
			this.edSynchroAngle = new System.Windows.Forms.NumericUpDown();
			this.btnRead = new System.Windows.Forms.Button();
			this.btnWrite = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.edLowVoltage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edSynchroAngle)).BeginInit();
			this.SuspendLayout();
			// 
			// edIdleScanEffect
			// 
			this.edIdleScanEffect.AutoSize = true;
			this.edIdleScanEffect.Location = new System.Drawing.Point(15, 12);
			this.edIdleScanEffect.Name = "edIdleScanEffect";
			this.edIdleScanEffect.Size = new System.Drawing.Size(180, 17);
			this.edIdleScanEffect.TabIndex = 0;
			this.edIdleScanEffect.Text = "@lblIdleScanEffect";
			this.edIdleScanEffect.UseVisualStyleBackColor = true;
			// 
			// lblLowVoltage
			// 
			this.lblLowVoltage.AutoSize = true;
			this.lblLowVoltage.Location = new System.Drawing.Point(12, 40);
			this.lblLowVoltage.Name = "lblLowVoltage";
			this.lblLowVoltage.Size = new System.Drawing.Size(260, 13);
			this.lblLowVoltage.TabIndex = 1;
			this.lblLowVoltage.Text = "@lowVoltageTreshold:";
			// 
			// edLowVoltage
			// 
			this.edLowVoltage.DecimalPlaces = 1;
			this.edLowVoltage.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.edLowVoltage.Location = new System.Drawing.Point(300, 38);
			this.edLowVoltage.Maximum = new decimal(new int[] { 255, 0, 0, 65536 });
			this.edLowVoltage.Name = "edLowVoltage";
			this.edLowVoltage.Size = new System.Drawing.Size(60, 20);
			this.edLowVoltage.TabIndex = 2;
			// 
			// lblStartDrawingFrom
			// 
			this.lblStartDrawingFrom.AutoSize = true;
			this.lblStartDrawingFrom.Location = new System.Drawing.Point(12, 67);
			this.lblStartDrawingFrom.Name = "lblStartDrawingFrom";
			this.lblStartDrawingFrom.Size = new System.Drawing.Size(100, 13);
			this.lblStartDrawingFrom.TabIndex = 3;
			this.lblStartDrawingFrom.Text = "@lblStartDrawingFrom:";
			// 
			// cbStartDrawingFrom
			// 
			this.cbStartDrawingFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStartDrawingFrom.Location = new System.Drawing.Point(300, 64);
			this.cbStartDrawingFrom.Name = "cbStartDrawingFrom";
			this.cbStartDrawingFrom.Size = new System.Drawing.Size(60, 21);
			this.cbStartDrawingFrom.TabIndex = 4;
			// 
			// lblSynchroAngle
			// 
			this.lblSynchroAngle.AutoSize = true;
			this.lblSynchroAngle.Location = new System.Drawing.Point(12, 94);
			this.lblSynchroAngle.Name = "lblSynchroAngle";
			this.lblSynchroAngle.Size = new System.Drawing.Size(80, 13);
			this.lblSynchroAngle.TabIndex = 5;
			this.lblSynchroAngle.Text = "@synchroAngle:";
			// 
			// edSynchroAngle
			// 
			this.edSynchroAngle.Location = new System.Drawing.Point(300, 92);
			this.edSynchroAngle.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
			this.edSynchroAngle.Name = "edSynchroAngle";
			this.edSynchroAngle.Size = new System.Drawing.Size(60, 20);
			this.edSynchroAngle.TabIndex = 6;
			// 
			// btnRead
			// 
			this.btnRead.Location = new System.Drawing.Point(12, 128);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(120, 23);
			this.btnRead.TabIndex = 7;
			this.btnRead.Text = "@getFromHardware";
			this.btnRead.UseVisualStyleBackColor = true;
			this.btnRead.Click += new System.EventHandler(this.ReadClick);
			// 
			// btnWrite
			// 
			this.btnWrite.Location = new System.Drawing.Point(204, 128);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(75, 23);
			this.btnWrite.TabIndex = 8;
			this.btnWrite.Text = "@btnWrite";
			this.btnWrite.UseVisualStyleBackColor = true;
			this.btnWrite.Click += new System.EventHandler(this.WriteClick);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(285, 128);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "@btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// DlgStartupSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(372, 163);
			this.Controls.Add(this.edIdleScanEffect);
			this.Controls.Add(this.lblLowVoltage);
			this.Controls.Add(this.edLowVoltage);
			this.Controls.Add(this.lblStartDrawingFrom);
			this.Controls.Add(this.cbStartDrawingFrom);
			this.Controls.Add(this.lblSynchroAngle);
			this.Controls.Add(this.edSynchroAngle);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.btnWrite);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgStartupSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "@startupSettings";
			((System.ComponentModel.ISupportInitialize)(this.edLowVoltage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edSynchroAngle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public DlgStartupSettings()
		{
			InitializeComponent();

			// Items in the order of Direction (Up, Down); combo items are not translated on load.
			cbStartDrawingFrom.Items.Add(Strings.directionUp);
			cbStartDrawingFrom.Items.Add(Strings.directionDown);
			// Selecting Up here gives the combo a defined value before anything has been read.
			cbStartDrawingFrom.SelectedIndex = 0;
		}

		/// <summary>
		/// The settings as the dialog shows them.
		/// </summary>
		internal StartupSettings Values
		{
			get
			{
				StartupSettings settings = new StartupSettings();
				settings.IdleScanEffect = edIdleScanEffect.Checked;
				settings.LowVoltageThreshold = (float)edLowVoltage.Value;
				// Index 0 maps to Up and any other index to Down, following the item order set in
				// the constructor.
				settings.StartDrawingFrom = cbStartDrawingFrom.SelectedIndex == 0 ? Direction.Up : Direction.Down;
				settings.SynchroAngle = (int)edSynchroAngle.Value;
				return settings;
			}
			set
			{
				edIdleScanEffect.Checked = value.IdleScanEffect;
				// Rounding matches the control's single decimal place, so 3.74 shows as 3.7. A
				// value outside 0 to 25.5 makes the setter throw, and controls assigned before
				// that point keep their new values.
				edLowVoltage.Value = Math.Round((decimal)value.LowVoltageThreshold, 1);
				// Any direction other than Up shows as item 1.
				cbStartDrawingFrom.SelectedIndex = value.StartDrawingFrom == Direction.Up ? 0 : 1;
				// An angle outside 0 to 359 throws here, after the other three controls have
				// already changed.
				edSynchroAngle.Value = value.SynchroAngle;
			}
		}

		/// <summary>
		/// Shows the settings the blade holds.
		/// </summary>
		internal void ReadFromHardware()
		{
			using (RS232Device device = new RS232Device(true, 38400))
			{
				// The device reply passes through the Values setter, so its range checks apply to
				// what the blade returns.
				Values = device.ReadStartupSettings();
			}
		}

		/// <summary>
		/// Writes the shown settings to the blade.
		/// </summary>
		internal void WriteToHardware()
		{
			using (RS232Device device = new RS232Device(true, 38400))
			{
				// Values builds a new object from the controls at the moment of writing, so
				// unsaved edits are what gets sent.
				device.WriteStartupSettings(Values);
			}
		}

		private void ReadClick(object sender, EventArgs e)
		{
			Run(ReadFromHardware);
		}

		private void WriteClick(object sender, EventArgs e)
		{
			Run(WriteToHardware);
		}

		/// <summary>
		/// Runs a blade job with the dialog disabled; a failure is shown, not thrown.
		/// </summary>
		private void Run(Action job)
		{
			Working(true);
			try
			{
				job();
			}
			catch (Exception ex)
			{
				// Only the exception message is shown, and the dialog stays open so the user can
				// try again.
				MessageBox.Show(ex.Message, Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Working(false) runs in finally, so it follows every job, whether it failed or
				// not.
				Working(false);
			}
		}
	}
}
