// Stand-in for the platform's drawing tools: nothing is rendered. Each call keeps one drawing on
// its owner under its tag, with bars ago turned into bar numbers; a second call with the same tag
// moves that drawing.
using System.Linq;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class DrawingTool
	{
		public string Tag { get; set; }

		public Brush OutlineBrush { get; set; }

		public Brush AreaBrush { get; set; }

		public int AreaOpacity { get; set; }
	}

	public class Text : DrawingTool
	{
		public int BarNumber { get; set; }

		public double Y { get; set; }

		public string DisplayText { get; set; }

		public Brush TextBrush { get; set; }
	}

	public class Rectangle : DrawingTool
	{
		public int StartBar { get; set; }

		public double StartY { get; set; }

		public int EndBar { get; set; }

		public double EndY { get; set; }
	}

	public static class Draw
	{
		public static Text Text(Indicator owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			Text drawing		= Place<Text>(owner, tag, outlineBrush, areaBrush, areaOpacity);
			drawing.BarNumber	= owner.CurrentBar - barsAgo;
			drawing.Y			= y;
			drawing.DisplayText	= text;
			drawing.TextBrush	= textBrush;
			return drawing;
		}

		public static Rectangle Rectangle(Indicator owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, Brush areaBrush, int areaOpacity)
		{
			Rectangle drawing	= Place<Rectangle>(owner, tag, brush, areaBrush, areaOpacity);
			drawing.StartBar	= owner.CurrentBar - startBarsAgo;
			drawing.StartY		= startY;
			drawing.EndBar		= owner.CurrentBar - endBarsAgo;
			drawing.EndY		= endY;
			return drawing;
		}

		/// <summary>
		/// The owner's drawing under this tag, added first when there is none.
		/// </summary>
		private static T Place<T>(Indicator owner, string tag, Brush outlineBrush, Brush areaBrush, int areaOpacity) where T : DrawingTool, new()
		{
			T drawing = owner.DrawObjects.OfType<T>().FirstOrDefault(d => d.Tag == tag);
			if (drawing == null)
			{
				drawing = new T { Tag = tag };
				owner.DrawObjects.Add(drawing);
			}
			drawing.OutlineBrush	= outlineBrush;
			drawing.AreaBrush		= areaBrush;
			drawing.AreaOpacity		= areaOpacity;
			return drawing;
		}
	}
}
