// Stand-in for NinjaTrader's indicator base: the host sets the state and adds closed bars; nothing is rendered.
#region Using declarations
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript
{
	public enum State
	{
		SetDefaults,
		Configure
	}

	public enum Calculate
	{
		OnBarClose
	}

	public class NinjaScriptPropertyAttribute : Attribute
	{
	}

	// Values of one bar series, indexed by bars ago (0 the newest bar).
	public class Series<T>
	{
		private List<T> values = new List<T>();

		public T this[int barsAgo]
		{
			get { return values[values.Count - 1 - barsAgo]; }
		}

		internal void Add(T value)
		{
			values.Add(value);
		}
	}
}

namespace NinjaTrader.NinjaScript.Indicators
{
	public abstract class Indicator
	{
		public Indicator()
		{
			CurrentBar = -1;
			Time = new Series<DateTime>();
			High = new Series<double>();
			Low = new Series<double>();
			Close = new Series<double>();
			DrawObjects = new Dictionary<string, DrawingTool>();
		}

		[XmlIgnore]
		public State State { get; private set; }
		public string Description { get; set; }
		public string Name { get; set; }
		public Calculate Calculate { get; set; }
		public bool IsOverlay { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public ScaleJustification ScaleJustification { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }

		public Series<DateTime> Time { get; }
		public Series<double> High { get; }
		public Series<double> Low { get; }
		public Series<double> Close { get; }
		[XmlIgnore]
		public int CurrentBar { get; private set; }
		public int BarsInProgress { get; }

		// The instrument's tick size, set by the host.
		[XmlIgnore]
		public double TickSize { get; set; }

		// The drawing objects on the indicator's chart, by tag.
		[XmlIgnore]
		public Dictionary<string, DrawingTool> DrawObjects { get; }

		protected virtual void OnStateChange()
		{
		}

		protected virtual void OnBarUpdate()
		{
		}

		/// <summary>
		/// Any state can be set here, in any order; in NinjaTrader the host alone moves an
		/// indicator through its states.
		/// </summary>
		public void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		// Adds one closed bar, as the host does for Calculate.OnBarClose.
		public void AddBar(DateTime time, double high, double low, double close)
		{
			Time.Add(time);
			High.Add(high);
			Low.Add(low);
			Close.Add(close);
			CurrentBar++;
			OnBarUpdate();
		}

		protected void VendorLicense(string vendor, string product, string website, string mail)
		{
			if (!LicenseServer.IsLicensed(vendor, product))
				throw new InvalidOperationException(vendor + " " + product + " is not licensed on this machine. Register at " + website + " or " + mail + ".");
		}
	}
}
