/*
 * Hosts an editor for a project's images: a mode toolbar on the left, an ImageDisplay in the
 * middle, and on the right either the thumbnail list or a property panel for a pending shape.
 * Picking a thumbnail loads that ImageData into the display and stores its index, which the copy,
 * paste, read, write, negative and clear actions then use. Inserting a shape puts it on the
 * display in Insert mode and edits it in a PropertyGrid until Apply or Cancel. Apply rasterizes
 * the shape onto the image's polar grid of rows and columns, with Add, Subtract or Negative
 * deciding each hit cell's colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TELREVIO.Core;
using TELREVIO.Manager.Controls.Shapes;
using TELREVIO.Manager.Entities;
using TELREVIO.Manager.Properties;
using TELREVIO.Manager.Utils;

using Size = System.Drawing.Size;

namespace TELREVIO.Manager.Controls
{
    public partial class ImageEditor : UserControl
    {
        #region Enums

        /// <summary>
        /// Pencil, Circle and AngleLine are set by the matching toolbar buttons; the display reads
        /// this only while Mode is Draw.
        /// </summary>
        public enum DrawMode
        {
            Pencil,
            Circle,
            AngleLine,
            AngleCircle,
            Line
        }

        /// <summary>
        /// Insert is set while a shape waits for Apply or Cancel; View is restored by both.
        /// </summary>
        public enum Mode
        {
            View,
            Draw,
            Insert
        }

        #endregion

        /// <summary>
        /// Assigning Project through the property, not this field, is what pushes settings and
        /// images to the child controls.
        /// </summary>
        private Project project;
        /// <summary>
        /// Index into project.Images of the shown image; it starts at 0 and is set only by
        /// SelectImage.
        /// </summary>
        private int selectedIndex;
        /// <summary>
        /// DrawRectangle seen at the previous resize; OnResize uses it as the base size when
        /// scaling a pending shape.
        /// </summary>
        private Rectangle originalSize;

        public ImageData Image
        {
            get { return display.Image; }
            set { display.Image = value; }
        }

        public Project Project
        {
            get { return project; }
            set
            {
                project = value;
                LoadProject();
            }
        }

        /// <summary>
        /// A null project leaves the display and list as they were. Clearing the selection before
        /// adding index 0 leaves exactly one selected item, because the selection handler reads
        /// only SelectedIndices[0].
        /// </summary>
        private void LoadProject()
        {
            if (project != null)
            {
                display.ProjectSettings = project.Settings;
                imageList.Project = project;
                if (project.Images.Count > 0)
                {
                    imageList.SelectedIndices.Clear();
                    imageList.SelectedIndices.Add(0);
                }
            }
        }

        public ImageEditor()
        {
            InitializeComponent();

            // The property grid is built here rather than by the designer; it sits in
            // pnlDialogContainer only while a shape is pending and is removed by Controls.Clear on
            // apply or cancel.
            pgMain = new PropertyGrid();
            // Each edited property redraws the display so the preview follows the grid.
            pgMain.PropertyValueChanged += ShapePropertyValueChanged;
            pgMain.ToolbarVisible = false;
            pgMain.PropertySort = PropertySort.Alphabetical;
            pgMain.Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The grid button has no CheckOnClick, so its checked state comes only from this saved
            // setting and from ShowHideGrid.
            tsbGrid.Checked = Settings.Default.ShowGrid;
        }

        #region ToolStrip Handling

        /// <summary>
        /// The four mode buttons use CheckOnClick, so the clicked one checks itself and
        /// ClearCheckedItem unchecks the others.
        /// </summary>
        private void SetViewMode(object sender, EventArgs e)
        {
            ClearCheckedItem(sender);
            display.Mode = Mode.View;
        }

        private void SetPencilMode(object sender, EventArgs e)
        {
            ClearCheckedItem(sender);
            display.Mode = Mode.Draw;
            display.DrawMode = DrawMode.Pencil;
        }

        private void SetCircleMode(object sender, EventArgs e)
        {
            ClearCheckedItem(sender);
            display.Mode = Mode.Draw;
            display.DrawMode = DrawMode.Circle;
        }

        private void SetAngleLineMode(object sender, EventArgs e)
        {
            ClearCheckedItem(sender);
            display.Mode = Mode.Draw;
            display.DrawMode = DrawMode.AngleLine;
        }

        /// <summary>
        /// Only items tagged "A" are unchecked, which in this toolbar are the view, pencil, circle
        /// and line buttons, all ToolStripButtons, so the cast holds; the separator and insert
        /// buttons have other tags. Passing a sender that is not an item, as InsertShape does with
        /// this, unchecks all four.
        /// </summary>
        private void ClearCheckedItem(object sender)
        {
            foreach (ToolStripItem ctrl in tsEditor.Items)
            {
                if (ctrl != sender && ctrl.Tag != null && ctrl.Tag.ToString() == "A")
                {
                    ToolStripButton tb = (ToolStripButton) ctrl;
                    tb.Checked = false;
                }
            }
        }

        #endregion

        #region Insert Shape

        /// <summary>
        /// FontSize uses integer division of the row count, e.g. 16 rows give 8 and 7 rows give 3.
        /// </summary>
        private void InsertTextShape(object sender, EventArgs e)
        {
            Shape shape = new TextShape(display)
                              {
                                  Text = "YOUR TEXT",
                                  Font = Font.FontFamily.Name,
                                  FontSize = project.Settings.Rows/2,
                                  SweepAngle = 180
                              };


            InsertShape(shape);
        }

        private void InsertImageShape(object sender, EventArgs e)
        {
            if (edOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The bitmap is disposed when this block ends, right after InsertShape returns.
                using (Bitmap img = new Bitmap(edOpenFileDialog.FileName))
                {
                    Shape shape = new ImageShape(display, img);

                    InsertShape(shape);
                }
            }
        }

        /// <summary>
        /// FindLocation adds the toolbar's position to each ancestor's, then the shape button's
        /// offset and the toolbar width place the selector just right of that button.
        /// </summary>
        private void InsertVectorShape(object sender, EventArgs e)
        {
            VectorShapeSelector selector = new VectorShapeSelector();
            Point location = FindLocation(tsEditor);
            location.Offset(tsbShape.Bounds.Location);
            location.Offset(tsEditor.Width, 0);
            selector.Location = location;
            if (selector.ShowDialog() == DialogResult.OK)
            {
                Shape shape = null;
                switch (selector.Type)
                {
                    case VectorShapeType.Rectangle:
                        shape = new RectangleShape(display);
                        break;
                    case VectorShapeType.Ellipse:
                        shape = new EllipseShape(display);
                        break;
                    case VectorShapeType.RegularPolygon:
                        shape = new RegularPolygonShape(display);
                        break;
                    case VectorShapeType.Star:
                        shape = new StarShape(display);
                        break;
                    default:
                        // Any selector type not listed here throws, so a new VectorShapeType needs
                        // its own case.
                        throw new ArgumentOutOfRangeException();
                }

                if (shape != null)
                {
                    InsertShape(shape);
                }
            }
            // The selector is disposed whether the user confirmed or cancelled.
            selector.Dispose();
        }

        /// <summary>
        /// Apply and Cancel handlers are attached here and detached again on apply or cancel. An
        /// insert while a shape is still pending detaches them first, so they are attached once.
        /// </summary>
        private void InsertShape(Shape shape)
        {
            ClearCheckedItem(this); //clear check on drawing selection tool items
            pnlDialogContainer.Controls.Add(pgMain);

            btnApply.Click -= ApplyShape;
            btnCancel.Click -= CancelShape;
            btnApply.Click += ApplyShape;
            btnCancel.Click += CancelShape;

            // The shape is set and the mode switched before the grid receives it, so the first
            // repaint already shows the preview; BringToFront lifts the dialog above pnlImages,
            // since both fill pnlTools.
            display.CurrentShape = shape;
            display.Mode = Mode.Insert;
            pnlDialog.Visible = true;
            pnlDialog.BringToFront();
            pgMain.SelectedObject = shape;
            display.Invalidate();
        }

        /// <summary>
        /// Discards the pending shape without touching the image and undoes each step InsertShape
        /// took, including detaching both button handlers.
        /// </summary>
        private void CancelShape(object sender, EventArgs e)
        {
            display.CurrentShape = null;
            display.Mode = Mode.View;
            pnlDialog.Visible = false;
            pnlDialog.SendToBack();
            pgMain.SelectedObject = null;
            pnlDialogContainer.Controls.Clear();
            btnApply.Click -= ApplyShape;
            btnCancel.Click -= CancelShape;
        }

        private void ShapePropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            display.Invalidate();
        }

        #endregion

        #region ImageList Handling

        /// <summary>
        /// Empty selections are ignored, so clicking empty list space keeps the current image.
        /// </summary>
        private void HandleImageListSelectionChanged(object sender, EventArgs e)
        {
            if (imageList.SelectedIndices.Count > 0)
            {
                int index = imageList.SelectedIndices[0];
                SelectImage(index);
            }
        }

        /// <summary>
        /// The Image setter forwards to the display, and the stored index is what the toolbar
        /// actions act on.
        /// </summary>
        private void SelectImage(int index)
        {
            Image = project.Images[index];
            selectedIndex = index;
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
        }

        #endregion

        #region Shape Handling

        /// <summary>
        /// Tears down the insert UI the same way CancelShape does, but only after the shape is
        /// rasterized; with no pending shape the click does nothing.
        /// </summary>
        private void ApplyShape(object sender, EventArgs e)
        {
            if (display.CurrentShape != null)
            {
                ApplyShape();
                display.Mode = Mode.View;
                pnlDialog.Visible = false;
                pnlDialog.SendToBack();
                pgMain.SelectedObject = null;
                pnlDialogContainer.Controls.Clear();
                btnApply.Click -= ApplyShape;
                btnCancel.Click -= CancelShape;
            }
        }

        /// <summary>
        /// Callable from outside; it rasterizes and clears the pending shape but leaves the dialog
        /// panel and Insert-mode UI to the caller.
        /// </summary>
        public void ApplyShape()
        {
            if (display.CurrentShape != null)
            {
                if (display.CurrentShape is ImageShape)
                {
                    ImportShape(display.CurrentShape);
                }
                else
                {
                    ImportShape(display.CurrentShape);
                }

                display.CurrentShape = null;
                display.Repaint();
            }
        }

        /// <summary>
        /// Draws the shape onto a transparent bitmap the size of DrawRectangle, then tests every
        /// polar cell against it. Radii step by per, the geometric mean of the X and Y steps: with
        /// a 200x200 rectangle, RotorSize 20 and 8 rows, perX = perY = (100 - 20) / 8 = 10, so row
        /// 0 spans radius 20 to 30 and row 7 spans 90 to 100.
        /// </summary>
        private void ImportShape(Shape shape)
        {
                using (Bitmap render = new Bitmap(display.DrawRectangle.Width, display.DrawRectangle.Height))
                {
                    float perX =
                        (display.DrawRectangle.Width/2f - display.RotorSize)/project.Settings.Rows;
                    float perY =
                        (display.DrawRectangle.Height/2f - display.RotorSize)/project.Settings.Rows;
                    float per = (float)Math.Sqrt(perX * perY);
                    
                    using (Graphics graphics = Graphics.FromImage(render))
                    {
                        graphics.Clear(Color.Transparent);

                        // Moves the shape into bitmap coordinates by subtracting the rectangle's
                        // top-left; this changes the shape's own Location, which is why the shape
                        // is dropped after import.
                        shape.Location = new Point(shape.Location.X - display.DrawRectangle.Left, shape.Location.Y - display.DrawRectangle.Top);
                        shape.Draw(graphics);
                    }

                    Image.BeginUpdate();
                    // Each cell writes only its own value, so the row order does not change the
                    // result.
                    for (int row = project.Settings.Rows - 1; row >= 0; row--)
                    {
                        for (int col = 0; col < project.Settings.Columns; col++)
                        {
                            // Samples the cell's four corners (outer edge at both angle bounds,
                            // then inner edge) and its centre. The +90 degrees with screen Y
                            // pointing down puts column 0 straight below the centre.
                            List<Point> checkPoint = new List<Point>();
                            float x = (float)
                                (Math.Cos(
                                    MathEx.ConvertToRadians(col * display.AngleStep + 90))*
                                 (row*per + per + display.RotorSize) + render.Width/2f);
                            float y = (float)
                                (Math.Sin(
                                    MathEx.ConvertToRadians(col * display.AngleStep + 90))*
                                      (row*per + per + display.RotorSize) + render.Height/2f);
                            checkPoint.Add(new PointF(x, y).Round());
                            x = (float)
                                (Math.Cos(
                                    MathEx.ConvertToRadians(col * display.AngleStep + display.AngleStep + 90))*
                                 (row*per + per + display.RotorSize) + render.Width/2f);
                            y = (float)
                                (Math.Sin(
                                    MathEx.ConvertToRadians(col * display.AngleStep + display.AngleStep + 90))*
                                      (row*per + per + display.RotorSize) + render.Height/2f);
                            checkPoint.Add(new PointF(x, y).Round());
                            x = (float)
                                (Math.Cos(
                                    MathEx.ConvertToRadians(col * display.AngleStep + display.AngleStep + 90))*
                                 (row*per + display.RotorSize) + render.Width/2f);
                            y = (float)
                                (Math.Sin(
                                    MathEx.ConvertToRadians(col * display.AngleStep + display.AngleStep + 90))*
                                      (row*per + display.RotorSize) + render.Height/2f);
                            checkPoint.Add(new PointF(x, y).Round());
                            x = (float)
                                (Math.Cos(
                                    MathEx.ConvertToRadians(col * display.AngleStep + 90))*
                                 (row*per + display.RotorSize) + render.Width/2f);
                            y = (float)
                                (Math.Sin(
                                    MathEx.ConvertToRadians(col * display.AngleStep + 90))*
                                      (row*per + display.RotorSize) + render.Height/2f);
                            checkPoint.Add(new PointF(x, y).Round());
                            x = (float)
                                (Math.Cos(
                                    MathEx.ConvertToRadians(col*display.AngleStep + display.AngleStep/2f + 90))*
                                 (row*per + per/2 + display.RotorSize) + render.Width/2f);
                            y = (float)
                                (Math.Sin(
                                    MathEx.ConvertToRadians(col*display.AngleStep + display.AngleStep/2f + 90))*
                                      (row*per + per/2 + display.RotorSize) + render.Height/2f);
                            checkPoint.Add(new PointF(x, y).Round());
                            List<Color> pixel = new List<Color>();
                            foreach (Point point in checkPoint)
                            {
                                // Coordinates past the right or bottom edge are clamped to the
                                // last pixel so rounding at the border stays inside the bitmap.
                                pixel.Add(render.GetPixel(point.X>=render.Width?render.Width-1:point.X,point.Y>=render.Height?render.Height-1:point.Y));
                            }

                            // A cell counts as covered when two neighbouring corners are both
                            // non-transparent, i.e. the shape touches one whole side; the centre
                            // sample is not tested.
                            if ((pixel[0].A != 0 && pixel[1].A != 0) || (pixel[1].A != 0 && pixel[2].A != 0) ||
                                (pixel[2].A != 0 && pixel[3].A != 0) || (pixel[3].A != 0 && pixel[0].A != 0))
                            {
                                switch (shape.ApplyMode)
                                {
                                    case ShapeApplyMode.Add:
                                        Image[col, row] = Color.Black;
                                        break;

                                    case ShapeApplyMode.Subtract:
                                        Image[col, row] = Color.White;
                                        break;

                                    case ShapeApplyMode.Negative:
                                        // Negative flips black to white and any other colour to
                                        // black, reading the cell before writing it.
                                        Image[col, row] = Image[col, row] == Color.Black
                                                              ? Color.White
                                                              : Color.Black;
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                            }
                        }
                    }

                    Image.EndUpdate();
                }
            }

        /// <summary>
        /// Adds the control's Location to the Location of every ancestor up to the top-level
        /// parent, whose Location is relative to the screen.
        /// </summary>
        private static Point FindLocation(Control ctrl)
        {
            Point p = ctrl.Location;
            while (ctrl.Parent != null)
            {
                ctrl = ctrl.Parent;
                p.Offset(ctrl.Location);
            }
            return p;
        }

        #endregion

        #region Toolbar Actions

        public bool ShowGrid
        {
            get { return tsbGrid.Checked; }
        }

        /// <summary>
        /// Flips the button by hand and stores the new state in the user settings.
        /// </summary>
        private void ShowHideGrid(object sender, EventArgs e)
        {
            tsbGrid.Checked = !tsbGrid.Checked;
            Settings.Default.ShowGrid = tsbGrid.Checked;
        }

        /// <summary>
        /// Reads the selected picture only, using the project's rotation, then re-selects it so the
        /// display shows project.Images[index] afresh and refreshes the thumbnails.
        /// </summary>
        private void HardwareReadPicture(object sender, EventArgs e)
        {
            float rotation = project.Settings.Rotation;
            int index = SelectedIndex;
            project.ReadPictures(index, index, rotation, false);
            SelectImage(SelectedIndex);
            imageList.Refresh();
        }

        /// <summary>
        /// Writes only the selected picture, as a one-item range with the project's rotation.
        /// </summary>
        private void HardwareWritePicture(object sender, EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                float rotation = project.Settings.Rotation;
                int index = SelectedIndex;
                project.WritePictures(index, index, rotation, false);
            }
        }

        private void CopyPictureToCliboard(object sender, EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                ImageDataHelper.CopyToClipboard(project.Images[SelectedIndex]);
            }
        }

        /// <summary>
        /// Pasting changes the project's ImageData, so the image is re-selected into the display
        /// and the thumbnails are redrawn.
        /// </summary>
        private void PastePictureFromClipboard(object sender, EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                ImageDataHelper.PasteFromClipboard(project.Images[SelectedIndex]);
                SelectImage(SelectedIndex);
                imageList.Refresh();
            }
        }

        /// <summary>
        /// Changes the ImageData the display holds, then redraws both the list and the display.
        /// </summary>
        private void NegativeImage(object sender, EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                Image.Negative();
                imageList.Refresh();
                display.Repaint();
            }
        }

        /// <summary>
        /// Clearing needs a Yes in the confirmation box; No leaves the image unchanged.
        /// </summary>
        private void ClearImage(object sender, EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                if (MessageBox.Show(Strings.msgConfirmClear , Strings.confirmation, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Image.Clear();
                    imageList.Refresh();
                    display.Repaint();
                }
            }
        }

        #endregion

        /// <summary>
        /// Scales a pending shape by how much DrawRectangle changed, keeping its offset from the
        /// rectangle's corner in proportion. E.g. from (10,10,200,200) to (10,10,400,400) the scale
        /// is 2, so a shape at X = 60 moves to 10 + (60 - 10) * 2 = 110 and width 50 becomes 100.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (display.CurrentShape != null)
            {
                float scaleX = (float) display.DrawRectangle.Width/originalSize.Width;
                float scaleY = (float) display.DrawRectangle.Height/originalSize.Height;

                Rectangle newSize = new Rectangle(
                    Convert.ToInt32(display.DrawRectangle.X - (originalSize.X - display.CurrentShape.Bounds.X)*scaleX),
                    Convert.ToInt32(display.DrawRectangle.Y - (originalSize.Y - display.CurrentShape.Bounds.Y)*scaleY),
                    Convert.ToInt32(display.CurrentShape.Bounds.Width*scaleX),
                    Convert.ToInt32(display.CurrentShape.Bounds.Height*scaleY));

                display.CurrentShape.Resize(newSize);
            }
            // Updated on every resize, even with no pending shape, so the next scaling starts from
            // the current size.
            originalSize = display.DrawRectangle;
        }
    }
}
