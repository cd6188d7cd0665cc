/*
 * Defines vector shape kinds numbered from one, so zero matches no named kind, and three ways of
 * applying a shape.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using TELREVIO.Manager.Controls.Shapes;

namespace TELREVIO.Manager.Controls.Shapes
{
	public enum VectorShapeType
	{
		Rectangle = 1,
		Ellipse,
		RegularPolygon,
		Star
	}

	public enum ShapeApplyMode
	{
		Add,
		Subtract,
		Negative
	}
	
}
