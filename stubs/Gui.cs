// Stand-in for NinjaTrader's user interface types that the project's files name; nothing is rendered.
#region Using declarations
using System;
using System.Windows.Media;
#endregion

namespace NinjaTrader.Gui
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		/// <summary>
		/// Both arguments are dropped here; NinjaTrader orders the property grid's categories by
		/// them.
		/// </summary>
		public CategoryOrderAttribute(string category, int order)
		{
		}
	}

	public enum DashStyleHelper
	{
		Solid
	}

	// Turns a brush into the string that settings keep, and back.
	public static class Serialize
	{
		public static string BrushToString(Brush brush)
		{
			return brush.Color;
		}

		public static Brush StringToBrush(string value)
		{
			return new Brush(value);
		}
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification
	{
		Right
	}
}

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string family, double size)
		{
			Family = family;
			Size = size;
		}

		public string Family { get; set; }
		public double Size { get; set; }
		public bool Bold { get; set; }
	}
}

namespace NinjaTrader.Custom
{
	// The resources that the Display attributes name.
	public class Resource
	{
	}
}

// Instruments and market data: nothing here is called.
namespace NinjaTrader.Cbi
{
}

namespace NinjaTrader.Data
{
}
