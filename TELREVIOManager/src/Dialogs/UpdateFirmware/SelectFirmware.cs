/*
 * Wizard page that picks firmware and writes it to the device when the wizard finishes. On
 * activation it asks the device through an RS232Device for a platform id, looks that id up in
 * Catalog and, when found, shows its firmware and preselects the original option; otherwise it
 * preselects the custom option. The radio buttons and path box store the choice in the
 * UpdateFirmwareContext, and SetButtons offers Finish only when the chosen option is usable.
 * Finish calls UpgradeFirmware, whose false result cancels the finish.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager.Controls.Wizard;
using TELREVIO.Manager.Entities;
using TELREVIO.Manager.Structure;
using System.IO;
using System.Drawing;

namespace TELREVIO.Manager.Dialogs.UpdateFirmware
{
    /// <summary>
    /// Represents a page for selecting the firmware version.
    /// </summary>
    public class SelectFirmware : InternalWizardPage
    {
        private Button btnBrowseFW;
        private TextBox edCustom;
        private RadioButton rbCustom;
        private RadioButton rbOriginal;
        private Label lblFirmware;
        private Panel pnlSelect;
        private OpenFileDialog edOpenFirmware;
        private IContainer components = null;

        // ========================================================================= Fields

        private UpdateFirmwareContext context;

        // ========================================================================= Methods

        #region Dispose Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent Method

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBrowseFW = new System.Windows.Forms.Button();
            this.edCustom = new System.Windows.Forms.TextBox();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.rbOriginal = new System.Windows.Forms.RadioButton();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.edOpenFirmware = new System.Windows.Forms.OpenFileDialog();
            this.pnlSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(384, 64);
            this.Banner.Title = "@selectFirmwareVersion";
            // 
            // btnBrowseFW
            // 
            this.btnBrowseFW.Location = new System.Drawing.Point(331, 68);
            this.btnBrowseFW.Name = "btnBrowseFW";
            this.btnBrowseFW.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseFW.TabIndex = 3;
            this.btnBrowseFW.Text = "...";
            this.btnBrowseFW.UseVisualStyleBackColor = true;
            this.btnBrowseFW.Click += new System.EventHandler(this.BrowseForFirmware);
            // 
            // edCustom
            // 
            this.edCustom.Location = new System.Drawing.Point(21, 70);
            this.edCustom.Name = "edCustom";
            this.edCustom.Size = new System.Drawing.Size(304, 20);
            this.edCustom.TabIndex = 2;
            this.edCustom.TextChanged += new System.EventHandler(this.CustomFirmwarePathChanged);
            // 
            // rbCustom
            // 
            this.rbCustom.AutoSize = true;
            this.rbCustom.Location = new System.Drawing.Point(3, 49);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new System.Drawing.Size(112, 17);
            this.rbCustom.TabIndex = 1;
            this.rbCustom.Text = "@customFirmware";
            this.rbCustom.UseVisualStyleBackColor = true;
            // 
            // rbOriginal
            // 
            this.rbOriginal.AutoSize = true;
            this.rbOriginal.CausesValidation = false;
            this.rbOriginal.Checked = true;
            this.rbOriginal.Location = new System.Drawing.Point(3, 3);
            this.rbOriginal.Name = "rbOriginal";
            this.rbOriginal.Size = new System.Drawing.Size(111, 17);
            this.rbOriginal.TabIndex = 0;
            this.rbOriginal.TabStop = true;
            this.rbOriginal.Text = "@originalFirmware";
            this.rbOriginal.UseVisualStyleBackColor = true;
            this.rbOriginal.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmware.Location = new System.Drawing.Point(18, 23);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(58, 13);
            this.lblFirmware.TabIndex = 4;
            this.lblFirmware.Text = "FW00.00";
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.rbOriginal);
            this.pnlSelect.Controls.Add(this.lblFirmware);
            this.pnlSelect.Controls.Add(this.rbCustom);
            this.pnlSelect.Controls.Add(this.btnBrowseFW);
            this.pnlSelect.Controls.Add(this.edCustom);
            this.pnlSelect.Location = new System.Drawing.Point(11, 70);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(370, 100);
            this.pnlSelect.TabIndex = 5;
            // 
            // edOpenFirmware
            // 
            this.edOpenFirmware.Filter = "Firmware data (*.fwd)|*.fwd";
            // 
            // SelectFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSelect);
            this.Name = "SelectFirmware";
            this.Size = new System.Drawing.Size(384, 220);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.pnlSelect, 0);
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        // ========================================================================= Methods

        #region Constructor

        /// <summary>
        ///Initializes a new instance of the <see cref="SelectFirmware"/> class.
        /// </summary>
        public SelectFirmware(UpdateFirmwareContext context)
        {
            // The page reads UpdateType and FirmwarePath from this context and writes Platform,
            // PlatformID, FirmwareType and CustomFirmwarePath into it.
            this.context = context;
            InitializeComponent();
        }

        #endregion

        #region Standard Methods

        /// <summary>
        /// Called when the page is activated.
        /// </summary>
        /// <param name="e">A <see cref="CancelEventArgs"/> that contains the event data</param>
        public override void OnSetActive(CancelEventArgs e)
        {
            SetSubtitle();
            lblFirmware.Text = Strings.unknown;
            // Clears values from any earlier activation, so a failed lookup cannot leave a stale
            // platform behind.
            context.Platform = null;
            context.PlatformID = 0;

            LoadPlatformID();
            // An id of 0 counts as no platform and skips the catalog lookup.
            if (context.PlatformID > 0)
            {
                context.Platform = Catalog.GetPlatform(context.PlatformID);
            }

            if (context.Platform != null)
            {
                lblFirmware.Text = context.Platform.Firmware;

                // If this button is already checked no CheckedChanged is raised, which is why
                // SetButtons is called below in either case.
                rbOriginal.Checked = true;
            }
            else
            {
                lblFirmware.Text = Strings.unknown;
                rbCustom.Checked = true;
            }
            SetButtons();
        }

        /// <summary>
        /// Load the platformID from the device.
        /// </summary>
        private void LoadPlatformID()
        {
            // The device is created with a flag taken from the update type and is disposed once
            // the id has been read.
            using (var device = new RS232Device(context.UpdateType == UpdateType.Normal, 38400u))
            {
                if (context.UpdateType == UpdateType.Normal)
                {
                    DeviceInfo info = device.GetInfo();
                    context.PlatformID = info.PlatformID;
                }
                else
                {
                    // Outside Normal updates the bootloader version is stored as the platform id
                    // and looked up in Catalog the same way.
                    context.PlatformID = device.GetBootLoaderVersion();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the buttons in the Wizard.
        /// </summary>
        private void SetButtons()
        {
            // Back is always offered; Finish is added only for a usable choice.
            WizardButtons buttons = WizardButtons.Back;

            if (rbOriginal.Checked)
            {
                if (context.Platform != null)
                {
                    buttons |= WizardButtons.Finish;
                }
            }
            else
            {
                // Custom firmware needs only a non-empty path here; whether the file exists is
                // checked in UpgradeFirmware.
                if (!string.IsNullOrEmpty(edCustom.Text))
                {
                    buttons |= WizardButtons.Finish;
                }
            }

            SetWizardButtons(buttons);
        }

        /// <summary>
        /// Sets the subtitle with the number of steps.
        /// </summary>
        private void SetSubtitle()
        {
            // The same number fills both arguments of Strings.step: 2 for Normal updates, 4
            // otherwise.
            this.Banner.Subtitle = string.Format(Strings.step, context.UpdateType == UpdateType.Normal ? 2 : 4, context.UpdateType == UpdateType.Normal ? 2 : 4);
        }

        #endregion

        #region Wizard Methods

        /// <summary>
        /// Performs additional processing when moving back to a Wizard page.
        /// </summary>
        /// <param name="e">A <see cref="WizardPageEventArgs"/> that contains the event data.</param>
        public override void OnWizardBack(WizardPageEventArgs e)
        {
            e.NewPage = context.UpdateType == UpdateType.Normal ? "SelectUpgradeType" : "EnterBootloaderTwo";
        }

        /// <summary>
        /// Performs additional processing when the wizard is finished.
        /// </summary>
        /// <param name="e">Indicates the event data.</param>		
        public override void OnWizardFinish(CancelEventArgs e)
        {
            // A false result sets Cancel, so the wizard stays on this page after an error message.
            e.Cancel = !UpgradeFirmware();
        }

        #endregion

        #region Update Firmware Methods

        /// <summary>
        /// Upgrades the firmware with the selected version.
        /// </summary>
        /// <returns>Returns true if OK; otherwise, false.</returns>
        private bool UpgradeFirmware()
        {
            try
            {
                // The choices are disabled and a wait cursor shown while the file is read and
                // written; the outer finally restores both on every exit, including early returns
                // and exceptions.
                pnlSelect.Enabled = false;
                if (ParentForm != null)
                {
                    ParentForm.Cursor = Cursors.WaitCursor;
                }
                string filePath = context.FirmwarePath;
                // A missing file shows an error and returns false, which keeps the wizard open.
                if (!File.Exists(filePath))
                {
                    MessageBox.Show(Strings.errFileNotFound, Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                byte[] data = File.ReadAllBytes(filePath);
                Firmware fw = Firmware.Load(data);
                // Firmware.Load signals unreadable data with null, reported as invalid firmware.
                if (fw == null)
                {
                    MessageBox.Show(Strings.errFirmwareInvalid, Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                using (var device = new RS232Device(context.UpdateType == UpdateType.Normal, 38400u))
                {
                    // The inner finally turns the device off whether or not the write succeeds; an
                    // exception from WriteFirmware still leaves this method after both finally
                    // blocks run.
                    try
                    {
                        device.WriteFirmware(fw.Data);
                        MessageBox.Show(Strings.msgFirmwareUpdated, Strings.information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    finally
                    {
                        device.TurnOff();
                    }
                }
            }
            finally
            {
                pnlSelect.Enabled = true;
                if (ParentForm != null)
                {
                    ParentForm.Cursor = Cursors.Default;
                }
            }
            // Reached only after the write and its message completed without an exception.
            return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Called when the CheckedChanged property has been updated.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Only rbOriginal is wired to this handler; since both radio buttons share the panel,
            // checking either one changes rbOriginal.Checked and lands here.
            context.FirmwareType = rbOriginal.Checked ? FirmwareType.Default : FirmwareType.Custom;
            SetButtons();
        }

        /// <summary>
        /// Called when the user clicks on the browse button.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void BrowseForFirmware(object sender, EventArgs e)
        {
            if (edOpenFirmware.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, so CustomFirmwarePathChanged stores the path;
                // checking rbCustom then unchecks rbOriginal and fires CheckedChanged.
                edCustom.Text = edOpenFirmware.FileName;
                rbCustom.Checked = true;

                SetButtons();
            }
        }

        /// <summary>
        /// Called when the user changes the EditFirmware.Text property.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void CustomFirmwarePathChanged(object sender, EventArgs e)
        {
            // Every edit, including clearing the box, is copied to the context and rechecks
            // whether Finish is allowed.
            context.CustomFirmwarePath = edCustom.Text;
            SetButtons();
        }

        #endregion
    }
}
