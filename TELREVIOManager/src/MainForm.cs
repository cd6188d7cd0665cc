using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using TELREVIO.Entities;
using TELREVIO.Manager.Dialogs;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Structure;
using TELREVIO.Manager.Entities;
using TELREVIO.Core.Utils;

namespace TELREVIO.Manager
{
	/// <summary>
	/// MainForm
	/// </summary>
	public partial class MainForm : LocalizableForm
	{
		/// <summary>
		/// Current project.
		/// </summary>
		Project project;
		string startupProjectFile = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public MainForm(string fileName)
		{
			ToolStripManager.RenderMode = ToolStripManagerRenderMode.System;

			InitializeComponent();
			
			// set icon
			Icon icon = UICustomizationProvider.Provider.GetIcon();
			if(icon != null) Icon = icon;

			// register a UI controller
			TELREVIO.Core.UIController.RegisterController(new UIController());

			startupProjectFile = fileName;
		}

		void FileSave(object sender, System.EventArgs e)
		{
			// A project with no file name yet goes through Save As, so that a path is chosen
			// before anything is written.
			if(!string.IsNullOrEmpty(project.FileName))
			{
				project.Save(project.FileName);
				SetFormTitle();
			}
			else
				FileSaveAs(sender, e);
		}

		void FileSaveAs(object sender, System.EventArgs e)
		{
			if(edSaveFile.ShowDialog() == DialogResult.OK)
			{
				// save the project to the XML file
				project.Save(edSaveFile.FileName);
				SetFormTitle();
			}
		}

		void FileOpen(object sender, System.EventArgs e)
		{
			// Unsaved changes are handled before the file dialog appears; cancelling at that
			// prompt leaves the current project open.
			if(SaveCurrentProject() == DialogResult.Cancel) return;

			if(edOpenFile.ShowDialog() == DialogResult.OK)
			{
				string fileName = edOpenFile.FileName;
				OpenFile(fileName);
			}
		}

		void FileProperties(object sender, System.EventArgs e)
		{
			DlgProjectSettings dialog = new DlgProjectSettings(project);
			if(dialog.ShowDialog() == DialogResult.OK)
			{
				// apply settings
				project.Settings.Rotation = dialog.Rotation;

				imageEditor.Invalidate();
				SetFormTitle();
			}
			dialog.Dispose();
		}

		void FileNew(object sender, System.EventArgs e)
		{
			if(SaveCurrentProject() == DialogResult.Cancel) return;

			// open a new project dialog
			using(DlgProjectSettings dialog = new DlgProjectSettings(null))
			{
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					// The new project is built only from the dialog's part number and rotation.
					var settings = new ProjectSettings();

					settings.PartNumber = dialog.PartNumber;
					settings.Rotation = dialog.Rotation;

					// load it
					LoadProject(new Project(settings, true));
				}
			}
		}

		void OpenFile(string fileName)
		{
			try
			{
				// load the project
				Project p = Project.Load(fileName);

				// load it
				LoadProject(p);
			}
			catch(Exception ex)
			{
				// Any load failure, such as a bad file or an unknown part number, is reported
				// here, and the current project stays loaded.
				MessageBox.Show("The project file: " + fileName + "\nis invalid project file or unsuported blade partnumber.\nReason: " +
					ex.Message, "Error while loading the project");
			}
		}

		void LoadProject(Project p)
		{
			// LoadProject runs only with a non-null project, so the enable flags below always end
			// up true once any project has been loaded.
			project = p;

			// hook all object's property changes to capture project modification changes
			project.HookChanges();

			// set form title
			SetFormTitle();

			// subscribe to project's property changes
			project.PropertyChanged += new PropertyChangedEventHandler(ProjectPropertyChanged);

			// All three editors become visible together, and which one is on top is decided by
			// ViewPictures and ViewPlaylist.
			imageEditor.Visible = playlistEditor.Visible = prgMain.Visible = true;
			imageEditor.Project = playlistEditor.Project = p;

			tsmiFileSave.Enabled = tsmiFileSaveAs.Enabled = tsmiFileProperties.Enabled =
				tsmiViewPictures.Enabled = tsmiViewPlaylist.Enabled =
				tsmiReadPictures.Enabled = tsmiWritePictures.Enabled =
				tsbFileSave.Enabled = tsbViewPictures.Enabled = tsbViewPlaylist.Enabled =
				tsbReadPictures.Enabled = tsbWritePictures.Enabled = (project != null);
		}

		void ProjectPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			SetFormTitle();
		}

		void SetFormTitle()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(UICustomizationProvider.Provider.GetApplicationTitle());
			if(project != null)
			{
				sb.Append(" - ");
				sb.Append(project.Name);
				// The asterisk reflects IsModified; ProjectPropertyChanged calls this method again
				// so the mark stays current.
				if(project.IsModified) sb.Append("*");

				// set also the blade label
				Device device = Catalog.GetDevice(project.Settings.PartNumber);
				tsslProjectType.Text = device.Name;
			}
			else
			{
				// empty the blade label
				tsslProjectType.Text = string.Empty;
			}
			Text = sb.ToString();
		}

		void HandleFormLoad(object sender, EventArgs e)
		{
			// initialize additional controls
			Init();

			// find the service tool
			var dialog = GetServiceToolDialog();
			// Creating the dialog only checks that it exists; this instance is not shown but
			// disposed, and HardwareServiceTool creates its own.
			tsmiHardwareServiceTool.Visible = tsmiHardwareServiceTool.Enabled = (dialog != null);
			if(dialog != null) dialog.Dispose();

            // check command line parameters - file to open
            string[] args = Environment.GetCommandLineArgs();
            // The command-line file and startupProjectFile are checked separately; if both name an
            // existing file, both are opened and the second one replaces the first as the current
            // project.
            if (args.Length > 1)
            {
                string fileName = args[1];
                // open if the file exists
                if (System.IO.File.Exists(fileName))
                {
                    OpenFile(fileName);
                }
            }

			// set title
			SetFormTitle();

			// set hw info to blank fields
			SetHardwareInfo(null);

            // startupProjectFile comes from the constructor argument and is opened only if the
            // file exists.
            if (!String.IsNullOrEmpty(this.startupProjectFile) && System.IO.File.Exists(this.startupProjectFile))
            {
                OpenFile(this.startupProjectFile);
            }
        }

		void Init()
		{
			// The menu and the toolbar lie in two rows of the top panel; Mono's panel sizes itself
			// to one row only, so the height is set to hold both.
			tscMain.TopToolStripPanel.AutoSize = false;
			tscMain.TopToolStripPanel.Height = edMenu.Height + toolStripMain.Height;
		}

		/// <summary>
		/// Show read pictures dialog.
		/// </summary>
		void HardwareReadPictures(object sender, System.EventArgs e)
		{
			// Rotation is read before the dialog is shown, so the value in use is the one from the
			// project settings.
			float rotation = project.Settings.Rotation;

			// ask for a range of pictures first
			using(DlgReadWritePictures dialog = new DlgReadWritePictures(project, true))
			{
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					int fromPicture = dialog.From;
					int toPicture = dialog.To;
					bool slideshow = dialog.edSlideshow.Checked;

                    // show progress form
                    project.ReadPictures(fromPicture - 1, toPicture - 1, rotation, slideshow);
                     imageEditor.Refresh();

                    if (slideshow)
                    {
                        // A read with slideshow checked also replaces the playlist, so the
                        // playlist editor reloads from the project.
                        playlistEditor.LoadProject();
                    }
				}
			}
		}

		/// <summary>
		/// Show write pictures dialog.
		/// </summary>
		void HardwareWritePictures(object sender, System.EventArgs e)
		{
			float rotation = project.Settings.Rotation;

			// ask for a range of pictures first
			using(DlgReadWritePictures dialog = new DlgReadWritePictures(project, false))
			{
				if(dialog.ShowDialog() == DialogResult.OK)
				{
					int fromPicture = dialog.From;
					int toPicture = dialog.To;
					bool slideshow = dialog.edSlideshow.Checked;

                    // Uses the same one-based to zero-based shift as the read path; the rotation
                    // is taken from the project settings, not from the dialog.
                    project.WritePictures(fromPicture - 1, toPicture - 1, rotation, slideshow);

				}
			}
		}

		/// <summary>
		/// Backup firmware data.
		/// </summary>
		void HardwareBackupFirmware(object sender, System.EventArgs e)
		{
			using(DlgBackupFirmware dialog = new DlgBackupFirmware())
			{
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Upload the firmware.
		/// </summary>
		void HardwareUpdateFirmware(object sender, System.EventArgs e)
		{
			using(DlgUpdateFirmware dialog = new DlgUpdateFirmware())
			{
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Show service tool dialog.
		/// </summary>
		void HardwareServiceTool(object sender, System.EventArgs e)
		{
			Form dialog = GetServiceToolDialog();
			if(dialog != null)
			{
				dialog.ShowDialog();
				dialog.Dispose();
			}
		}

		/// <summary>
		/// Creates service tool dialog if the service tool exists.
		/// </summary>
		/// <returns>New instance of Service dialog or null.</returns>
		static Form GetServiceToolDialog()
		{
			Form dialog = null;

			// discover hidden service tool if exists
			Type dialogType = Type.GetType(@"TELREVIO.Manager.Service.DlgServiceTool, nmbsvc", false);
			if(dialogType != null) dialog = (Form)Activator.CreateInstance(dialogType);

			return dialog;
		}

		/// <summary>
		/// Turn on the device.
		/// </summary>
		void HardwareTurnOn(object sender, EventArgs e)
		{
			// switch on
			using(RS232Device device = new RS232Device(false, 38400))
			{
				device.TurnOn();
			}
		}

		/// <summary>
		/// Turn off the device.
		/// </summary>
		void HardwareTurnOff(object sender, EventArgs e)
		{
			// switch off
			using(RS232Device device = new RS232Device(false, 38400))
			{
				device.TurnOff();
			}
		}

		/// <summary>
		/// Set device startup settings.
		/// </summary>
		void HardwareStartupSettings(object sender, EventArgs e)
		{
			using(DlgStartupSettings dialog = new DlgStartupSettings())
			{
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Form closing.
		/// </summary>
		void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			//remember default value to reuse next time
			SaveDefaultValue();
			// SaveDefaultValue has already run at this point, so rotation and grid settings are
			// persisted even when the user cancels closing.
			if(SaveCurrentProject() == DialogResult.Cancel)
			{
				// cancel the form closing
				e.Cancel = true;
			}
		}

		DialogResult SaveCurrentProject()
		{
			// None means go ahead: either the project was saved, the user chose No, or there was
			// nothing to save. Cancel is returned only when the user cancels the prompt or the
			// Save As dialog, and callers must then abort their action.
			DialogResult result = DialogResult.None;
			// is project opened?
			if(project != null && project.IsModified)
			{
				// save project
				DialogResult confirmResult = MessageBox.Show(string.Format(TELREVIO.Core.Strings.msgConfirmSaveOnClose, project.Name), TELREVIO.Core.Strings.confirmation,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if(confirmResult == DialogResult.Yes)
				{
					// save the project to the XML file
					if(!string.IsNullOrEmpty(project.FileName))
						project.Save(project.FileName);
					else
					{
						if(edSaveFile.ShowDialog() == DialogResult.OK)
							project.Save(edSaveFile.FileName);
						else
							result = DialogResult.Cancel;
					}
				}
				else if(confirmResult == DialogResult.Cancel)
				{
					result = DialogResult.Cancel;
				}
			}

			return result;
		}

		private void SaveDefaultValue()
		{
			if (project != null)
				TELREVIO.Manager.Properties.Settings.Default.defaultValue_Rotation = Convert.ToDecimal(project.Settings.Rotation);
			TELREVIO.Manager.Properties.Settings.Default.Save();
		}

		void FileClose(object sender, System.EventArgs e)
		{
			Close();
		}

		void HelpAbout(object sender, System.EventArgs e)
		{
			Form aboutScreen = UICustomizationProvider.Provider.GetAboutScreen();
			if(aboutScreen != null)
			{
				aboutScreen.ShowDialog();
			}
			else
			{
				DlgHardwareInfo dialog = new DlgHardwareInfo();
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Gets the singleton instance of root form.
		/// </summary>
		static MainForm Instance
		{
			get
			{
				// Instance assumes MainForm is the first open form; if another form opens first,
				// the cast yields null and SetHardwareInfo throws.
				return Application.OpenForms[0] as MainForm;
			}
		}

		delegate void SetHardwareInfoHandler(DeviceInfo deviceInfo);

		public static void SetHardwareInfo(DeviceInfo deviceInfo)
		{
			// SetHardwareInfo may be called from worker threads, so the update is marshalled onto
			// the UI thread through Invoke. Invoke requires the form's handle, which is why the
			// first call waits until HandleFormLoad.
			SetHardwareInfoHandler handler = new SetHardwareInfoHandler(Instance.SetHardwareInfoInternal);
			Instance.Invoke(handler, new object[] { deviceInfo });
		}

		void SetHardwareInfoInternal(DeviceInfo deviceInfo)
		{
			// set status
			if(deviceInfo != null)
			{
				tsslBattery.Text = string.Format(TELREVIO.Core.Strings.statusBattery, deviceInfo.BatteryVoltage.ToString("0.00 V"));

				Device device = Catalog.GetDevice(deviceInfo.SerialNumber.PN);
				tsslBlade.Text = string.Format(TELREVIO.Core.Strings.statusBlade, string.Format("{0} [{1}]", device != null ? device.Name : "---", deviceInfo.RotateDirection == Direction.Up ? TELREVIO.Core.Strings.directionUp : TELREVIO.Core.Strings.directionDown));
			}
			else
			{
				tsslBattery.Text = string.Format(TELREVIO.Core.Strings.statusBattery, "N/A");
				tsslBlade.Text = string.Format(TELREVIO.Core.Strings.statusBlade, "N/A");
			}
		}

		void nightPaintHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				string exePath = Application.StartupPath;
				// The manual is expected next to the executable; when no handler or file is found,
				// Process.Start throws Win32Exception, which is caught below.
				Process.Start(Path.Combine(exePath,"TELREVIOManualv2.1.pdf"));
			}
			catch (Win32Exception)
			{
				MessageBox.Show("Cannot find pdf manual named 'TELREVIOManualv2.1.pdf'.", TELREVIO.Core.Strings.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void ViewPictures(object sender, EventArgs e)
		{
			// check pictures
			tsmiViewPictures.Checked = tsbViewPictures.Checked = true;
			tsmiViewPlaylist.Checked = tsbViewPlaylist.Checked = false;

			playlistEditor.SendToBack();
			imageEditor.BringToFront();
		}

		void ViewPlaylist(object sender, EventArgs e)
		{
			// check playlist
			tsmiViewPictures.Checked = tsbViewPictures.Checked = false;
			tsmiViewPlaylist.Checked = tsbViewPlaylist.Checked = true;

			imageEditor.SendToBack();
			playlistEditor.BringToFront();
		}

		void WorkBegin(object sender, EventArgs e)
		{
			// Menus and the toolbar are locked while the progress control runs work, so no second
			// device operation can start.
			edMenu.Enabled = toolStripMain.Enabled = false;
		}

		void WorkEnd(object sender, EventArgs e)
		{
			edMenu.Enabled = toolStripMain.Enabled = true;
		}

		void HandleFormActivated(object sender, EventArgs e)
		{
			prgMain.Activate();
		}

		void HelpCheckForUpdates(object sender, EventArgs e)
		{
			// check updates
			Update update = UpdateChecker.CheckForUpdate();
			// A null result means no newer version was found. Yes opens the update URL with the
			// shell.
			if(update != null)
			{
				DialogResult result = MessageBox.Show(string.Format(TELREVIO.Core.Strings.msgNewUpdateFound, update.Version, update.Date), TELREVIO.Core.Strings.information, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
				if(result == DialogResult.Yes)
				{
					ProcessStartInfo startInfo = new ProcessStartInfo(update.URL);
					Process.Start(startInfo);
				}
			}
			else
			{
				MessageBox.Show(TELREVIO.Core.Strings.msgNoNewUpdate, TELREVIO.Core.Strings.information, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void ViewOptions(object sender, EventArgs e)
		{
			// show options dialog
			DlgOptions dialog = new DlgOptions();
			dialog.ShowDialog();
		}
	}
}
