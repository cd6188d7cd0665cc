/*
 * Lets the user pick the text language and the serial port name, loading both from the application
 * settings in the constructor and saving them only when OK is clicked. Combo index i always stands
 * for languages[i], so the chosen index converts straight back to a culture name. Cancel closes
 * through its DialogResult and leaves the settings untouched.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Properties;

namespace TELREVIO.Manager.Dialogs
{
	/// <summary>
	/// The language of the texts and the serial port of the blade.
	/// </summary>
	public class DlgOptions : LocalizableForm
	{
		/// <summary>
		/// Cultures the program has texts for; "" is the system's own.
		/// </summary>
		private static readonly string[] languages = { "", "en" };

		private Label lblLanguage;
		private ComboBox cbLanguage;
		private Label lblPort;
		private ComboBox cbPort;
		private Button btnOK;
		private Button btnCancel;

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
			this.lblLanguage = new System.Windows.Forms.Label();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.cbPort = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLanguage
			// 
			this.lblLanguage.AutoSize = true;
			this.lblLanguage.Location = new System.Drawing.Point(12, 15);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(58, 13);
			this.lblLanguage.TabIndex = 0;
			this.lblLanguage.Text = "@language:";
			// 
			// cbLanguage
			// 
			this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLanguage.Location = new System.Drawing.Point(100, 12);
			this.cbLanguage.Name = "cbLanguage";
			this.cbLanguage.Size = new System.Drawing.Size(170, 21);
			this.cbLanguage.TabIndex = 1;
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(12, 42);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(58, 13);
			this.lblPort.TabIndex = 2;
			this.lblPort.Text = "Serial port:";
			// 
			// cbPort
			// 
			this.cbPort.Location = new System.Drawing.Point(100, 39);
			this.cbPort.Name = "cbPort";
			this.cbPort.Size = new System.Drawing.Size(170, 21);
			this.cbPort.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(114, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "@btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OKClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(195, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "@btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// DlgOptions
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(282, 111);
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.cbLanguage);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.cbPort);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "@options";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public DlgOptions()
		{
			InitializeComponent();

			// Item order follows languages: the empty name gets a fixed label, any other name its
			// culture's native name.
			foreach (string name in languages)
			{
				cbLanguage.Items.Add(name.Length == 0 ? "System default" : CultureInfo.GetCultureInfo(name).NativeName);
			}
			// A saved language missing from the list gives IndexOf -1, which Max turns into 0; a
			// stored "fr" therefore selects the system default.
			cbLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(languages, Settings.Default.Language));

			cbPort.Items.AddRange(SerialPort.GetPortNames());
			// cbPort is not a drop-down list, so its Text can hold a saved name that GetPortNames
			// did not return.
			cbPort.Text = Settings.Default.PortName;
		}

		/// <summary>
		/// Keeps the choices; the language applies from the next start.
		/// </summary>
		private void OKClick(object sender, EventArgs e)
		{
			// The constructor always selects an item and the list cannot be typed into, so this
			// index stays inside languages.
			Settings.Default.Language = languages[cbLanguage.SelectedIndex];
			Settings.Default.PortName = cbPort.Text;
			Settings.Default.Save();
			// DialogResult is set after Save, so an exception from Save leaves the dialog open.
			DialogResult = DialogResult.OK;
		}
	}
}
