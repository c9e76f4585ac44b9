/*
 * Unit tests drive ObvoLin the way the host does. Configure applies the defaults, then the given
 * settings, then the Configure state. AddDay and RunTwoDays feed hourly bars so that PriorDayOHLC
 * has a finished first day to read. Level assertions read series by bars ago on the last bar, and
 * drawings are looked up in DrawObjects by tag. The remaining tests check the plots Configure
 * builds, the clamping done by setters and an XmlSerializer round trip of a colour.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
using Xunit;

namespace ObvoLinTests
{
	public class ObvoLinTests
	{
		/// <summary>
		/// ObvoLin as the host joins it: defaults, then the settings, then Configure.
		/// </summary>
		private static ObvoLin Configure(Action<ObvoLin> settings)
		{
			ObvoLin indicator = new ObvoLin();
			indicator.SetState(State.SetDefaults);
			settings(indicator);
			indicator.SetState(State.Configure);
			return indicator;
		}

		/// <summary>
		/// Hands the indicator one day of hourly bars: the high comes on the second bar, the low on
		/// the third and the close on the last.
		/// </summary>
		private static void AddDay(ObvoLin indicator, int day, int bars, double high, double low, double close)
		{
			// With four or more bars the day's high, low and close are exactly the arguments,
			// because every other price sits at the middle; with 110 and 100 those prices are 105.
			double middle = (high + low) / 2;
			for (int bar = 0; bar < bars; bar++)
				indicator.AddBar(new DateTime(2026, 1, 5 + day, 9 + bar, 0, 0), middle, bar == 1 ? high : middle, bar == 2 ? low : middle, bar == bars - 1 ? close : middle);
		}

		/// <summary>
		/// A first day of bars 0 to 7 with high 110, low 100 and the given close, then bars 8 to 11
		/// of the next day.
		/// </summary>
		private static ObvoLin RunTwoDays(ObvoLin indicator, double firstClose)
		{
			// Bars 0 to 7 fall on the first day and bars 8 to 11 on the second, so the levels on
			// the second day come from high 110, low 100 and firstClose.
			AddDay(indicator, 0, 8, 110, 100, firstClose);
			AddDay(indicator, 1, 4, 120, 90, 100);
			return indicator;
		}

		private static Text Label(ObvoLin indicator, string tag)
		{
			return indicator.DrawObjects.OfType<Text>().Single(drawing => drawing.Tag == tag);
		}

		[Fact]
		public void LevelsComeFromThePriorDayFromBarTen()
		{
			// The last bar is 11, so [0] reads bar 11 and [1] reads bar 10, while [2] is bar 9 and
			// must hold no value.
			ObvoLin indicator = RunTwoDays(Configure(settings => { }), 105);

			Series<double>[] levels = { indicator.LongTarget2, indicator.LongTarget1, indicator.ShortLineTop, indicator.ShortZoneLow, indicator.ShortZoneHigh, indicator.LongZoneHigh, indicator.LongZoneLow, indicator.LongLineTop, indicator.ShortTarget1, indicator.ShortTarget2 };
			// These are in the same order as levels, for a prior high of 110, low of 100 and close
			// of 105.
			double[] expected = { 115.5, 113.712, 110.5, 107.75, 109.125, 102.25, 100.875, 99.5, 96.288, 94.5 };
			for (int level = 0; level < levels.Length; level++)
			{
				// Nine decimal places absorb floating-point rounding in the computed levels.
				Assert.Equal(expected[level], levels[level][0], 9);
				Assert.Equal(expected[level], levels[level][1], 9);
				Assert.False(levels[level].IsValidDataPoint(2));
			}
		}

		[Fact]
		public void CentralPivotIsShownOnlyWithShowCPR()
		{
			ObvoLin shown = RunTwoDays(Configure(settings => { }), 108);
			ObvoLin hidden = RunTwoDays(Configure(settings => settings.ShowCPR = false), 108);

			// With prior high 110, low 100 and close 108, 106 equals (110 + 100 + 108) / 3, 105
			// equals (110 + 100) / 2 and 107 equals 2 × 106 − 105.
			Assert.Equal(107, shown.TopCentralPivot[0], 9);
			Assert.Equal(105, shown.BottomCentralPivot[0], 9);
			Assert.Equal(106, shown.CentralPivotRange[0], 9);
			Assert.Equal(shown.TopCentralPivot[0], Label(shown, "D TopCentralPivot").Y);
			Assert.Equal(shown.BottomCentralPivot[0], Label(shown, "D BottomCentralPivot").Y);
			Assert.Equal(shown.CentralPivotRange[0], Label(shown, "D CentralPivotRange").Y);

			Assert.False(hidden.TopCentralPivot.IsValidDataPoint(0));
			Assert.False(hidden.BottomCentralPivot.IsValidDataPoint(0));
			Assert.False(hidden.CentralPivotRange.IsValidDataPoint(0));
			// The central-pivot labels carry tags that begin with "D ", so none of them may exist
			// here.
			Assert.DoesNotContain(hidden.DrawObjects, drawing => drawing.Tag.StartsWith("D "));
		}

		[Fact]
		public void ZonesStretchWhileTheLevelsHoldAndStartAgainWithTheNextDay()
		{
			ObvoLin indicator = Configure(settings => settings.Opacity = 40);
			AddDay(indicator, 0, 8, 110, 100, 105);
			// Day one covers bars 8 to 13 and day two covers bars 14 and 15, which gives two sets
			// of levels to draw zones for.
			AddDay(indicator, 1, 6, 120, 90, 100);
			AddDay(indicator, 2, 2, 115, 95, 110);

			// DrawObjects keeps the order of first placement, because Place appends a drawing only
			// when its tag is new.
			Rectangle[] zones = indicator.DrawObjects.OfType<Rectangle>().ToArray();
			Assert.Equal(new[] { "BearZone11", "BullZone11", "BearZone14", "BullZone14" }, zones.Select(zone => zone.Tag));
			// The first pair starts at bar 10, and each redraw under the same tag moved its end,
			// up to bar 13, the last bar of day one; the next pair starts at 13 and reaches 15.
			Assert.Equal(new[] { 10, 10, 13, 13 }, zones.Select(zone => zone.StartBar));
			Assert.Equal(new[] { 13, 13, 15, 15 }, zones.Select(zone => zone.EndBar));
			// These values match ShortZoneHigh and ShortZoneLow for 110, 100 and 105 in
			// LevelsComeFromThePriorDayFromBarTen.
			Assert.Equal(109.125, zones[0].StartY, 9);
			Assert.Equal(107.75, zones[0].EndY, 9);
			Assert.Equal(102.25, zones[1].StartY, 9);
			Assert.Equal(100.875, zones[1].EndY, 9);
			Assert.Equal(indicator.ShortZoneHigh[0], zones[2].StartY);
			Assert.Equal(indicator.LongZoneLow[0], zones[3].EndY);
			// Assert.Same checks that the zone uses the same brush instance, not merely an equal
			// colour.
			Assert.Same(indicator.bShortEntryColor, zones[0].AreaBrush);
			Assert.Same(indicator.bLongEntryColor, zones[1].AreaBrush);
			Assert.All(zones, zone => Assert.Equal(40, zone.AreaOpacity));
		}

		[Fact]
		public void LabelsStandAtTheirLevelsOnlyWithDisplayPlotText()
		{
			ObvoLin silent = RunTwoDays(Configure(settings => settings.DisplayPlotText = false), 105);
			ObvoLin labelled = RunTwoDays(Configure(settings => { }), 105);

			Assert.Empty(silent.DrawObjects.OfType<Text>());
			// Each reversal-zone label stands midway in its zone: 108.4375 is (109.125 + 107.75) /
			// 2 and 101.5625 is (102.25 + 100.875) / 2.
			Dictionary<string, double> levels = new Dictionary<string, double>
			{
				{ "Target 2", 115.5 },
				{ "Target 1", 113.712 },
				{ "ShortLineTop", 110.5 },
				{ "BearishReversalZoneL", 108.4375 },
				{ "BullishReversalZoneL", 101.5625 },
				{ "LongLineTop", 99.5 },
				{ "Target -1", 96.288 },
				{ "Target -2", 94.5 }
			};
			foreach (KeyValuePair<string, double> level in levels)
			{
				Assert.Equal(level.Value, Label(labelled, level.Key).Y, 9);
				// A label's bar number equals CurrentBar, so each label was drawn at 0 bars ago,
				// on the last bar.
				Assert.Equal(labelled.CurrentBar, Label(labelled, level.Key).BarNumber);
			}
		}

		[Fact]
		public void ConfigureMakesThePlotsFromTheSettings()
		{
			ObvoLin indicator = Configure(settings =>
			{
				settings.bShortEntry				= Brushes.Magenta;
				settings.ShortEntryLineStyle		= DashStyleHelper.Dash;
				settings.ShortEntryLinePlot			= PlotStyle.Hash;
				settings.LongTarget2ColorLineWidth	= 2;
				settings.LongTarget1ColorLineWidth	= 3;
				settings.ShortEntryColorLineWidth	= 4;
				settings.LongEntryColorLineWidth	= 5;
				settings.ShortTarget1ColorLineWidth	= 6;
				settings.ShortTarget2ColorLineWidth	= 7;
				settings.TopBottomPivotColorLineWidth	= 8;
				settings.CentralPivotRangeColorLineWidth	= 9;
			});

			Assert.Equal(new[] { "LongTarget2", "LongTarget1", "ShortLineTop", "ShortZoneLow", "ShortZoneHigh", "LongZoneHigh", "LongZoneLow", "LongLineTop", "ShortTarget1", "ShortTarget2", "TopCentralPivot", "BottomCentralPivot", "CentralPivotRange" }, indicator.Plots.Select(plot => plot.Name));
			// There is one series in Values per plot, in the same order, so a plot index also
			// indexes its series.
			Assert.Equal(13, indicator.Values.Count);
			Assert.Equal(new[] { indicator.bLongTarget2, indicator.bLongTarget1, Brushes.Magenta, indicator.bShortEntryColor, indicator.bShortEntryColor, indicator.bLongEntryColor, indicator.bLongEntryColor, indicator.bLongEntry, indicator.bShortTarget1, indicator.bShortTarget2, indicator.bTopBottomPivot, indicator.bTopBottomPivot, indicator.bCentralPivotRange }, indicator.Plots.Select(plot => plot.Stroke.Brush));
			// The four zone plots at indices 3 to 6 take no width setting and stay at 1.
			Assert.Equal(new[] { 2, 3, 4, 1, 1, 1, 1, 5, 6, 7, 8, 8, 9 }, indicator.Plots.Select(plot => plot.Stroke.Width));
			// ShortEntryLineStyle dashes only plot 2, ShortLineTop; the zone plots that share its
			// colour keep a solid line.
			Assert.Equal(new[] { 2 }, Enumerable.Range(0, 13).Where(plot => indicator.Plots[plot].Stroke.DashStyleHelper == DashStyleHelper.Dash));
			Assert.Equal(PlotStyle.Hash, indicator.Plots[2].PlotStyle);
			Assert.Equal(PlotStyle.Bar, indicator.Plots[3].PlotStyle);
		}

		[Fact]
		public void SettingsAreHeldInTheirBounds()
		{
			// No SetState is called, because the setters clamp even on a bare object.
			ObvoLin indicator = new ObvoLin();
			// Reflection picks up every public property whose name ends in LineWidth, so any width
			// setting added later is checked too.
			foreach (PropertyInfo width in typeof(ObvoLin).GetProperties().Where(property => property.Name.EndsWith("LineWidth")))
			{
				// Setting 0 reads back as 1, so widths have a floor of 1.
				width.SetValue(indicator, 0);
				Assert.Equal(1, width.GetValue(indicator));
			}
			// Opacity is clamped at both ends, to the range 0 to 100.
			indicator.Opacity = 150;
			Assert.Equal(100, indicator.Opacity);
			indicator.Opacity = -5;
			Assert.Equal(0, indicator.Opacity);
			indicator.ForgivnessValue = -1;
			Assert.Equal(0, indicator.ForgivnessValue);
			indicator.Target1Value = -1;
			Assert.Equal(0, indicator.Target1Value);
		}

		[Fact]
		public void SavedSettingsKeepTheirColours()
		{
			ObvoLin saved = new ObvoLin();
			saved.SetState(State.SetDefaults);
			saved.bShortEntry = new Brush(0xFF123456);

			// The object goes through XmlSerializer and back, as a saved workspace would; the
			// runtime members marked [XmlIgnore] stay out of the XML.
			XmlSerializer serializer = new XmlSerializer(typeof(ObvoLin));
			StringWriter workspace = new StringWriter();
			serializer.Serialize(workspace, saved);
			ObvoLin loaded = (ObvoLin)serializer.Deserialize(new StringReader(workspace.ToString()));

			// Only the ARGB value is compared, since the loaded brush is a different object.
			Assert.Equal(0xFF123456u, loaded.bShortEntry.Argb);
		}
	}
}
