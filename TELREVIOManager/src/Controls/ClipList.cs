using System;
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
		/// Rebuild the items from the playlist, item i for clip i.
		/// </summary>
		private void LoadProject()
		{
			BeginUpdate();
			Items.Clear();

			if (project != null && project.Playlist != null)
			{
				for (int i = 0; i < project.Playlist.Clips.Count; i++)
				{
					Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), String.Empty, String.Empty }));
				}
				SetTexts();
			}

			EndUpdate();
		}

		/// <summary>
		/// Set each item's total time and loops from its clip. The texts also size the item, which
		/// is where a click selects it.
		/// </summary>
		private void SetTexts()
		{
			for (int i = 0; i < Items.Count && i < project.Playlist.Clips.Count; i++)
			{
				Clip clip = project.Playlist.Clips[i];
				Items[i].SubItems[1].Text = Strings.totalTime + ": " + clip.TotalTimeString;
				Items[i].SubItems[2].Text = Strings.repeatCount + ": " + clip.Loops;
			}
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
		/// Refresh the texts from the clips, then redraw.
		/// </summary>
		public override void Refresh()
		{
			if (project != null)
			{
				SetTexts();
			}

			base.Refresh();
		}

		/// <summary>
		/// Redraw every tile, as a runtime may repaint only the bounds of the texts.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);

			Invalidate();
		}

		/// <summary>
		/// Draw one clip: its number on the left, total time and loops beside it. The tile is at
		/// least TileSize, as some runtimes hand only the bounds of the texts.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			Rectangle r = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(e.Bounds.Width, TileSize.Width), Math.Max(e.Bounds.Height, TileSize.Height));
			bool selected = e.Item.Selected;
			Brush brush = selected ? Brushes.White : Brushes.Black;
			e.Graphics.FillRectangle(selected ? Brushes.LightSkyBlue : SystemBrushes.Window, r);

			Rectangle number = new Rectangle(r.X, r.Y, TileSize.Height, r.Height);
			e.Graphics.DrawString(e.Item.Text, this.Font, brush, number, sf);

			using (Font font = new Font(this.Font, FontStyle.Regular))
			{
				e.Graphics.DrawString(e.Item.SubItems[1].Text, font, brush, number.Right, r.Y + 2);
				e.Graphics.DrawString(e.Item.SubItems[2].Text, font, brush, number.Right, r.Y + r.Height / 2);
			}

			e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
		}

		#endregion
	}
}
