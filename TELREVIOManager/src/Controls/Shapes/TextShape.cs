using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TELREVIO.Manager.Controls.Shapes
{
    /// <summary>
    /// Text laid along a circle: the circle fits into Bounds, the letters hang from it inwards,
    /// and the text spreads over SweepAngle degrees centred on the top, turned by Rotation. A new
    /// text shape runs along the rim of the wheel.
    /// </summary>
    public class TextShape : Shape
    {
        string text = string.Empty;
        string font = FontFamily.GenericSansSerif.Name;
        float fontSize = 8;
        float sweepAngle = 180;

        public TextShape(ImageDisplay display)
            : base(display)
        {
            Bounds = display.DrawRectangle;
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; }
        }

        /// <summary>
        /// Name of the font family.
        /// </summary>
        public string Font
        {
            get { return font; }
            set { font = value; }
        }

        /// <summary>
        /// Letter size in rings of the wheel, so that it keeps its share of the picture whatever
        /// the size of the display. Values of 0 or below are ignored.
        /// </summary>
        public float FontSize
        {
            get { return fontSize; }
            set
            {
                if (value <= 0)
                    return;
                fontSize = value;
            }
        }

        /// <summary>
        /// Degrees of the arc the text takes, from above 0 to 360; other values are ignored.
        /// </summary>
        public float SweepAngle
        {
            get { return sweepAngle; }
            set
            {
                if (value <= 0 || value > 360)
                    return;
                sweepAngle = value;
            }
        }

        internal override string GetShapeTypeName()
        {
            return "@insertText";
        }

        /// <summary>
        /// Each letter gets an equal share of the arc and is drawn upright at the top of the
        /// circle, then turned around Center to its place.
        /// </summary>
        protected override void DrawInternal(Graphics g)
        {
            if (text.Length == 0)
                return;
            float radius = Math.Min(Bounds.Width, Bounds.Height) / 2f;
            float emSize = Math.Max(1f, fontSize * display.RowSize);
            float step = sweepAngle / text.Length;
            using (Font letterFont = new Font(font, emSize, FontStyle.Regular, GraphicsUnit.Pixel))
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.Alignment = StringAlignment.Center;
                for (int i = 0; i < text.Length; i++)
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(Center.X, Center.Y);
                    g.RotateTransform(rotation - sweepAngle / 2 + step * (i + 0.5f));
                    g.DrawString(text[i].ToString(), letterFont, Brushes.Black, 0, -radius, format);
                    g.Restore(state);
                }
            }
        }
    }
}
