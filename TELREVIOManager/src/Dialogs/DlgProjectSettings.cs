using System;
using System.Windows.Forms;
using TELREVIO.Entities;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Entities;
using TELREVIO.Manager.Properties;

namespace TELREVIO.Manager.Dialogs
{
	/// <summary>
	/// The blade and the rotation of a new project, or the rotation of an open one.
	/// </summary>
	public class DlgProjectSettings : LocalizableForm
	{
		private Label lblBlade;
		private ComboBox cbBlade;
		private Label lblRotation;
		private NumericUpDown edRotation;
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
			this.lblBlade = new System.Windows.Forms.Label();
			this.cbBlade = new System.Windows.Forms.ComboBox();
			this.lblRotation = new System.Windows.Forms.Label();
			this.edRotation = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.edRotation)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBlade
			// 
			this.lblBlade.AutoSize = true;
			this.lblBlade.Location = new System.Drawing.Point(12, 15);
			this.lblBlade.Name = "lblBlade";
			this.lblBlade.Size = new System.Drawing.Size(37, 13);
			this.lblBlade.TabIndex = 0;
			this.lblBlade.Text = "Blade:";
			// 
			// cbBlade
			// 
			this.cbBlade.DisplayMember = "Name";
			this.cbBlade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBlade.Location = new System.Drawing.Point(120, 12);
			this.cbBlade.Name = "cbBlade";
			this.cbBlade.Size = new System.Drawing.Size(150, 21);
			this.cbBlade.TabIndex = 1;
			// 
			// lblRotation
			// 
			this.lblRotation.AutoSize = true;
			this.lblRotation.Location = new System.Drawing.Point(12, 42);
			this.lblRotation.Name = "lblRotation";
			this.lblRotation.Size = new System.Drawing.Size(80, 13);
			this.lblRotation.TabIndex = 2;
			this.lblRotation.Text = "@rotatePicture:";
			// 
			// edRotation
			// 
			this.edRotation.Location = new System.Drawing.Point(120, 40);
			this.edRotation.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
			this.edRotation.Name = "edRotation";
			this.edRotation.Size = new System.Drawing.Size(70, 20);
			this.edRotation.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(114, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "@btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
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
			// DlgProjectSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(282, 111);
			this.Controls.Add(this.lblBlade);
			this.Controls.Add(this.cbBlade);
			this.Controls.Add(this.lblRotation);
			this.Controls.Add(this.edRotation);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgProjectSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "@projectProperties";
			((System.ComponentModel.ISupportInitialize)(this.edRotation)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Initializes the dialog for a new project (null) or for the given open project.
		/// </summary>
		public DlgProjectSettings(Project project)
		{
			InitializeComponent();

			cbBlade.Items.AddRange(Catalog.Devices);

			if (project == null)
			{
				cbBlade.SelectedIndex = 0;
				edRotation.Value = Settings.Default.defaultValue_Rotation;
			}
			else
			{
				// The blade of an open project is fixed: its pictures are sized for it.
				cbBlade.SelectedIndex = Array.FindIndex(Catalog.Devices, d => d.PartNumber == project.Settings.PartNumber);
				cbBlade.Enabled = false;
				edRotation.Value = (decimal)project.Settings.Rotation;
			}
		}

		/// <summary>
		/// Part number of the chosen blade.
		/// </summary>
		public string PartNumber
		{
			get { return ((Device)cbBlade.SelectedItem).PartNumber; }
		}

		/// <summary>
		/// Rotation in degrees.
		/// </summary>
		public float Rotation
		{
			get { return (float)edRotation.Value; }
		}
	}
}
