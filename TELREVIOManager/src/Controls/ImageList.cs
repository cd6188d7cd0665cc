using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELREVIO.Core;
using TELREVIO.Manager.Entities;
using TELREVIO.Manager.Utils;

namespace TELREVIO.Manager.Controls
{
    /// <summary>
    /// Tiles of the project's pictures, each with the picture's thumbnail and its number from 1.
    /// Item i stands for project.Images[i]. The designers set OwnerDraw and View.Tile.
    /// </summary>
    public class ImageList : ListView
    {
        private const int ThumbnailSize = 48;

        private Project project;

        private readonly StringFormat numberFormat = new StringFormat { Alignment = StringAlignment.Center };

        /// <summary>
        /// Mono lays the tiles out like large icons, sized by the large image list, so the list
        /// gets an empty one with room for the thumbnail and the number below it.
        /// </summary>
        public ImageList()
        {
            LargeImageList = new System.Windows.Forms.ImageList { ImageSize = new Size(ThumbnailSize, ThumbnailSize + 16) };
        }

        /// <summary>
        /// Setting it makes one tile per picture; a change to any picture redraws the tiles.
        /// </summary>
        public Project Project
        {
            get { return project; }
            set
            {
                if (project != null)
                {
                    foreach (ImageData image in project.Images)
                        image.PropertyChanged -= ImagePropertyChanged;
                }
                project = value;
                if (project != null)
                {
                    foreach (ImageData image in project.Images)
                        image.PropertyChanged += ImagePropertyChanged;
                }
                LoadItems();
            }
        }

        private void LoadItems()
        {
            BeginUpdate();
            Items.Clear();
            if (project != null)
            {
                for (int i = 0; i < project.Images.Count; i++)
                {
                    Items.Add((i + 1).ToString());
                }
            }
            EndUpdate();
        }

        private void ImagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);

            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            bool selected = e.Item.Selected;

            g.FillRectangle(selected ? SystemBrushes.Highlight : BackColor.GetSolidBrush(), r);

            Rectangle thumbnail = new Rectangle(r.X + (r.Width - ThumbnailSize) / 2, r.Y + 3, ThumbnailSize, ThumbnailSize);
            if (project != null && e.ItemIndex < project.Images.Count)
            {
                g.DrawImage(project.Images[e.ItemIndex].Thumbnail, thumbnail);
            }
            g.DrawRectangle(Pens.Gray, thumbnail);

            RectangleF text = new RectangleF(r.X, thumbnail.Bottom + 2, r.Width, r.Bottom - thumbnail.Bottom - 2);
            g.DrawString(e.Item.Text, Font, selected ? SystemBrushes.HighlightText : ForeColor.GetSolidBrush(), text, numberFormat);
        }
    }
}
