using System.Drawing;

namespace TELREVIO.Manager.Controls.Shapes
{
    /// <summary>
    /// The eight squares on the corners and edge middles of a shape's bounds, by which it is
    /// resized.
    /// </summary>
    public class GrabHandles
    {
        /// <summary>
        /// Side of a handle in pixels.
        /// </summary>
        public const int Size = 7;

        /// <summary>
        /// Corners come first, so where handles overlap on a small shape the corner wins.
        /// </summary>
        static readonly Shape.HitStatus[] handles =
            {
                Shape.HitStatus.ResizeTopLeft, Shape.HitStatus.ResizeTopRight,
                Shape.HitStatus.ResizeBottomLeft, Shape.HitStatus.ResizeBottomRight,
                Shape.HitStatus.ResizeTop, Shape.HitStatus.ResizeBottom,
                Shape.HitStatus.ResizeLeft, Shape.HitStatus.ResizeRight
            };

        readonly Rectangle bounds;

        public GrabHandles(Rectangle bounds)
        {
            this.bounds = bounds;
        }

        public Shape.HitStatus GetHitTest(Point p)
        {
            foreach (Shape.HitStatus status in handles)
            {
                if (GetHandle(status).Contains(p))
                    return status;
            }
            return Shape.HitStatus.None;
        }

        public void Draw(Graphics g)
        {
            foreach (Shape.HitStatus status in handles)
            {
                Rectangle r = GetHandle(status);
                g.FillRectangle(Brushes.White, r);
                g.DrawRectangle(Pens.Black, r);
            }
        }

        Rectangle GetHandle(Shape.HitStatus status)
        {
            int x = bounds.Left + bounds.Width / 2;
            int y = bounds.Top + bounds.Height / 2;
            if (Shape.MovesLeft(status))
                x = bounds.Left;
            else if (Shape.MovesRight(status))
                x = bounds.Right;
            if (Shape.MovesTop(status))
                y = bounds.Top;
            else if (Shape.MovesBottom(status))
                y = bounds.Bottom;
            return new Rectangle(x - Size / 2, y - Size / 2, Size, Size);
        }
    }
}
