using System;
using System.Drawing;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager.Entities;

namespace TELREVIO.Manager.Controls
{
	/// <summary>
	/// Preview of the playlist: plays one clip or every clip in order, showing each picture for the
	/// clip's Delay in milliseconds, Loops times.
	/// </summary>
	public class ClipPlayer : Control
	{
		#region Fields

		private Project project;
		private Clip item;

		private FlowLayoutPanel pnlButtons;
		private Button btnPlayClip;
		private Button btnPlayPlaylist;
		private Button btnStop;
		private Timer timer;

		/// <summary>
		/// Clips being played; null while stopped.
		/// </summary>
		private Clip[] clips;
		private int clipIndex;
		private int loop;
		private int pictureIndex;

		/// <summary>
		/// Picture on show; null while stopped.
		/// </summary>
		private ImageData current;

		#endregion

		#region Properties

		/// <summary>
		/// Set current project. Stops playing.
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

				Stop();
			}
		}

		/// <summary>
		/// Clip played by Play clip. Stops playing.
		/// </summary>
		public Clip Item
		{
			get
			{
				return item;
			}
			set
			{
				item = value;

				Stop();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Start playing the given clips from the first picture of the first clip.
		/// </summary>
		private void Play(Clip[] list)
		{
			clips = list;
			clipIndex = 0;
			loop = 0;
			pictureIndex = -1;

			ShowNext();
		}

		/// <summary>
		/// Stop playing and clear the picture.
		/// </summary>
		private void Stop()
		{
			timer.Stop();
			clips = null;
			current = null;

			SetButtons();
			Invalidate();
		}

		/// <summary>
		/// Show the next picture: the next of the clip, else the first again for the next loop,
		/// else the first of the next clip. Clips with no pictures or no loops are passed over; after
		/// the last clip playing stops.
		/// </summary>
		private void ShowNext()
		{
			pictureIndex++;

			while (clipIndex < clips.Length)
			{
				Clip clip = clips[clipIndex];
				if (loop >= clip.Loops)
				{
					clipIndex++;
					loop = 0;
					pictureIndex = 0;
				}
				else if (pictureIndex >= clip.Pictures.Count)
				{
					loop++;
					pictureIndex = 0;
				}
				else
				{
					break;
				}
			}

			if (clipIndex >= clips.Length)
			{
				Stop();
				return;
			}

			Clip shown = clips[clipIndex];
			current = project.Images[shown.Pictures[pictureIndex]];

			// The timer needs at least 1 ms.
			timer.Interval = Math.Max(1, Convert.ToInt32(shown.Delay));
			timer.Start();

			SetButtons();
			Invalidate();
		}

		/// <summary>
		/// Set buttons state.
		/// </summary>
		private void SetButtons()
		{
			btnPlayClip.Enabled = project != null && item != null;
			btnPlayPlaylist.Enabled = project != null;
			btnStop.Enabled = clips != null;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor. Create the buttons and the timer.
		/// </summary>
		public ClipPlayer()
		{
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;

			btnPlayClip = new Button();
			btnPlayClip.AutoSize = true;
			btnPlayClip.Text = Strings.playClip;
			btnPlayClip.Click += new EventHandler(PlayClipClick);

			btnPlayPlaylist = new Button();
			btnPlayPlaylist.AutoSize = true;
			btnPlayPlaylist.Text = Strings.playPlaylist;
			btnPlayPlaylist.Click += new EventHandler(PlayPlaylistClick);

			btnStop = new Button();
			btnStop.AutoSize = true;
			btnStop.Text = Strings.stop;
			btnStop.Click += new EventHandler(StopClick);

			pnlButtons = new FlowLayoutPanel();
			pnlButtons.AutoSize = true;
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Controls.Add(btnPlayClip);
			pnlButtons.Controls.Add(btnPlayPlaylist);
			pnlButtons.Controls.Add(btnStop);
			this.Controls.Add(pnlButtons);

			timer = new Timer();
			timer.Tick += new EventHandler(TimerTick);

			SetButtons();
		}

		#endregion

		#region Events

		/// <summary>
		/// Play clip button clicked.
		/// </summary>
		private void PlayClipClick(object sender, EventArgs e)
		{
			if (project != null && item != null)
			{
				Play(new Clip[] { item });
			}
		}

		/// <summary>
		/// Play playlist button clicked.
		/// </summary>
		private void PlayPlaylistClick(object sender, EventArgs e)
		{
			if (project != null)
			{
				Clip[] list = new Clip[project.Playlist.Clips.Count];
				project.Playlist.Clips.CopyTo(list, 0);
				Play(list);
			}
		}

		/// <summary>
		/// Stop button clicked.
		/// </summary>
		private void StopClick(object sender, EventArgs e)
		{
			Stop();
		}

		/// <summary>
		/// The shown picture's time is over.
		/// </summary>
		private void TimerTick(object sender, EventArgs e)
		{
			timer.Stop();

			if (clips != null)
			{
				ShowNext();
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Draw the picture on show as a square inside the padding, above the buttons.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (current != null && project != null)
			{
				// The buttons are docked inside the padding, so the picture ends at their top.
				Rectangle area = new Rectangle(
					Padding.Left,
					Padding.Top,
					ClientSize.Width - Padding.Horizontal,
					pnlButtons.Top - Padding.Top);
				int size = Math.Min(area.Width, area.Height);

				if (size > 0)
				{
					Rectangle r = new Rectangle(area.X + (area.Width - size) / 2, area.Y + (area.Height - size) / 2, size, size);
					ImageData.Draw(e.Graphics, current, r, project.Settings);
				}
			}
		}

		/// <summary>
		/// Stop the timer with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
