// Stand-in for the platform's script base: states, series, the Indicator base class and the
// prior-day indicator that ObvoLin reads. The host program is not rebuilt: the bars are plain
// lists, and AddBar is the host's one call that hands an indicator a finished bar.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;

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

	/// <summary>
	/// One value a bar, read and written by bars ago: [0] is the owner's current bar. A bar that
	/// was never set reads the default value.
	/// </summary>
	public class Series<T>
	{
		private readonly Indicator owner;
		private readonly Dictionary<int, T> values = new Dictionary<int, T>();

		public Series(Indicator owner)
		{
			this.owner = owner;
		}

		public T this[int barsAgo]
		{
			get { return values.GetValueOrDefault(owner.CurrentBar - barsAgo); }
			set { values[owner.CurrentBar - barsAgo] = value; }
		}

		public bool IsValidDataPoint(int barsAgo)
		{
			return values.ContainsKey(owner.CurrentBar - barsAgo);
		}
	}
}

namespace NinjaTrader.NinjaScript.Indicators
{
	public class Indicator
	{
		private PriorDayOHLC priorDayOHLC;

		public Indicator()
		{
			CurrentBar	= -1;
			Values		= new List<Series<double>>();
			Plots		= new List<Plot>();
			DrawObjects	= new List<DrawingTool>();
			Time		= new List<DateTime>();
			Open		= new List<double>();
			High		= new List<double>();
			Low			= new List<double>();
			Close		= new List<double>();
		}

		public string Name { get; set; }

		public string Description { get; set; }

		public Calculate Calculate { get; set; }

		public bool IsOverlay { get; set; }

		public bool DisplayInDataBox { get; set; }

		public bool DrawOnPricePanel { get; set; }

		public bool PaintPriceMarkers { get; set; }

		public ScaleJustification ScaleJustification { get; set; }

		public bool IsSuspendedWhileInactive { get; set; }

		public bool ArePlotsConfigurable { get; set; }

		public bool IsAutoScale { get; set; }

		[XmlIgnore]
		public State State { get; private set; }

		/// <summary>
		/// The number of the bar being updated, counted from 0; -1 before the first bar.
		/// </summary>
		[XmlIgnore]
		public int CurrentBar { get; private set; }

		[XmlIgnore]
		public List<Series<double>> Values { get; private set; }

		[XmlIgnore]
		public List<Plot> Plots { get; private set; }

		[XmlIgnore]
		public List<DrawingTool> DrawObjects { get; private set; }

		/// <summary>
		/// The bars, indexed by bar number.
		/// </summary>
		[XmlIgnore]
		public List<DateTime> Time { get; private set; }

		[XmlIgnore]
		public List<double> Open { get; private set; }

		[XmlIgnore]
		public List<double> High { get; private set; }

		[XmlIgnore]
		public List<double> Low { get; private set; }

		[XmlIgnore]
		public List<double> Close { get; private set; }

		public void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		/// <summary>
		/// The host's call for a finished bar: adds it and runs OnBarUpdate once for it.
		/// </summary>
		public void AddBar(DateTime time, double open, double high, double low, double close)
		{
			Time.Add(time);
			Open.Add(open);
			High.Add(high);
			Low.Add(low);
			Close.Add(close);
			UpdateBar(Time.Count - 1);
		}

		/// <summary>
		/// This indicator's one PriorDayOHLC, on the same bars, brought up to the current bar.
		/// </summary>
		public PriorDayOHLC PriorDayOHLC()
		{
			if (priorDayOHLC == null)
				priorDayOHLC = new PriorDayOHLC { Time = Time, Open = Open, High = High, Low = Low, Close = Close };
			while (priorDayOHLC.CurrentBar < CurrentBar)
				priorDayOHLC.UpdateBar(priorDayOHLC.CurrentBar + 1);
			return priorDayOHLC;
		}

		protected void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Values.Add(new Series<double>(this));
			Plots.Add(new Plot(name, stroke, plotStyle));
		}

		protected virtual void OnStateChange()
		{
		}

		protected virtual void OnBarUpdate()
		{
		}

		private void UpdateBar(int bar)
		{
			CurrentBar = bar;
			OnBarUpdate();
		}
	}

	/// <summary>
	/// At each bar, the open, high, low and close of the previous trading day, a day being the
	/// calendar date of a bar's time. Unset through the first day.
	/// </summary>
	public class PriorDayOHLC : Indicator
	{
		private double dayOpen;
		private double dayHigh;
		private double dayLow;
		private double priorOpen;
		private double priorHigh;
		private double priorLow;
		private double priorClose;
		private bool hasPriorDay;

		public PriorDayOHLC()
		{
			PriorOpen	= new Series<double>(this);
			PriorHigh	= new Series<double>(this);
			PriorLow	= new Series<double>(this);
			PriorClose	= new Series<double>(this);
		}

		[XmlIgnore]
		public Series<double> PriorOpen { get; private set; }

		[XmlIgnore]
		public Series<double> PriorHigh { get; private set; }

		[XmlIgnore]
		public Series<double> PriorLow { get; private set; }

		[XmlIgnore]
		public Series<double> PriorClose { get; private set; }

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0 || Time[CurrentBar].Date != Time[CurrentBar - 1].Date)
			{
				// A new day: the day that has just ended becomes the prior day.
				if (CurrentBar > 0)
				{
					priorOpen	= dayOpen;
					priorHigh	= dayHigh;
					priorLow	= dayLow;
					priorClose	= Close[CurrentBar - 1];
					hasPriorDay	= true;
				}
				dayOpen	= Open[CurrentBar];
				dayHigh	= High[CurrentBar];
				dayLow	= Low[CurrentBar];
			}
			dayHigh	= Math.Max(dayHigh, High[CurrentBar]);
			dayLow	= Math.Min(dayLow, Low[CurrentBar]);

			if (hasPriorDay)
			{
				PriorOpen[0]	= priorOpen;
				PriorHigh[0]	= priorHigh;
				PriorLow[0]		= priorLow;
				PriorClose[0]	= priorClose;
			}
		}
	}
}
