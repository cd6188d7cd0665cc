namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    partial class SelectUpgradeType
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.lblRecommended = new System.Windows.Forms.Label();
            this.rbRescue = new System.Windows.Forms.RadioButton();
            this.optionsNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(384, 64);
            this.Banner.Title = "@selectUpgradeType";
            // 
            // rbNormal
            // 
            this.rbNormal.AutoSize = true;
            this.rbNormal.Checked = true;
            this.rbNormal.Location = new System.Drawing.Point(14, 73);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(111, 17);
            this.rbNormal.TabIndex = 0;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "@upgradeTypeNormal";
            this.rbNormal.UseVisualStyleBackColor = true;
            // 
            // lblRecommended
            // 
            this.lblRecommended.AutoSize = true;
            this.lblRecommended.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecommended.Location = new System.Drawing.Point(29, 93);
            this.lblRecommended.Name = "lblRecommended";
            this.lblRecommended.Size = new System.Drawing.Size(78, 13);
            this.lblRecommended.TabIndex = 1;
            this.lblRecommended.Text = "@recomendedOption";
            // 
            // rbRescue
            // 
            this.rbRescue.AutoSize = true;
            this.rbRescue.Location = new System.Drawing.Point(14, 116);
            this.rbRescue.Name = "rbRescue";
            this.rbRescue.Size = new System.Drawing.Size(111, 17);
            this.rbRescue.TabIndex = 2;
            this.rbRescue.Text = "@upgradeTypeRescue";
            this.rbRescue.UseVisualStyleBackColor = true;
            // 
            // optionsNote
            // 
            this.optionsNote.Location = new System.Drawing.Point(11, 145);
            this.optionsNote.Name = "optionsNote";
            this.optionsNote.Size = new System.Drawing.Size(362, 65);
            this.optionsNote.TabIndex = 3;
            this.optionsNote.Text = "@optionsNote";
            // 
            // SelectUpgradeType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbNormal);
            this.Controls.Add(this.lblRecommended);
            this.Controls.Add(this.rbRescue);
            this.Controls.Add(this.optionsNote);
            this.Name = "SelectUpgradeType";
            this.Size = new System.Drawing.Size(384, 220);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.optionsNote, 0);
            this.Controls.SetChildIndex(this.rbRescue, 0);
            this.Controls.SetChildIndex(this.lblRecommended, 0);
            this.Controls.SetChildIndex(this.rbNormal, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbNormal;
        private System.Windows.Forms.Label lblRecommended;
        private System.Windows.Forms.RadioButton rbRescue;
        private System.Windows.Forms.Label optionsNote;
    }
}
