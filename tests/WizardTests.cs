/*
 * Tests the firmware update wizard both page by page and inside the DlgUpdateFirmware sheet. The
 * pages of one run share an UpdateFirmwareContext: choices made on one page, such as the update
 * type or the firmware source, decide where Next and Back lead on the others and which firmware
 * path Finish uses. Next and Back call a page's handlers directly and return the page name left in
 * the event arguments. Finish reuses DialogTests.Answer to capture the caption of the message box
 * a page shows. The constructor points the port setting at the fixture's port.
 */
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager.Controls.Wizard;
using TELREVIO.Manager.Dialogs;
using TELREVIO.Manager.Dialogs.UpdateFirmware;
using TELREVIO.Manager.Properties;
using TELREVIO.Manager.Structure;
using RS232Device = TELREVIO.Manager.RS232Device;
using Xunit;

namespace TELREVIO.Tests
{
	public class WizardTests : IClassFixture<BladeFixture>
	{
		public WizardTests(BladeFixture blade)
		{
			Settings.Default.PortName = blade.Link;
			TELREVIO.Core.UIController.RegisterController(new TestController());
		}

		static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static string Next(InternalWizardPage page)
		{
			WizardPageEventArgs e = new WizardPageEventArgs();
			page.OnWizardNext(e);
			return e.NewPage;
		}

		static string Back(InternalWizardPage page)
		{
			WizardPageEventArgs e = new WizardPageEventArgs();
			page.OnWizardBack(e);
			return e.NewPage;
		}

		[Fact]
		public void PageOrderFollowsTheUpdateType()
		{
			// One context is shared by all three pages, so the type chosen on the first page
			// changes where the others lead.
			UpdateFirmwareContext context = new UpdateFirmwareContext();
			using (SelectUpgradeType first = new SelectUpgradeType(context))
			using (SelectFirmware last = new SelectFirmware(context))
			using (EnterBootloaderTwo two = new EnterBootloaderTwo())
			{
				// A normal update goes straight to firmware selection, while a rescue inserts the
				// two bootloader pages.
				Assert.Equal("SelectFirmware", Next(first));
				Assert.Equal("SelectUpgradeType", Back(last));

				Get<RadioButton>(first, "rbRescue").Checked = true;
				Assert.Equal("EnterBootloaderOne", Next(first));
				Assert.Equal(UpdateType.Rescue, context.UpdateType);
				Assert.Equal("SelectFirmware", Next(two));
				// Back from the firmware page now depends on the rescue type that the first page
				// stored in the context.
				Assert.Equal("EnterBootloaderTwo", Back(last));
				Assert.Equal("EnterBootloaderOne", Back(two));
			}
		}

		[Fact]
		public void WizardOpensOnTheFirstPageInPlainWords()
		{
			using (DlgUpdateFirmware dialog = new DlgUpdateFirmware())
			{
				dialog.Show();
				Application.DoEvents();
				SelectUpgradeType first = (SelectUpgradeType)dialog.Pages[0];
				Assert.True(first.Visible);
				Assert.False(dialog.Pages[1].Visible);
				Assert.Equal(Strings.selectUpgradeType, first.Banner.Title);
				AssertPlain(dialog.Controls);
				dialog.Close();
			}
		}

		static void AssertPlain(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				Assert.DoesNotContain("@", control.Text);
				Assert.DoesNotContain("???", control.Text);
				AssertPlain(control.Controls);
			}
		}

		[Fact]
		public void FirmwarePathIsTheOriginalBesideTheExeOrTheCustomFile()
		{
			UpdateFirmwareContext context = new UpdateFirmwareContext { Platform = Catalog.GetPlatform(2) };
			using (SelectFirmware page = new SelectFirmware(context))
			{
				Get<TextBox>(page, "edCustom").Text = "/tmp/backup.fwd";
				RadioButton original = Get<RadioButton>(page, "rbOriginal");
				// Unchecking the original option makes the context use the custom path typed
				// above.
				original.Checked = false;
				Assert.Equal("/tmp/backup.fwd", context.FirmwarePath);
				original.Checked = true;
				Assert.Equal(FirmwareType.Default, context.FirmwareType);
				// The original firmware file name comes from the platform and is looked for in the
				// program's startup folder.
				Assert.Equal(Path.Combine(Application.StartupPath, "FW02.05.fwd"), context.FirmwarePath);
			}

			// In the wizard, Finish shows once the chosen source is usable: a typed custom path,
			// or original firmware of a known platform (none here).
			using (DlgUpdateFirmware dialog = new DlgUpdateFirmware())
			{
				dialog.Show();
				SelectFirmware page = (SelectFirmware)dialog.Pages[3];
				// finishButton is a private field of the WizardSheet base class, so it is read
				// through that type rather than through the dialog's own type.
				Button finish = (Button)typeof(WizardSheet).GetField("finishButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
				Get<RadioButton>(page, "rbCustom").Checked = true;
				Assert.False(finish.Visible);
				Get<TextBox>(page, "edCustom").Text = "/tmp/custom.fwd";
				Assert.True(finish.Visible);
				Get<RadioButton>(page, "rbOriginal").Checked = true;
				Assert.False(finish.Visible);
				dialog.Close();
			}
		}

		/// <summary>
		/// Runs the page's Finish, closing the message box it shows; returns that box's caption.
		/// </summary>
		static string Finish(SelectFirmware page, bool cancelled)
		{
			string shown = null;
			CancelEventArgs e = new CancelEventArgs();
			// Answer with Form matches whatever modal box Finish opens, and shown stays null if
			// none opens.
			DialogTests.Answer<Form>(() => page.OnWizardFinish(e), box => shown = box.Text);
			Assert.Equal(cancelled, e.Cancel);
			return shown;
		}

		[Fact]
		public void AFileThatIsNotFirmwareFailsTheFinish()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "not a firmware file");
			UpdateFirmwareContext context = new UpdateFirmwareContext { FirmwareType = FirmwareType.Custom, CustomFirmwarePath = path };
			using (SelectFirmware page = new SelectFirmware(context))
			{
				// Text that is not firmware makes Finish show an error box and cancel.
				Assert.Equal(Strings.error, Finish(page, true));
			}
			File.Delete(path);
		}

		[Fact]
		public void NormalUpdateWritesTheOriginalFirmwareOfTheBladesPlatform()
		{
			UpdateFirmwareContext context = new UpdateFirmwareContext { UpdateType = UpdateType.Normal };
			using (SelectFirmware page = new SelectFirmware(context))
			{
				// Activating the page on a normal update selects the default firmware without any
				// user choice.
				page.OnSetActive(new CancelEventArgs());
				Assert.Equal(FirmwareType.Default, context.FirmwareType);
				Assert.Equal(Strings.information, Finish(page, false));
			}
			// After Finish succeeds, the device's firmware must equal the file at the path the
			// page chose.
			Firmware original = Firmware.Load(File.ReadAllBytes(context.FirmwarePath));
			using (RS232Device device = new RS232Device(true, 38400))
			{
				Assert.Equal(original.Data, device.ReadFirmware());
				Assert.Equal("FW01.20", device.GetInfo().FirmwareVersion);
			}
		}
	}
}
