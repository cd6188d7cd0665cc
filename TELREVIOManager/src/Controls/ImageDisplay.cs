/*
 * A Windows Forms control that draws a round image made of rows (rings) and columns (angular
 * sectors), keeps the rendered picture in an off-screen bitmap, and lets the user paint cells with
 * the mouse or move and resize a selected shape. UpdateMetrics derives the square draw area,
 * centre, hub radius, ring width and sector angle from the client size and project settings.
 * Painting, mouse-to-cell translation and the per-cell drawing helpers all depend on those values.
 * Repaint marks the bitmap stale so that the next OnPaint rebuilds it through ImageData.Draw.
 * Mouse edits write to the image data, patch the bitmap directly and then only Invalidate. During
 * a drawing stroke, BeginUpdate is called on each move and EndUpdate is called once on release.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using AForge.Imaging.Filters;

using TELREVIO.Core;
using TELREVIO.Manager.Controls.Shapes;
using TELREVIO.Manager.Utils;
using TELREVIO.Entities;
using ImageFormat=System.Drawing.Imaging.ImageFormat;
using PointF=System.Drawing.PointF;
using Size=System.Drawing.Size;

namespace TELREVIO.Manager.Controls
{
    public class ImageDisplay : Control
    {
        /// <summary>
        /// Fills the hub so that it hides whatever the cached picture has under it. It is created
        /// once in OnCreateControl from the BackColor at that time.
        /// </summary>
        private SolidBrush backgroundBrush;

        /// <summary>
        /// Fetched once in the constructor. When it is null, the hub stays a plain
        /// background-coloured disc.
        /// </summary>
        private readonly Image middleImage;

        private ProjectSettings projectSettings;

        public ProjectSettings ProjectSettings
        {
            get { return projectSettings; }
            // Metrics are recomputed before Repaint because rotorSize, rowSize and angleStep
            // depend on these settings. Until settings are set, OnPaint draws nothing.
            set
            {
                projectSettings = value;
                UpdateMetrics();
                Repaint();
            }
        }

        private TELREVIO.Manager.Properties.Settings Settings
        {
            get { return TELREVIO.Manager.Properties.Settings.Default; }
        }

        /// <summary>
        /// Only every gridSize-th ring and spoke is drawn. Nothing in this class changes the value
        /// from 1, so every ring and spoke is drawn.
        /// </summary>
        private int gridSize = 1;

        #region Painting

        /// <summary>
        /// Holds the rendered image at drawRectangle size. It is reallocated only when that size
        /// changes and is otherwise cleared and reused.
        /// </summary>
        private Bitmap cache = null;

        /// <summary>
        /// Need it to recalc buffer bitmap for current
        /// </summary>
        private bool needRedrawCache = true;

        private ImageData image;

        /// <summary>
        /// Data to visualize
        /// </summary>
        public ImageData Image
        {
            get { return image; }
            // Only the cached picture is flagged for rebuild; the metrics stay as they are,
            // because they do not depend on the image.
            set
            {
                image = value;
                Repaint();
            }
        }

        /// <summary>
        /// Main draw area coords
        /// </summary>
        private Rectangle drawRectangle;

        /// <summary>
        /// Center of wheel
        /// </summary>
        private Point center;

        /// <summary>
        /// Size of center spot with empty light diodes
        /// </summary>
        private float rotorSize;

        /// <summary>
        /// Approximate size of row with diodes (without jitters - used only for calc other values)
        /// </summary>
        private float rowSize;

        /// <summary>
        /// Angle for every column
        /// </summary>
        private float angleStep;

        /// <summary>
        /// Calc draw metrics with new size of control
        /// </summary>
        private void UpdateMetrics()
        {
            // Every metric below takes the radius from this rectangle's Width. The centre also
            // uses Width for the vertical offset, so the code relies on the rectangle being
            // square.
            drawRectangle = ClientSize.GetSquare().Minimize(10);

            center = new Point(drawRectangle.Left + drawRectangle.Width/2,
                               drawRectangle.Top + drawRectangle.Width/2);

            // With no settings, rotorSize, rowSize and angleStep keep their previous values, which
            // are zero on first use.
            if (projectSettings != null)
            {
                // Example: a 400-pixel square with a propeller ratio of 0.25 gives rotorSize
                // 200*0.25 = 50. With 30 rows, rowSize = (200-50)/30 = 5. With 360 columns,
                // angleStep = 1 degree.
                rotorSize = drawRectangle.Height/2f*(projectSettings.RotorPropeller/projectSettings.FullPropeller);
                rowSize = (drawRectangle.Width/2f - rotorSize)/projectSettings.Rows;
                angleStep = 360f/projectSettings.Columns;
            }
        }

        /// <summary>
        /// The cache must match drawRectangle's size, so a resize recomputes the metrics and forces
        /// a full cache rebuild.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            UpdateMetrics();

            Repaint();
        }

        public ImageDisplay()
        {
            // All drawing goes through OnPaint with the background erase skipped and a double
            // buffer, so clearing and redrawing do not flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            middleImage = UICustomizationProvider.Provider.GetMiddleImage();
            // Settings.Default is static and outlives the control, so Dispose removes this
            // handler. Only Invalidate is needed because grid visibility is drawn over the cache,
            // not into it.
            TELREVIO.Manager.Properties.Settings.Default.PropertyChanged += ApplicationSettingsPropertyChanged;
        }

        void ApplicationSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                TELREVIO.Manager.Properties.Settings.Default.PropertyChanged -= ApplicationSettingsPropertyChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The metrics are computed here as well as on resize, so that the first paint has a valid
        /// drawRectangle.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Cursor = Cursors.Cross;

            backgroundBrush = new SolidBrush(BackColor);

            UpdateMetrics();
        }

        /// <summary>
        /// Read-only views of the values from UpdateMetrics. They reflect the last resize or
        /// settings change.
        /// </summary>
        public Rectangle DrawRectangle
        {
            get { return drawRectangle; }
        }

        public Point Center
        {
            get { return center; }
        }

        public float RotorSize
        {
            get { return rotorSize; }
        }

        public float RowSize
        {
            get { return rowSize; }
        }

        public float AngleStep
        {
            get { return angleStep; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing is painted until both the image and the settings are present.
            if (image != null && projectSettings != null)
            {
                Graphics g = e.Graphics;

                g.Clear(BackColor);

                // The expensive full render runs only after Repaint or a resize has flagged it.
                // The wait cursor is shown during it and the previous cursor is restored
                // afterwards.
                if (needRedrawCache)
                {
                    Cursor current = Cursor;
                    Cursor = Cursors.WaitCursor;

                    if (cache == null || cache.Size.Width != drawRectangle.Size.Width || cache.Size.Height != drawRectangle.Size.Height)
                    {
                        cache = new Bitmap(drawRectangle.Size.Width, drawRectangle.Size.Height);
                    }

                    using(Graphics bufferGraphics = Graphics.FromImage(cache))
                    {
                        bufferGraphics.Clear(BackColor);

                        // The image is rendered in bitmap-local coordinates starting at 0,0. The
                        // bitmap is then placed at drawRectangle's corner below.
                        ImageData.Draw(bufferGraphics, image, new Rectangle(new Point(0, 0), cache.Size), projectSettings);
                    }
                    needRedrawCache = false;

                    Cursor = current;
                }

                g.DrawImage(cache, drawRectangle.Left, drawRectangle.Top);

                g.DrawEllipse(gridPen, drawRectangle);

                if(Settings.ShowGrid)
                {
                    DrawGrid(g);
                }

                // The shape is drawn above the grid but below the hub fill, so any part of it that
                // reaches into the hub is covered.
                if (currentShape != null)
                {
                    currentShape.Draw(g);
                }

                RectangleF centerRectangle = new RectangleF(drawRectangle.X, drawRectangle.Y, drawRectangle.Width, drawRectangle.Height);
                // Shrinking by Rows*rowSize on every side leaves the hub circle. Example: 400 wide
                // with 30 rows of 5 shrinks by 150 per side, giving 100 wide, which is radius 50 =
                // rotorSize.
                centerRectangle.Inflate(-projectSettings.Rows*rowSize, -projectSettings.Rows*rowSize);

                g.FillEllipse(backgroundBrush, centerRectangle);

                if (middleImage != null)
                {
                    RectangleF sourceRectangle = new RectangleF(0, 0, middleImage.Width, middleImage.Height);

                    g.DrawImage(middleImage, centerRectangle, sourceRectangle, GraphicsUnit.Pixel);
                }

                // The container keeps the antialiasing and rotation local, so the grab handles
                // drawn after EndContainer are neither rotated nor smoothed.
                GraphicsContainer gc = g.BeginContainer();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (projectSettings.Rotation != 0)
                {
                    Matrix transformMatrix = new Matrix();
                    transformMatrix.RotateAt(projectSettings.Rotation, center);
                    g.Transform = transformMatrix;
                    transformMatrix.Dispose();
                }

                // A small red triangle, 6 pixels wide and 10 pixels tall, sits at the bottom edge
                // of the hub and points toward six o'clock. It turns with the Rotation setting
                // about the centre.
                PointF[] arrow = new[]
                                     {
                                         new PointF(center.X - 3, centerRectangle.Bottom - 12),
                                         new PointF(center.X + 3, centerRectangle.Bottom - 12),
                                         new PointF(center.X, centerRectangle.Bottom - 2)
                                     };
                g.FillPolygon(Brushes.Red, arrow);

                g.EndContainer(gc);

                // Grab handles are drawn last and outside the rotated container, so they stay on
                // top of the hub and arrow.
                if (currentShape != null)
                {
                    currentShape.DrawGrabHandles(g);
                }
            }
        }

        /// <summary>
        /// Use this when the image or the settings change as a whole. Mouse edits call Invalidate
        /// instead, because they have already patched the cache.
        /// </summary>
        public void Repaint()
        {
            needRedrawCache = true;
            Invalidate();
        }

        /// <summary>
        /// Draws the grid directly onto the screen, not into the cache, so toggling ShowGrid needs
        /// only an Invalidate.
        /// </summary>
        private void DrawGrid(Graphics g)
        {
            GraphicsContainer gc = g.BeginContainer();
            g.SmoothingMode = SmoothingMode.None;

            RectangleF internalRectangle = new RectangleF(drawRectangle.X, drawRectangle.Y,
                                                                  drawRectangle.Width, drawRectangle.Height);

            // Rows+1 circles are drawn, starting from the outer rim and shrinking by rowSize each
            // time; the last one is the hub boundary. The float rectangle carries the shrinking,
            // and each circle is rounded separately, so rounding errors do not build up.
            for (int i = projectSettings.Rows; i >= 0; i--)
            {
                Rectangle rInt = internalRectangle.Round();
                if (i % gridSize == 0)
                {
                    g.DrawEllipse(gridPen, rInt);
                }
                internalRectangle.Inflate(-rowSize, -rowSize);
            }

            // Each spoke is a full diameter through the centre and so marks two opposite sector
            // edges. Example: 360 columns give 180 lines at 1-degree steps.
            int angleHalfMax = projectSettings.Columns / 2;

            for (int i = 0; i < angleHalfMax; i++)
            {

                if (i % gridSize == 0)
                {
                    Matrix transformMatrix = new Matrix();
                    transformMatrix.RotateAt(i*angleStep, center);
                    g.Transform = transformMatrix;
                    g.DrawLine(gridPen, center.X, center.Y - drawRectangle.Height / 2,
                                        center.X, center.Y + drawRectangle.Height / 2);
                    transformMatrix.Dispose();
                }
            }
            g.EndContainer(gc);
        }

        /// <summary>
        /// Static, so it is shared by every ImageDisplay and is not disposed with one.
        /// </summary>
        private static Pen gridPen = new Pen(Color.LightGray);

        /// <summary>
        /// Fills one cell, column X and row Y, straight into the cache. Row 0 is the innermost
        /// ring, matching TranslateScreenPoint.
        /// </summary>
        private void DrawPoint(Point point, Color c)
        {
            using(Graphics g = Graphics.FromImage(cache))
            {
                g.SmoothingMode = SmoothingMode.HighSpeed;

                RectangleF internalRectangle = new RectangleF(0, 0, drawRectangle.Width, drawRectangle.Height);

                // Shrinking by (Rows-Y-1)*rowSize reaches the outer edge of ring Y. Example: with
                // Rows 30 and rowSize 5, Y=29 shrinks by 0 (the rim), and Y=0 shrinks by 145.
                internalRectangle.Inflate(-(projectSettings.Rows-point.Y-1) * rowSize, -(projectSettings.Rows-point.Y-1) * rowSize);

                GraphicsPath path = new GraphicsPath();
                Rectangle pRectangle = internalRectangle.Round();
                // GDI+ angles run clockwise from three o'clock, so adding 90 makes column 0 start
                // at six o'clock. This agrees with the quarter-turn shift in TranslateScreenPoint.
                path.AddPie(pRectangle, point.X * angleStep + 90, angleStep);
                Region bRegion = new Region(path);
                path.Dispose();

                path = new GraphicsPath();
                // Removing the circle one row further in turns the pie into a ring segment. For
                // Y=0, that inner circle is the hub.
                internalRectangle.Inflate(-rowSize, -rowSize);
                pRectangle = internalRectangle.Round();
                path.AddEllipse(pRectangle);
                bRegion.Exclude(path);

                g.FillRegion(c.GetSolidBrush(), bRegion);
                path.Dispose();
                bRegion.Dispose();
            }
        }

        /// <summary>
        /// Paints a whole ring Y into the cache with one thick stroke instead of filling every
        /// cell.
        /// </summary>
        private void DrawCircle(Point point, Color c)
        {
            using(Graphics g = Graphics.FromImage(cache))
            {
                g.SmoothingMode = SmoothingMode.HighSpeed;

                RectangleF internalRectangle = new RectangleF(0, 0, drawRectangle.Width, drawRectangle.Height);

                // The offset of Y+0.5 rows places the pen on the middle of ring Y. Example: Rows
                // 30, rowSize 5 and Y=29 shrink by 2.5.
                internalRectangle.Inflate(-(projectSettings.Rows-point.Y-0.5f) * rowSize, -(projectSettings.Rows-point.Y-0.5f) * rowSize);

                // The pen is 1.1 rows wide, so it covers the ring and overlaps each neighbouring
                // ring by 5% of a row.
                Pen p = new Pen(c.GetSolidBrush(), rowSize*1.1f);

                g.DrawEllipse(p, internalRectangle);
                p.Dispose();
            }
        }

        /// <summary>
        /// Paints every row of column X into the cache as one pie across the full disc, minus the
        /// hub.
        /// </summary>
        private void DrawAngleLine(Point point, Color c)
        {
            using(Graphics g = Graphics.FromImage(cache))
            {
                g.SmoothingMode = SmoothingMode.HighSpeed;

                RectangleF internalRectangle = new RectangleF(0, 0, drawRectangle.Width, drawRectangle.Height);

                GraphicsPath fullPath = new GraphicsPath();
                Rectangle fullRectangle = ((RectangleF)drawRectangle).Round();
                // The cache uses its own origin, so the pie rectangle is moved to 0,0 while
                // keeping drawRectangle's size.
                fullRectangle.Location = new Point(0, 0);
                fullPath.AddPie(fullRectangle, point.X * angleStep + 90, angleStep);
                Region bRegion = new Region(fullPath);

                GraphicsPath path = new GraphicsPath();
                internalRectangle.Inflate(-projectSettings.Rows * rowSize, -projectSettings.Rows * rowSize);
                Rectangle pRectangle = internalRectangle.Round();
                path.AddEllipse(pRectangle);
                bRegion.Exclude(path);

                g.FillRegion(c.GetSolidBrush(), bRegion);
            }
        }
        #endregion

        #region Drawing with mouse

        /// <summary>
        /// Set to Point.Empty on mouse up. A value other than Point.Empty together with a left or
        /// right button means a stroke or drag is in progress.
        /// </summary>
        private Point mouseStart;

        private Point mouseCurrent;

        /// <summary>
        /// The last cell edited in the current stroke. Reset on mouse down so that the first cell
        /// under the pointer is always applied. Circle compares only rows and AngleLine only
        /// columns, so moving within the same ring or sector does not repaint.
        /// </summary>
        private Point imageLast;

        private Point imageCurrent;

        /// <summary>
        /// Sentinel returned by TranslateScreenPoint for points off the ring area. No real cell has
        /// negative coordinates.
        /// </summary>
        private readonly Point emptyPoint = new Point(-1, -1);

        private MouseButtons mouseButtons;

        private ImageEditor.Mode mode;

        public ImageEditor.Mode Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        private ImageEditor.DrawMode drawMode;

        public ImageEditor.DrawMode DrawMode
        {
            get { return this.drawMode; }
            set { this.drawMode = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            mouseStart = e.Location;
            mouseButtons = e.Button;

            imageLast = emptyPoint;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            mouseCurrent = e.Location;

            // Edits happen only while a left or right press is recorded. Otherwise the move just
            // updates the hit status and cursor for the current shape.
            if (mouseStart != Point.Empty && (mouseButtons == MouseButtons.Left || mouseButtons == MouseButtons.Right))
            {
                // The left button paints black and the right button paints white.
                Color c = mouseButtons == MouseButtons.Left ? Color.Black : Color.White;

                imageCurrent = TranslateScreenPoint(mouseCurrent);

                switch (Mode)
                {
                    case ImageEditor.Mode.View:
                        break;
                    case ImageEditor.Mode.Draw:
                        image.BeginUpdate();

                        switch (DrawMode)
                        {
                            case ImageEditor.DrawMode.Pencil:
                                if (imageCurrent != emptyPoint)
                                {
                                    if (imageLast != imageCurrent)
                                    {
                                        // The image data and the cache are updated together, so
                                        // the following Invalidate shows the change without a full
                                        // cache rebuild.
                                        image[imageCurrent.X, imageCurrent.Y] = c;

                                        DrawPoint(imageCurrent, c);

                                        Invalidate();

                                        imageLast = imageCurrent;
                                    }
                                }
                                break;
                            case ImageEditor.DrawMode.Circle:
                                if (imageCurrent != emptyPoint)
                                {
                                    if (imageLast.Y != imageCurrent.Y)
                                    {
                                        // Circle sets the whole row across all columns, matching
                                        // the ring that DrawCircle paints.
                                        for (int i = 0; i < projectSettings.Columns; i++)
                                        {
                                            image[i, imageCurrent.Y] = c;
                                        }

                                        DrawCircle(imageCurrent, c);

                                        Invalidate();

                                        imageLast = imageCurrent;
                                    }
                                }
                                break;
                            case ImageEditor.DrawMode.AngleLine:
                                if (imageCurrent != emptyPoint)
                                {
                                    if (imageLast.X != imageCurrent.X)
                                    {
                                        // AngleLine sets the whole column across all rows,
                                        // matching the sector that DrawAngleLine paints.
                                        for (int i = 0; i < projectSettings.Rows; i++)
                                        {
                                            image[imageCurrent.X, i] = c;
                                        }

                                        DrawAngleLine(imageCurrent, c);

                                        Invalidate();

                                        imageLast = imageCurrent;
                                    }
                                }
                                break;
                            case ImageEditor.DrawMode.AngleCircle:
                                break;
                            case ImageEditor.DrawMode.Line:
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case ImageEditor.Mode.Insert:
                        if (mouseStart != emptyPoint)
                        {
                            if (currentShape != null)
                            {
                                if (hitStatus == Shape.HitStatus.Drag)
                                {
                                    // Moves by the offset since the last event, then resets
                                    // mouseStart so that the next offset is incremental.
                                    currentShape.Move(e.X - mouseStart.X, e.Y - mouseStart.Y);
                                    mouseStart = e.Location;
                                }
                                else if (hitStatus != Shape.HitStatus.None)
                                {
                                    // Resize takes the absolute pointer position together with the
                                    // handle that was found by the last hover hit test.
                                    currentShape.Resize(hitStatus, e.X, e.Y);
                                }
                                Invalidate();
                            }
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                DoHitTest(e.Location);
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // The final edit uses mouseCurrent, which every move updates, rather than e.Location.
            // A click without dragging therefore paints the cell under the last reported pointer
            // position.
            if (mouseStart != Point.Empty && (mouseButtons == MouseButtons.Left || mouseButtons == MouseButtons.Right))
            {
                Color c = mouseButtons == MouseButtons.Left ? Color.Black : Color.White;

                imageCurrent = TranslateScreenPoint(mouseCurrent);

                switch (Mode)
                {
                    case ImageEditor.Mode.View:
                        break;
                    case ImageEditor.Mode.Draw:
                        switch (DrawMode)
                        {
                            case ImageEditor.DrawMode.Pencil:
                                if (imageCurrent != emptyPoint)
                                {
                                    if (imageLast != imageCurrent)
                                    {
                                        image[imageCurrent.X, imageCurrent.Y] = c;

                                        DrawPoint(imageCurrent, c);

                                        Invalidate();

                                        imageLast = imageCurrent;
                                    }
                                }
                                break;
                            case ImageEditor.DrawMode.Circle:
                                if (imageCurrent != emptyPoint)
                                {
                                    if (imageLast.Y != imageCurrent.Y)
                                    {
                                        for (int i = 0; i < projectSettings.Columns; i++)
                                        {
                                            image[i, imageCurrent.Y] = c;
                                        }

                                        DrawCircle(imageCurrent, c);

                                        Invalidate();

                                        imageLast = imageCurrent;
                                    }
                                }
                                break;
                            case ImageEditor.DrawMode.AngleLine:
                                if (imageCurrent != emptyPoint)
                                {
                                    if (imageLast.X != imageCurrent.X)
                                    {
                                        for (int i = 0; i < projectSettings.Rows; i++)
                                        {
                                            image[imageCurrent.X, i] = c;
                                        }

                                        DrawAngleLine(imageCurrent, c);

                                        Invalidate();

                                        imageLast = imageCurrent;
                                    }
                                }
                                break;
                            case ImageEditor.DrawMode.AngleCircle:
                                break;
                            case ImageEditor.DrawMode.Line:
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        // EndUpdate is called only in Draw mode, once per release.
                        image.EndUpdate();
                        break;
                    case ImageEditor.Mode.Insert:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            // Clearing the press state here ends the stroke, so later moves fall back to hit
            // testing.
            mouseStart = Point.Empty;
            mouseButtons = MouseButtons.None;
        }

        /// <summary>
        /// Converts a client point to a cell (column, row), or to emptyPoint when it lies outside
        /// the square, inside the hub or beyond the rim.
        /// </summary>
        private Point TranslateScreenPoint(Point point)
        {
            Point imagePoint = emptyPoint;
            if (drawRectangle.Contains(point))
            {
                // The offsets from the centre are scaled to a unit disc, so a distance of 1 lies
                // on the outer rim.
                PointF relPoint = new PointF((point.X - center.X)/(drawRectangle.Width/2f),
                                                     (point.Y - center.Y)/(drawRectangle.Height/2f));

                // Atan2 returns -pi..pi, so negative angles are wrapped to 0..2pi and then
                // expressed as a fraction of a full turn.
                double angle = Math.Atan2(relPoint.Y, relPoint.X);
                if (angle < 0)
                    angle = 2*Math.PI + angle;
                angle = angle/(2*Math.PI);

                // Maps the polar angle to a column index. Atan2 puts angle 0 on the positive X
                // axis (3 o'clock), growing clockwise on screen, so the raw column count is
                // shifted back by a quarter turn (128 of 512 columns), rounded down and wrapped
                // into 0..Columns-1; the last column lies just before six o'clock.
                int column = ((int)Math.Floor(ProjectSettings.Columns*(angle - 0.25)) + ProjectSettings.Columns)%ProjectSettings.Columns;

                float dist = (float)Math.Sqrt(relPoint.X * relPoint.X + relPoint.Y * relPoint.Y);
                // The hub fraction is removed and the rest is rescaled, so the hub edge maps to 0
                // and the rim to 1. Example: with RotorPercent 0.25, a radius of 0.625 gives
                // (0.625-0.25)/0.75 = 0.5, which is row 15 of 30.
                dist = (dist - ProjectSettings.RotorPercent)/(1 - ProjectSettings.RotorPercent);

                // The square's corners (distance 1 or more) and the hub (0 or less) yield no cell.
                if (dist > 0 && dist < 1)
                {
                    int row = (int)Math.Truncate(ProjectSettings.Rows*dist);
                    imagePoint = new Point(column, row);
                }
            }
            return imagePoint;
        }
        #endregion

        /// <summary>
        /// Drawn over the cache, so changing it needs only Invalidate and not a cache rebuild.
        /// </summary>
        private Shape currentShape;

        /// <summary>
        /// Select current editable shape
        /// </summary>
        public Shape CurrentShape
        {
            get
            {
                return currentShape;
            }
            set
            {
                currentShape = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Updated only by hover hit tests. While a drag is in progress it keeps the status it had
        /// when the button went down.
        /// </summary>
        private Shape.HitStatus hitStatus = Shape.HitStatus.None;

        private void DoHitTest(Point p)
        {
            // Without a shape, the status is None and the cursor returns to the crosshair.
            hitStatus = currentShape != null ? currentShape.GetHitTest(p) : Shape.HitStatus.None;
            SetCursor();
        }

        /// <summary>
        /// Opposite corners and opposite edges share the same two-way resize cursor.
        /// </summary>
        private void SetCursor()
        {
            if (hitStatus == Shape.HitStatus.Drag)
                Cursor = Cursors.SizeAll;
            else if (hitStatus == Shape.HitStatus.ResizeBottom || hitStatus == Shape.HitStatus.ResizeTop)
                Cursor = Cursors.SizeNS;
            else if (hitStatus == Shape.HitStatus.ResizeLeft || hitStatus == Shape.HitStatus.ResizeRight)
                Cursor = Cursors.SizeWE;
            else if (hitStatus == Shape.HitStatus.ResizeBottomLeft || hitStatus == Shape.HitStatus.ResizeTopRight)
                Cursor = Cursors.SizeNESW;
            else if (hitStatus == Shape.HitStatus.ResizeBottomRight || hitStatus == Shape.HitStatus.ResizeTopLeft)
                Cursor = Cursors.SizeNWSE;
            else
                Cursor = Cursors.Cross;
        }
    }
}
