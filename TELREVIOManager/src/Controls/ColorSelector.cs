/*
 * A vertical colour palette control that paints eight swatches stacked top to bottom, each a
 * square as wide as the control. The swatch matching the current selection gets a dotted gray
 * outline. Releasing the mouse picks the swatch under the pointer and repaints. The selection
 * starts as white.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TELREVIO.Manager.Utils;

namespace TELREVIO.Manager.Controls
{
    public class ColorSelector : Control
    {
        /// <summary>
        /// Цвета палитры
        /// </summary>
        static readonly Color[] Colors = new[]{ Color.Black, Color.Red, Color.Green, Color.Yellow, Color.Blue,
                                         Color.Fuchsia, Color.Aqua, Color.White };
        /// <summary>
        /// Выбранный цвет
        /// </summary>
        public Color SelectedColor { get { return selectedColor; } }
        Color selectedColor = Color.White;
        Pen pen;

        public int SelectedColorIndex
        {
            // The selection is only ever set from Colors, so this yields 0 to 7; the initial white
            // gives 7.
            get { return Array.IndexOf(Colors, selectedColor); }
        }

        public ColorSelector()
        {
            pen = new Pen(Color.Gray, 3);
            pen.DashStyle = DashStyle.Dot;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Colors.Length; ++i)
            {
                // Swatch i spans y from i*Width to (i+1)*Width-1; with Width 20, swatch 3 covers
                // 60 to 79.
                var r = new Rectangle(0, i * Width, Width, Width);
                e.Graphics.FillRectangle(Colors[i].GetSolidBrush(), r);
                if (Colors[i] == selectedColor)
                    e.Graphics.DrawRectangle(pen, r);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Integer division maps the pointer's y to a swatch index, so y=65 with Width 20 gives
            // 3.
            int index = e.Y / Width;
            // Clicks below the last swatch fall outside 0 to 7 and leave the selection unchanged.
            if(index >= 0 && index < Colors.Length)
            {
                selectedColor = Colors[index];
                Invalidate();
            }
        }
    }
}
