/*
 * Names the selectable drawing tools; None, valued zero, is the enum's default.
 */
namespace TELREVIO.Manager.Controls
{
	public enum DrawTool
	{
		None,
		Pen,
		Circle,
		AngleLine,
		Text
	}
}
