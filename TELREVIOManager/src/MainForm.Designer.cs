namespace TELREVIO.Manager
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.edMenu = new System.Windows.Forms.MenuStrip();
			this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFileProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiViewPictures = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiViewPlaylist = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiViewOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHardware = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiReadPictures = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiWritePictures = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiBackupFirmware = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiUpdateFirmware = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiHardwareServiceTool = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHardwareTurnOn = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHardwareTurnOff = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiHardwareStartupSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelpManual = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiHelpCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.edOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.edSaveExport = new System.Windows.Forms.SaveFileDialog();
			this.edSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.edOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.imageEditor = new TELREVIO.Manager.Controls.ImageEditor();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.edSaveFirmware = new System.Windows.Forms.SaveFileDialog();
			this.toolStripMain = new System.Windows.Forms.ToolStrip();
			this.tsbFileNew = new System.Windows.Forms.ToolStripButton();
			this.tsbFileOpen = new System.Windows.Forms.ToolStripButton();
			this.tsbFileSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbViewPictures = new System.Windows.Forms.ToolStripButton();
			this.tsbViewPlaylist = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbReadPictures = new System.Windows.Forms.ToolStripButton();
			this.tsbWritePictures = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsslBlade = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslBattery = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsslProjectType = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.tscMain = new System.Windows.Forms.ToolStripContainer();
			this.prgMain = new TELREVIO.Manager.Controls.Progress();
			this.playlistEditor = new TELREVIO.Manager.Controls.PlaylistEditor();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.edMenu.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.tscMain.BottomToolStripPanel.SuspendLayout();
			this.tscMain.ContentPanel.SuspendLayout();
			this.tscMain.TopToolStripPanel.SuspendLayout();
			this.tscMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// edMenu
			// 
			this.edMenu.Dock = System.Windows.Forms.DockStyle.None;
			this.edMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsmiFile,
				this.tsmiView,
				this.tsmiHardware,
				this.tsmiHelp});
			this.edMenu.Location = new System.Drawing.Point(0, 0);
			this.edMenu.Name = "edMenu";
			this.edMenu.Size = new System.Drawing.Size(753, 24);
			this.edMenu.TabIndex = 7;
			this.edMenu.Text = "menuStrip1";
			// 
			// tsmiFile
			// 
			this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsmiFileNew,
				this.tsmiFileOpen,
				this.tsmiFileSave,
				this.tsmiFileSaveAs,
				this.toolStripMenuItem7,
				this.tsmiFileProperties,
				this.toolStripMenuItem2,
				this.tsmiFileExit});
			this.tsmiFile.Name = "tsmiFile";
			this.tsmiFile.Size = new System.Drawing.Size(79, 20);
			this.tsmiFile.Text = "@menuFile";
			// 
			// tsmiFileNew
			// 
			this.tsmiFileNew.Image = TELREVIO.Manager.Properties.Resources.New;
			this.tsmiFileNew.Name = "tsmiFileNew";
			this.tsmiFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.tsmiFileNew.Size = new System.Drawing.Size(243, 22);
			this.tsmiFileNew.Text = "@menuFileNew";
			this.tsmiFileNew.Click += new System.EventHandler(this.FileNew);
			// 
			// tsmiFileOpen
			// 
			this.tsmiFileOpen.Image = TELREVIO.Manager.Properties.Resources.Open;
			this.tsmiFileOpen.Name = "tsmiFileOpen";
			this.tsmiFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.tsmiFileOpen.Size = new System.Drawing.Size(243, 22);
			this.tsmiFileOpen.Text = "@menuFileOpen";
			this.tsmiFileOpen.Click += new System.EventHandler(this.FileOpen);
			// 
			// tsmiFileSave
			// 
			this.tsmiFileSave.Enabled = false;
			this.tsmiFileSave.Image = TELREVIO.Manager.Properties.Resources.Save;
			this.tsmiFileSave.Name = "tsmiFileSave";
			this.tsmiFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.tsmiFileSave.Size = new System.Drawing.Size(243, 22);
			this.tsmiFileSave.Text = "@menuFileSave";
			this.tsmiFileSave.Click += new System.EventHandler(this.FileSave);
			// 
			// tsmiFileSaveAs
			// 
			this.tsmiFileSaveAs.Enabled = false;
			this.tsmiFileSaveAs.Name = "tsmiFileSaveAs";
			this.tsmiFileSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
				| System.Windows.Forms.Keys.S)));
			this.tsmiFileSaveAs.Size = new System.Drawing.Size(243, 22);
			this.tsmiFileSaveAs.Text = "@menuFileSaveAs";
			this.tsmiFileSaveAs.Click += new System.EventHandler(this.FileSaveAs);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(240, 6);
			// 
			// tsmiFileProperties
			// 
			this.tsmiFileProperties.Enabled = false;
			this.tsmiFileProperties.Name = "tsmiFileProperties";
			this.tsmiFileProperties.Size = new System.Drawing.Size(243, 22);
			this.tsmiFileProperties.Text = "@menuFileProperties";
			this.tsmiFileProperties.Click += new System.EventHandler(this.FileProperties);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(240, 6);
			// 
			// tsmiFileExit
			// 
			this.tsmiFileExit.Name = "tsmiFileExit";
			this.tsmiFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.tsmiFileExit.Size = new System.Drawing.Size(243, 22);
			this.tsmiFileExit.Text = "@menuFileExit";
			this.tsmiFileExit.Click += new System.EventHandler(this.FileClose);
			// 
			// tsmiView
			// 
			this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsmiViewPictures,
				this.tsmiViewPlaylist,
				this.toolStripMenuItem9,
				this.tsmiViewOptions});
			this.tsmiView.Name = "tsmiView";
			this.tsmiView.Size = new System.Drawing.Size(86, 20);
			this.tsmiView.Text = "@menuView";
			// 
			// tsmiViewPictures
			// 
			this.tsmiViewPictures.Checked = true;
			this.tsmiViewPictures.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmiViewPictures.Enabled = false;
			this.tsmiViewPictures.Image = TELREVIO.Manager.Properties.Resources.image;
			this.tsmiViewPictures.Name = "tsmiViewPictures";
			this.tsmiViewPictures.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.tsmiViewPictures.Size = new System.Drawing.Size(202, 22);
			this.tsmiViewPictures.Text = "@menuViewPictures";
			this.tsmiViewPictures.Click += new System.EventHandler(this.ViewPictures);
			// 
			// tsmiViewPlaylist
			// 
			this.tsmiViewPlaylist.Enabled = false;
			this.tsmiViewPlaylist.Image = TELREVIO.Manager.Properties.Resources.Playlist;
			this.tsmiViewPlaylist.Name = "tsmiViewPlaylist";
			this.tsmiViewPlaylist.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.tsmiViewPlaylist.Size = new System.Drawing.Size(202, 22);
			this.tsmiViewPlaylist.Text = "@menuViewPlaylist";
			this.tsmiViewPlaylist.Click += new System.EventHandler(this.ViewPlaylist);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(199, 6);
			// 
			// tsmiViewOptions
			// 
			this.tsmiViewOptions.Name = "tsmiViewOptions";
			this.tsmiViewOptions.Size = new System.Drawing.Size(202, 22);
			this.tsmiViewOptions.Text = "@options.";
			this.tsmiViewOptions.Click += new System.EventHandler(this.ViewOptions);
			// 
			// tsmiHardware
			// 
			this.tsmiHardware.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsmiReadPictures,
				this.tsmiWritePictures,
				this.toolStripMenuItem3,
				this.tsmiBackupFirmware,
				this.tsmiUpdateFirmware,
				this.toolStripMenuItem1,
				this.tsmiHardwareServiceTool,
				this.tsmiHardwareTurnOn,
				this.tsmiHardwareTurnOff,
				this.toolStripMenuItem8,
				this.tsmiHardwareStartupSettings});
			this.tsmiHardware.Name = "tsmiHardware";
			this.tsmiHardware.Size = new System.Drawing.Size(112, 20);
			this.tsmiHardware.Text = "@menuHardware";
			// 
			// tsmiReadPictures
			// 
			this.tsmiReadPictures.Enabled = false;
			this.tsmiReadPictures.Image = TELREVIO.Manager.Properties.Resources.ReadPictures;
			this.tsmiReadPictures.Name = "tsmiReadPictures";
			this.tsmiReadPictures.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.tsmiReadPictures.Size = new System.Drawing.Size(265, 22);
			this.tsmiReadPictures.Text = "@menuHardwareReadPictures";
			this.tsmiReadPictures.Click += new System.EventHandler(this.HardwareReadPictures);
			// 
			// tsmiWritePictures
			// 
			this.tsmiWritePictures.Enabled = false;
			this.tsmiWritePictures.Image = TELREVIO.Manager.Properties.Resources.WritePictures;
			this.tsmiWritePictures.Name = "tsmiWritePictures";
			this.tsmiWritePictures.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.tsmiWritePictures.Size = new System.Drawing.Size(265, 22);
			this.tsmiWritePictures.Text = "@menuHardwareWritePictures";
			this.tsmiWritePictures.Click += new System.EventHandler(this.HardwareWritePictures);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(262, 6);
			// 
			// tsmiBackupFirmware
			// 
			this.tsmiBackupFirmware.Name = "tsmiBackupFirmware";
			this.tsmiBackupFirmware.Size = new System.Drawing.Size(265, 22);
			this.tsmiBackupFirmware.Text = "@menuHardwareBackupFirmware";
			this.tsmiBackupFirmware.Click += new System.EventHandler(this.HardwareBackupFirmware);
			// 
			// tsmiUpdateFirmware
			// 
			this.tsmiUpdateFirmware.Name = "tsmiUpdateFirmware";
			this.tsmiUpdateFirmware.Size = new System.Drawing.Size(265, 22);
			this.tsmiUpdateFirmware.Text = "@menuHardwareUpdateFirmware";
			this.tsmiUpdateFirmware.Click += new System.EventHandler(this.HardwareUpdateFirmware);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(262, 6);
			// 
			// tsmiHardwareServiceTool
			// 
			this.tsmiHardwareServiceTool.Enabled = false;
			this.tsmiHardwareServiceTool.Name = "tsmiHardwareServiceTool";
			this.tsmiHardwareServiceTool.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
			this.tsmiHardwareServiceTool.Size = new System.Drawing.Size(265, 22);
			this.tsmiHardwareServiceTool.Text = "@menuHardwareServiceTool";
			this.tsmiHardwareServiceTool.Visible = false;
			this.tsmiHardwareServiceTool.Click += new System.EventHandler(this.HardwareServiceTool);
			// 
			// tsmiHardwareTurnOn
			// 
			this.tsmiHardwareTurnOn.Name = "tsmiHardwareTurnOn";
			this.tsmiHardwareTurnOn.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.tsmiHardwareTurnOn.Size = new System.Drawing.Size(265, 22);
			this.tsmiHardwareTurnOn.Text = "@menuHardwareTurnOn";
			this.tsmiHardwareTurnOn.Click += new System.EventHandler(this.HardwareTurnOn);
			// 
			// tsmiHardwareTurnOff
			// 
			this.tsmiHardwareTurnOff.Name = "tsmiHardwareTurnOff";
			this.tsmiHardwareTurnOff.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F7)));
			this.tsmiHardwareTurnOff.Size = new System.Drawing.Size(265, 22);
			this.tsmiHardwareTurnOff.Text = "@menuHardwareTurnOff";
			this.tsmiHardwareTurnOff.Click += new System.EventHandler(this.HardwareTurnOff);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(262, 6);
			// 
			// tsmiHardwareStartupSettings
			// 
			this.tsmiHardwareStartupSettings.Name = "tsmiHardwareStartupSettings";
			this.tsmiHardwareStartupSettings.Size = new System.Drawing.Size(265, 22);
			this.tsmiHardwareStartupSettings.Text = "@menuHardwareStartupSettings";
			this.tsmiHardwareStartupSettings.Click += new System.EventHandler(this.HardwareStartupSettings);
			// 
			// tsmiHelp
			// 
			this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsmiHelpManual,
				this.toolStripMenuItem6,
				this.tsmiHelpCheckUpdates,
				this.toolStripMenuItem5,
				this.tsmiHelpAbout});
			this.tsmiHelp.Name = "tsmiHelp";
			this.tsmiHelp.Size = new System.Drawing.Size(86, 20);
			this.tsmiHelp.Text = "@menuHelp";
			// 
			// tsmiHelpManual
			// 
			this.tsmiHelpManual.Name = "tsmiHelpManual";
			this.tsmiHelpManual.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.tsmiHelpManual.Size = new System.Drawing.Size(217, 22);
			this.tsmiHelpManual.Text = "@menuHelpManual";
			this.tsmiHelpManual.Click += new System.EventHandler(this.nightPaintHelpToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(214, 6);
			// 
			// tsmiHelpCheckUpdates
			// 
			this.tsmiHelpCheckUpdates.Name = "tsmiHelpCheckUpdates";
			this.tsmiHelpCheckUpdates.Size = new System.Drawing.Size(217, 22);
			this.tsmiHelpCheckUpdates.Text = "@menuHelpCheckUpdates";
			this.tsmiHelpCheckUpdates.Click += new System.EventHandler(this.HelpCheckForUpdates);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(214, 6);
			// 
			// tsmiHelpAbout
			// 
			this.tsmiHelpAbout.Name = "tsmiHelpAbout";
			this.tsmiHelpAbout.Size = new System.Drawing.Size(217, 22);
			this.tsmiHelpAbout.Text = "@menuHelpAbout";
			this.tsmiHelpAbout.Click += new System.EventHandler(this.HelpAbout);
			// 
			// edOpenFileDialog
			// 
			this.edOpenFileDialog.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.png;*.jpeg|All Files|*.*";
			// 
			// edSaveExport
			// 
			this.edSaveExport.Filter = "Binary data (*.DAT)|*.DAT";
			// 
			// edSaveFile
			// 
			this.edSaveFile.Filter = "Night Magic Picture (*.nmp)|*.nmp";
			// 
			// edOpenFile
			// 
			this.edOpenFile.Filter = "Night Magic Picture (*.nmp)|*.nmp";
			// 
			// imageEditor
			// 
			this.imageEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageEditor.Image = null;
			this.imageEditor.Location = new System.Drawing.Point(0, 0);
			this.imageEditor.Name = "imageEditor";
			this.imageEditor.Project = null;
			this.imageEditor.Size = new System.Drawing.Size(753, 445);
			this.imageEditor.TabIndex = 0;
			this.imageEditor.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "pictures (4).ico");
			// 
			// edSaveFirmware
			// 
			this.edSaveFirmware.Filter = "Firmware data (*.fwd)|*.fwd";
			// 
			// toolStripMain
			// 
			this.toolStripMain.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsbFileNew,
				this.tsbFileOpen,
				this.tsbFileSave,
				this.toolStripSeparator5,
				this.tsbViewPictures,
				this.tsbViewPlaylist,
				this.toolStripSeparator6,
				this.tsbReadPictures,
				this.tsbWritePictures});
			this.toolStripMain.Location = new System.Drawing.Point(3, 24);
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.Size = new System.Drawing.Size(211, 31);
			this.toolStripMain.TabIndex = 27;
			this.toolStripMain.Text = "@mainToolStrip";
			// 
			// tsbFileNew
			// 
			this.tsbFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFileNew.Image = TELREVIO.Manager.Properties.Resources.New;
			this.tsbFileNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFileNew.Name = "tsbFileNew";
			this.tsbFileNew.Size = new System.Drawing.Size(28, 28);
			this.tsbFileNew.Text = "@menuFileNew";
			this.tsbFileNew.Click += new System.EventHandler(this.FileNew);
			// 
			// tsbFileOpen
			// 
			this.tsbFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFileOpen.Image = TELREVIO.Manager.Properties.Resources.Open;
			this.tsbFileOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFileOpen.Name = "tsbFileOpen";
			this.tsbFileOpen.Size = new System.Drawing.Size(28, 28);
			this.tsbFileOpen.Text = "@menuFileOpen";
			this.tsbFileOpen.Click += new System.EventHandler(this.FileOpen);
			// 
			// tsbFileSave
			// 
			this.tsbFileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFileSave.Enabled = false;
			this.tsbFileSave.Image = TELREVIO.Manager.Properties.Resources.Save;
			this.tsbFileSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFileSave.Name = "tsbFileSave";
			this.tsbFileSave.Size = new System.Drawing.Size(28, 28);
			this.tsbFileSave.Text = "@menuFileSave";
			this.tsbFileSave.Click += new System.EventHandler(this.FileSave);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
			// 
			// tsbViewPictures
			// 
			this.tsbViewPictures.Checked = true;
			this.tsbViewPictures.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbViewPictures.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbViewPictures.Enabled = false;
			this.tsbViewPictures.Image = TELREVIO.Manager.Properties.Resources.image;
			this.tsbViewPictures.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbViewPictures.Name = "tsbViewPictures";
			this.tsbViewPictures.Size = new System.Drawing.Size(28, 28);
			this.tsbViewPictures.Text = "@menuViewPictures";
			this.tsbViewPictures.Click += new System.EventHandler(this.ViewPictures);
			// 
			// tsbViewPlaylist
			// 
			this.tsbViewPlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbViewPlaylist.Enabled = false;
			this.tsbViewPlaylist.Image = TELREVIO.Manager.Properties.Resources.Playlist;
			this.tsbViewPlaylist.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbViewPlaylist.Name = "tsbViewPlaylist";
			this.tsbViewPlaylist.Size = new System.Drawing.Size(28, 28);
			this.tsbViewPlaylist.Text = "@menuViewPlaylist";
			this.tsbViewPlaylist.Click += new System.EventHandler(this.ViewPlaylist);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 31);
			// 
			// tsbReadPictures
			// 
			this.tsbReadPictures.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbReadPictures.Enabled = false;
			this.tsbReadPictures.Image = TELREVIO.Manager.Properties.Resources.ReadPictures;
			this.tsbReadPictures.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbReadPictures.Name = "tsbReadPictures";
			this.tsbReadPictures.Size = new System.Drawing.Size(28, 28);
			this.tsbReadPictures.Text = "@menuHardwareReadPictures";
			this.tsbReadPictures.Click += new System.EventHandler(this.HardwareReadPictures);
			// 
			// tsbWritePictures
			// 
			this.tsbWritePictures.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbWritePictures.Enabled = false;
			this.tsbWritePictures.Image = TELREVIO.Manager.Properties.Resources.WritePictures;
			this.tsbWritePictures.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbWritePictures.Name = "tsbWritePictures";
			this.tsbWritePictures.Size = new System.Drawing.Size(28, 28);
			this.tsbWritePictures.Text = "@menuHardwareWritePictures";
			this.tsbWritePictures.Click += new System.EventHandler(this.HardwareWritePictures);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(125, 20);
			this.toolStripMenuItem4.Text = "toolStripMenuItem4";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsslBlade,
				this.tsslBattery,
				this.tsslProjectType});
			this.statusStrip1.Location = new System.Drawing.Point(0, 0);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(753, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsslBlade
			// 
			this.tsslBlade.Name = "tsslBlade";
			this.tsslBlade.Size = new System.Drawing.Size(78, 17);
			this.tsslBlade.Text = "@statusBlade";
			// 
			// tsslBattery
			// 
			this.tsslBattery.Name = "tsslBattery";
			this.tsslBattery.Size = new System.Drawing.Size(86, 17);
			this.tsslBattery.Text = "@statusBattery";
			// 
			// tsslProjectType
			// 
			this.tsslProjectType.Name = "tsslProjectType";
			this.tsslProjectType.Size = new System.Drawing.Size(574, 17);
			this.tsslProjectType.Spring = true;
			this.tsslProjectType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// toolTipMain
			// 
			this.toolTipMain.AutoPopDelay = 5000;
			this.toolTipMain.InitialDelay = 500;
			this.toolTipMain.ReshowDelay = 100;
			// 
			// tscMain
			// 
			// 
			// tscMain.BottomToolStripPanel
			// 
			this.tscMain.BottomToolStripPanel.Controls.Add(this.statusStrip1);
			// 
			// tscMain.ContentPanel
			// 
			this.tscMain.ContentPanel.Controls.Add(this.imageEditor);
			this.tscMain.ContentPanel.Controls.Add(this.prgMain);
			this.tscMain.ContentPanel.Controls.Add(this.playlistEditor);
			this.tscMain.ContentPanel.Size = new System.Drawing.Size(753, 445);
			this.tscMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tscMain.Location = new System.Drawing.Point(0, 0);
			this.tscMain.Name = "tscMain";
			this.tscMain.RightToolStripPanelVisible = false;
			this.tscMain.Size = new System.Drawing.Size(753, 522);
			this.tscMain.TabIndex = 27;
			this.tscMain.Text = "toolStripContainer1";
			// 
			// tscMain.TopToolStripPanel
			// 
			this.tscMain.TopToolStripPanel.Controls.Add(this.edMenu);
			this.tscMain.TopToolStripPanel.Controls.Add(this.toolStripMain);
			// 
			// prgMain
			// 
			this.prgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.prgMain.Location = new System.Drawing.Point(0, 0);
			this.prgMain.Name = "prgMain";
			this.prgMain.Size = new System.Drawing.Size(753, 445);
			this.prgMain.TabIndex = 2;
			this.prgMain.Visible = false;
			this.prgMain.OnWorkBegin += new System.EventHandler(this.WorkBegin);
			this.prgMain.OnWorkEnd += new System.EventHandler(this.WorkEnd);
			// 
			// playlistEditor
			// 
			this.playlistEditor.BackColor = System.Drawing.SystemColors.Control;
			this.playlistEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.playlistEditor.Location = new System.Drawing.Point(0, 0);
			this.playlistEditor.Name = "playlistEditor";
			this.playlistEditor.Project = null;
			this.playlistEditor.Size = new System.Drawing.Size(753, 445);
			this.playlistEditor.TabIndex = 1;
			this.playlistEditor.Visible = false;
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Enabled = false;
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton2.Text = "Save As ...";
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Enabled = false;
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton3.Text = "Save";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(753, 522);
			this.Controls.Add(this.tscMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.edMenu;
			this.MinimumSize = new System.Drawing.Size(609, 478);
			this.Name = "MainForm";
			this.Text = "TELREVIO";
			this.Activated += new System.EventHandler(this.HandleFormActivated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
			this.Load += new System.EventHandler(this.HandleFormLoad);
			this.edMenu.ResumeLayout(false);
			this.edMenu.PerformLayout();
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.tscMain.BottomToolStripPanel.ResumeLayout(false);
			this.tscMain.BottomToolStripPanel.PerformLayout();
			this.tscMain.ContentPanel.ResumeLayout(false);
			this.tscMain.TopToolStripPanel.ResumeLayout(false);
			this.tscMain.TopToolStripPanel.PerformLayout();
			this.tscMain.ResumeLayout(false);
			this.tscMain.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.MenuStrip edMenu;
		private System.Windows.Forms.ToolStripMenuItem tsmiFile;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
		private System.Windows.Forms.OpenFileDialog edOpenFileDialog;
		private System.Windows.Forms.SaveFileDialog edSaveExport;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileSave;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.SaveFileDialog edSaveFile;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileOpen;
		private System.Windows.Forms.OpenFileDialog edOpenFile;
		private System.Windows.Forms.ToolStripMenuItem tsmiHardware;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripMenuItem tsmiReadPictures;
		private System.Windows.Forms.ToolStripMenuItem tsmiWritePictures;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem tsmiUpdateFirmware;
		private System.Windows.Forms.ToolStripMenuItem tsmiBackupFirmware;
		private System.Windows.Forms.SaveFileDialog edSaveFirmware;
		private System.Windows.Forms.ToolStrip toolStripMain;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tsmiHardwareServiceTool;
		private System.Windows.Forms.ToolStripMenuItem tsmiHardwareTurnOn;
		private System.Windows.Forms.ToolStripMenuItem tsmiHardwareTurnOff;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel tsslBattery;
		private System.Windows.Forms.ToolStripStatusLabel tsslBlade;
		private System.Windows.Forms.ToolStripStatusLabel tsslProjectType;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelpManual;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
		private System.Windows.Forms.ToolStripMenuItem tsmiHardwareStartupSettings;
		private System.Windows.Forms.ToolTip toolTipMain;
		private System.Windows.Forms.ToolStripButton tsbReadPictures;
		private System.Windows.Forms.ToolStripButton tsbWritePictures;
		private System.Windows.Forms.ToolStripContainer tscMain;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileSaveAs;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileNew;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileProperties;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private TELREVIO.Manager.Controls.ImageEditor imageEditor;
		private TELREVIO.Manager.Controls.PlaylistEditor playlistEditor;
		private System.Windows.Forms.ToolStripButton tsbFileNew;
		private System.Windows.Forms.ToolStripButton tsbFileOpen;
		private System.Windows.Forms.ToolStripButton tsbFileSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tsmiView;
		private System.Windows.Forms.ToolStripMenuItem tsmiViewPictures;
		private System.Windows.Forms.ToolStripMenuItem tsmiViewPlaylist;
		private System.Windows.Forms.ToolStripButton tsbViewPictures;
		private System.Windows.Forms.ToolStripButton tsbViewPlaylist;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private TELREVIO.Manager.Controls.Progress prgMain;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelpCheckUpdates;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem tsmiViewOptions;
	}
}
