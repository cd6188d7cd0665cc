/*
 * Edits one Clip: a top panel binds its delay and loop count to two spin boxes and shows the total
 * time, a display control draws the clip and scrolls with the bottom scroll bar, and a tool strip
 * reorders or deletes the selected picture. Assigning Item calls LoadItem, which pushes the clip's
 * values into the editors, repaints the display and clears the selection. The value-change
 * handlers write back into the clip and refresh the total time label. SelectedIndex is set from
 * outside, and its setter enables the buttons according to the position within Item.Pictures.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELREVIO.Manager.Entities;
using TELREVIO.Core;

namespace TELREVIO.Manager.Controls
{
    /// <summary>
    /// Represents an user control for the Clip items.
    /// </summary>
    public class ClipEditor : UserControl
    {
        private Panel pnlData;
        private Label lblTotalTime;
        private Label label3;
        private Label lblDelay;
        private NumericUpDown edDelay;
        private Label label1;
        private NumericUpDown edRepeatCount;
        private Label label2;
        private HScrollBar hsbClip;

        private ClipEditorDisplay display;

        private ToolStrip tsPictures;
        private ToolStripButton tsbtnMoveLeft;
        private ToolStripButton tsbtnMoveRight;
        private ToolStripButton tsbtnDelete;
        private IContainer components = null;

        // ========================================================================= Fields

        Project project;
        /// <summary>
        /// Clip being edited; null disables the data panel and turns every handler into a no-op.
        /// </summary>
        Clip item;
        /// <summary>
        /// Index into item.Pictures of the selected picture, or -1 for none.
        /// </summary>
        int selectedIndex = -1;

        // ========================================================================= Properties

        /// <summary>
        /// Gets or sets the parent project.
        /// </summary>
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }

        /// <summary>
        /// Gets or sets the item to be edited.
        /// </summary>
        [Bindable(true)]
        public Clip Item
        {
            get { return item; }
            set
            {
                item = value;
                // Reloads at once, so assigning a new clip also drops any selection left from the
                // previous one.
                LoadItem();
            }
        }

        /// <summary>
        /// Gets or sets the current index.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // No range check here; SetToolStrip reads Item.Pictures whenever the value is 0 or
                // more, so a non-negative index needs a non-null Item.
                selectedIndex = value;
                SetToolStrip();
            }
        }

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
            this.pnlData = new System.Windows.Forms.Panel();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDelay = new System.Windows.Forms.Label();
            this.edDelay = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.edRepeatCount = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.hsbClip = new System.Windows.Forms.HScrollBar();
            this.display = new TELREVIO.Manager.Controls.ClipEditorDisplay();
            this.tsPictures = new System.Windows.Forms.ToolStrip();
            this.tsbtnMoveLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMoveRight = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRepeatCount)).BeginInit();
            this.tsPictures.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlData
            // 
            this.pnlData.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlData.Controls.Add(this.lblTotalTime);
            this.pnlData.Controls.Add(this.label3);
            this.pnlData.Controls.Add(this.lblDelay);
            this.pnlData.Controls.Add(this.edDelay);
            this.pnlData.Controls.Add(this.label1);
            this.pnlData.Controls.Add(this.edRepeatCount);
            this.pnlData.Controls.Add(this.label2);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlData.Enabled = false;
            this.pnlData.Location = new System.Drawing.Point(0, 0);
            this.pnlData.Name = "pnlData";
            this.pnlData.Padding = new System.Windows.Forms.Padding(4);
            this.pnlData.Size = new System.Drawing.Size(748, 28);
            this.pnlData.TabIndex = 0;
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.AutoSize = true;
            this.lblTotalTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTotalTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTime.Location = new System.Drawing.Point(415, 4);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblTotalTime.Size = new System.Drawing.Size(64, 15);
            this.lblTotalTime.TabIndex = 14;
            this.lblTotalTime.Text = "00:00.000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(341, 4);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(10, 2, 0, 0);
            this.label3.Size = new System.Drawing.Size(74, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "@totalTime:";
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelay.Location = new System.Drawing.Point(329, 4);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblDelay.Size = new System.Drawing.Size(12, 15);
            this.lblDelay.TabIndex = 12;
            this.lblDelay.Text = "s";
            // 
            // edDelay
            // 
            this.edDelay.DecimalPlaces = 3;
            this.edDelay.Dock = System.Windows.Forms.DockStyle.Left;
            this.edDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDelay.Increment = new decimal(new int[] {
            65,
            0,
            0,
            196608});
            this.edDelay.Location = new System.Drawing.Point(244, 4);
            this.edDelay.Maximum = new decimal(new int[] {
            4250,
            0,
            0,
            0});
            this.edDelay.Minimum = new decimal(new int[] {
            65,
            0,
            0,
            196608});
            this.edDelay.Name = "edDelay";
            this.edDelay.Size = new System.Drawing.Size(85, 20);
            this.edDelay.TabIndex = 11;
            this.edDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edDelay.Value = new decimal(new int[] {
            104,
            0,
            0,
            131072});
            this.edDelay.ValueChanged += new System.EventHandler(DelayChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(141, 4);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 2, 0, 0);
            this.label1.Size = new System.Drawing.Size(103, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "@pictureDuration:";
            // 
            // edRepeatCount
            // 
            this.edRepeatCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.edRepeatCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edRepeatCount.Location = new System.Drawing.Point(83, 4);
            this.edRepeatCount.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.edRepeatCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edRepeatCount.Name = "edRepeatCount";
            this.edRepeatCount.Size = new System.Drawing.Size(58, 20);
            this.edRepeatCount.TabIndex = 9;
            this.edRepeatCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edRepeatCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edRepeatCount.ValueChanged += new System.EventHandler(RepeatCountChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(4, 4);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label2.Size = new System.Drawing.Size(79, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "@repeatCount:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsbClip
            // 
            this.hsbClip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsbClip.Location = new System.Drawing.Point(0, 134);
            this.hsbClip.Name = "hsbClip";
            this.hsbClip.Size = new System.Drawing.Size(748, 17);
            this.hsbClip.TabIndex = 1;
            // 
            // display
            // 
            this.display.BackColor = System.Drawing.Color.White;
            this.display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.display.Location = new System.Drawing.Point(0, 53);
            this.display.Name = "display";
            this.display.ScrollBar = null;
            this.display.Size = new System.Drawing.Size(748, 81);
            this.display.TabIndex = 2;
            this.display.Text = "clipEditorDisplay1";
            // 
            // tsPictures
            // 
            this.tsPictures.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnMoveLeft,
            this.tsbtnMoveRight,
            this.tsbtnDelete});
            this.tsPictures.Location = new System.Drawing.Point(0, 28);
            this.tsPictures.Name = "tsPictures";
            this.tsPictures.Size = new System.Drawing.Size(748, 25);
            this.tsPictures.TabIndex = 3;
            this.tsPictures.Text = "toolStrip1";
            // 
            // tsbtnMoveLeft
            // 
            this.tsbtnMoveLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMoveLeft.Image = global::TELREVIO.Manager.Properties.Resources.MoveLeft;
            this.tsbtnMoveLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMoveLeft.Name = "tsbtnMoveLeft";
            this.tsbtnMoveLeft.Size = new System.Drawing.Size(23, 22);
            this.tsbtnMoveLeft.Text = "@moveLeft";
            this.tsbtnMoveLeft.Click += new System.EventHandler(PictureMoveLeft);
            // 
            // tsbtnMoveRight
            // 
            this.tsbtnMoveRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMoveRight.Image = global::TELREVIO.Manager.Properties.Resources.MoveRight;
            this.tsbtnMoveRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMoveRight.Name = "tsbtnMoveRight";
            this.tsbtnMoveRight.Size = new System.Drawing.Size(23, 22);
            this.tsbtnMoveRight.Text = "@moveRight";
            this.tsbtnMoveRight.Click += new System.EventHandler(PictureMoveRight);
            // 
            // tsbtnDelete
            // 
            this.tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDelete.Image = global::TELREVIO.Manager.Properties.Resources.Delete;
            this.tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDelete.Text = "@delete";
            this.tsbtnDelete.Click += new System.EventHandler(PictureDelete);
            // 
            // ClipEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.display);
            this.Controls.Add(this.tsPictures);
            this.Controls.Add(this.hsbClip);
            this.Controls.Add(this.pnlData);
            this.Name = "ClipEditor";
            this.Size = new System.Drawing.Size(748, 151);
            this.pnlData.ResumeLayout(false);
            this.pnlData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRepeatCount)).EndInit();
            this.tsPictures.ResumeLayout(false);
            this.tsPictures.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructor

        /// <summary>
        ///Initializes a new instance of the <see cref="ClipEditor"/> class.
        /// </summary>
        public ClipEditor()
        {
            InitializeComponent();
            // With selectedIndex still -1 this starts with all three picture buttons disabled.
            SetToolStrip();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads data from the Current Project item.
        /// </summary>
        internal void LoadItem()
        {
            if (item != null)
            {
                // Delay is kept in milliseconds and shown in seconds, e.g. 195 ms shows as 0.195.
                // Setting Value raises ValueChanged, so DelayChanged writes the possibly snapped
                // delay back into the clip; the value must lie within the spin box's Minimum and
                // Maximum.
                edDelay.Value = Convert.ToDecimal(item.Delay / 1000.0);
                // Likewise fires RepeatCountChanged, which stores the same loop count back.
                edRepeatCount.Value = item.Loops;
                lblTotalTime.Text = item.TotalTimeString;
                display.Invalidate();
                pnlData.Enabled = true;
            }
            else
            {
                // These defaults reach no clip, because the handlers skip a null item.
                edDelay.Value = 0.2M;
                edRepeatCount.Value = 1;
                lblTotalTime.Text = "00:00.000";
                display.Invalidate();
                pnlData.Enabled = false;
            }

            // Callers that want to keep a selection must set SelectedIndex after calling this,
            // since it is cleared here.
            selectedIndex = -1;
            SetToolStrip();
        }

        /// <summary>
        /// Sets the Toolstrip buttons state.
        /// </summary>
        private void SetToolStrip()
        {
            if (selectedIndex >= 0)
            {
                tsbtnMoveLeft.Enabled = selectedIndex > 0;
                // For three pictures and index 2 this disables move right; index 0 disables move
                // left.
                tsbtnMoveRight.Enabled = selectedIndex < Item.Pictures.Count - 1;
                tsbtnDelete.Enabled = true;
            }
            else
            {
                tsbtnMoveLeft.Enabled = tsbtnMoveRight.Enabled = tsbtnDelete.Enabled = false;
            }
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Called when the user changes the edDelay.Value property.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void DelayChanged(object sender, EventArgs e)
        {
            if (item != null)
            {
                int delayMs =  Convert.ToInt32(edDelay.Value * 1000);

                //Snap to 0.065 resolution
                int remainder = delayMs % 65;
                if (remainder != 0)
                {
                    //Snap to the next 0.065
                    int rounds = delayMs / 65;//rounds never 0 since that does not pass validation.
                    // Rounds to the nearest multiple: 200 ms has remainder 5, so it drops to 3
                    // steps, 0.195 s; 100 ms has remainder 35, so it rises to 2 steps, 0.130 s.
                    if (remainder > 32)
                    {
                        rounds++; 
                    }
                    // Rounding up can pass the upper bound, so it steps back one multiple to stay
                    // in range.
                    if (rounds * 0.065m > edDelay.Maximum)
                    {
                        rounds--;
                    }

                    // This assignment raises ValueChanged again; the nested call finds remainder 0
                    // and stores the snapped value, then this call stores the same value below.
                    edDelay.Value = rounds * 0.065m;
                }

                item.Delay = Convert.ToDouble(edDelay.Value * 1000);

                lblTotalTime.Text = item.TotalTimeString;
            }
        }

        /// <summary>
        /// Called when the user changes the edRepeatCount.Value property.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void RepeatCountChanged(object sender, EventArgs e)
        {
            if (item != null)
            {
                item.Loops = Convert.ToInt32(edRepeatCount.Value);
                lblTotalTime.Text = item.TotalTimeString;
            }
        }

        /// <summary>
        /// Called when the user clicks on the MoveLeft strip button.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void PictureMoveLeft(object sender, EventArgs e)
        {
            if (item != null)
            {
                // Index 0 cannot move further left, and the upper check refuses a selection past
                // the list's end.
                if (SelectedIndex > 0 && SelectedIndex < item.Pictures.Count)
                {
                    int oldSelectedIndex = SelectedIndex;
                    // Moves by removing and reinserting: for [a, b, c] with index 2 the list
                    // becomes [a, c, b] and the selection follows to 1.
                    int tempValue = item.Pictures[oldSelectedIndex];
                    item.Pictures.RemoveAt(oldSelectedIndex);
                    item.Pictures.Insert(oldSelectedIndex - 1, tempValue);
                    // LoadItem clears the selection, so the new index is set only after it;
                    // swapping these two lines would leave nothing selected.
                    LoadItem();
                    SelectedIndex = oldSelectedIndex - 1;

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Called when the user clicks on the MoveRight strip button.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void PictureMoveRight(object sender, EventArgs e)
        {
            if (item != null)
            {
                // The last picture cannot move right, and an empty list fails this check.
                if (SelectedIndex >= 0 && SelectedIndex < item.Pictures.Count - 1)
                {
                    int oldSelectedIndex = SelectedIndex;
                    int tempValue = item.Pictures[oldSelectedIndex];
                    item.Pictures.RemoveAt(oldSelectedIndex);
                    item.Pictures.Insert(oldSelectedIndex + 1, tempValue);
                    LoadItem();
                    SelectedIndex = oldSelectedIndex + 1;

                    Invalidate();
                }
            }
        }
        
        /// <summary>
        /// Called when the user clicks on the Delete strip button.
        /// </summary>
        /// <param name="sender">Indicates the object that raised the event.</param>
        /// <param name="e">Indicates the event data.</param>		
        private void PictureDelete(object sender, EventArgs e)
        {
            if (item != null)
            {
                if (SelectedIndex >= 0)
                {
                    // Any answer other than Yes leaves the list untouched.
                    if (MessageBox.Show(Strings.msgConfirmDelete, Strings.confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    item.Pictures.RemoveAt(SelectedIndex);
                    // Reloading clears the selection, so after a delete the buttons are disabled.
                    LoadItem();
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Called when the control is loaded.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // The display fills what the docked panel, tool strip and scroll bar leave, so the
            // extra 48 + 24 gives it 72 pixels of height.
            this.Size = new System.Drawing.Size(this.Width, pnlData.Height + hsbClip.Height + tsPictures.Height + 48 + 24);
            // The scroll bar is handed to the display only here; until then display.ScrollBar is
            // null from InitializeComponent.
            display.ScrollBar = this.hsbClip;
        }

        #endregion
    }
}
