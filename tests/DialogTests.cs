using System.IO;
using TELREVIO.Manager;
using TELREVIO.Manager.Dialogs;
using TELREVIO.Manager.Properties;
using TELREVIO.Manager.Structure;
using Xunit;

namespace TELREVIO.Tests
{
	public class DialogTests : IClassFixture<BladeFixture>
	{
		public DialogTests(BladeFixture blade)
		{
			Settings.Default.PortName = blade.Link;
			TELREVIO.Core.UIController.RegisterController(new TestController());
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
	}
}
