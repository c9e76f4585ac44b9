/*
 * Draws levels from the prior session's high, low, close and open on the price panel. In
 * Configure, OnStateChange adds thirteen plots, and the Values index of each series property
 * depends on that order. On each closed bar from bar 10 on, OnBarUpdate reads the prior-day
 * values, derives target, entry and central pivot levels into fields, and writes them to the
 * plots. It also places fixed-tag text labels and zone rectangles. The zone fields keep their
 * values across bars, so one rectangle per level set keeps growing. Brush properties use string
 * twins so the chosen colors can be saved.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Media;
using System.Windows.Media.Animation;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
	[CategoryOrder("Pivot", 3)]
	[CategoryOrder("Short Targets", 5)]
	[CategoryOrder("Text", 2)]
	[CategoryOrder("Central Pivot", 1)]
	[CategoryOrder("Long Targets", 4)]
	public class ObvoLin : Indicator
	{	
		/// <summary>
		/// Fill opacity for both zone rectangles. The Opacity property clamps it to 0–100.
		/// </summary>
		private int opacity = 15;
		/// <summary>
		/// Suffix shared by the BearZone and BullZone rectangle tags. It is replaced with the bar
		/// number each time the zone's upper edge changes, so each level set gets its own pair of
		/// rectangles.
		/// </summary>
		private string sZoneTag = "";
		/// <summary>
		/// One font shared by every text label this indicator draws.
		/// </summary>
		private SimpleFont myFont	= new SimpleFont("Arial", 11) { Bold = false };
		#region Variables
		// Wizard generated variables
		private bool bDisplayPlotText = true; // Default setting for DisplayPlotText
		/// <summary>
		/// The brush, width and plot-style fields below are read only once, when Configure builds
		/// the plots. Changing a property has no effect on the plots until the indicator is
		/// configured again.
		/// </summary>
		private Brush pShortEntry = Brushes.Orange; // Default setting for bShortEntry
		private int nShortEntryColorLineWidth = 1; // Default setting for ShortEntryColorLineWidth
		private PlotStyle eShortEntryLinePlot = PlotStyle.Hash; // Default setting for ShortEntryLinePlot
		private Brush pLongTarget1 = Brushes.MediumSeaGreen; // Default setting for bLongTarget1
		private int nLongTarget1ColorLineWidth = 1; // Default setting for LongTarget1ColorLineWidth
		private PlotStyle eLongTarget1LinePlot = PlotStyle.Hash; // Default setting for LongTarget1LinePlot
		private Brush pLongTarget2 = Brushes.MediumSeaGreen; // Default setting for bLongTarget2
		private int nLongTarget2ColorLineWidth = 1; // Default setting for LongTarget2ColorLineWidth
		private PlotStyle eLongTarget2LinePlot = PlotStyle.Hash; // Default setting for LongTarget2LinePlot
		private Brush pLongEntryColor = Brushes.LimeGreen; // Default setting for bLongEntryColor
		private Brush pLongEntry = Brushes.Orange; // Default setting for bLongEntry
		private int nLongEntryColorLineWidth = 2; // Default setting for LongEntryColorLineWidth
		private PlotStyle eLongEntryLinePlot = PlotStyle.Hash; // Default setting for LongEntryLinePlot
		private Brush pShortTarget1 = Brushes.Red; // Default setting for bShortTarget1
		private int nShortTarget1ColorLineWidth = 1; // Default setting for ShortTarget1ColorLineWidth
		private PlotStyle eShortTarget1LinePlot = PlotStyle.Hash; // Default setting for ShortTarget1LinePlot
		private Brush pShortTarget2 = Brushes.Red; // Default setting for bShortTarget2
		private int nShortTarget2ColorLineWidth = 1; // Default setting for ShortTarget2ColorLineWidth
		private PlotStyle eShortTarget2LinePlot = PlotStyle.Hash; // Default setting for ShortTarget2LinePlot
		private Brush pShortEntryColor = Brushes.Red; // Default setting for bShortEntryColor
		private Brush pCentralPivotRange = Brushes.Magenta; // Default setting for bCentralPivotRange
		private int nCentralPivotRangeColorLineWidth = 2; // Default setting for CentralPivotRangeColorLineWidth
		private PlotStyle eCentralPivotRangeLinePlot = PlotStyle.Hash; // Default setting for CentralPivotRangeLinePlot
		private Brush pTopBottomPivot = Brushes.DodgerBlue; // Default setting for bTopBottomPivot
		private int nTopBottomPivotColorLineWidth = 2; // Default setting for TopBottomPivotColorLineWidth
		private PlotStyle eTopBottomPivotLinePlot = PlotStyle.Hash; // Default setting for TopBottomPivotLinePlot
		/// <summary>
		/// Scales the prior-day range into the zone offsets from the close: a quarter of it for
		/// r3/s3 and half of it for r4/s4. The property keeps it at zero or above.
		/// </summary>
		private double dForgivnessValue = 1.1; // Default setting for ForgivnessValue
		/// <summary>
		/// Multiplier on the zone width (r4 - r3) that sets how far r5 and s5 lie beyond r4 and s4.
		/// </summary>
		private double dTarget1Value = 1.168; // Default setting for Target1Value

		// Level definitions in code:
		private double curC;
		/// <summary>
		/// The prior-session values and derived levels below are all recalculated from scratch on
		/// every bar. Nothing in them carries over from one bar to the next.
		/// </summary>
		private double curH;
		private double curL;
		private double curO;
		private double hgap;
		private double r;
		private double r6;
		private double r3;
		private double r4;
		private double r5;
		private double r35;
		private double s3;
		private double s4;
		private double s6;
		private double s35;
		private double s5;	
		private double curTC;	
		private double curBC;
		private double curCPR;		
		private Brush	ColorAreaBear;
		private Brush	ColorAreaBull;
		private DateTime currentDate = Core.Globals.MinDate;
		private DateTime lastDate = Core.Globals.MinDate;
		/// <summary>
		/// Zone upper edge as of the last rectangle restart. It persists across bars and is
		/// compared with exact double equality, so any change at all starts a new rectangle pair.
		/// </summary>
		private double dLastShortZoneHigh;
		/// <summary>
		/// Bar index one before the bar where the current level set first appeared. Both rectangles
		/// start here.
		/// </summary>
		private int nZoneStartBar;
		/// <summary>
		/// The line-style fields have no initializer, so each keeps the enum's zero value until its
		/// property assigns one.
		/// </summary>
		private DashStyleHelper eShortEntryLineStyle;
		private DashStyleHelper eLongTarget1LineStyle;
		private DashStyleHelper eLongTarget2LineStyle;
		private DashStyleHelper eLongEntryLineStyle;
		private DashStyleHelper eShortTarget1LineStyle;
		private DashStyleHelper eShortTarget2LineStyle;
		private DashStyleHelper eCentralPivotRangeLineStyle;
		private DashStyleHelper eTopBottomPivotLineStyle;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator.
		/// </summary>
		protected override void OnStateChange()
		{
			// SetDefaults only assigns defaults. No plots exist until the Configure branch runs.
			if (State == State.SetDefaults)
			{
				Description						= @"Enter the description for your new custom Indicator here.";
				Name							= "ObvoLin";
				// Runs once per closed bar, so index [0] below is always the last completed bar.
				Calculate						= NinjaTrader.NinjaScript.Calculate.OnBarClose;
				IsOverlay						= true;
				DisplayInDataBox				= true;
				DrawOnPricePanel				= true;
				PaintPriceMarkers				= true;
				ScaleJustification				= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive		= true;
				// Plot appearance comes from the custom brush, style, width and plot-style
				// properties rather than the standard plot settings.
				ArePlotsConfigurable		= false;
				// The plots do not widen the chart's price scale, so far targets can sit off
				// screen.
				IsAutoScale						= false;
				ShowCPR = true;
			}
			else if (State == State.Configure)
			{
				Name							= "";
				// The order of the AddPlot calls fixes each plot's Values index, and the series
				// properties read those indices. Moving or inserting a call here shifts every
				// property after it.
				AddPlot(new Stroke(pLongTarget2, eLongTarget2LineStyle, nLongTarget2ColorLineWidth), eLongTarget2LinePlot, "LongTarget2");
				AddPlot(new Stroke(pLongTarget1, eLongTarget1LineStyle, nLongTarget1ColorLineWidth), eLongTarget1LinePlot, "LongTarget1");
				AddPlot(new Stroke(pShortEntry, eShortEntryLineStyle, nShortEntryColorLineWidth), eShortEntryLinePlot, "ShortLineTop");
				// The four zone-edge plots use the entry colors with a fixed solid 1-pixel bar
				// style. They ignore the configurable widths and styles.
				AddPlot(new Stroke(pShortEntryColor, DashStyleHelper.Solid, 1), PlotStyle.Bar, "ShortZoneLow");
				AddPlot(new Stroke(pShortEntryColor, DashStyleHelper.Solid, 1), PlotStyle.Bar, "ShortZoneHigh");
				AddPlot(new Stroke(pLongEntryColor, DashStyleHelper.Solid, 1), PlotStyle.Bar, "LongZoneHigh");
				AddPlot(new Stroke(pLongEntryColor, DashStyleHelper.Solid, 1), PlotStyle.Bar, "LongZoneLow");
				AddPlot(new Stroke(pLongEntry, eLongEntryLineStyle, nLongEntryColorLineWidth), eLongEntryLinePlot, "LongLineTop");
				AddPlot(new Stroke(pShortTarget1, eShortTarget1LineStyle, nShortTarget1ColorLineWidth), eShortTarget1LinePlot, "ShortTarget1");
				AddPlot(new Stroke(pShortTarget2, eShortTarget2LineStyle, nShortTarget2ColorLineWidth), eShortTarget2LinePlot, "ShortTarget2");
				AddPlot(new Stroke(pTopBottomPivot, eTopBottomPivotLineStyle, nTopBottomPivotColorLineWidth), eTopBottomPivotLinePlot, "TopCentralPivot");
				AddPlot(new Stroke(pTopBottomPivot, eTopBottomPivotLineStyle, nTopBottomPivotColorLineWidth), eTopBottomPivotLinePlot, "BottomCentralPivot");
				AddPlot(new Stroke(pCentralPivotRange, eCentralPivotRangeLineStyle, nCentralPivotRangeColorLineWidth), eCentralPivotRangeLinePlot, "CentralPivotRange");
			}
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Returns before anything is set for the first ten bars, so every plot stays empty
			// there. Bar 10 gets plot values and central pivot labels but no zones or level labels,
			// because the drawing block below needs CurrentBar above 10.
			if (CurrentBar < 10) // allow enough bar count for existing or newly generated bars (using any time frame rule-no intraday timeframes)
				return;
	
			//Show Prior OHLC data
			PriorDayOHLC();
			// These values come from the previous session. They stay constant through a session
			// and change when a new one begins.
			curH = PriorDayOHLC().PriorHigh[0];
			curL = PriorDayOHLC().PriorLow[0];
			curC = PriorDayOHLC().PriorClose[0];
			curO = PriorDayOHLC().PriorOpen[0];
			// daily faster range is calculated here:
			r = curH - curL;
		// R from gap from center method
			hgap = ((curC + curO)/2);
			// r6 scales the close by the high/low ratio. With high 110, low 100 and close 106: r6
			// = 1.1 × 106 = 116.6, and s6 mirrors that distance below the close: 106 - 10.6 =
			// 95.4.
			r6 = ((curH/curL)*curC);
			// Same example, with range r = 10 and forgiveness 1.1. r3 = 106 + 2.75 = 108.75, r4 =
			// 106 + 5.5 = 111.5, r5 = 111.5 + 1.168 × 2.75 = 114.712, and r35 = 110.125, halfway
			// between r3 and r4.
			r3 = curC + (r*(dForgivnessValue/4));
			r4 = curC + (r*(dForgivnessValue/2));
			r5 = r4 + (dTarget1Value * (r4 - r3));
			r35 = r4 - ((r4 - r3)/2);
			// The short side mirrors the long side below the close. With the same example: s3 =
			// 103.25, s4 = 100.5, s35 = 101.875, s5 = 100.5 - 3.212 = 97.288.
			s3 = curC - (r*(dForgivnessValue/4));
			s4 = curC - (r*(dForgivnessValue/2));
			s6 = curC - (r6-curC);
			s35 = s3 - ((s3 - s4)/2);
			s5 = s4 - (dTarget1Value * (s3 - s4));
		// Central Pivot Values Calcuation
			curCPR = (curH + curL + curC)/3;
			curBC = (curH + curL)/2;
			curTC = (curCPR - curBC) + curCPR;
			
		// Prior day Z Range levels declarations here:
			LongTarget2[0] = r6;
			LongTarget1[0] = r5;
			ShortLineTop[0] = r4;
			ShortZoneLow[0] = r3;
			ShortZoneHigh[0] = r35;
			LongZoneHigh[0] = s3;
			LongZoneLow[0] = s35;
			LongLineTop[0] = s4;
			ShortTarget1[0] = s5;
			ShortTarget2[0] = s6;
			
		// Central Pivot Range display code:
			if (ShowCPR)
			{
				// With ShowCPR off, these three plots are never set and stay empty for every bar.
				TopCentralPivot[0] = curTC;
				BottomCentralPivot[0] = curBC;	
				CentralPivotRange[0] = curCPR;	
				if (bDisplayPlotText) // Show Plot Text
				{
					// A fixed tag makes each call move the one label to the current bar instead of
					// adding a new label per bar. These label colors are hard-coded and do not
					// follow the pivot brush properties.
					Draw.Text(this, "D CentralPivotRange", false, "	-> D Central Pivot Range", 0, CentralPivotRange[0], 0, Brushes.Magenta, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent, null, 1);
					Draw.Text(this, "D TopCentralPivot", false, "	-> D Top Central Pivot", 0, TopCentralPivot[0], 0, Brushes.DodgerBlue, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent, null, 1);
					Draw.Text(this, "D BottomCentralPivot", false, "	-> D Bottom Central Pivot", 0, BottomCentralPivot[0], 0, Brushes.DodgerBlue, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent, null, 1);
				}
			}
				
			if (CurrentBar > 10) // if no new bar forming perform display zones and no trade condition check **too important**
			{
				// A change in the zone's upper edge marks a new prior-day level set, which starts
				// a new drawing tag. dLastShortZoneHigh begins at 0, so the first drawn bar always
				// starts a tag. While the level is unchanged, the same tag is redrawn each bar,
				// stretching one rectangle forward instead of adding one per bar.
				if (ShortZoneHigh[0] != dLastShortZoneHigh)
				{
					// Records the new edge so the following bars match it and keep extending the
					// same rectangles.
					dLastShortZoneHigh = ShortZoneHigh[0];
					// A bar index is unique per level change, so older rectangles keep their own
					// tags and stay on the chart.
					sZoneTag = CurrentBar.ToString();
					// Anchors the zone start one bar before the bar where the levels changed.
					// CurrentBar - nZoneStartBar is therefore the bars-ago distance back to that
					// start.
					nZoneStartBar = CurrentBar - 1;
				}
			
		// Display zone locations for Range on plot
				Draw.Rectangle(this, "BearZone"+sZoneTag, false, CurrentBar-nZoneStartBar,ShortZoneHigh[0],0,ShortZoneLow[0], Brushes.Transparent, pShortEntryColor, opacity);
				// The bull rectangle spans s35 up to s3, the mirror of the bear zone below the
				// close, in the long-zone color.
				Draw.Rectangle(this, "BullZone"+sZoneTag, false, CurrentBar-nZoneStartBar,LongZoneHigh[0],0,LongZoneLow[0], Brushes.Transparent, pLongEntryColor, opacity);
	
	
				if (bDisplayPlotText) // Show Plot Text
				{
			// Target capture and Z Range reversal location with text prompts:	
				Draw.Text(this, "Target 2", false, "	-> Target 2",0,LongTarget2[0], 0, pLongTarget2, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 1);
				Draw.Text(this, "Target 1", false, "	-> Target 1",0,LongTarget1[0], 0, pLongTarget1, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 30);	
			// Enter Long and Enter Short line:
				Draw.Text(this, "ShortLineTop", false, "	-> Enter Short/Long",0,ShortLineTop[0],0, pShortEntry, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 1);
			// Bearish short entry area above pivot point
				Draw.Text(this, "BearishReversalZoneL", false, "	-> Short Entry",0,(ShortZoneLow[0] + ShortZoneHigh[0])/2, 0, pShortEntryColor, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 1);
			// Bullish reversal area under pivot point
				Draw.Text(this, "BullishReversalZoneL", false, "	->  Long Entry",0,(LongZoneHigh[0] + LongZoneLow[0])/2,0, pLongEntryColor, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 1);
			// Enter Short and Enter Long line:
				Draw.Text(this, "LongLineTop", false, "	-> Enter Long/Short",0,LongLineTop[0],0, pLongEntry, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 1);
			// targets 1 and 2:	
				Draw.Text(this, "Target -1", false, "	-> Target -1",0,ShortTarget1[0], 0, pShortTarget1, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 1);
				Draw.Text(this, "Target -2", false, "	-> Target -2",0,ShortTarget2[0], 0, pShortTarget2, myFont, System.Windows.TextAlignment.Justify, Brushes.Transparent,null, 1);
				}
			}
		}

		#region Properties
		/// <summary>
		/// The plot series are hidden from the property grid and excluded from saved settings. Each
		/// one reads the Values slot fixed by the AddPlot order in Configure.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LongTarget2
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LongTarget1
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> ShortLineTop
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> ShortZoneLow
		{
			get { return Values[3]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> ShortZoneHigh
		{
			get { return Values[4]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LongZoneHigh
		{
			get { return Values[5]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LongZoneLow
		{
			get { return Values[6]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LongLineTop
		{
			get { return Values[7]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> ShortTarget1
		{
			get { return Values[8]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> ShortTarget2
		{
			get { return Values[9]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> TopCentralPivot
		{
			get { return Values[10]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> BottomCentralPivot
		{
			get { return Values[11]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CentralPivotRange
		{
			get { return Values[12]; }
		}

		/// <summary>
		/// Controls every text label. The plots, rectangles and central pivot values are drawn
		/// whether this is on or off.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name="Display Text", GroupName="Text", Order=1)]
		public bool DisplayPlotText
		{
			get { return bDisplayPlotText; }
			set { bDisplayPlotText = value; }
		}

		/// <summary>
		/// A Brush is excluded from XML saving, so the hidden string property that follows stores
		/// and restores it. Each brush property in this region has such a pair.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Short Entry/Long Entry Color", GroupName="Long Targets", Order=1)]
		public Brush bShortEntry
		{
			get { return pShortEntry; }
			set { pShortEntry = value; }
		}

		/// <summary>
		/// Converts the brush to text when settings are saved and rebuilds it when they are loaded.
		/// It writes the same field the visible property uses.
		/// </summary>
		[Browsable(false)]
		public string pShortEntrySerialize
		{
			get { return Serialize.BrushToString(pShortEntry); }
			set { pShortEntry = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Entry/Long Entry Line Style", GroupName="Long Targets", Order=2)]
		public DashStyleHelper ShortEntryLineStyle
		{
			get { return eShortEntryLineStyle; }
			set { eShortEntryLineStyle = value; }
		}

		[Display(Name="Short Entry/Long Entry Line Width", Order=3, GroupName="Long Targets")]
		public int ShortEntryColorLineWidth
		{
			get { return nShortEntryColorLineWidth; }
			// Any width below 1 is raised to 1. For example, 0 or -3 becomes 1.
			set { nShortEntryColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Entry/Long Entry Plot Style", GroupName="Long Targets", Order=4)]
		public PlotStyle ShortEntryLinePlot
		{
			get { return eShortEntryLinePlot; }
			set { eShortEntryLinePlot = value; }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Long Target 1 Color", GroupName="Long Targets", Order=5)]
		public Brush bLongTarget1
		{
			get { return pLongTarget1; }
			set { pLongTarget1 = value; }
		}

		[Browsable(false)]
		public string pLongTarget1Serialize
		{
			get { return Serialize.BrushToString(pLongTarget1); }
			set { pLongTarget1 = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Long Target 1 Line Style", GroupName="Long Targets", Order=6)]
		public DashStyleHelper LongTarget1LineStyle
		{
			get { return eLongTarget1LineStyle; }
			set { eLongTarget1LineStyle = value; }
		}

		[Display(Name="Long Target 1 Line Width", Order=7, GroupName="Long Targets")]
		public int LongTarget1ColorLineWidth
		{
			get { return nLongTarget1ColorLineWidth; }
			set { nLongTarget1ColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Long Target 1 Plot Style", GroupName="Long Targets", Order=8)]
		public PlotStyle LongTarget1LinePlot
		{
			get { return eLongTarget1LinePlot; }
			set { eLongTarget1LinePlot = value; }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Long Target 2 Color", GroupName="Long Targets", Order=9)]
		public Brush bLongTarget2
		{
			get { return pLongTarget2; }
			set { pLongTarget2 = value; }
		}

		[Browsable(false)]
		public string pLongTarget2Serialize
		{
			get { return Serialize.BrushToString(pLongTarget2); }
			set { pLongTarget2 = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Long Target 2 Line Style", GroupName="Long Targets", Order=10)]
		public DashStyleHelper LongTarget2LineStyle
		{
			get { return eLongTarget2LineStyle; }
			set { eLongTarget2LineStyle = value; }
		}

		[Display(Name="Long Target 2 Line Width", Order=11, GroupName="Long Targets")]
		public int LongTarget2ColorLineWidth
		{
			get { return nLongTarget2ColorLineWidth; }
			set { nLongTarget2ColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Long Target 2 Plot Style", GroupName="Long Targets", Order=11)]
		public PlotStyle LongTarget2LinePlot
		{
			get { return eLongTarget2LinePlot; }
			set { eLongTarget2LinePlot = value; }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Long Entry Color", GroupName="Long Targets", Order=12)]
		public Brush bLongEntryColor
		{
			get { return pLongEntryColor; }
			set { pLongEntryColor = value; }
		}

		[Browsable(false)]
		public string pLongEntryColorSerialize
		{
			get { return Serialize.BrushToString(pLongEntryColor); }
			set { pLongEntryColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Values are clamped into 0–100. For example, 150 becomes 100 and -5 becomes 0.
		/// </summary>
		[Display(Description="Opacity (0 - 100);", GroupName="Long Targets", Order=13)]
		public int Opacity
		{
			get { return opacity; }
			set
			{
				opacity = Math.Max(0, value);
				opacity = Math.Min(100, opacity);
			}
		}

		/// <summary>
		/// This brush colors the LongLineTop plot at s4 and its label.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Long Entry/Short Entry Color", GroupName="Short Targets", Order=1)]
		public Brush bLongEntry
		{
			get { return pLongEntry; }
			set { pLongEntry = value; }
		}

		[Browsable(false)]
		public string pLongEntrySerialize
		{
			get { return Serialize.BrushToString(pLongEntry); }
			set { pLongEntry = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Entry/Long Entry Line Style", GroupName="Short Targets", Order=2)]
		public DashStyleHelper LongEntryLineStyle
		{
			get { return eLongEntryLineStyle; }
			set { eLongEntryLineStyle = value; }
		}

		[Display(Name="Short Entry/Long Entry Line Width", Order=3, GroupName="Short Targets")]
		public int LongEntryColorLineWidth
		{
			get { return nLongEntryColorLineWidth; }
			set { nLongEntryColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Entry/Long Entry Plot Style", GroupName="Short Targets", Order=4)]
		public PlotStyle LongEntryLinePlot
		{
			get { return eLongEntryLinePlot; }
			set { eLongEntryLinePlot = value; }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Short Target 1 Color", GroupName="Short Targets", Order=5)]
		public Brush bShortTarget1
		{
			get { return pShortTarget1; }
			set { pShortTarget1 = value; }
		}

		[Browsable(false)]
		public string pShortTarget1Serialize
		{
			get { return Serialize.BrushToString(pShortTarget1); }
			set { pShortTarget1 = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Target 1 Line Style", GroupName="Short Targets", Order=6)]
		public DashStyleHelper ShortTarget1LineStyle
		{
			get { return eShortTarget1LineStyle; }
			set { eShortTarget1LineStyle = value; }
		}

		[Display(Name="Short Target 1 Line Width", Order=7, GroupName="Short Targets")]
		public int ShortTarget1ColorLineWidth
		{
			get { return nShortTarget1ColorLineWidth; }
			set { nShortTarget1ColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Target 1 Plot Style", GroupName="Short Targets", Order=8)]
		public PlotStyle ShortTarget1LinePlot
		{
			get { return eShortTarget1LinePlot; }
			set { eShortTarget1LinePlot = value; }
		}

		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Short Target 2 Color", GroupName="Short Targets", Order=9)]
		public Brush bShortTarget2
		{
			get { return pShortTarget2; }
			set { pShortTarget2 = value; }
		}

		[Browsable(false)]
		public string pShortTarget2Serialize
		{
			get { return Serialize.BrushToString(pShortTarget2); }
			set { pShortTarget2 = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Target 2 Line Style", GroupName="Short Targets", Order=10)]
		public DashStyleHelper ShortTarget2LineStyle
		{
			get { return eShortTarget2LineStyle; }
			set { eShortTarget2LineStyle = value; }
		}

		[Display(Name="Short Target 2 Line Width", Order=11, GroupName="Short Targets")]
		public int ShortTarget2ColorLineWidth
		{
			get { return nShortTarget2ColorLineWidth; }
			set { nShortTarget2ColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Short Target 2 Plot Style", GroupName="Short Targets", Order=11)]
		public PlotStyle ShortTarget2LinePlot
		{
			get { return eShortTarget2LinePlot; }
			set { eShortTarget2LinePlot = value; }
		}

		/// <summary>
		/// This brush colors both short-zone plots, the bear rectangle and the Short Entry label.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Long Entry Color", GroupName="Short Targets", Order=12)]
		public Brush bShortEntryColor
		{
			get { return pShortEntryColor; }
			set { pShortEntryColor = value; }
		}

		[Browsable(false)]
		public string pShortEntryColorSerialize
		{
			get { return Serialize.BrushToString(pShortEntryColor); }
			set { pShortEntryColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Used only for the CentralPivotRange plot. Its text label is always magenta.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Central Pivot", GroupName="Pivot", Order=1)]
		public Brush bCentralPivotRange
		{
			get { return pCentralPivotRange; }
			set { pCentralPivotRange = value; }
		}

		[Browsable(false)]
		public string pCentralPivotRangeSerialize
		{
			get { return Serialize.BrushToString(pCentralPivotRange); }
			set { pCentralPivotRange = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Central Pivot", GroupName="Pivot", Order=2)]
		public DashStyleHelper CentralPivotRangeLineStyle
		{
			get { return eCentralPivotRangeLineStyle; }
			set { eCentralPivotRangeLineStyle = value; }
		}

		[Display(Name="Central Pivot", Order=3, GroupName="Pivot")]
		public int CentralPivotRangeColorLineWidth
		{
			get { return nCentralPivotRangeColorLineWidth; }
			set { nCentralPivotRangeColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Central Pivot", GroupName="Pivot", Order=4)]
		public PlotStyle CentralPivotRangeLinePlot
		{
			get { return eCentralPivotRangeLinePlot; }
			set { eCentralPivotRangeLinePlot = value; }
		}

		/// <summary>
		/// Used for both the top and bottom central pivot plots. Their labels are always dodger
		/// blue.
		/// </summary>
		[XmlIgnore]
		[Display(ResourceType = typeof(Custom.Resource), Name="Top/Bottom Pivot", GroupName="Pivot", Order=1)]
		public Brush bTopBottomPivot
		{
			get { return pTopBottomPivot; }
			set { pTopBottomPivot = value; }
		}

		[Browsable(false)]
		public string pTopBottomPivotSerialize
		{
			get { return Serialize.BrushToString(pTopBottomPivot); }
			set { pTopBottomPivot = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Top/Bottom Pivot", GroupName="Pivot", Order=2)]
		public DashStyleHelper TopBottomPivotLineStyle
		{
			get { return eTopBottomPivotLineStyle; }
			set { eTopBottomPivotLineStyle = value; }
		}

		[Display(Name="Top/Bottom Pivot", Order=3, GroupName="Pivot")]
		public int TopBottomPivotColorLineWidth
		{
			get { return nTopBottomPivotColorLineWidth; }
			set { nTopBottomPivotColorLineWidth = Math.Max(1, value);}
		}

		[Display(ResourceType = typeof(Custom.Resource), Name="Top/Bottom Pivot", GroupName="Pivot", Order=4)]
		public PlotStyle TopBottomPivotLinePlot
		{
			get { return eTopBottomPivotLinePlot; }
			set { eTopBottomPivotLinePlot = value; }
		}

		/// <summary>
		/// Negative input becomes 0. At 0, r3, r4, s3 and s4 all equal the prior close, both zones
		/// have zero height, and r5 and s5 collapse onto them.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name="Forgivness Value", GroupName="Calculations", Order=3)]
		public double ForgivnessValue
		{
			get { return dForgivnessValue; }
			set { dForgivnessValue = Math.Max(0, value); }
		}

		/// <summary>
		/// Negative input becomes 0, which puts r5 on r4 and s5 on s4.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name="Target Value", GroupName="Calculations", Order=3)]
		public double Target1Value
		{
			get { return dTarget1Value; }
			set { dTarget1Value = Math.Max(0, value); }
		}

		/// <summary>
		/// Read on every bar in OnBarUpdate. Turning it off stops setting the three central pivot
		/// plots and their labels, but labels already drawn are not removed.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name="Central Pivot Range", GroupName="Central Pivot", Order=3)]
		public bool ShowCPR
		{ get; set; }
		#endregion

	}
}
