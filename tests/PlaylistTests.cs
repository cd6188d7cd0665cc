/*
 * Tests the playlist editor, clip editor and clip player by calling their private handlers and
 * reading their private controls through reflection, so the UI logic runs without real input. Call
 * passes a null sender with the given or empty event arguments. NewProject calls HookChanges on
 * each project before any editor sees it. The tests follow edits from the clip editor into clip
 * and playlist totals, check that a new project clears the editors, trace how the delay snaps to
 * steps, and step the player's timer by hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Entities;
using Xunit;

namespace TELREVIO.Tests
{
	public class PlaylistTests
	{
		static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Call(object o, string handler, EventArgs e = null)
		{
			o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, e ?? EventArgs.Empty });
		}

		static Project NewProject()
		{
			Project project = new Project(new ProjectSettings { PartNumber = "TR-16A" }, true);
			project.HookChanges();
			return project;
		}

		[Fact]
		public void ClipAndPlaylistTotalsFollowEditsInTheEditor()
		{
			Project project = NewProject();
			project.Images[0][0, 0] = project.Images[1][0, 0] = Color.Black;
			using (Form form = new Form())
			{
				PlaylistEditor editor = new PlaylistEditor { Dock = DockStyle.Fill };
				form.Controls.Add(editor);
				form.Show();
				editor.Project = project;
				for (int i = 0; i < 3; i++)
				{
					Call(editor, "ClipNew");
				}
				ClipList list = Get<ClipList>(editor, "clipList");
				Label total = Get<Label>(editor, "lblTotalTime");
				Assert.Equal(3, list.Items.Count);

				// The new clip is selected into the clip editor; a double click adds one picture, a drop another.
				Clip clip = project.Playlist.Clips[2];
				ClipEditor clipEditor = Get<ClipEditor>(editor, "clipEditor");
				Assert.Same(clip, clipEditor.Item);
				Get<ListView>(editor, "imageList").Items[0].Selected = true;
				Call(editor, "PicturesDoubleClick");
				Control display = Get<Control>(clipEditor, "display");
				// DragEventArgs carries screen coordinates, so the drop point is converted: one
				// pixel in from the display's right edge, past the last frame.
				Point end = display.PointToScreen(new Point(display.Width - 1, 1));
				IDataObject data = new DataObject(new DragDropInfo { ID = 1 });
				Call(display, "ClipEditorDisplay_DragDrop", new DragEventArgs(data, 0, end.X, end.Y, DragDropEffects.Copy, DragDropEffects.Copy));
				// The double click added picture 0 from the selected list item, and the drop at
				// the end added picture 1.
				Assert.Equal(new[] { 0, 1 }, clip.Pictures);
				Assert.Equal("00:00.400", Get<Label>(clipEditor, "lblTotalTime").Text);
				Get<NumericUpDown>(clipEditor, "edRepeatCount").Value = 3;
				// Two pictures at 0.200 s each make 00:00.400, and with a repeat count of 3 the
				// clip lasts 3 × 0.400 = 1.200 s.
				Assert.Equal("00:01.200", clip.TotalTimeString);
				Assert.Equal("00:01.200", total.Text);

				// Moved up, the clip still reports its edits to the play list total.
				list.FocusedItem = list.Items[2];
				Call(editor, "ClipMoveUp");
				Assert.Same(clip, project.Playlist.Clips[1]);
				project.Playlist.Clips[0].Pictures.Add(2);
				clip.Pictures.Add(2);
				// The clip's three pictures × 3 repeats × 0.2 s give 1.8 s, and the single picture
				// added to the first clip adds 0.2 s, for a total of 2.000.
				Assert.Equal("00:02.000", total.Text);
				Assert.True(project.IsModified);

				// Dragged into the gap before the last picture, the first picture lands there.
				clipEditor.Item = clip;
				// Frames are 50 pixels wide, so x = 100 is the boundary after the second frame,
				// which is the gap before picture 2.
				Point gap = display.PointToScreen(new Point(100, 1));
				data = new DataObject(new DragDropInfo { ID = 0, Move = true });
				Call(display, "ClipEditorDisplay_DragDrop", new DragEventArgs(data, 0, gap.X, gap.Y, DragDropEffects.Move, DragDropEffects.Move));
				Assert.Equal(new[] { 1, 0, 2 }, clip.Pictures);

				// With more frames than fit, the scroll bar's last stop shows the last frame.
				for (int i = 0; i < 20; i++)
					clip.Pictures.Add(2);
				data = new DataObject(new DragDropInfo { ID = 3 });
				Call(display, "ClipEditorDisplay_DragDrop", new DragEventArgs(data, 0, end.X, end.Y, DragDropEffects.Copy, DragDropEffects.Copy));
				HScrollBar bar = ((ClipEditorDisplay)display).ScrollBar;
				// A WinForms scroll bar's largest reachable Value is Maximum − LargeChange + 1. It
				// must equal the frames' width (50 pixels each, plus 2) less the visible width;
				// for example, 24 frames give 1202 minus Width.
				Assert.Equal(clip.Pictures.Count * 50 + 2 - display.Width, bar.Maximum - bar.LargeChange + 1);
				form.Close();
			}
		}

		[Fact]
		public void ANewProjectLeavesNoClipOfTheOldPlaylistInTheEditor()
		{
			using (Form form = new Form())
			{
				PlaylistEditor editor = new PlaylistEditor { Dock = DockStyle.Fill };
				form.Controls.Add(editor);
				form.Show();
				editor.Project = NewProject();
				Call(editor, "ClipNew");
				ClipEditor clipEditor = Get<ClipEditor>(editor, "clipEditor");
				Assert.NotNull(clipEditor.Item);

				editor.Project = NewProject();
				Assert.Null(clipEditor.Item);
				Assert.Null(Get<ClipPlayer>(editor, "clipPlayer").Item);
				form.Close();
			}
		}

		[Fact]
		public void ClipEditorSnapsDurationToSteps()
		{
			Clip clip = new Clip { Delay = 130, Loops = 1 };
			clip.Pictures.Add(0);
			using (ClipEditor editor = new ClipEditor())
			{
				editor.Item = clip;
				NumericUpDown delay = Get<NumericUpDown>(editor, "edDelay");
				delay.Value = 0.2m;
				// Delays move in steps of 65 ms: 0.2 s is 200 ms, and 200 / 65 ≈ 3.08 rounds to 3
				// steps, or 195 ms.
				Assert.Equal(0.195m, delay.Value);
				Assert.Equal(195, clip.Delay);
				Assert.Equal("00:00.195", Get<Label>(editor, "lblTotalTime").Text);
				delay.Value = 0.1m;
				// 100 ms is about 1.54 steps, which rounds to 2 steps, or 130 ms.
				Assert.Equal(130, clip.Delay);
				// Rounding up would pass the maximum, so the step below is taken.
				delay.Value = 4250m;
				// 4250 s is 4,250,000 ms, or 65,384.6 steps. Rounding up to 65,385 steps would
				// give 4,250,025 ms, so 65,384 × 65 = 4,249,960 is kept.
				Assert.Equal(4249960, clip.Delay);
			}
		}

		[Fact]
		public void PlayerShowsEveryPictureLoopsTimesThenStops()
		{
			Project project = NewProject();
			// A clip with no pictures contributes nothing, so only the second clip's pictures
			// appear in the sequence.
			project.Playlist.Clips.Add(new Clip { Delay = 65, Loops = 2 });
			Clip clip = new Clip { Delay = 130, Loops = 2 };
			clip.Pictures.Add(1);
			clip.Pictures.Add(3);
			project.Playlist.Clips.Add(clip);
			using (ClipPlayer player = new ClipPlayer())
			{
				player.Project = project;
				Call(player, "PlayPlaylistClick");
				List<ImageData> shown = new List<ImageData>();
				// Each TimerTick advances one frame, and current becoming null marks the end of
				// playback.
				while (Get<ImageData>(player, "current") != null)
				{
					shown.Add(Get<ImageData>(player, "current"));
					Call(player, "TimerTick");
				}
				ImageData[] images = project.Images.ToArray();
				Assert.Equal(new[] { images[1], images[3], images[1], images[3] }, shown);

				player.Item = clip;
				Call(player, "PlayClipClick");
				// Playing a single clip sets the timer interval to that clip's delay.
				Assert.Equal(130, Get<Timer>(player, "timer").Interval);
				Call(player, "StopClick");
				Assert.Null(Get<ImageData>(player, "current"));
			}
		}
	}
}
