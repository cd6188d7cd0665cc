using System.Drawing;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager.Entities;

namespace TELREVIO.Manager.Controls
{
	/// <summary>
	/// Owner-drawn tile list of the playlist's clips: number, total time and loops.
	/// </summary>
	public class ClipList : ListView
	{
		#region Fields

		private Project project;
		private StringFormat sf;

		#endregion

		#region Properties

		/// <summary>
		/// Set current project. Setting it rebuilds the items, one per clip.
		/// </summary>
		public Project Project
		{
			get
			{
				return project;
			}
			set
			{
				project = value;

				LoadProject();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Rebuild the items from the playlist. Item i stands for clip i; the texts are drawn from
		/// the clip itself, so Refresh shows edits without a rebuild.
		/// </summary>
		private void LoadProject()
		{
			BeginUpdate();
			Items.Clear();

			if (project != null && project.Playlist != null)
			{
				for (int i = 0; i < project.Playlist.Clips.Count; i++)
				{
					Items.Add(new ListViewItem((i + 1).ToString()));
				}
			}

			EndUpdate();
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ClipList()
		{
			this.DoubleBuffered = true;
			sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Draw one clip: its number on the left, total time and loops beside it.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			Rectangle r = e.Bounds;
			bool selected = e.Item.Selected;
			e.Graphics.FillRectangle(selected ? Brushes.LightSkyBlue : SystemBrushes.Window, r);

			// Items that have no clip (a playlist changed without a rebuild) show only the frame.
			if (project != null && e.ItemIndex < project.Playlist.Clips.Count)
			{
				Clip clip = project.Playlist.Clips[e.ItemIndex];
				Brush brush = selected ? Brushes.White : Brushes.Black;

				Rectangle number = new Rectangle(r.X, r.Y, r.Height, r.Height);
				e.Graphics.DrawString((e.ItemIndex + 1).ToString(), this.Font, brush, number, sf);

				int lineHeight = r.Height / 2;
				using (Font font = new Font(this.Font, FontStyle.Regular))
				{
					e.Graphics.DrawString(Strings.totalTime + ": " + clip.TotalTimeString, font, brush, r.X + r.Height, r.Y + 2);
					e.Graphics.DrawString(Strings.repeatCount + ": " + clip.Loops, font, brush, r.X + r.Height, r.Y + lineHeight);
				}
			}

			e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
		}

		#endregion
	}
}
