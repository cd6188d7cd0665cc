using System.Collections.Generic;
using System.Drawing;

namespace TELREVIO.Manager.Utils
{
    /// <summary>
    /// Small helpers on the System.Drawing value types used by the editor's drawing code.
    /// </summary>
    public static class DrawingExtensions
    {
        static readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        /// <summary>
        /// A shared brush of the colour; the same brush is handed out for the same colour, so the
        /// callers must not dispose it.
        /// </summary>
        public static SolidBrush GetSolidBrush(this Color color)
        {
            SolidBrush brush;
            if (!brushes.TryGetValue(color, out brush))
            {
                brush = new SolidBrush(color);
                brushes.Add(color, brush);
            }
            return brush;
        }

        /// <summary>
        /// The largest square that fits into the size, centred in it. For example, 300x200 gives
        /// (50, 0, 200, 200).
        /// </summary>
        public static Rectangle GetSquare(this Size size)
        {
            int side = size.Width < size.Height ? size.Width : size.Height;
            return new Rectangle((size.Width - side) / 2, (size.Height - side) / 2, side, side);
        }

        /// <summary>
        /// The rectangle shrunk by margin on every side, so 10 takes 20 off the width and height.
        /// </summary>
        public static Rectangle Minimize(this Rectangle rectangle, int margin)
        {
            rectangle.Inflate(-margin, -margin);
            return rectangle;
        }

        public static Rectangle Round(this RectangleF rectangle)
        {
            return Rectangle.Round(rectangle);
        }

        public static Point Round(this PointF point)
        {
            return Point.Round(point);
        }
    }
}
