// Stand-in for NinjaTrader's drawing tools: each call puts one object on the indicator's chart under its tag, keeping what the call gave; nothing is rendered.
#region Using declarations
using System;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class DrawingTool
	{
		public string Tag { get; set; }
		public bool IsAutoScale { get; set; }
	}

	public class Line : DrawingTool
	{
		public DateTime StartTime { get; set; }
		public double StartY { get; set; }
		public DateTime EndTime { get; set; }
		public double EndY { get; set; }
		public Brush Brush { get; set; }
		public DashStyleHelper DashStyle { get; set; }
		public int Width { get; set; }
	}

	public class HorizontalLine : DrawingTool
	{
		public double Y { get; set; }
		public Brush Brush { get; set; }
	}

	public class Text : DrawingTool
	{
		public string DisplayText { get; set; }
		public DateTime Time { get; set; }
		public double Y { get; set; }
		public int YPixelOffset { get; set; }
		public Brush TextBrush { get; set; }
		public SimpleFont Font { get; set; }
		public TextAlignment Alignment { get; set; }
		public Brush OutlineBrush { get; set; }
		public Brush AreaBrush { get; set; }
		public int AreaOpacity { get; set; }
	}

	public class FibonacciRetracements : DrawingTool
	{
		public DateTime StartTime { get; set; }
		public double StartY { get; set; }
		public DateTime EndTime { get; set; }
		public double EndY { get; set; }
		public bool IsGlobal { get; set; }
		public string TemplateName { get; set; }
	}

	public static partial class Draw
	{
		// Puts the object on the owner's chart, in place of what was drawn under the same tag.
		internal static T Add<T>(Indicator owner, string tag, bool isAutoScale, T tool) where T : DrawingTool
		{
			tool.Tag = tag;
			tool.IsAutoScale = isAutoScale;
			owner.DrawObjects[tag] = tool;
			return tool;
		}

		public static Line Line(Indicator owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Add(owner, tag, isAutoScale, new Line { StartTime = startTime, StartY = startY, EndTime = endTime, EndY = endY, Brush = brush, DashStyle = dashStyle, Width = width });
		}

		public static HorizontalLine HorizontalLine(Indicator owner, string tag, double y, Brush brush)
		{
			return Add(owner, tag, false, new HorizontalLine { Y = y, Brush = brush });
		}

		public static Text Text(Indicator owner, string tag, bool isAutoScale, string text, DateTime time, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Add(owner, tag, isAutoScale, new Text { DisplayText = text, Time = time, Y = y, YPixelOffset = yPixelOffset, TextBrush = textBrush, Font = font, Alignment = alignment, OutlineBrush = outlineBrush, AreaBrush = areaBrush, AreaOpacity = areaOpacity });
		}

		public static Text Text(Indicator owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Text(owner, tag, isAutoScale, text, owner.Time[barsAgo], y, yPixelOffset, textBrush, font, alignment, outlineBrush, areaBrush, areaOpacity);
		}

		public static FibonacciRetracements FibonacciRetracements(Indicator owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, bool isGlobal, string templateName)
		{
			// The template name is only stored; NinjaTrader would apply the drawing template saved
			// under that name.
			return Add(owner, tag, isAutoScale, new FibonacciRetracements { StartTime = owner.Time[startBarsAgo], StartY = startY, EndTime = owner.Time[endBarsAgo], EndY = endY, IsGlobal = isGlobal, TemplateName = templateName });
		}
	}
}
