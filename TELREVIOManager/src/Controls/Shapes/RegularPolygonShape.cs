/*
 * Draws a regular polygon inscribed in a circle centred on Center, whose radius is half the
 * smaller side of Bounds. It is outlined with pen and also filled with brush when fill is set.
 */
using System;
using System.Drawing;

namespace TELREVIO.Manager.Controls.Shapes
{
    public class RegularPolygonShape : VectorShape
    {
        public int Vertices
        {
            get
            {
                return vertices;
            }
            set
            {
                // Values outside 3 to 60 are silently ignored, so the count stays valid.
                if (value <= 2 || value > 60)
                    return;
                vertices = value;
            }
        }
        protected int vertices = 5;

        public RegularPolygonShape(ImageDisplay display)
            : base(display)
        {
        }

        protected override void DrawInternal(Graphics g)
        {
            Point[] polygon = new Point[vertices];
            int r = Bounds.Height > Bounds.Width ? Bounds.Width / 2 : Bounds.Height / 2;
            // With y pointing down, 3π/2 puts the first vertex straight up; even counts shift half
            // a step so a flat edge is on top. For a square, the vertices then sit at the
            // diagonals.
            double angle = (3 * Math.PI / 2) + (vertices % 2 == 0 ? Math.PI / vertices : 0);
            for (int i = 0; i < vertices; ++i)
            {
                polygon[i]= new Point(Convert.ToInt32(Center.X + (r * Math.Cos((2 * Math.PI * i) / vertices + angle))),
                                Convert.ToInt32(Center.Y + (r * Math.Sin((2 * Math.PI * i) / vertices + angle))));
            }
            // The fill is painted after the outline, so it covers the outline's inner half.
            g.DrawPolygon(pen, polygon);
            if (fill) 
                g.FillPolygon(brush, polygon);
        }
    }
}
