/*
 * Opens the main window with and without a saved project and checks its menus, its exit path and
 * its view switching. Menu texts must match the string table and contain no '@' or '???' at any
 * depth of the drop-down menus. Exit must leave persisted settings behind, and the View items must
 * put the chosen editor on top at the picture editor's centre.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager;
using TELREVIO.Manager.Entities;
using TELREVIO.Manager.Properties;
using Xunit;

namespace TELREVIO.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensWithItsTextsFromTheStringTable()
		{
			using(MainForm form = new MainForm(null))
			{
				form.Show();
				Application.DoEvents();
				MenuStrip menu = (MenuStrip)typeof(MainForm).GetField("edMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				Assert.Equal(Strings.menuFile, menu.Items[0].Text);
				AssertLocalized(menu.Items);
				form.Close();
			}
		}

		static T Get<T>(MainForm form, string field)
		{
			return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static string SavedProject()
		{
			string path = Path.GetTempFileName();
			new Project(new ProjectSettings { PartNumber = "TR-16A", Rotation = 90 }, true).Save(path);
			return path;
		}

		[Fact]
		public void ExitKeepsTheDefaultRotationAndTheGridSetting()
		{
			Settings.Default.ShowGrid = true;
			Settings.Default.defaultValue_Rotation = 0;
			// A start with no project shows no picture editor; one with a project does.
			foreach (string file in new[] { null, SavedProject() })
			{
				using (MainForm form = new MainForm(file))
				{
					form.Show();
					Application.DoEvents();
					Get<ToolStripMenuItem>(form, "tsmiFileExit").PerformClick();
				}
				// Reload rereads the stored settings, so the check proves that Exit saved them
				// rather than only leaving them in memory.
				Settings.Default.Reload();
				Assert.True(Settings.Default.ShowGrid);
			}
			// Only the run with the project saved at rotation 90 can take the default from 0 to
			// 90.
			Assert.Equal(90m, Settings.Default.defaultValue_Rotation);
		}

		[Fact]
		public void ViewMenuBringsTheMatchingEditorToTheFront()
		{
			using (MainForm form = new MainForm(SavedProject()))
			{
				form.Show();
				Application.DoEvents();
				Control pictures = Get<Control>(form, "imageEditor");
				Control playlist = Get<Control>(form, "playlistEditor");
				// Left and Top are relative to the parent, which is the coordinate space
				// GetChildAtPoint expects.
				Point middle = new Point(pictures.Left + pictures.Width / 2, pictures.Top + pictures.Height / 2);
				Get<ToolStripMenuItem>(form, "tsmiViewPlaylist").PerformClick();
				Assert.Same(playlist, pictures.Parent.GetChildAtPoint(middle));
				Get<ToolStripMenuItem>(form, "tsmiViewPictures").PerformClick();
				Assert.Same(pictures, pictures.Parent.GetChildAtPoint(middle));
				form.Close();
			}
		}

		static void AssertLocalized(ToolStripItemCollection items)
		{
			foreach(ToolStripItem item in items)
			{
				Assert.DoesNotContain("@", item.Text);
				Assert.DoesNotContain("???", item.Text);
				if(item is ToolStripMenuItem) AssertLocalized(((ToolStripMenuItem)item).DropDownItems);
			}
		}
	}
}
