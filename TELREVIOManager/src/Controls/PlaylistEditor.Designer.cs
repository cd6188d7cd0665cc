namespace TELREVIO.Manager.Controls
{
	partial class PlaylistEditor
	{
		private System.ComponentModel.IContainer components;
		private ClipEditor clipEditor;
		private System.Windows.Forms.SplitContainer scView;
		private System.Windows.Forms.Panel pnlClips;
		private ClipList clipList;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private ImageList imageList;
		private System.Windows.Forms.Panel pnlPreview;
		private ClipPlayer clipPlayer;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.ContextMenuStrip cmsClips;
		private System.Windows.Forms.ToolStripMenuItem tsmiClipNew;
		private System.Windows.Forms.ToolStripMenuItem tsmiClipMoveUp;
		private System.Windows.Forms.ToolStripMenuItem tsmiClipMoveDown;
		private System.Windows.Forms.ToolStripMenuItem tsmiClipDelete;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chDuration;
		private System.Windows.Forms.ColumnHeader chLoops;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbtnClipAdd;
		private System.Windows.Forms.ToolStripButton tsbtnClipMoveUp;
		private System.Windows.Forms.ToolStripButton tsbtnClipMoveDown;
		private System.Windows.Forms.ToolStripButton tsbtnClipDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbReadPlaylist;
		private System.Windows.Forms.ToolStripButton tsbWritePlaylist;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTotalTime;
		private System.Windows.Forms.Label label3;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label clips;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label label2;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaylistEditor));
			this.scView = new System.Windows.Forms.SplitContainer();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.pnlClips = new System.Windows.Forms.Panel();
			this.cmsClips = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiClipNew = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClipMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClipMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClipDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTotalTime = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbtnClipAdd = new System.Windows.Forms.ToolStripButton();
			this.tsbtnClipMoveUp = new System.Windows.Forms.ToolStripButton();
			this.tsbtnClipMoveDown = new System.Windows.Forms.ToolStripButton();
			this.tsbtnClipDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbReadPlaylist = new System.Windows.Forms.ToolStripButton();
			this.tsbWritePlaylist = new System.Windows.Forms.ToolStripButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.clipPlayer = new ClipPlayer();
			this.clipList = new ClipList();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chDuration = new System.Windows.Forms.ColumnHeader();
			this.chLoops = new System.Windows.Forms.ColumnHeader();
			this.imageList = new ImageList();
			this.clipEditor = new ClipEditor();
			clips = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			this.scView.Panel1.SuspendLayout();
			this.scView.Panel2.SuspendLayout();
			this.scView.SuspendLayout();
			this.pnlPreview.SuspendLayout();
			this.panel5.SuspendLayout();
			this.pnlClips.SuspendLayout();
			this.cmsClips.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// clips
			// 
			clips.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			clips.Dock = System.Windows.Forms.DockStyle.Fill;
			clips.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			clips.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			clips.Location = new System.Drawing.Point(0, 0);
			clips.Name = "clips";
			clips.Size = new System.Drawing.Size(210, 19);
			clips.TabIndex = 0;
			clips.Text = "@menuViewPlaylist";
			// 
			// label1
			// 
			label1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			label1.Dock = System.Windows.Forms.DockStyle.Fill;
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			label1.Location = new System.Drawing.Point(0, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(229, 19);
			label1.TabIndex = 0;
			label1.Text = "@pictures";
			// 
			// label2
			// 
			label2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			label2.Dock = System.Windows.Forms.DockStyle.Fill;
			label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			label2.Location = new System.Drawing.Point(0, 0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(403, 19);
			label2.TabIndex = 0;
			label2.Text = "@preview";
			// 
			// scView
			// 
			this.scView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scView.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.scView.Location = new System.Drawing.Point(0, 0);
			this.scView.Name = "scView";
			this.scView.Panel1.Controls.Add(this.pnlPreview);
			this.scView.Panel1.Controls.Add(this.pnlClips);
			this.scView.Panel1MinSize = 520;
			this.scView.Panel2.Controls.Add(this.imageList);
			this.scView.Panel2.Controls.Add(this.panel3);
			this.scView.Size = new System.Drawing.Size(850, 323);
			this.scView.SplitterDistance = 617;
			this.scView.TabIndex = 3;
			// 
			// pnlPreview
			// 
			this.pnlPreview.Controls.Add(this.clipPlayer);
			this.pnlPreview.Controls.Add(this.panel5);
			this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPreview.Location = new System.Drawing.Point(210, 0);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.pnlPreview.Size = new System.Drawing.Size(407, 323);
			this.pnlPreview.TabIndex = 4;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(label2);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(4, 0);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.panel5.Size = new System.Drawing.Size(403, 20);
			this.panel5.TabIndex = 2;
			// 
			// pnlClips
			// 
			this.pnlClips.Controls.Add(this.clipList);
			this.pnlClips.Controls.Add(this.panel1);
			this.pnlClips.Controls.Add(this.toolStrip1);
			this.pnlClips.Controls.Add(this.panel2);
			this.pnlClips.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlClips.Location = new System.Drawing.Point(0, 0);
			this.pnlClips.Name = "pnlClips";
			this.pnlClips.Size = new System.Drawing.Size(210, 323);
			this.pnlClips.TabIndex = 2;
			// 
			// cmsClips
			// 
			this.cmsClips.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiClipNew,
			this.tsmiClipMoveUp,
			this.tsmiClipMoveDown,
			this.tsmiClipDelete});
			this.cmsClips.Name = "cmsClips";
			this.cmsClips.Size = new System.Drawing.Size(147, 92);
			this.cmsClips.Opening += new System.ComponentModel.CancelEventHandler(this.ClipContextMenuOpening);
			// 
			// tsmiClipNew
			// 
			this.tsmiClipNew.Image = ((System.Drawing.Image)(resources.GetObject("tsmiClipNew.Image")));
			this.tsmiClipNew.Name = "tsmiClipNew";
			this.tsmiClipNew.Size = new System.Drawing.Size(146, 22);
			this.tsmiClipNew.Text = "@add";
			this.tsmiClipNew.Click += new System.EventHandler(this.ClipNew);
			// 
			// tsmiClipMoveUp
			// 
			this.tsmiClipMoveUp.Image = global::TELREVIO.Manager.Properties.Resources.MoveUp;
			this.tsmiClipMoveUp.Name = "tsmiClipMoveUp";
			this.tsmiClipMoveUp.Size = new System.Drawing.Size(146, 22);
			this.tsmiClipMoveUp.Text = "@moveUp";
			this.tsmiClipMoveUp.Click += new System.EventHandler(this.ClipMoveUp);
			// 
			// tsmiClipMoveDown
			// 
			this.tsmiClipMoveDown.Image = global::TELREVIO.Manager.Properties.Resources.MoveDown;
			this.tsmiClipMoveDown.Name = "tsmiClipMoveDown";
			this.tsmiClipMoveDown.Size = new System.Drawing.Size(146, 22);
			this.tsmiClipMoveDown.Text = "@moveDown";
			this.tsmiClipMoveDown.Click += new System.EventHandler(this.ClipMoveDown);
			// 
			// tsmiClipDelete
			// 
			this.tsmiClipDelete.Image = global::TELREVIO.Manager.Properties.Resources.Delete;
			this.tsmiClipDelete.Name = "tsmiClipDelete";
			this.tsmiClipDelete.Size = new System.Drawing.Size(146, 22);
			this.tsmiClipDelete.Text = "@delete";
			this.tsmiClipDelete.Click += new System.EventHandler(this.ClipDelete);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.lblTotalTime);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 299);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(210, 24);
			this.panel1.TabIndex = 3;
			// 
			// lblTotalTime
			// 
			this.lblTotalTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalTime.Location = new System.Drawing.Point(80, 4);
			this.lblTotalTime.Name = "lblTotalTime";
			this.lblTotalTime.Size = new System.Drawing.Size(100, 16);
			this.lblTotalTime.TabIndex = 0;
			this.lblTotalTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnClipAdd,
			this.tsbtnClipMoveUp,
			this.tsbtnClipMoveDown,
			this.tsbtnClipDelete,
			this.toolStripSeparator1,
			this.tsbReadPlaylist,
			this.tsbWritePlaylist});
			this.toolStrip1.Location = new System.Drawing.Point(0, 20);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(210, 25);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbtnClipAdd
			// 
			this.tsbtnClipAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnClipAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClipAdd.Image")));
			this.tsbtnClipAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnClipAdd.Name = "tsbtnClipAdd";
			this.tsbtnClipAdd.Size = new System.Drawing.Size(23, 22);
			this.tsbtnClipAdd.Text = "@addClip";
			this.tsbtnClipAdd.Click += new System.EventHandler(this.ClipNew);
			// 
			// tsbtnClipMoveUp
			// 
			this.tsbtnClipMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnClipMoveUp.Image = global::TELREVIO.Manager.Properties.Resources.MoveUp;
			this.tsbtnClipMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnClipMoveUp.Name = "tsbtnClipMoveUp";
			this.tsbtnClipMoveUp.Size = new System.Drawing.Size(23, 22);
			this.tsbtnClipMoveUp.Text = "@moveUp";
			this.tsbtnClipMoveUp.Click += new System.EventHandler(this.ClipMoveUp);
			// 
			// tsbtnClipMoveDown
			// 
			this.tsbtnClipMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnClipMoveDown.Image = global::TELREVIO.Manager.Properties.Resources.MoveDown;
			this.tsbtnClipMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnClipMoveDown.Name = "tsbtnClipMoveDown";
			this.tsbtnClipMoveDown.Size = new System.Drawing.Size(23, 22);
			this.tsbtnClipMoveDown.Text = "@moveDown";
			this.tsbtnClipMoveDown.Click += new System.EventHandler(this.ClipMoveDown);
			// 
			// tsbtnClipDelete
			// 
			this.tsbtnClipDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnClipDelete.Image = global::TELREVIO.Manager.Properties.Resources.Delete;
			this.tsbtnClipDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnClipDelete.Name = "tsbtnClipDelete";
			this.tsbtnClipDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbtnClipDelete.Text = "@delete";
			this.tsbtnClipDelete.Click += new System.EventHandler(this.ClipDelete);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbReadPlaylist
			// 
			this.tsbReadPlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbReadPlaylist.Image = global::TELREVIO.Manager.Properties.Resources.ReadPictures;
			this.tsbReadPlaylist.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbReadPlaylist.Name = "tsbReadPlaylist";
			this.tsbReadPlaylist.Size = new System.Drawing.Size(23, 22);
			this.tsbReadPlaylist.Text = "@readPlaylist";
			this.tsbReadPlaylist.Click += new System.EventHandler(this.ReadPlaylist);
			// 
			// tsbWritePlaylist
			// 
			this.tsbWritePlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbWritePlaylist.Image = global::TELREVIO.Manager.Properties.Resources.WritePictures;
			this.tsbWritePlaylist.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbWritePlaylist.Name = "tsbWritePlaylist";
			this.tsbWritePlaylist.Size = new System.Drawing.Size(23, 22);
			this.tsbWritePlaylist.Text = "@writePlaylist";
			this.tsbWritePlaylist.Click += new System.EventHandler(this.WritePlaylist);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(clips);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.panel2.Size = new System.Drawing.Size(210, 20);
			this.panel2.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(label1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.panel3.Size = new System.Drawing.Size(229, 20);
			this.panel3.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "@totalTime:";
			// 
			// clipPlayer
			// 
			this.clipPlayer.BackColor = System.Drawing.SystemColors.Control;
			this.clipPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clipPlayer.Item = null;
			this.clipPlayer.Location = new System.Drawing.Point(4, 20);
			this.clipPlayer.Name = "clipPlayer";
			this.clipPlayer.Padding = new System.Windows.Forms.Padding(5);
			this.clipPlayer.Project = null;
			this.clipPlayer.Size = new System.Drawing.Size(403, 303);
			this.clipPlayer.TabIndex = 3;
			// 
			// clipList
			// 
			this.clipList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chName,
			this.chDuration,
			this.chLoops});
			this.clipList.ContextMenuStrip = this.cmsClips;
			this.clipList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clipList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clipList.FullRowSelect = true;
			this.clipList.HideSelection = false;
			this.clipList.Location = new System.Drawing.Point(0, 45);
			this.clipList.MultiSelect = false;
			this.clipList.Name = "clipList";
			this.clipList.OwnerDraw = true;
			this.clipList.Project = null;
			this.clipList.Size = new System.Drawing.Size(210, 254);
			this.clipList.TabIndex = 1;
			this.clipList.TileSize = new System.Drawing.Size(208, 32);
			this.clipList.UseCompatibleStateImageBehavior = false;
			this.clipList.View = System.Windows.Forms.View.Tile;
			this.clipList.SelectedIndexChanged += new System.EventHandler(this.ClipSelected);
			// 
			// chName
			// 
			this.chName.Text = "#";
			// 
			// chDuration
			// 
			this.chDuration.Text = "@duration";
			// 
			// chLoops
			// 
			this.chLoops.Text = "@loops";
			// 
			// imageList
			// 
			this.imageList.BackColor = System.Drawing.SystemColors.Window;
			this.imageList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageList.Location = new System.Drawing.Point(0, 20);
			this.imageList.Name = "imageList";
			this.imageList.OwnerDraw = true;
			this.imageList.Project = null;
			this.imageList.Size = new System.Drawing.Size(229, 303);
			this.imageList.TabIndex = 2;
			this.imageList.TileSize = new System.Drawing.Size(60, 70);
			this.imageList.UseCompatibleStateImageBehavior = false;
			this.imageList.View = System.Windows.Forms.View.Tile;
			this.imageList.DragLeave += new System.EventHandler(this.PicturesDragLeave);
			this.imageList.DoubleClick += new System.EventHandler(this.PicturesDoubleClick);
			this.imageList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicturesMouseDown);
			this.imageList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicturesMouseMove);
			this.imageList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicturesMouseUp);
			// 
			// clipEditor
			// 
			this.clipEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.clipEditor.Item = null;
			this.clipEditor.Location = new System.Drawing.Point(0, 323);
			this.clipEditor.Name = "clipEditor";
			this.clipEditor.Project = null;
			this.clipEditor.SelectedIndex = -1;
			this.clipEditor.Size = new System.Drawing.Size(850, 142);
			this.clipEditor.TabIndex = 2;
			// 
			// PlaylistEditor
			// 
			this.Controls.Add(this.scView);
			this.Controls.Add(this.clipEditor);
			this.Name = "PlaylistEditor";
			this.Size = new System.Drawing.Size(850, 465);
			this.scView.Panel1.ResumeLayout(false);
			this.scView.Panel2.ResumeLayout(false);
			this.scView.ResumeLayout(false);
			this.pnlPreview.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.pnlClips.ResumeLayout(false);
			this.pnlClips.PerformLayout();
			this.cmsClips.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
