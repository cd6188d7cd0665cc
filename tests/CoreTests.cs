/*
 * Tests of projects, pictures and the clipboard that need no blade. Each test builds its project
 * through NewProject and then checks one thing: the modified mark and its notices, a save and load
 * round trip, the rejection of bad files, the cell effects of Negative and Clear, or a paste
 * between picture slots.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager.Entities;
using Xunit;

namespace TELREVIO.Tests
{
	public class CoreTests
	{
		static Project NewProject(string partNumber)
		{
			// HookChanges is what lets edits to the images and the playlist set IsModified; the
			// loaded project below calls it again before its edits are checked.
			Project project = new Project(new ProjectSettings { PartNumber = partNumber, Rotation = 90f }, true);
			project.HookChanges();
			return project;
		}

		[Fact]
		public void NewProjectSavedAndLoadedKeepsItsCellsAndTheModifiedMark()
		{
			Project project = NewProject("TR-16A");
			List<string> changes = new List<string>();
			project.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
			// A TR-16A project has 32 picture slots, and a new project starts with every slot
			// empty, no clips and no modified mark.
			Assert.Equal(32, project.Images.Count);
			Assert.True(project.Images[31].IsEmpty);
			Assert.Empty(project.Playlist.Clips);
			Assert.False(project.IsModified);

			// Inside BeginUpdate and EndUpdate the two cell writes only take effect at EndUpdate,
			// which raises a single IsModified notice.
			ImageData image = project.Images[2];
			image.BeginUpdate();
			image[511, 15] = Color.Black;
			image[0, 0] = Color.Black;
			Assert.False(project.IsModified);
			image.EndUpdate();
			Assert.True(project.IsModified);
			Assert.Equal(new[] { "IsModified" }, changes);

			// A random temporary name keeps separate runs from sharing one file.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".nmp");
			try
			{
				project.Save(path);
				Assert.False(project.IsModified);
				Assert.Equal(Path.GetFileName(path), project.Name);
				// Adding a clip after a save sets the modified mark again, so the second save
				// writes the playlist too.
				project.Playlist.Clips.Add(new Clip { Delay = 130, Loops = 2 });
				Assert.True(project.IsModified);
				project.Save(path);

				Project loaded = Project.Load(path);
				loaded.HookChanges();
				Assert.False(loaded.IsModified);
				Assert.Equal(path, loaded.FileName);
				Assert.Equal(90f, loaded.Settings.Rotation);
				Assert.Equal(Color.Black, loaded.Images[2][511, 15]);
				Assert.Equal(Color.Black, loaded.Images[2][0, 0]);
				// A cell that was never drawn reads back white.
				Assert.Equal(Color.White, loaded.Images[2][0, 1]);
				Assert.True(loaded.Images[3].IsEmpty);
				Assert.Equal(2, loaded.Playlist.Clips[0].Loops);
				loaded.Playlist.Clips[0].Pictures.Add(2);
				// This edit marks the project as modified only because HookChanges ran on the
				// loaded project.
				Assert.True(loaded.IsModified);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void LoadThrowsOnAFileThatIsNotAProjectOrNamesAnUnknownBlade()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".nmp");
			try
			{
				File.WriteAllText(path, "not a project");
				Assert.ThrowsAny<Exception>(() => Project.Load(path));

				NewProject("TR-32B").Save(path);
				// The file stays valid, but its part number is swapped for one that names no
				// blade, so Load fails.
				File.WriteAllText(path, File.ReadAllText(path).Replace("TR-32B", "XX-99"));
				Assert.ThrowsAny<Exception>(() => Project.Load(path));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void NegativeLightsTheDarkCellsAndClearDarkensAll()
		{
			Project project = NewProject("TR-32B");
			ImageData image = project.Images[0];
			int notices = 0;
			// Each single cell write, Negative and Clear raises exactly one notice, as the counts
			// 1, 2 and 3 show.
			image.PropertyChanged += (s, e) => notices++;
			image[4, 31] = Color.Black;
			Assert.Equal(1, notices);
			Assert.True(project.IsModified);

			image.Negative();
			Assert.Equal(2, notices);
			Assert.Equal(Color.White, image[4, 31]);
			// Negative turns every cell over: the black cell becomes white and the white neighbour
			// becomes black.
			Assert.Equal(Color.Black, image[5, 31]);
			Assert.False(image.IsEmpty);

			image.Clear();
			Assert.Equal(3, notices);
			Assert.True(image.IsEmpty);
		}

		[Fact]
		public void PictureCopiedToTheClipboardPastesIntoAnotherSlotOfTheSameSize()
		{
			Exception failure = null;
			// The clipboard needs an STA thread, so the test runs there and passes any failure
			// back, where it is thrown again for xUnit to report.
			Thread thread = new Thread(() =>
			{
				try
				{
					Project project = NewProject("TR-16A");
					project.Images[0][7, 3] = Color.Black;
					ImageDataHelper.CopyToClipboard(project.Images[0]);
					ImageDataHelper.PasteFromClipboard(project.Images[5]);
					Assert.Equal(Color.Black, project.Images[5][7, 3]);
					Assert.Equal(Color.White, project.Images[5][7, 4]);

					ImageData other = NewProject("TR-32B").Images[0];
					ImageDataHelper.PasteFromClipboard(other);
					// The TR-32B picture has another size, so the paste leaves it empty.
					Assert.True(other.IsEmpty);

					// Text on the clipboard is not a picture, and pasting it changes nothing.
					Clipboard.SetText("some text");
					ImageDataHelper.PasteFromClipboard(project.Images[6]);
					Assert.True(project.Images[6].IsEmpty);
				}
				catch (Exception ex)
				{
					failure = ex;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (failure != null) throw new Exception("In STA thread", failure);
		}
	}
}
