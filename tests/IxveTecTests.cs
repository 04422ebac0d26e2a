#region Using declarations
using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
using Xunit;
#endregion

namespace Tests
{
	public class IxveTecTests
	{
		private static readonly DateTime start = new DateTime(2026, 12, 10, 9, 0, 0);

		// An indicator that the host has not set up (the licence refuses that), on an instrument of tick size 0.25.
		private static IxveTec Create()
		{
			return new IxveTec { TickSize = 0.25 };
		}

		// Adds a bar five minutes after the one before.
		private static void Add(IxveTec indicator, double high, double low, double close)
		{
			// CurrentBar is -1 before the first bar, so bar n is stamped 09:00 plus 5n minutes.
			indicator.AddBar(start.AddMinutes(5 * (indicator.CurrentBar + 1)), high, low, close);
		}

		// Checks the objects of the newest bar: next-bar prices above and below it, midline and retracement.
		private static void AssertNextBar(IxveTec indicator, double above, double below, double midline, double fibFrom, double fibTo)
		{
			DateTime time = indicator.Time[0];
			// Seven tags are expected: two lines, two price texts, the range, the midline and the
			// retracement.
			Assert.Equal(7, indicator.DrawObjects.Count);
			Line high = (Line)indicator.DrawObjects["HighLine"];
			Line low = (Line)indicator.DrawObjects["LowLine"];
			// The brush is compared by reference, so the indicator must hand over the Brushes.Gray
			// instance itself.
			Assert.Equal(new object[] { time, above, time.AddMinutes(60), above, Brushes.Gray, DashStyleHelper.Solid, 2 }, new object[] { high.StartTime, high.StartY, high.EndTime, high.EndY, high.Brush, high.DashStyle, high.Width });
			Assert.Equal(new object[] { time, below, time.AddMinutes(60), below }, new object[] { low.StartTime, low.StartY, low.EndTime, low.EndY });
			Text highText = (Text)indicator.DrawObjects["DPIHigh"];
			Text lowText = (Text)indicator.DrawObjects["DPILow"];
			Assert.Equal(new object[] { above.ToString(), time, above, 10 }, new object[] { highText.DisplayText, highText.Time, highText.Y, highText.YPixelOffset });
			Assert.Equal(new object[] { below.ToString(), time, below, -10 }, new object[] { lowText.DisplayText, lowText.Time, lowText.Y, lowText.YPixelOffset });
			RegionHighlightY range = (RegionHighlightY)indicator.DrawObjects["Range"];
			Assert.Equal(new object[] { above, below, 5 }, new object[] { range.StartY, range.EndY, range.AreaOpacity });
			Assert.Equal(midline, ((HorizontalLine)indicator.DrawObjects["MidLine"]).Y);
			FibonacciRetracements fib = (FibonacciRetracements)indicator.DrawObjects["fib"];
			Assert.Equal(new object[] { fibFrom, fibTo, time, "ABC123FIB" }, new object[] { fib.StartY, fib.EndY, fib.StartTime, fib.TemplateName });
		}

		[Fact]
		public void SetUpIsRefusedWithoutLicence()
		{
			// The stub licence server refuses every request, so set-up throws with the vendor and
			// the mail address in the message.
			InvalidOperationException refusal = Assert.Throws<InvalidOperationException>(() => new IxveTec().SetState(State.SetDefaults));
			Assert.Contains("ABC123Trader", refusal.Message);
			Assert.Contains("register@vendor.example", refusal.Message);
		}

		[Fact]
		public void UpBarDrawsNextBarAboveHighAndReversalBelow()
		{
			IxveTec indicator = Create();
			Add(indicator, 99, 98, 99);
			Add(indicator, 100, 99, 100);
			// The next bar above is high 100 plus one 0.25 tick, 100.25. The reversal, 88, is
			// 12.25 lower, and the midline is (100.25 + 88) / 2 = 94.125.
			AssertNextBar(indicator, 100.25, 88, 94.125, 88, 100.25);
		}

		[Fact]
		public void DownBarDrawsReversalAboveLowAndNextBarBelow()
		{
			IxveTec indicator = Create();
			Add(indicator, 102, 101, 101);
			Add(indicator, 101, 100, 100);
			// This is the mirror case: 100 - 0.25 = 99.75, with the reversal 112 lying 12.25
			// higher and the midline at (112 + 99.75) / 2 = 105.875.
			AssertNextBar(indicator, 112, 99.75, 105.875, 112, 99.75);
		}

		[Fact]
		public void SwitchesOffLeaveTheirPartsUndrawn()
		{
			IxveTec indicator = Create();
			indicator.ShowDPI = false;
			indicator.ShowTickRange = false;
			indicator.ShowFibonacci = false;
			Add(indicator, 100, 99, 100);
			// With one bar and all three switches off, the chart holds no objects at all.
			Assert.Empty(indicator.DrawObjects);
		}

		// Adds up bars closing at 100 to 103, then down bars closing at 101 and 100; returns each bar number as "bar: number at price".
		private static string[] BarNumbers(bool invert)
		{
			IxveTec indicator = Create();
			indicator.theBarNumbers = true;
			indicator.InvertNumbers = invert;
			indicator.theBarNumberColor = Brushes.Gray;
			foreach (double close in new double[] { 100, 101, 102, 103 })
				Add(indicator, close, close - 1, close);
			Add(indicator, 102, 101, 101);
			Add(indicator, 101, 100, 100);
			Text[] numbers = indicator.DrawObjects.Values.OfType<Text>().Where(t => t.Tag.StartsWith("BarNumber")).ToArray();
			Assert.All(numbers, t => Assert.Equal(Brushes.Gray, t.TextBrush));
			// The labels are sorted because dictionary enumeration order is not guaranteed.
			return numbers.Select(t => t.Tag + ": " + t.DisplayText + " at " + t.Y + " " + t.Time.ToString("HH:mm")).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void BarNumbersCountBarsGoingOnInOneDirection()
		{
			// Only bars 2, 3 and 5 get labels, each one tick past an extreme: bar 2 at 102 + 0.25,
			// and bar 5 at 100 - 0.25.
			Assert.Equal(new[] { "BarNumber2: 2 at 102.25 09:10", "BarNumber3: 3 at 103.25 09:15", "BarNumber5: 2 at 99.75 09:25" }, BarNumbers(false));
			// InvertNumbers moves each label to the bar's other side: bar 2 at 101 - 0.25 =
			// 100.75, and bar 5 at 101 + 0.25.
			Assert.Equal(new[] { "BarNumber2: 2 at 100.75 09:10", "BarNumber3: 3 at 101.75 09:15", "BarNumber5: 2 at 101.25 09:25" }, BarNumbers(true));
		}

		[Fact]
		public void SettingsSurviveXmlRoundTripWithinTheirMinimums()
		{
			IxveTec indicator = Create();
			indicator.Trend = 3;
			indicator.RangeReversalSize = 20;
			indicator.BarOffSet = 4;
			indicator.InvertNumbers = true;
			indicator.ShowFibonacci = false;
			indicator.theBarNumberColor = Brushes.Gray;
			indicator.DPIupColor = Brushes.White;
			indicator.DPIdownColor = Brushes.Transparent;
			indicator.PriceRangeColor = Brushes.White;
			Add(indicator, 100, 99, 100);
			XmlSerializer serializer = new XmlSerializer(typeof(IxveTec));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, indicator);
			IxveTec restored = (IxveTec)serializer.Deserialize(new StringReader(writer.ToString()));
			Assert.Equal(new object[] { 3, 20, 4, true, false }, new object[] { restored.Trend, restored.RangeReversalSize, restored.BarOffSet, restored.InvertNumbers, restored.ShowFibonacci });
			// Brushes come back as new objects, so they are checked by their colour strings.
			Assert.Equal(new[] { "#FF808080", "#FFFFFFFF", "#00FFFFFF", "#FFFFFFFF" }, new[] { restored.theBarNumberColor.Color, restored.DPIupColor.Color, restored.DPIdownColor.Color, restored.PriceRangeColor.Color });

			// Out-of-range values in stored XML must come back as 1, 1, 1, 0 and 0.
			restored = (IxveTec)serializer.Deserialize(new StringReader("<IxveTec><Trend>0</Trend><RangeReversalSize>-2</RangeReversalSize><OpenOffset>0</OpenOffset><BarOffSet>-1</BarOffSet><RangeOpacity>-5</RangeOpacity></IxveTec>"));
			Assert.Equal(new[] { 1, 1, 1, 0, 0 }, new[] { restored.Trend, restored.RangeReversalSize, restored.OpenOffset, restored.BarOffSet, restored.RangeOpacity });
		}
	}
}
