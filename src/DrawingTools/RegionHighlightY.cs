/*
 * Declares a drawing object that shades a band between two prices, with its price bounds, line and
 * area brushes and area opacity. The Draw helper builds one in price mode from the caller's values
 * and hands it to Add with the owner, tag and auto-scale flag.
 */
#region Using declarations
using System.Windows.Media;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	internal enum RegionHighlightMode
	{
		Time,
		Price
	}

	// A region that spans prices, shaded between two of them.
	public class RegionHighlightY : DrawingTool
	{
		internal RegionHighlightMode Mode { get; set; }
		public double StartY { get; set; }
		public double EndY { get; set; }
		public Brush Brush { get; set; }
		public Brush AreaBrush { get; set; }
		public int AreaOpacity { get; set; }
	}

	public static partial class Draw
	{
		public static RegionHighlightY RegionHighlightY(Indicator owner, string tag, bool isAutoScale, double startY, double endY, Brush brush, Brush areaBrush, int areaOpacity)
		{
			// Mode is set to Price here, and StartY and EndY are passed through as given, without
			// sorting.
			return Add(owner, tag, isAutoScale, new RegionHighlightY { Mode = RegionHighlightMode.Price, StartY = startY, EndY = endY, Brush = brush, AreaBrush = areaBrush, AreaOpacity = areaOpacity });
		}
	}
}
