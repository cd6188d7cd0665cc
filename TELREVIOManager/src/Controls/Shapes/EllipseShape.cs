using System.Drawing;

namespace TELREVIO.Manager.Controls.Shapes
{
    public class EllipseShape : VectorShape
    {
        public EllipseShape(ImageDisplay display)
            : base(display)
        {
        }

        internal override string GetShapeTypeName()
        {
            return "@ellipse";
        }

        /// <summary>
        /// The fill goes first so that the outline stays on top of it.
        /// </summary>
        protected override void DrawInternal(Graphics g)
        {
            if (fill)
                g.FillEllipse(brush, Bounds);
            g.DrawEllipse(pen, Bounds);
        }
    }
}
