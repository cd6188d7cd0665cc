/*
 * Draws a star whose tip count comes from the inherited vertex count. Outer tips lie on the same
 * circle as the regular polygon, and inner corners sit on a smaller circle scaled by
 * InternalRadius percent. The two kinds of point alternate, forming one closed zigzag polygon.
 */
using System;
using System.Drawing;

namespace TELREVIO.Manager.Controls.Shapes
{
    public class StarShape: RegularPolygonShape
    {
        public int InternalRadius { 
            get
            {
                return internalRadius;
            }
            set
            {
                // InternalRadius is a percentage; values outside 10 to 90 are ignored.
                if (value < 10 || value > 90)
                    return;                
                internalRadius = value;
            }
        }
        int internalRadius = 50;

        public StarShape(ImageDisplay display)
            : base(display)
        {
        }

        protected override void DrawInternal(Graphics g)
        {
            Point[] star = new Point[vertices * 2];
            int r = Bounds.Height > Bounds.Width ? Bounds.Width / 2 : Bounds.Height / 2;
            // The inner radius is the outer one scaled by the percentage: r=40 with 50 gives
            // r2=20.
            int r2 = Convert.ToInt32((float)r * internalRadius / 100);
            double angle = (3 * Math.PI / 2) + (vertices % 2 == 0 ? Math.PI / vertices : 0);
            // Inner corners are offset by half a step, so each lies midway between two tips.
            double angle2 = angle + Math.PI / vertices;
            for (int i = 0; i < vertices; ++i)
            {
                // Even slots hold tips and odd slots inner corners, so the outline alternates out
                // and in.
                star[i * 2] = new Point(Convert.ToInt32(Center.X + (r * Math.Cos((2 * Math.PI * i) / vertices + angle))),
                                Convert.ToInt32(Center.Y + (r * Math.Sin((2 * Math.PI * i) / vertices + angle))));
                star[i * 2 + 1] = new Point(Convert.ToInt32(Center.X + (r2 * Math.Cos((2 * Math.PI * i) / vertices + angle2))),
                                Convert.ToInt32(Center.Y + (r2 * Math.Sin((2 * Math.PI * i) / vertices + angle2))));
            }
            g.DrawPolygon(pen, star);
            if (fill)
                g.FillPolygon(brush, star);
        }
    }
}
