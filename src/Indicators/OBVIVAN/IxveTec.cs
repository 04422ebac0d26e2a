/*
 * On each primary-series bar close, marks the bar as up when its high equals its close and as down
 * otherwise. It then draws tagged objects around that bar, each behind its own setting: two price
 * lines with labels, a shaded band with a midline, and Fibonacci retracements. For an up bar the
 * band runs from nTrend ticks above the high to nRangeReversalSize ticks below it. For a down bar
 * it runs from nRangeReversalSize ticks above the low to nTrend ticks below it. The tags are
 * fixed, so each bar's drawing takes the place of the last, while PaintBarNumbers keeps a running
 * count in nNumber across calls and labels bars with per-bar tags.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
	[CategoryOrder("Time Lines", 7)]
	[CategoryOrder("Trend Background", 8)]
	
	[CategoryOrder("Price Range", 3)]
	[CategoryOrder("RangeSize", 4)]
	[CategoryOrder("Price Colors", 2)]
	[CategoryOrder("Sounds", 5)]
	[CategoryOrder("Bar Numbers", 6)]
	
	
	
	public class IxveTec : Indicator
	{
	
		private int nSoundNumber;	
		/// <summary>
		/// Font for the bar-number labels drawn by PaintBarNumbers.
		/// </summary>
		private SimpleFont fBarFont = new SimpleFont("Arial",10) { Size = 10, Bold = true };
		
		/// <summary>
		/// Font for the two price labels drawn at the band edges.
		/// </summary>
		private SimpleFont myFont = new SimpleFont("Arial",16) { Size = 16, Bold = true };
		
		/// <summary>
		/// Set on every primary bar, together with bCurrentFibTrendUp, and chooses which side of
		/// the bar the band is built on.
		/// </summary>
		private bool bCandleGreen=true;
		
		/// <summary>
		/// Start time of the price lines and the time anchor of their labels.
		/// </summary>
		private System.DateTime tCurrentTime;
		private double dHigh;
		private double dLow;
		
		/// <summary>
		/// Running bar count shared across PaintBarNumbers calls; a reversal pattern resets it to
		/// 1.
		/// </summary>
		private int nNumber=1;
		
		/// <summary>
		/// Right end of the price lines, 60 minutes after the current bar's time.
		/// </summary>
		private System.DateTime tEndTime;
		
		private bool bCurrentFibTrendUp=true;
		/// <summary>
		/// Holds the previous direction, so the swing values are captured only on the bar where the
		/// direction changes.
		/// </summary>
		private bool bLastFibTrendUp=true;
		private double dSwingLow;
		private double dSwingHigh;

		

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				
				
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "IxveTec";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data update. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;
				
				String theBranch = "ABC123SingleIndicator";
				String VendorName = "ABC123Trader";	
				String mail = "register@vendor.example";
				string website = "https://vendor.example";
				VendorLicense(VendorName, theBranch, website, mail);	
				
			}
			else if (State == State.Configure)
			{
				Name = "" ;
			}
		}
		
		private int nOpenOffset = 10;
		
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Open Offset", GroupName = "RangeSize", Order = 3)]		
		public int OpenOffset
		{
			get { return nOpenOffset; }
			// Values below 1 are stored as 1.
			set { nOpenOffset = Math.Max(1, value); }
		}

		
		///Range Size
		private int nTrend = 1;
		[Display(ResourceType = typeof(Custom.Resource), Name = "Bar Trend", GroupName = "RangeSize", Order = 2)]	
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute()]
		public int Trend
		{
			get { return nTrend; }
			set { nTrend = Math.Max(1, value); }
		}
		
		/// <summary>
		/// Number of ticks the band reaches to the opposite side; with the default 48 and TickSize
		/// 0.25 that is 12 points.
		/// </summary>
		private int nRangeReversalSize = 48;
		[Display(ResourceType = typeof(Custom.Resource), Name = "Range Revesal Size", GroupName = "RangeSize", Order = 2)]	
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute()]
		public int RangeReversalSize
		{
			get { return nRangeReversalSize; }
			set { nRangeReversalSize = Math.Max(1,value); }
		}

	

		//Bar Numbers Inputs
		//Show Bar Numbers
		private Boolean bBarNumbers;
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Bar Numbers", GroupName = "Bar Numbers", Order = 1)]	
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute()]
		public bool theBarNumbers
		{
			get { return bBarNumbers; }
			set { bBarNumbers = value; }
		}	
		//Bar Number Offset
		private int nBarOffSet = 1;
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Tick Offset", GroupName = "Bar Numbers", Order = 4)]		
		public int BarOffSet
		{
			get { return nBarOffSet; }
			set { nBarOffSet = Math.Max(0, value); }
		}	
		//Bar Number Colour
		private Brush pBarNumberColor = Brushes.White;
		[XmlIgnore]
		[Display(Name = "Bar Number Colour",
		Description = "Bar Number Colour", Order = 2, GroupName = "Bar Numbers")]
		public Brush theBarNumberColor
		{
			get { return pBarNumberColor; }
			set { pBarNumberColor = value;	}
		}

		/// <summary>
		/// The Brush property is XmlIgnore, so this string form is what gets saved and restored for
		/// the colour.
		/// </summary>
		[Browsable(false)]
		public string BarNumberColorSerialize
		{
			get { return Serialize.BrushToString(pBarNumberColor); }
			set { pBarNumberColor = Serialize.StringToBrush(value); }
		}
	
		//Invert Numbers
		private Boolean bInvertNumbers=false;
		[Display(ResourceType = typeof(Custom.Resource), Name = "Invert Numbers", GroupName = "Bar Numbers", Order = 1)]	
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute()]
		public bool InvertNumbers
		{
			get { return bInvertNumbers; }
			set { bInvertNumbers = value; }
		}	
		
	
		
		// Price Color Inputs
		//Show Price Box
		private Boolean bShowDPI = true;	
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Show Price", GroupName = "Price Colors", Order = 1)]		
		public bool ShowDPI
		{
			get { return bShowDPI; }
			set { bShowDPI = value; }
		}	
		//Up Colour
		private Brush pDPIupColor = Brushes.Gray;
		[Display(Name = "Price Up Colour",
		Description = "Price Up Colour", Order = 2, GroupName = "Price Colors")]
		[XmlIgnore]
		public Brush DPIupColor
		{
			get { return pDPIupColor; }
			set {pDPIupColor = value;	}
		}

		[Browsable(false)]
		public string DPIupColorSerialize
		{
			get { return Serialize.BrushToString(pDPIupColor); }
			set { pDPIupColor = Serialize.StringToBrush(value); }
		}
	
		//Dwon Colour
		private Brush pDPIdownColor = Brushes.Gray;
		[XmlIgnore]
		[Display(Name = "Price Down Colour",
		Description = "Price Down Colour", Order = 3, GroupName = "Price Colors")]
		public Brush DPIdownColor
		{
			get { return pDPIdownColor; }
			set { pDPIdownColor = value;	}
		}

		[Browsable(false)]
		public string DPIdownColorSerialize
		{
			get { return Serialize.BrushToString(pDPIdownColor); }
			set { pDPIdownColor = Serialize.StringToBrush(value); }
		}
	
		//Show Range
		private Boolean bShowTickRange = true;
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute]
		[Display(Name="Show Price Range", Description="Price Range", GroupName="Price Range", Order=1)]
		public bool ShowTickRange
		{
			get{ return bShowTickRange;}
			set{ bShowTickRange = value;}
		}
		
		private Boolean bShowFibonacci = true;
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute]
		[Display(Name="Show Fibonacci", Description="Show fibonacci", GroupName="Price Range", Order=1)]
		public bool ShowFibonacci
		{
			get{ return bShowFibonacci;}
			set{ bShowFibonacci = value;}
		}

		//Range Colour
		private Brush pPriceRangeColor = Brushes.Gray;
		[XmlIgnore]
		[Display(Name = "Price Down Colour",
		Description = "Price Down Colour", Order = 2, GroupName = "Price Range")]
		public Brush PriceRangeColor
		{
			get { return pPriceRangeColor; }
			set { pPriceRangeColor = value;	}
		}

		[Browsable(false)]
		public string DpPriceRangeColorSerialize
		{
			get { return Serialize.BrushToString(pPriceRangeColor); }
			set { pPriceRangeColor = Serialize.StringToBrush(value); }
		}
	
	
	

		//Range Opacity
		private int nRangeOpacity = 5;
		[NinjaTrader.NinjaScript.NinjaScriptPropertyAttribute]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Range Opacity (0-100)", GroupName = "Price Range", Order = 4)]		
		public int RangeOpacity
		{
			get { return nRangeOpacity; }
			set { nRangeOpacity = Math.Max(0, value); }
		}	

		protected override void OnBarUpdate()
		{
			// The three BarsInProgress checks limit all the work to the primary series.
			if (BarsInProgress == 0)
				tCurrentTime = Time[0];

			if (BarsInProgress == 0)
			{
				// Only a close exactly at the high counts as up, so a bar closing anywhere else,
				// including mid-range, takes the down branch.
				if (High[0]==Close[0]){
						
					bCandleGreen= true;
					bCurrentFibTrendUp = true;
				}
				else{
					
					bCandleGreen = false;
					bCurrentFibTrendUp = false;
				}
				
				dHigh=High[0];
				dLow=Low[0];
			}
				
			
	
			if (BarsInProgress == 0)
			{	
			
				tEndTime=Time[0].AddMinutes(60);
				
			   	// On a change to up, the current low becomes dSwingLow; on a change to down, the
			   	// current high becomes dSwingHigh.
			   	if (bCurrentFibTrendUp){
						if (!bLastFibTrendUp){
						bLastFibTrendUp=true;
						dSwingLow=dLow;}
				}
				else if (bLastFibTrendUp)
				{
						bLastFibTrendUp=false;	
						dSwingHigh=dHigh;
				}			
				
				
				// Up-bar example with high 100, TickSize 0.25, nTrend 1 and nRangeReversalSize 48:
				// the upper line sits at 100.25, the lower at 88.00, and the midline at 94.125.
				if (bCandleGreen){

					if (bShowDPI){
						
					Draw.Line(this,"HighLine",false, tCurrentTime , dHigh + TickSize * nTrend, tEndTime , dHigh + TickSize * nTrend, pDPIupColor,DashStyleHelper.Solid, 2);
					Draw.Line(this,"LowLine",false, tCurrentTime , dHigh - TickSize * nRangeReversalSize , tEndTime , dHigh - TickSize * nRangeReversalSize, pDPIdownColor,DashStyleHelper.Solid,2);
					
					
					// The labels use +10 and -10 pixel offsets, so each one sits apart from its
					// line.
					Draw.Text(this,"DPIHigh",false,(dHigh + TickSize * nTrend).ToString(),tCurrentTime, dHigh + TickSize * nTrend,10,pDPIupColor,myFont,TextAlignment.Center, Brushes.Transparent,Brushes.Transparent,0);
					Draw.Text(this,"DPILow",false,(dHigh - TickSize * nRangeReversalSize).ToString(),tCurrentTime, dHigh - TickSize * nRangeReversalSize,-10,pDPIdownColor,myFont,TextAlignment.Center, Brushes.Transparent,Brushes.Transparent,0);}

				
					
					if (bShowTickRange){
						Draw.RegionHighlightY(this, "Range", false, dHigh + TickSize * nTrend, dHigh - TickSize * nRangeReversalSize, pPriceRangeColor, pPriceRangeColor, nRangeOpacity);
					Draw.HorizontalLine(this, "MidLine",(dHigh + TickSize * nTrend + dHigh - TickSize * nRangeReversalSize )/2,pPriceRangeColor);
						
					}
			
					if (bShowFibonacci){
					// Both anchors are at bars-ago 0; the retracement runs from the lower edge to
					// the upper one here, and the down branch reverses that order.
					Draw.FibonacciRetracements(this, "fib",false,0,dHigh - TickSize * nRangeReversalSize,
					0,
					dHigh + TickSize * nTrend,false,"ABC123FIB");
					}			
					
				}
				else{


					// Down-bar example with low 100 and the same settings: the upper line sits at
					// 112, the lower at 99.75, and the midline at 105.875.
					if (bShowDPI){
					Draw.Line(this,"HighLine",false, tCurrentTime , dLow + TickSize * nRangeReversalSize, tEndTime , dLow + TickSize * nRangeReversalSize, pDPIupColor,DashStyleHelper.Solid, 2);
					Draw.Line(this,"LowLine",false, tCurrentTime , dLow - TickSize * nTrend , tEndTime , dLow - TickSize * nTrend, pDPIdownColor,DashStyleHelper.Solid,2);
					
					
					Draw.Text(this,"DPIHigh",false,(dLow + TickSize * nRangeReversalSize).ToString(),tCurrentTime, dLow + TickSize * nRangeReversalSize,10,pDPIupColor,myFont,TextAlignment.Center, Brushes.Transparent,Brushes.Transparent,0);
					Draw.Text(this,"DPILow",false,(dLow - TickSize * nTrend).ToString(),tCurrentTime, dLow - TickSize * nTrend,-10,pDPIdownColor,myFont,TextAlignment.Center, Brushes.Transparent,Brushes.Transparent,0);}
					
					
					if (bShowTickRange){
				
					Draw.RegionHighlightY(this, "Range", false, dLow + TickSize * nRangeReversalSize, dLow - TickSize * nTrend, pPriceRangeColor, pPriceRangeColor, nRangeOpacity);
					Draw.HorizontalLine(this, "MidLine",( dLow - TickSize * nTrend +dLow + TickSize * nRangeReversalSize)/2,pPriceRangeColor);
						
					}
					
					if (bShowFibonacci){
					Draw.FibonacciRetracements(this, "fib",false,0,dLow + TickSize * nRangeReversalSize,
					0,
					dLow - TickSize * nTrend,false,"ABC123FIB");
					}
				}
			
			
				// PaintBarNumbers reads values one bar back, so the first bars are skipped.
				if (CurrentBar>1 && bBarNumbers)
					PaintBarNumbers();

			}
		}

		
		
		
		/// <summary>
		/// Raises nNumber on any change in close and labels the bar with the new count, using a tag
		/// with CurrentBar so earlier labels stay on the chart. A switch between a close at the low
		/// and a close at the high resets the count to 1 and draws nothing, and equal closes
		/// neither count nor draw. For example, after a bar that closes at its low, a bar closing
		/// at its high gives 1 with no label, and a higher close on the next bar draws 2.
		/// </summary>
		public void PaintBarNumbers()
		{
		
			
			// Reset when the prior bar closed at its low and this one closes at its high.
			if (High[0]==Close[0] && Low[1]==Close[1])
			{
			nNumber=1;
			return;
			}
		
			// The mirror case, where the prior bar closed at its high and this one closes at its
			// low.
			if (High[1]==Close[1] && Low[0]==Close[0])
			{
				nNumber=1;
				return;
			}
			
			// A higher close puts the label nBarOffSet ticks above the high, or below the low when
			// inverted.
			if (Close[0]>Close[1])
			{
			 nNumber=nNumber+1;
				if (!bInvertNumbers){
			 	Draw.Text(this, "BarNumber" + CurrentBar, false, nNumber.ToString(), 0, High[0]+nBarOffSet*TickSize, 10, pBarNumberColor, fBarFont, TextAlignment.Center, Brushes.Transparent, Brushes.Transparent,10);	

			}
			 if (bInvertNumbers){
			 	Draw.Text(this, "BarNumber" + CurrentBar, false, nNumber.ToString(), 0, Low[0]-nBarOffSet*TickSize, -10, pBarNumberColor, fBarFont, TextAlignment.Center, Brushes.Transparent, Brushes.Transparent,10);	
			 }
			
			}
			else if (Close[0]<Close[1])
			{
			 nNumber=nNumber+1;
			 if (!bInvertNumbers){
			 	Draw.Text(this, "BarNumber" + CurrentBar, false, nNumber.ToString(), 0, Low[0]-nBarOffSet*TickSize, -10, pBarNumberColor, fBarFont, TextAlignment.Center, Brushes.Transparent, Brushes.Transparent,10);	
			 }
			 if (bInvertNumbers){
			 	Draw.Text(this, "BarNumber" + CurrentBar, false, nNumber.ToString(), 0, High[0]+nBarOffSet*TickSize, 10, pBarNumberColor, fBarFont, TextAlignment.Center, Brushes.Transparent, Brushes.Transparent,10);	

			

				}
			}
		}	
		
		
		
	}	
	
}
