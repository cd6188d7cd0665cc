/*
 * Asks for a one-based range of project pictures to read from or write to the blade, plus a
 * slideshow check box that callers reach directly. The constructor caps both bounds at the picture
 * count and starts with the whole range selected. Changing From lifts the lower limit of To, and
 * the caller reads From and To after OK.
 */
using System;
using System.Windows.Forms;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Entities;

namespace TELREVIO.Manager.Dialogs
{
	/// <summary>
	/// The range of pictures to read from or write to the blade.
	/// </summary>
	public class DlgReadWritePictures : LocalizableForm
	{
		private Label lblFrom;
		private NumericUpDown edFrom;
		private Label lblTo;
		private NumericUpDown edTo;
		public CheckBox edSlideshow;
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
			this.lblFrom = new System.Windows.Forms.Label();
			this.edFrom = new System.Windows.Forms.NumericUpDown();
			this.lblTo = new System.Windows.Forms.Label();
			this.edTo = new System.Windows.Forms.NumericUpDown();
			this.edSlideshow = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.edFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edTo)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(12, 14);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(33, 13);
			this.lblFrom.TabIndex = 0;
			this.lblFrom.Text = "@rangeFrom:";
			// 
			// edFrom
			// 
			this.edFrom.Location = new System.Drawing.Point(60, 12);
			this.edFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.edFrom.Name = "edFrom";
			this.edFrom.Size = new System.Drawing.Size(50, 20);
			this.edFrom.TabIndex = 1;
			this.edFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.edFrom.ValueChanged += new System.EventHandler(this.FromChanged);
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(125, 14);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(23, 13);
			this.lblTo.TabIndex = 2;
			this.lblTo.Text = "@rangeTo:";
			// 
			// edTo
			// 
			this.edTo.Location = new System.Drawing.Point(160, 12);
			this.edTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.edTo.Name = "edTo";
			this.edTo.Size = new System.Drawing.Size(50, 20);
			this.edTo.TabIndex = 3;
			this.edTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// edSlideshow
			// 
			this.edSlideshow.AutoSize = true;
			this.edSlideshow.Checked = true;
			this.edSlideshow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.edSlideshow.Location = new System.Drawing.Point(15, 44);
			this.edSlideshow.Name = "edSlideshow";
			this.edSlideshow.Size = new System.Drawing.Size(70, 17);
			this.edSlideshow.TabIndex = 4;
			this.edSlideshow.Text = "@menuViewPlaylist";
			this.edSlideshow.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(54, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "@btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(135, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "@btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// DlgReadWritePictures
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(222, 111);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.edFrom);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.edTo);
			this.Controls.Add(this.edSlideshow);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgReadWritePictures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "@readPictures";
			((System.ComponentModel.ISupportInitialize)(this.edFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edTo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Initializes the dialog for all pictures of the project.
		/// </summary>
		/// <param name="project">The project whose pictures are moved.</param>
		/// <param name="read">true to read from the blade, false to write to it.</param>
		public DlgReadWritePictures(Project project, bool read)
		{
			InitializeComponent();

			Text = read ? "@readPictures" : "@writePictures";
			// With 12 pictures, both fields run from 1 to 12 and To starts at 12, so all pictures
			// are offered.
			edFrom.Maximum = project.Images.Count;
			edTo.Maximum = project.Images.Count;
			edTo.Value = project.Images.Count;
		}

		/// <summary>
		/// First picture, one-based.
		/// </summary>
		public int From
		{
			get { return (int)edFrom.Value; }
		}

		/// <summary>
		/// Last picture, one-based.
		/// </summary>
		public int To
		{
			get { return (int)edTo.Value; }
		}

		/// <summary>
		/// The range never ends before it starts.
		/// </summary>
		private void FromChanged(object sender, EventArgs e)
		{
			// A NumericUpDown raises its Value to a new Minimum: with To at 3, setting From to 5
			// moves To to 5. Lowering From only lowers the limit and leaves To where it was.
			edTo.Minimum = edFrom.Value;
		}
	}
}
