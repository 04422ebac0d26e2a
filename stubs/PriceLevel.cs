// Stand-in for NinjaTrader's price level of a drawing tool, the base of TrendLevel.
namespace NinjaTrader.NinjaScript.DrawingTools
{
	/// <summary>
	/// This class is empty here; NinjaTrader's PriceLevel carries a value and a stroke.
	/// </summary>
	public class PriceLevel
	{
	}
}
