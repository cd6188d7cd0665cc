using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TELREVIO.Manager.Controls.Shapes
{
    /// <summary>
    /// A figure placed over the picture in ImageDisplay: it is moved and resized with the mouse
    /// by its grab handles, edited in the property grid, and stamped into the cells on Apply.
    /// Coordinates are those of the display control.
    /// </summary>
    public abstract class Shape
    {
        public enum HitStatus
        {
            None,
            Drag,
            ResizeTop,
            ResizeBottom,
            ResizeLeft,
            ResizeRight,
            ResizeTopLeft,
            ResizeTopRight,
            ResizeBottomLeft,
            ResizeBottomRight
        }

        /// <summary>
        /// Resizing never makes a side shorter than this many pixels, so an edge dragged past the
        /// opposite one stops short of it.
        /// </summary>
        public const int MinimumSize = 10;

        static readonly Pen boundsPen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash };

        protected readonly ImageDisplay display;
        protected float rotation;
        Rectangle bounds;
        ShapeApplyMode applyMode;

        /// <summary>
        /// A new shape covers the middle half of the display's draw area.
        /// </summary>
        protected Shape(ImageDisplay display)
        {
            this.display = display;
            Rectangle area = display.DrawRectangle;
            bounds = new Rectangle(area.X + area.Width / 4, area.Y + area.Height / 4, area.Width / 2, area.Height / 2);
        }

        #region Properties

        public Rectangle Bounds
        {
            get { return bounds; }
            set { bounds = value; }
        }

        [Browsable(false)]
        public Point Location
        {
            get { return bounds.Location; }
            set { bounds.Location = value; }
        }

        [Browsable(false)]
        public Point Center
        {
            get { return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2); }
        }

        /// <summary>
        /// Degrees clockwise around Center.
        /// </summary>
        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        /// <summary>
        /// What Apply does to the cells the shape covers: set, clear or flip them.
        /// </summary>
        public ShapeApplyMode ApplyMode
        {
            get { return applyMode; }
            set { applyMode = value; }
        }

        [Browsable(false)]
        public GrabHandles GrabHandles
        {
            get { return new GrabHandles(bounds); }
        }

        #endregion

        #region Drawing

        internal virtual string GetShapeTypeName()
        {
            return GetType().Name;
        }

        public virtual void Draw(Graphics g)
        {
            DrawInternal(g);
        }

        protected abstract void DrawInternal(Graphics g);

        public void DrawGrabHandles(Graphics g)
        {
            g.DrawRectangle(boundsPen, bounds);
            GrabHandles.Draw(g);
        }

        #endregion

        #region Mouse

        /// <summary>
        /// The handle under the point, else Drag inside Bounds, else None.
        /// </summary>
        public HitStatus GetHitTest(Point p)
        {
            HitStatus status = GrabHandles.GetHitTest(p);
            if (status == HitStatus.None && bounds.Contains(p))
                status = HitStatus.Drag;
            return status;
        }

        public void Move(int dx, int dy)
        {
            bounds.Offset(dx, dy);
        }

        /// <summary>
        /// Moves the edges that the handle holds to the pointer at (x, y); the other edges stay.
        /// </summary>
        public void Resize(HitStatus status, int x, int y)
        {
            int left = bounds.Left;
            int top = bounds.Top;
            int right = bounds.Right;
            int bottom = bounds.Bottom;
            if (MovesLeft(status))
                left = Math.Min(x, right - MinimumSize);
            if (MovesRight(status))
                right = Math.Max(x, left + MinimumSize);
            if (MovesTop(status))
                top = Math.Min(y, bottom - MinimumSize);
            if (MovesBottom(status))
                bottom = Math.Max(y, top + MinimumSize);
            bounds = Rectangle.FromLTRB(left, top, right, bottom);
        }

        public void Resize(Rectangle newBounds)
        {
            bounds = newBounds;
        }

        internal static bool MovesLeft(HitStatus status)
        {
            return status == HitStatus.ResizeLeft || status == HitStatus.ResizeTopLeft || status == HitStatus.ResizeBottomLeft;
        }

        internal static bool MovesRight(HitStatus status)
        {
            return status == HitStatus.ResizeRight || status == HitStatus.ResizeTopRight || status == HitStatus.ResizeBottomRight;
        }

        internal static bool MovesTop(HitStatus status)
        {
            return status == HitStatus.ResizeTop || status == HitStatus.ResizeTopLeft || status == HitStatus.ResizeTopRight;
        }

        internal static bool MovesBottom(HitStatus status)
        {
            return status == HitStatus.ResizeBottom || status == HitStatus.ResizeBottomLeft || status == HitStatus.ResizeBottomRight;
        }

        #endregion
    }
}
