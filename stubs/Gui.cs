// Stand-in for the platform's user-interface types that ObvoLin names: property-grid attributes,
// brush serialization, strokes, plot and line styles, fonts and the display-name resources.
// Nothing is drawn here.
using System;
using System.Globalization;
using System.Windows.Media;

namespace NinjaTrader.Gui
{
	/// <summary>
	/// Where a property-grid group stands among the others; a class carries one per group.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		public CategoryOrderAttribute(string category, int order)
		{
			Category	= category;
			Order		= order;
		}

		public string Category { get; private set; }

		public int Order { get; private set; }
	}

	public enum DashStyleHelper
	{
		Solid,
		Dash
	}

	public enum PlotStyle
	{
		Bar,
		Hash
	}

	/// <summary>
	/// Turns a brush into text and back, as "#AARRGGBB", so that a colour can be saved.
	/// </summary>
	public static class Serialize
	{
		public static string BrushToString(Brush brush)
		{
			return "#" + brush.Argb.ToString("X8", CultureInfo.InvariantCulture);
		}

		public static Brush StringToBrush(string text)
		{
			return new Brush(uint.Parse(text.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
		}
	}

	public class Stroke
	{
		public Stroke(Brush brush, DashStyleHelper dashStyleHelper, int width)
		{
			Brush			= brush;
			DashStyleHelper	= dashStyleHelper;
			Width			= width;
		}

		public Brush Brush { get; private set; }

		public DashStyleHelper DashStyleHelper { get; private set; }

		public int Width { get; private set; }
	}

	/// <summary>
	/// One plot of an indicator, as AddPlot makes it.
	/// </summary>
	public class Plot
	{
		public Plot(string name, Stroke stroke, PlotStyle plotStyle)
		{
			Name		= name;
			Stroke		= stroke;
			PlotStyle	= plotStyle;
		}

		public string Name { get; private set; }

		public Stroke Stroke { get; private set; }

		public PlotStyle PlotStyle { get; private set; }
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
			Family	= family;
			Size	= size;
		}

		public string Family { get; private set; }

		public double Size { get; private set; }

		public bool Bold { get; set; }
	}
}

namespace NinjaTrader.Core
{
	public static class Globals
	{
		public static readonly DateTime MinDate = DateTime.MinValue;
	}
}

namespace NinjaTrader.Custom
{
	/// <summary>
	/// Holds no translated display names: the names in the Display attributes are used as written.
	/// </summary>
	public class Resource
	{
	}
}
