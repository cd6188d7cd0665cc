/*
 * Chooses between two edges, Top or Bottom; Top, valued zero, is the default.
 */
namespace TELREVIO.Manager.Controls.Wizard
{
	public enum EtchEdge
	{
		Top,
		Bottom
	}
}
