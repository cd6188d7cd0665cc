using System.Windows.Forms;

using TELREVIO.Manager.Properties;

namespace TELREVIO.Manager.Controls
{
    partial class ImageEditor
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsEditor = new System.Windows.Forms.ToolStrip();
            this.tsbView = new System.Windows.Forms.ToolStripButton();
            this.tsbPencil = new System.Windows.Forms.ToolStripButton();
            this.tsbCircle = new System.Windows.Forms.ToolStripButton();
            this.tsbLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImage = new System.Windows.Forms.ToolStripButton();
            this.tsbShape = new System.Windows.Forms.ToolStripButton();
            this.tsbText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNegative = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGrid = new System.Windows.Forms.ToolStripButton();
            this.pnlDialog = new System.Windows.Forms.Panel();
            this.pnlDialogContainer = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.pnlImages = new System.Windows.Forms.Panel();
            this.imageList = new TELREVIO.Manager.Controls.ImageList();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnReadPicture = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUploadPicture = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.edOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.display = new ImageDisplay();
            this.tsEditor.SuspendLayout();
            this.pnlDialog.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlTools.SuspendLayout();
            this.pnlImages.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsEditor
            // 
            this.tsEditor.AutoSize = false;
            this.tsEditor.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsEditor.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbView,
            this.tsbPencil,
            this.tsbCircle,
            this.tsbLine,
            this.toolStripSeparator1,
            this.tsbImage,
            this.tsbShape,
            this.tsbText,
            this.toolStripSeparator2,
            this.tsbNegative,
            this.tsbClear,
            this.toolStripSeparator4,
            this.tsbGrid});
            this.tsEditor.Location = new System.Drawing.Point(0, 0);
            this.tsEditor.Name = "tsEditor";
            this.tsEditor.Size = new System.Drawing.Size(32, 386);
            this.tsEditor.TabIndex = 0;
            this.tsEditor.Text = "toolStrip1";
            // 
            // tsbView
            // 
            this.tsbView.CheckOnClick = true;
            this.tsbView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbView.Image = global::TELREVIO.Manager.Properties.Resources.select;
            this.tsbView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbView.Name = "tsbView";
            this.tsbView.Size = new System.Drawing.Size(30, 28);
            this.tsbView.Tag = "A";
            this.tsbView.Text = "@select";
            this.tsbView.Click += new System.EventHandler(this.SetViewMode);
            // 
            // tsbPencil
            // 
            this.tsbPencil.CheckOnClick = true;
            this.tsbPencil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPencil.Image = global::TELREVIO.Manager.Properties.Resources.pencil;
            this.tsbPencil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPencil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPencil.Name = "tsbPencil";
            this.tsbPencil.Size = new System.Drawing.Size(30, 28);
            this.tsbPencil.Tag = "A";
            this.tsbPencil.Text = "@pencil";
            this.tsbPencil.Click += new System.EventHandler(this.SetPencilMode);
            // 
            // tsbCircle
            // 
            this.tsbCircle.CheckOnClick = true;
            this.tsbCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCircle.Image = global::TELREVIO.Manager.Properties.Resources.circle;
            this.tsbCircle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCircle.Name = "tsbCircle";
            this.tsbCircle.Size = new System.Drawing.Size(30, 28);
            this.tsbCircle.Tag = "A";
            this.tsbCircle.Text = "@circle";
            this.tsbCircle.Click += new System.EventHandler(this.SetCircleMode);
            // 
            // tsbLine
            // 
            this.tsbLine.CheckOnClick = true;
            this.tsbLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLine.Image = global::TELREVIO.Manager.Properties.Resources.line;
            this.tsbLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLine.Name = "tsbLine";
            this.tsbLine.Size = new System.Drawing.Size(30, 28);
            this.tsbLine.Tag = "A";
            this.tsbLine.Text = "@line";
            this.tsbLine.Click += new System.EventHandler(this.SetAngleLineMode);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(30, 6);
            this.toolStripSeparator1.Tag = "";
            // 
            // tsbImage
            // 
            this.tsbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImage.Image = global::TELREVIO.Manager.Properties.Resources.image;
            this.tsbImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Size = new System.Drawing.Size(30, 28);
            this.tsbImage.Tag = "";
            this.tsbImage.Text = "@insertPicture";
            this.tsbImage.Click += new System.EventHandler(this.InsertImageShape);
            // 
            // tsbShape
            // 
            this.tsbShape.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbShape.Image = global::TELREVIO.Manager.Properties.Resources.shapes;
            this.tsbShape.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbShape.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShape.Name = "tsbShape";
            this.tsbShape.Size = new System.Drawing.Size(30, 28);
            this.tsbShape.Tag = "";
            this.tsbShape.Text = "@insertShape";
            this.tsbShape.Click += new System.EventHandler(this.InsertVectorShape);
            // 
            // tsbText
            // 
            this.tsbText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbText.Image = global::TELREVIO.Manager.Properties.Resources.text;
            this.tsbText.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbText.Name = "tsbText";
            this.tsbText.Size = new System.Drawing.Size(30, 28);
            this.tsbText.Tag = "";
            this.tsbText.Text = "@insertText";
            this.tsbText.Click += new System.EventHandler(this.InsertTextShape);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(30, 6);
            // 
            // tsbNegative
            // 
            this.tsbNegative.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNegative.Image = global::TELREVIO.Manager.Properties.Resources.Negative;
            this.tsbNegative.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNegative.Name = "tsbNegative";
            this.tsbNegative.Size = new System.Drawing.Size(30, 28);
            this.tsbNegative.Text = "@negativeImage";
            this.tsbNegative.Click += new System.EventHandler(this.NegativeImage);
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.Image = global::TELREVIO.Manager.Properties.Resources.Clear;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(30, 28);
            this.tsbClear.Text = "@clearImage";
            this.tsbClear.Click += new System.EventHandler(this.ClearImage);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(30, 6);
            // 
            // tsbGrid
            // 
            this.tsbGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGrid.Image = global::TELREVIO.Manager.Properties.Resources.grid;
            this.tsbGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGrid.Name = "tsbGrid";
            this.tsbGrid.Size = new System.Drawing.Size(30, 28);
            this.tsbGrid.Text = "@showHideGrid";
            this.tsbGrid.Click += new System.EventHandler(this.ShowHideGrid);
            // 
            // pnlDialog
            // 
            this.pnlDialog.Controls.Add(this.pnlDialogContainer);
            this.pnlDialog.Controls.Add(this.panel2);
            this.pnlDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDialog.Location = new System.Drawing.Point(0, 0);
            this.pnlDialog.Name = "pnlDialog";
            this.pnlDialog.Size = new System.Drawing.Size(210, 386);
            this.pnlDialog.TabIndex = 2;
            this.pnlDialog.Visible = false;
            // 
            // pnlDialogContainer
            // 
            this.pnlDialogContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDialogContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlDialogContainer.Name = "pnlDialogContainer";
            this.pnlDialogContainer.Size = new System.Drawing.Size(210, 357);
            this.pnlDialogContainer.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnApply);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 357);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 29);
            this.panel2.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(110, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(97, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "@apply";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(16, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "@cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.pnlImages);
            this.pnlTools.Controls.Add(this.pnlDialog);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTools.Location = new System.Drawing.Point(358, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(210, 386);
            this.pnlTools.TabIndex = 4;
            // 
            // pnlImages
            // 
            this.pnlImages.Controls.Add(this.imageList);
            this.pnlImages.Controls.Add(this.toolStrip1);
            this.pnlImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImages.Location = new System.Drawing.Point(0, 0);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.Size = new System.Drawing.Size(210, 386);
            this.pnlImages.TabIndex = 4;
            // 
            // imageList
            // 
            this.imageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageList.Location = new System.Drawing.Point(0, 25);
            this.imageList.Name = "imageList";
            this.imageList.OwnerDraw = true;
            this.imageList.Project = null;
            this.imageList.Size = new System.Drawing.Size(210, 361);
            this.imageList.TabIndex = 4;
            this.imageList.TileSize = new System.Drawing.Size(60, 70);
            this.imageList.UseCompatibleStateImageBehavior = false;
            this.imageList.View = System.Windows.Forms.View.Tile;
            this.imageList.SelectedIndexChanged += new System.EventHandler(this.HandleImageListSelectionChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnCopy,
            this.tsbtnPaste,
            this.toolStripSeparator3,
            this.tsbtnReadPicture,
            this.tsbtnUploadPicture});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(210, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnCopy
            // 
            this.tsbtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCopy.Image = global::TELREVIO.Manager.Properties.Resources.Copy;
            this.tsbtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCopy.Name = "tsbtnCopy";
            this.tsbtnCopy.Size = new System.Drawing.Size(23, 22);
            this.tsbtnCopy.Text = "@copy";
            this.tsbtnCopy.Click += new System.EventHandler(this.CopyPictureToCliboard);
            // 
            // tsbtnPaste
            // 
            this.tsbtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPaste.Image = global::TELREVIO.Manager.Properties.Resources.Paste;
            this.tsbtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPaste.Name = "tsbtnPaste";
            this.tsbtnPaste.Size = new System.Drawing.Size(23, 22);
            this.tsbtnPaste.Text = "@paste";
            this.tsbtnPaste.Click += new System.EventHandler(this.PastePictureFromClipboard);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnReadPicture
            // 
            this.tsbtnReadPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnReadPicture.Image = global::TELREVIO.Manager.Properties.Resources.ReadPictures;
            this.tsbtnReadPicture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnReadPicture.Name = "tsbtnReadPicture";
            this.tsbtnReadPicture.Size = new System.Drawing.Size(23, 22);
            this.tsbtnReadPicture.Text = "@readPicture";
            this.tsbtnReadPicture.Click += new System.EventHandler(this.HardwareReadPicture);
            // 
            // tsbtnUploadPicture
            // 
            this.tsbtnUploadPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnUploadPicture.Image = global::TELREVIO.Manager.Properties.Resources.WritePictures;
            this.tsbtnUploadPicture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUploadPicture.Name = "tsbtnUploadPicture";
            this.tsbtnUploadPicture.Size = new System.Drawing.Size(23, 22);
            this.tsbtnUploadPicture.Text = "@writePicture";
            this.tsbtnUploadPicture.Click += new System.EventHandler(this.HardwareWritePicture);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(355, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 386);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // edOpenFileDialog
            // 
            this.edOpenFileDialog.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.png;*.jpeg|All Files|*.*";
            // 
            // display
            // 
            this.display.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.display.CurrentShape = null;
            this.display.Cursor = System.Windows.Forms.Cursors.Cross;
            this.display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.display.DrawMode = TELREVIO.Manager.Controls.ImageEditor.DrawMode.Pencil;
            this.display.Image = null;
            this.display.Location = new System.Drawing.Point(32, 0);
            this.display.Mode = TELREVIO.Manager.Controls.ImageEditor.Mode.View;
            this.display.Name = "display";
            this.display.ProjectSettings = null;
            this.display.Size = new System.Drawing.Size(323, 386);
            this.display.TabIndex = 6;
            this.display.Text = "imageDisplay1";
            // 
            // ImageEditor
            // 
            this.Controls.Add(this.display);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tsEditor);
            this.Controls.Add(this.pnlTools);
            this.Name = "ImageEditor";
            this.Size = new System.Drawing.Size(568, 386);
            this.tsEditor.ResumeLayout(false);
            this.tsEditor.PerformLayout();
            this.pnlDialog.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlTools.ResumeLayout(false);
            this.pnlImages.ResumeLayout(false);
            this.pnlImages.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToolStrip tsEditor;
        private ToolStripButton tsbPencil;
        private ToolStripButton tsbCircle;
        private ToolStripButton tsbLine;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbImage;
        private ToolStripButton tsbShape;
        private ToolStripButton tsbText;
        private ToolStripButton tsbView;
        private OpenFileDialog edOpenFileDialog;
        private Panel pnlDialog;
        private Panel pnlDialogContainer;
        private Panel panel2;
        private Button btnApply;
        private Button btnCancel;
        private Panel pnlTools;
        private Splitter splitter1;
        private ImageDisplay display;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbGrid;
        private Panel pnlImages;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnCopy;
        private ToolStripButton tsbtnPaste;
        private ToolStripButton tsbtnReadPicture;
        private ToolStripButton tsbtnUploadPicture;
        private ToolStripSeparator toolStripSeparator3;
        private ImageList imageList;
        private PropertyGrid pgMain;
        private ToolStripButton tsbNegative;
        private ToolStripButton tsbClear;
        private ToolStripSeparator toolStripSeparator4;
    }
}
