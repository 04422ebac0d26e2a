/*
 * Lists five text anchor positions, shown through the named converter type.
 */
#region Using declarations
using System.ComponentModel;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	[TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
	public enum TextPosition
	{
		BottomLeft,
		BottomRight,
		Center,
		TopLeft,
		TopRight
	}
}
