// Does the host's part for ObvoLin: reads finished bars from a CSV file, applies Property=Value
// settings, hands the bars to the indicator one by one and prints what the chart would show.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;

namespace ObvoLinExample
{
	public static class Program
	{
		/// <summary>
		/// Parsing and printing with the invariant culture keeps '.' as the decimal point on any
		/// machine, so the CSV and the output read the same everywhere.
		/// </summary>
		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		public static int Main(string[] args)
		{
			// Exit code 2 means no bars file was given; exit code 1 below means a bad setting.
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- BARS.csv [Property=Value ...]");
				return 2;
			}

			ObvoLin indicator = new ObvoLin();
			// Settings go in after SetDefaults and before Configure, because SetDefaults would
			// overwrite them and Configure builds the plots from them.
			indicator.SetState(State.SetDefaults);
			foreach (string setting in args.Skip(1))
			{
				// Splitting into at most two parts keeps any later '=' in the value, so "A=b=c"
				// sets A to "b=c".
				string[] pair = setting.Split('=', 2);
				PropertyDescriptor property = TypeDescriptor.GetProperties(indicator)[pair[0]];
				// A setting without '=' also ends here, even when its name is a property.
				if (property == null || pair.Length < 2)
				{
					Console.Error.WriteLine(pair[0] + " is no property of ObvoLin (settings are Property=Value)");
					return 1;
				}
				// The property's own type converter turns the text into a value, using the
				// invariant culture.
				property.SetValue(indicator, property.Converter.ConvertFromInvariantString(pair[1]));
			}
			indicator.SetState(State.Configure);

			Console.WriteLine("plots: name, colour, dash style, width, plot style");
			foreach (Plot plot in indicator.Plots)
				Console.WriteLine(string.Join(", ", plot.Name, Colour(plot.Stroke.Brush), plot.Stroke.DashStyleHelper, plot.Stroke.Width, plot.PlotStyle));

			Console.WriteLine();
			Console.WriteLine("time," + string.Join(",", indicator.Plots.Select(plot => plot.Name)));
			// Skip(1) drops the header row; every other row holds time, open, high, low and close,
			// in that order.
			foreach (string line in File.ReadLines(args[0]).Skip(1))
			{
				string[] fields = line.Split(',');
				double[] prices = fields.Skip(1).Select(field => double.Parse(field, Invariant)).ToArray();
				indicator.AddBar(DateTime.Parse(fields[0], Invariant), prices[0], prices[1], prices[2], prices[3]);
				// Each bar prints one column per plot, in plot order, left empty where the
				// indicator set no value on that bar.
				Console.WriteLine(fields[0] + "," + string.Join(",", indicator.Values.Select(series => series.IsValidDataPoint(0) ? Price(series[0]) : "")));
			}

			Console.WriteLine();
			Console.WriteLine("drawings: tag, anchors, text, colours (text or outline, area), opacity");
			// Drawings are listed after the last bar, so each one shows where its final redraw
			// placed it.
			foreach (DrawingTool drawing in indicator.DrawObjects)
			{
				Text text = drawing as Text;
				Rectangle rectangle = drawing as Rectangle;
				// Any drawing that is not a Text is read as a Rectangle.
				string shape = text != null
					? string.Format("bar {0} at {1}, \"{2}\", {3}", text.BarNumber, Price(text.Y), text.DisplayText.Trim(), Colour(text.TextBrush))
					: string.Format("bar {0} at {1} to bar {2} at {3}", rectangle.StartBar, Price(rectangle.StartY), rectangle.EndBar, Price(rectangle.EndY));
				Console.WriteLine(string.Join(", ", drawing.Tag, shape, Colour(drawing.OutlineBrush), Colour(drawing.AreaBrush), drawing.AreaOpacity));
			}
			return 0;
		}

		private static string Colour(Brush brush)
		{
			return brush == null ? "none" : Serialize.BrushToString(brush);
		}

		private static string Price(double price)
		{
			// "0.####" keeps up to four decimals and drops trailing zeros, so 113.712 prints as
			// "113.712" and 100 prints as "100".
			return price.ToString("0.####", Invariant);
		}
	}
}
