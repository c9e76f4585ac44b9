// Stand-in for WPF's brush types, which don't run here: a brush is only its ARGB colour, and the
// colours are those that ObvoLin names, at their standard values.
namespace System.Windows
{
	public enum TextAlignment
	{
		Justify
	}
}

namespace System.Windows.Media
{
	public class Brush
	{
		public Brush(uint argb)
		{
			Argb = argb;
		}

		public uint Argb { get; private set; }
	}

	public static class Brushes
	{
		public static readonly Brush DodgerBlue		= new Brush(0xFF1E90FF);
		public static readonly Brush LimeGreen		= new Brush(0xFF32CD32);
		public static readonly Brush Magenta		= new Brush(0xFFFF00FF);
		public static readonly Brush MediumSeaGreen	= new Brush(0xFF3CB371);
		public static readonly Brush Orange			= new Brush(0xFFFFA500);
		public static readonly Brush Red			= new Brush(0xFFFF0000);
		public static readonly Brush Transparent	= new Brush(0x00FFFFFF);
	}
}
