/*
 * Declares a PriceLevel subtype that adds no members of its own.
 */
namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class TrendLevel : PriceLevel
	{
		public TrendLevel()
		{
		}
	}
}
