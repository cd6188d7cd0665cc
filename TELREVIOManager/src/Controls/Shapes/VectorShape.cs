using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TELREVIO.Manager.Controls.Shapes
{
    /// <summary>
    /// A shape drawn with a pen and, when Fill is set, a brush. Both are black: the shape is
    /// rendered onto a transparent bitmap and only its opaque pixels reach the cells.
    /// </summary>
    public abstract class VectorShape : Shape
    {
        protected Pen pen;
        protected Brush brush;
        protected bool fill;

        protected VectorShape(ImageDisplay display)
            : base(display)
        {
            pen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);
        }

        public bool Fill
        {
            get { return fill; }
            set { fill = value; }
        }

        /// <summary>
        /// The outline is one and a half rings thick, so an unfilled shape leaves an unbroken line
        /// of cells. The shape is turned by Rotation around its Center.
        /// </summary>
        public override void Draw(Graphics g)
        {
            pen.Width = Math.Max(1f, display.RowSize * 1.5f);
            GraphicsState state = g.Save();
            if (rotation != 0)
            {
                Matrix m = new Matrix();
                m.RotateAt(rotation, Center);
                g.MultiplyTransform(m);
                m.Dispose();
            }
            base.Draw(g);
            g.Restore(state);
        }
    }
}
