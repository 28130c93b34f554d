/*
 * Builds a closed rounded-rectangle path for GDI+ drawing. It runs clockwise from the top edge,
 * with a quarter-circle arc of the given radius at each corner.
 */
namespace Com.HP.App.Alerts
{
	using System.Drawing;
	using Com.HP.HPXML;
	using Com.HP.App.HPTools;
	using Com.HP.App.HPTools.HPDebug;
	using System.Web;
	using static Com.HP.HPXML.Mapper.UiElementMapper;

	/// <summary>
	/// Description of Utils.
	/// </summary>
	public sealed class Utils
	{
		private Utils(){}

		public static System.Drawing.Drawing2D.GraphicsPath CreateRoundedRectPath(Rectangle rect, int radius)
		{
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			// Example with rect (0, 0, 100, 50) and radius 10: the top edge runs from x 10 to 90,
			// then the arc in box (80, 0, 20, 20) sweeps 90 degrees from 270.
			path.AddLine(rect.Left + radius, rect.Top, rect.Right - radius, rect.Top);
			path.AddArc(rect.Right - 2 * radius, rect.Top, radius * 2, radius * 2, 270, 90);
			// The right edge ends at Bottom - radius, where the next arc begins.
			path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
			path.AddArc(rect.Right - radius * 2, rect.Bottom - radius * 2, radius * 2, radius * 2, 0, 90);
			// The bottom edge starts at Right - 2 * radius, not Right - radius, so it begins one
			// radius left of where the corner arc ends.
			path.AddLine(rect.Right - 2 * radius, rect.Bottom, rect.Left + radius, rect.Bottom);
			path.AddArc(rect.Left, rect.Bottom - 2 * radius, 2 * radius, 2 * radius, 90, 90);
			path.AddLine(rect.Left, rect.Bottom - radius, rect.Left, rect.Top + radius);
			path.AddArc(rect.Left, rect.Top, 2 * radius, 2 * radius, 180, 90);
			return path;
		}

	}
}
