using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Manager.Entities;
using TELREVIO.Manager.Properties;
using System.Runtime.Serialization.Formatters.Binary;

namespace TELREVIO.Manager.Controls
{
	public partial class PlaylistEditor : UserControl
    {
        #region Fields

        private Project project;
        private Point mouseDown = Point.Empty;

        #endregion

        #region Properties
		
		/// <summary>
        /// Set current project.
        /// </summary>
		public Project Project
        {
            get
            {
                return project;

            }
            set
            {
                // Setting null leaves the child controls on the previous project; LoadProject then
                // only resets the tool strip.
                project = value;

                LoadProject();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Load current project.
        /// </summary>
		public void LoadProject()
        {
            // Load only if project is set.
			if (project != null)
			{
				// Set clip's pictures.
				imageList.Project = project;
				clipList.Project = project;
				clipEditor.Project = project;
				clipPlayer.Project = project;
				// The editor and the player keep no clip of another play list.
				if (clipEditor.Item != null && !project.Playlist.Clips.Contains(clipEditor.Item))
				{
					clipEditor.Item = clipPlayer.Item = null;
				}
                 
				// Set total time
				lblTotalTime.Text = project.Playlist.TotalTimeString;

                // Listen to playlist events.
                project.Playlist.PropertyChanged -= PlaylistPropertyChanged;
                // Removing the handler before adding it keeps repeated LoadProject calls from
                // subscribing the same handler twice.
                project.Playlist.PropertyChanged += PlaylistPropertyChanged;

                // Set total time
                SetTotalTime();
			}
            
			// Default state.
			SetToolStrip();
		}

		/// <summary>
		/// Called when playlist changes.
		/// </summary>
		private void PlaylistPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
		    // Refresh clip list.
            clipList.Refresh();

            // Set total time
            SetTotalTime();
        }

		/// <summary>
		/// Show playlist total time.
		/// </summary>
	    private void SetTotalTime()
	    {
	        // Avoid NPE.
            if (project != null && project.Playlist != null)
            {
                // Set total time.
                lblTotalTime.Text = project.Playlist.TotalTimeString;
            }
            else
            {
                // Clear.
                lblTotalTime.Text = String.Empty;
            }
	    }

		#endregion

		#region Constructors

        /// <summary>
        /// Default constructor. Initialize controls.
        /// </summary>
        public PlaylistEditor()
        {
			// Initialize components
            InitializeComponent();

            // Default state.
            SetToolStrip();
        }

		#endregion

		#region Clips

		/// <summary>
		/// Clip selected from clip list.
		/// </summary>
		private void ClipSelected(object sender, EventArgs e)
		{
			// Get selected clip.
            if (clipList.SelectedItems.Count > 0 && clipList.SelectedItems[0].Index < project.Playlist.Clips.Count)
			{
			    // The editor and the player get the same Clip instance, so edits show in the
			    // preview. The count check skips list items with no matching clip.
			    clipEditor.Item = clipPlayer.Item = project.Playlist.Clips[clipList.SelectedItems[0].Index];
			    SetToolStrip();
			}
		}

		/// <summary>
		/// Set tool strip buttons state.
		/// </summary>
		private void SetToolStrip()
		{
		    // Button states follow the focused item, not the selection. With 3 items, index 0
		    // enables down only and index 2 enables up only.
		    if (clipList.FocusedItem != null)
		    {
                tsbtnClipDelete.Enabled = clipList.FocusedItem.Index >= 0;
                tsbtnClipMoveDown.Enabled = clipList.FocusedItem.Index >= 0 && clipList.FocusedItem.Index < clipList.Items.Count - 1;
                tsbtnClipMoveUp.Enabled = clipList.FocusedItem.Index > 0 && clipList.FocusedItem.Index < clipList.Items.Count;
            }
            else
		    {
                tsbtnClipDelete.Enabled = tsbtnClipMoveDown.Enabled = tsbtnClipMoveUp.Enabled = false;
            }
        }

		/// <summary>
		/// New clip.
		/// </summary>
		private void ClipNew(Object sender, EventArgs e)
		{
			// A new clip starts with delay 200 and 1 loop. Selecting the last item after
			// LoadProject expects one list item per clip.
			if (project != null)
			{
				// New clip.
			    Clip clip = new Clip
			    {
			        Delay = 200,
			        Loops = 1
			    };

				// Add new clip.
				project.Playlist.Clips.Add(clip);

				// Reload project.
				LoadProject();

                // Select new clip.
                clipList.Items[clipList.Items.Count - 1].Selected = true;
			}
		}

		/// <summary>
		/// Move clip up.
		/// </summary>
		private void ClipMoveUp(object sender, EventArgs e)
		{
			// Expects a focused item at index 1 or more, which is when the up button and menu item
			// are enabled.
			if (project != null)
			{
				// Save current selected clip.
				int index = clipList.FocusedItem.Index;
                // Focus is cleared before the list is rebuilt and is set again on the clip's new
                // position afterwards.
                clipList.FocusedItem = null;
				Clip clip = project.Playlist.Clips[index];
				project.Playlist.Clips.RemoveAt(index);

				// Insert clip to new index.
				project.Playlist.Clips.Insert(index - 1, clip);

				// Reload project.
				LoadProject();
                // index - 1 is the moved clip's new position; a clip at 3 ends at 2.
                clipList.FocusedItem = clipList.Items[index -1];

                // Select clip again.
                clipList.Items[index - 1].Selected = true;
			}
		}

		/// <summary>
		/// On Clip down button click.
		/// </summary>
		private void ClipMoveDown(object sender, EventArgs e)
		{
			// Expects a focused item that is not the last one, which is when the down button and
			// menu item are enabled.
			if (project != null)
			{
				// Save current selected clip.
				int index = clipList.FocusedItem.Index;
                clipList.FocusedItem = null;
				Clip clip = project.Playlist.Clips[index];
				// After RemoveAt, inserting at index + 1 puts the clip after its old neighbour. A,
				// B, C moving A gives B, A, C.
				project.Playlist.Clips.RemoveAt(index);

				// Insert clip to new index.
				project.Playlist.Clips.Insert(index + 1, clip);

				// Reload project.
				LoadProject();
                clipList.FocusedItem = clipList.Items[index + 1];

                // Select clip again.
                clipList.Items[index + 1].Selected = true;
			}
		}

		/// <summary>
		/// On Clip delete button click.
		/// </summary>
		private void ClipDelete(object sender, EventArgs e)
		{
			if (project != null && clipList.FocusedItem.Index >= 0)
			{
				if (MessageBox.Show(
                        Strings.msgConfirmDelete,
		                Strings.confirmation,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
				{
				    project.Playlist.Clips.RemoveAt(clipList.FocusedItem.Index);
					LoadProject();
                    // The editor and player are cleared because they may still hold the deleted
                    // clip.
                    clipPlayer.Item = clipEditor.Item = null;
				}
			}
		}

        #endregion

        #region Events

		/// <summary>
		/// Called when context menu is opening.
		/// </summary>
		private void ClipContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same rules as SetToolStrip, checked each time the context menu opens.
			if (clipList.FocusedItem != null)
			{
				tsmiClipDelete.Enabled = clipList.FocusedItem.Index >= 0;
				tsmiClipMoveDown.Enabled = clipList.FocusedItem.Index >= 0 && clipList.FocusedItem.Index < clipList.Items.Count - 1;
				tsmiClipMoveUp.Enabled = clipList.FocusedItem.Index > 0 && clipList.FocusedItem.Index < clipList.Items.Count;
			}
			else
			{
				tsmiClipDelete.Enabled = tsmiClipMoveDown.Enabled = tsmiClipMoveUp.Enabled = false;
			}
		}

		/// <summary>
		/// Image double clicked.
		/// </summary>
		private void PicturesDoubleClick(object sender, EventArgs e)
		{
			// Get selected image.
			if (imageList.SelectedIndices.Count > 0)
			{
				int index = imageList.SelectedIndices[0];

				// Avoid empty pictures.
				if (!project.Images[index].IsEmpty)
				{
					// Add it to clip if any.
					if (clipEditor.Item != null)
					{
						// The clip stores the picture's index in project.Images, not the image
						// itself.
						clipEditor.Item.Pictures.Add(index);
						clipEditor.LoadItem();
					}
				}
			}
		}

		/// <summary>
		/// Picture mouse down event.
		/// </summary>
		private void PicturesMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Get mouse down position.
				mouseDown = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Picture mouse move event.
		/// </summary>
		private void PicturesMouseMove(object sender, MouseEventArgs e)
		{
			// Point.Empty means "no press". A press at exactly (0, 0) is therefore not tracked.
			if (mouseDown != Point.Empty)
			{
				// Get distance moved.
				double distance = Math.Sqrt((e.X - mouseDown.X) * (e.X - mouseDown.X) + (e.Y - mouseDown.Y) * (e.Y - mouseDown.Y));
				// Dragging starts past 10 pixels. A move of 6 and 8 gives exactly 10 and does not
				// start a drag; 7 and 8 gives about 10.6 and does.
				if (distance > 10)
				{
					// Get item at mouse
					ListViewItem item = imageList.GetItemAt(mouseDown.X, mouseDown.Y);
					// The hit test uses the press position, so the picture under the first click
					// is the one dragged. Empty pictures are never dragged.
					if (item != null && project.Images.Count > item.Index && !project.Images[item.Index].IsEmpty)
					{
						DragDropInfo info = new DragDropInfo();
						info.ID = item.Index;
						mouseDown = Point.Empty;
						// DoDragDrop returns only when the drop ends.
						DoDragDrop(info, DragDropEffects.Copy); 
					}
					else
					{
						// Resetting stops rechecking on every move until the next press.
						mouseDown = Point.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Image drag left.
		/// </summary>
		private void PicturesDragLeave(object sender, EventArgs e)
		{
			// Clear mouse down.
			mouseDown = Point.Empty;
		}

		/// <summary>
		/// Picture mouse up.
		/// </summary>
		private void PicturesMouseUp(object sender, MouseEventArgs e)
		{
			// Clear mouse down.
			mouseDown = Point.Empty;
		}

		/// <summary>
		/// Write playlist button clicked.
		/// </summary>
		private void WritePlaylist(object sender, EventArgs e)
		{
            project.WritePlaylist();
		}

		/// <summary>
		/// Read playlist button clicked.
		/// </summary>
		private void ReadPlaylist(object sender, EventArgs e)
		{
            project.ReadPlaylist();
            // Reload so the lists and the total time show the playlist just read.
            LoadProject();
        }

        #endregion
    }

    /// <summary>
    /// Drag data for a picture; ID is its index in project.Images.
    /// </summary>
    [Serializable]
    public class DragDropInfo
    {
        #region Variables

        private int _id;
        private bool _move = false;

        #endregion

        #region Properties

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public bool Move
        {
            get
            {
                return _move;
            }
            set
            {
                _move = value;
            }
        }
        #endregion
    }

}
