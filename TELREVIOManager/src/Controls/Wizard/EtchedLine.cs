using System.Drawing;
using System.Windows.Forms;

namespace TELREVIO.Manager.Controls.Wizard
{
	/// <summary>
	/// An etched line: a dark line over a light one, along the top or the bottom edge.
	/// </summary>
	public class EtchedLine : Control
	{
		private EtchEdge edge;

		public EtchedLine()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public EtchEdge Edge
		{
			get
			{
				return edge;
			}

			set
			{
				edge = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			int y = edge == EtchEdge.Top ? 0 : Height - 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
			e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, Width, y + 1);
		}
	}
}
