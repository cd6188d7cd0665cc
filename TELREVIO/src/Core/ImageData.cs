using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;

using TELREVIO.Entities;
using TELREVIO.Manager.Entities;

namespace TELREVIO.Core
{
    /// <summary>
    /// One picture of the blade: Columns angular steps by Rows rings, each cell lit (black) or dark
    /// (white). Changes raise PropertyChanged("Data"), once per BeginUpdate/EndUpdate batch.
    /// </summary>
    [Serializable]
    public class ImageData : BaseObject
    {
        #region Fields

        private int columns;
        private int rows;
        private BitArray cells;
        private bool updating;
        private bool changed;
        [NonSerialized]
        private Bitmap thumbnail;
        private ProjectSettings settings;

        #endregion

        #region Constructors

        /// <summary>
        /// For the XML serializer; Columns and Rows are read before Data.
        /// </summary>
        public ImageData()
        {
        }

        public ImageData(int columns, int rows)
        {
            this.columns = columns;
            this.rows = rows;
            cells = new BitArray(columns * rows);
        }

        #endregion

        #region Properties

        public int Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        public int Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        /// <summary>
        /// The cells as bits, column by column (bit column * Rows + row); a set bit is lit. Saved
        /// in the project file.
        /// </summary>
        public byte[] Data
        {
            get
            {
                byte[] data = new byte[(columns * rows + 7) / 8];
                cells.CopyTo(data, 0);
                return data;
            }
            set
            {
                if (value == null || value.Length != (columns * rows + 7) / 8)
                {
                    throw new InvalidDataException("Picture data do not match its size.");
                }
                cells = new BitArray(value);
                cells.Length = columns * rows;
                Changed();
            }
        }

        /// <summary>
        /// Color.Black for a lit cell, Color.White for a dark one; writing black lights the cell,
        /// any other color darkens it.
        /// </summary>
        public Color this[int column, int row]
        {
            get
            {
                return cells[column * rows + row] ? Color.Black : Color.White;
            }
            set
            {
                bool lit = value.ToArgb() == Color.Black.ToArgb();
                int index = column * rows + row;
                if (cells[index] != lit)
                {
                    cells[index] = lit;
                    Changed();
                }
            }
        }

        /// <summary>
        /// True when no cell is lit.
        /// </summary>
        [XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                foreach (bool cell in cells)
                {
                    if (cell)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// The settings the thumbnail is drawn with; the project sets them.
        /// </summary>
        [XmlIgnore]
        public ProjectSettings Settings
        {
            get { return settings; }
            set
            {
                settings = value;
                thumbnail = null;
            }
        }

        /// <summary>
        /// A 48x48 rendering on a transparent background, kept until the picture changes.
        /// </summary>
        [XmlIgnore]
        public Bitmap Thumbnail
        {
            get
            {
                if (thumbnail == null)
                {
                    Bitmap bitmap = new Bitmap(48, 48);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.Transparent);
                        Rectangle rectangle = new Rectangle(0, 0, 47, 47);
                        Draw(g, this, rectangle, settings);
                        g.DrawEllipse(Pens.LightGray, rectangle);
                    }
                    thumbnail = bitmap;
                }
                return thumbnail;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts a batch: cell writes notify once, at EndUpdate. Calling it again within a batch
        /// does nothing.
        /// </summary>
        public void BeginUpdate()
        {
            updating = true;
        }

        /// <summary>
        /// Ends the batch and raises one change notice if any cell changed.
        /// </summary>
        public void EndUpdate()
        {
            updating = false;
            if (changed)
            {
                changed = false;
                OnPropertyChanged("Data");
            }
        }

        /// <summary>
        /// Lit cells go dark and dark ones light up.
        /// </summary>
        public void Negative()
        {
            cells.Not();
            Changed();
        }

        /// <summary>
        /// Darkens every cell.
        /// </summary>
        public void Clear()
        {
            if (!IsEmpty)
            {
                cells.SetAll(false);
                Changed();
            }
        }

        private void Changed()
        {
            thumbnail = null;
            changed = true;
            if (!updating)
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Renders the cells as ring sectors into the square rectangle, with the geometry of
        /// ImageDisplay: column 0 at six o'clock going clockwise, ring 0 next to the hub. The hub
        /// itself is left untouched.
        /// </summary>
        public static void Draw(Graphics g, ImageData image, Rectangle rectangle, ProjectSettings settings)
        {
            float rotorSize = rectangle.Height / 2f * settings.RotorPercent;
            float rowSize = (rectangle.Width / 2f - rotorSize) / image.Rows;
            float angleStep = 360f / image.Columns;

            GraphicsContainer gc = g.BeginContainer();
            g.SmoothingMode = SmoothingMode.HighSpeed;
            // The hub is cut out of a bounded clip: Mono fails to exclude a path from an
            // unlimited one.
            g.SetClip(rectangle);
            using (GraphicsPath hub = new GraphicsPath())
            {
                RectangleF hubRectangle = rectangle;
                hubRectangle.Inflate(-image.Rows * rowSize, -image.Rows * rowSize);
                hub.AddEllipse(Rectangle.Round(hubRectangle));
                g.SetClip(hub, CombineMode.Exclude);
            }

            // Rings are painted from the rim inward, each as whole pies over the ring inside it,
            // so every ring leaves only its own band. Runs of equal cells share one pie.
            for (int row = image.Rows - 1; row >= 0; row--)
            {
                RectangleF ringRectangle = rectangle;
                ringRectangle.Inflate(-(image.Rows - row - 1) * rowSize, -(image.Rows - row - 1) * rowSize);
                Rectangle pie = Rectangle.Round(ringRectangle);

                int start = 0;
                while (start < image.Columns)
                {
                    bool lit = image.cells[start * image.rows + row];
                    int end = start + 1;
                    while (end < image.Columns && image.cells[end * image.rows + row] == lit)
                    {
                        end++;
                    }
                    Brush brush = lit ? Brushes.Black : Brushes.White;
                    if (start == 0 && end == image.Columns)
                    {
                        g.FillEllipse(brush, pie);
                    }
                    else
                    {
                        g.FillPie(brush, pie, start * angleStep + 90, (end - start) * angleStep);
                    }
                    start = end;
                }
            }
            g.EndContainer(gc);
        }

        #endregion
    }
}
