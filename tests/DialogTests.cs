/*
 * Tests the manager's dialogs against the port the shared fixture supplies, either by calling
 * dialog methods directly or by clicking the main window's menu items. Answer is the common
 * driver: a timer polls for the modal form that a click opens, hands it to the test's callback and
 * closes it. Any other modal form is closed and its caption returned, so a test can assert that
 * none appeared. Private fields and controls are reached by name through reflection. The
 * constructor stores the fixture's port in Settings.Default.PortName and registers a
 * TestController before each test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TELREVIO.Entities;
using TELREVIO.Manager;
using TELREVIO.Manager.Dialogs;
using TELREVIO.Manager.Entities;
using TELREVIO.Manager.Properties;
using TELREVIO.Manager.Structure;
using Xunit;

namespace TELREVIO.Tests
{
	public class DialogTests : IClassFixture<BladeFixture>
	{
		/// <summary>
		/// Kept apart from Settings.Default.PortName because the Options test overwrites that
		/// setting before comparing against this value.
		/// </summary>
		readonly string link;

		public DialogTests(BladeFixture blade)
		{
			link = blade.Link;
			Settings.Default.PortName = blade.Link;
			TELREVIO.Core.UIController.RegisterController(new TestController());
		}

		static T Get<T>(object o, string field)
		{
			// Looks up a private instance field by its exact name; a misspelt name makes GetField
			// return null, and the call then throws NullReferenceException.
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Runs show; a timer hands the modal dialog it opens to answer and closes the dialog if
		/// answer did not. Any other modal form, such as an error box, is closed and its text
		/// returned.
		/// </summary>
		internal static List<string> Answer<T>(Action show, Action<T> answer) where T : Form
		{
			List<string> others = new List<string>();
			Exception failure = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				// Ticks run on the UI thread inside the modal message loop that show enters, so
				// they can see and close the dialog while show is still blocked.
				timer.Tick += delegate
				{
					Form modal = null;
					// If several modal forms are open, the last one enumerated is taken.
					foreach (Form open in Application.OpenForms)
					{
						if (open.Modal) modal = open;
					}
					if (modal == null) return;
					if (modal is T)
					{
						// Stopped first so that a later tick cannot hand the same form, or a
						// second T, to answer.
						timer.Stop();
						try
						{
							answer((T)modal);
						}
						catch (Exception ex)
						{
							// Kept rather than thrown, so the exception leaves the timer handler
							// and is raised on the test thread after show returns.
							failure = ex;
						}
					}
					else
					{
						// A form that is not a T leaves the timer running, and its caption lets
						// tests assert that no error box showed up.
						others.Add(modal.Text);
					}
					// Closing only while DialogResult is None ends the modal loop when answer has
					// not already done so, which lets show return.
					if (modal.DialogResult == DialogResult.None) modal.Close();
				};
				timer.Start();
				show();
			}
			if (failure != null) throw new Exception("In the dialog", failure);
			return others;
		}

		static List<string> Answer<T>(MainForm form, string item, Action<T> answer) where T : Form
		{
			return Answer(Get<ToolStripMenuItem>(form, item).PerformClick, answer);
		}

		[Fact]
		public void BackupWritesAFileTheFirmwareWizardAccepts()
		{
			string path = Path.GetTempFileName();
			try
			{
				using (DlgBackupFirmware dialog = new DlgBackupFirmware())
				{
					dialog.Backup(path);
				}
				Firmware firmware = Firmware.Load(File.ReadAllBytes(path));
				Assert.NotNull(firmware);
				using (RS232Device device = new RS232Device(false, 38400))
				{
					Assert.Equal(device.ReadFirmware(), firmware.Data);
				}
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void StartupSettingsWrittenAreReadBackInANewDialog()
		{
			StartupSettings written = new StartupSettings { IdleScanEffect = false, LowVoltageThreshold = 7.3f, StartDrawingFrom = Direction.Down, SynchroAngle = 300 };
			using (DlgStartupSettings dialog = new DlgStartupSettings())
			{
				dialog.Values = written;
				dialog.WriteToHardware();
			}

			using (DlgStartupSettings dialog = new DlgStartupSettings())
			{
				dialog.ReadFromHardware();
				StartupSettings read = dialog.Values;
				Assert.False(read.IdleScanEffect);
				Assert.Equal(7.3f, read.LowVoltageThreshold);
				Assert.Equal(Direction.Down, read.StartDrawingFrom);
				Assert.Equal(300, read.SynchroAngle);
			}
		}

		[Fact]
		public void PropertiesTurnTheOpenProjectAndMarkItModified()
		{
			string path = Path.GetTempFileName();
			new Project(new ProjectSettings { PartNumber = "TR-16A", Rotation = 90f }, true).Save(path);
			decimal shown = -1;
			using (MainForm form = new MainForm(path))
			{
				form.Show();
				Project project = Get<Project>(form, "project");
				Assert.Empty(Answer<DlgProjectSettings>(form, "tsmiFileProperties", dialog =>
				{
					NumericUpDown rotation = Get<NumericUpDown>(dialog, "edRotation");
					shown = rotation.Value;
					rotation.Value = 45;
					Get<Button>(dialog, "btnOK").PerformClick();
				}));
				Assert.Equal(90m, shown);
				Assert.Equal(45f, project.Settings.Rotation);
				Assert.True(project.IsModified);
				Assert.EndsWith("*", form.Text);
			}
			File.Delete(path);
		}

		[Fact]
		public void OptionsKeepTheChosenPortAndTheNextLinkOpensIt()
		{
			Settings.Default.PortName = Path.Combine(Path.GetTempPath(), "no-blade-here");
			Settings.Default.Save();
			using (MainForm form = new MainForm(null))
			{
				form.Show();
				Assert.Empty(Answer<DlgOptions>(form, "tsmiViewOptions", dialog =>
				{
					Get<ComboBox>(dialog, "cbPort").Text = link;
					Get<Button>(dialog, "btnOK").PerformClick();
				}));
				Settings.Default.Reload();
				Assert.Equal(link, Settings.Default.PortName);
				using (RS232Device device = new RS232Device(true, 38400))
				{
					Assert.Equal("TR-16A", device.GetInfo().SerialNumber.PN);
				}
			}
		}

		[Fact]
		public void AboutShowsThePartSerialAndFirmwareOfTheBlade()
		{
			string info = null;
			using (MainForm form = new MainForm(null))
			{
				form.Show();
				Assert.Empty(Answer<DlgHardwareInfo>(form, "tsmiHelpAbout", dialog => info = Get<TextBox>(dialog, "edInfo").Text));
			}
			Assert.Contains("Part number: TR-16A", info);
			Assert.Contains("Serial number: 00012345", info);
			Assert.Contains("Firmware: FW01.20", info);
		}
	}
}
