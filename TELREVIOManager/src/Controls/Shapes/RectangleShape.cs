/*
 * A vector shape that draws a rectangle over Bounds, optionally filled, and reports the type name
 * "@rectangle".
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using TELREVIO.Manager;
using TELREVIO.Manager.Controls.Shapes;

namespace TELREVIO.Manager.Controls.Shapes
{
  public class RectangleShape : VectorShape
  {
    public RectangleShape(ImageDisplay display) : base(display)
    {
    }

    internal override string GetShapeTypeName()
    {
      return "@rectangle";
    }

    protected override void DrawInternal(Graphics g)
    {
      // The fill comes first so the outline is drawn over it.
      if (Fill)
        g.FillRectangle(brush, Bounds);
      g.DrawRectangle(pen, Bounds);
    }
  }
}
