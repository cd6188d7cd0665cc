using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager.Entities;
using RS232Device = TELREVIO.Manager.RS232Device;
using TELREVIO.Manager.Properties;
using TELREVIO.Manager.Structure;
using Xunit;

namespace TELREVIO.Tests
{
	/// <summary>
	/// Starts the blade stand-in (TR-16A) on a temporary link; the repository is TELREVIO_ROOT or
	/// found above the test assembly. Needs LD_PRELOAD=stubs/blade/modemlines.so for Mono.
	/// </summary>
	public class BladeFixture : IDisposable
	{
		/// <summary>
		/// A new GUID per fixture keeps the link paths of parallel runs apart.
		/// </summary>
		public readonly string Link = Path.Combine(Path.GetTempPath(), "telrevio-blade-" + Guid.NewGuid().ToString("N"));
		readonly Process blade;

		public BladeFixture()
		{
			string root = Environment.GetEnvironmentVariable("TELREVIO_ROOT");
			if (string.IsNullOrEmpty(root))
			{
				root = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(root, "stubs/blade/blade.py"))) root = Path.GetDirectoryName(root);
			}
			// Both paths are quoted so that spaces in them survive as single arguments.
			ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs/blade/blade.py") + "\" \"" + Link + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			blade = Process.Start(start);
			for (int i = 0; i < 100 && !File.Exists(Link); i++) Thread.Sleep(50);
		}

		public void Dispose()
		{
			// The process is ended and awaited before its link file is removed.
			blade.Kill();
			blade.WaitForExit();
			if (File.Exists(Link)) File.Delete(Link);
		}
	}

	/// <summary>
	/// Work goes up in BeginWork and down in EndWork, so zero means every begun piece of work was
	/// ended. Answer is returned for every message.
	/// </summary>
	class TestController : IUIController
	{
		public List<string> Messages = new List<string>();
		public DlgResult Answer = DlgResult.Yes;
		public int Work;
		public DeviceInfo Info;
		public bool Abort { get; set; }
		public void BeginWork() { Work++; }
		public void EndWork() { Work--; }
		public void SetProgress(int position, int total, string text) { }
		public void DoEvents() { }
		public void SetHardwareInfo(DeviceInfo info) { Info = info; }
		public DlgResult ShowMessage(string message, string caption, DlgButtons buttons, DlgIcon icon)
		{
			Messages.Add(message);
			return Answer;
		}
	}

	public class DeviceTests : IClassFixture<BladeFixture>
	{
		readonly TestController ui = new TestController();

		/// <summary>
		/// xUnit builds a new instance for each test, so the port is reset here even after a test
		/// has pointed it elsewhere.
		/// </summary>
		public DeviceTests(BladeFixture blade)
		{
			Settings.Default.PortName = blade.Link;
			TELREVIO.Core.UIController.RegisterController(ui);
		}

		static Project NewProject(string partNumber)
		{
			return new Project(new ProjectSettings { PartNumber = partNumber }, true);
		}

		[Fact]
		public void PicturesAreTurnedOnTheWayOutAndBackOnTheWayIn()
		{
			Project project = NewProject("TR-16A");
			project.Images[2][0, 0] = Color.Black;
			project.Images[2][10, 5] = Color.Black;
			project.WritePictures(2, 2, 90, false);
			project.Images[2].Clear();

			project.ReadPictures(2, 2, 90, false);
			// Reading back with the same 90 degrees undoes the turn, so the cell returns to its
			// place.
			Assert.Equal(Color.Black.ToArgb(), project.Images[2][10, 5].ToArgb());

			// 90 degrees of 512 columns: the blade holds them 128 columns on
			project.ReadPictures(2, 2, 0, false);
			Assert.Equal(Color.Black.ToArgb(), project.Images[2][128, 0].ToArgb());
			Assert.Equal(Color.Black.ToArgb(), project.Images[2][138, 5].ToArgb());
			Assert.Equal(Color.White.ToArgb(), project.Images[2][10, 5].ToArgb());
			Assert.Empty(ui.Messages);
			Assert.Equal(0, ui.Work);
		}

		[Fact]
		public void StopEndsTheTransferBeforeTheNextPicture()
		{
			Project project = NewProject("TR-16A");
			project.Images[5].Negative();
			ui.Abort = true;
			// With Abort set the write stops before picture 5 goes out. The blade keeps an empty
			// picture there, and the read shows it instead of the negative.
			project.WritePictures(5, 5, 0, false);
			ui.Abort = false;
			project.ReadPictures(5, 5, 0, false);
			Assert.True(project.Images[5].IsEmpty);
		}

		[Fact]
		public void PlaylistRoundTripAndCrossPlatformQuestion()
		{
			Project project = NewProject("TR-16A");
			Clip clip = new Clip { Loops = 3, Delay = 130 };
			clip.Pictures.Add(4);
			clip.Pictures.Add(7);
			project.Playlist.Clips.Add(clip);
			// The true argument sends the playlist as well, as the read-back below shows.
			project.WritePictures(0, 1, 0, true);

			Project other = NewProject("TR-32B");
			ui.Answer = DlgResult.No;
			// A TR-32B project on the TR-16A blade triggers the cross-platform question. Answering
			// No leaves the blade's playlist as it was for the read below.
			other.WritePlaylist();
			Assert.Equal(new[] { Strings.msgWriteCrossPlatform }, ui.Messages);

			project.Playlist.Clips.Clear();
			project.ReadPlaylist();
			Assert.Single(project.Playlist.Clips);
			Assert.Equal(new[] { 4, 7 }, project.Playlist.Clips[0].Pictures);
			Assert.Equal(3, project.Playlist.Clips[0].Loops);
			Assert.Equal(130, project.Playlist.Clips[0].Delay);
		}

		[Fact]
		public void AnEmptyPlaylistWrittenReadsBackEmpty()
		{
			Project project = NewProject("TR-16A");
			project.WritePlaylist();
			project.Playlist.Clips.Add(new Clip { Loops = 1, Delay = 65 });
			project.ReadPlaylist();
			// Reading replaces the local clips instead of adding to them, so the empty playlist on
			// the blade clears the local clip.
			Assert.Empty(project.Playlist.Clips);
		}

		[Fact]
		public void TheFirmwareAnswersOnlyWhileTheBladeIsOn()
		{
			using (RS232Device device = new RS232Device(false, 38400))
			{
				device.TurnOff();
				// With the blade off, the firmware query fails with errCommunication, yet the
				// bootloader still answers with version 1.
				IOException off = Assert.Throws<IOException>(() => device.GetInfo());
				Assert.Equal(Strings.errCommunication, off.Message);
				Assert.Equal(1, device.GetBootLoaderVersion());

				device.TurnOn();
				DeviceInfo info = device.GetInfo();
				Assert.Equal("TR-16A", info.SerialNumber.PN);
				Assert.Equal(1, info.PlatformID);
				Assert.Equal("FW01.20", info.FirmwareVersion);
				// GetInfo hands its result to the controller.
				Assert.Same(info, ui.Info);
			}
		}

		[Fact]
		public void ABadChecksumIsRejected()
		{
			using (RS232Device device = new RS232Device(true, 38400))
			{
				byte[] frame = { 0xA5, 0x10, 0, 0, 0x11 };
				// Transact rejects the frame, and the following GetInfo shows that the link still
				// works afterwards.
				InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => device.Transact(frame));
				Assert.Equal(Strings.errInvalidChecksum, ex.Message);
				Assert.Equal(1, device.GetInfo().PlatformID);
			}
		}

		[Fact]
		public void WithoutTheBladeTheErrorIsShownAndTheWorkEnded()
		{
			Settings.Default.PortName = Path.Combine(Path.GetTempPath(), "no-blade-here");
			// With no blade present, the error reaches the controller as a message instead of
			// escaping, and the work count returns to zero.
			NewProject("TR-16A").ReadPictures(0, 0, 0, false);
			Assert.Equal(new[] { Strings.errCommunication }, ui.Messages);
			Assert.Equal(0, ui.Work);
		}

		[Fact]
		public void FirmwareFileIsCheckedWhenLoaded()
		{
			Assert.Null(Firmware.Load(Encoding.ASCII.GetBytes("not a firmware file")));
			byte[] file = new Firmware(new byte[] { 1, 2, 3 }).GetFileData();
			Assert.Equal(new byte[] { 1, 2, 3 }, Firmware.Load(file).Data);
			// Changing a single byte of a valid file makes Load return null, just as for a file
			// that is no firmware at all.
			file[9]++;
			Assert.Null(Firmware.Load(file));
		}
	}
}
