// Stand-in for the WPF types that the project's files name: WPF does not run here, and a brush is just its colour.
namespace System.Windows
{
	public enum TextAlignment
	{
		Center
	}
}

namespace System.Windows.Media
{
	/// <summary>
	/// Unlike WPF's abstract Brush, this one is built straight from a colour string.
	/// </summary>
	public class Brush
	{
		public Brush(string color)
		{
			Color = color;
		}

		// The colour as #AARRGGBB.
		public string Color { get; private set; }
	}

	public static class Brushes
	{
		public static readonly Brush Gray = new Brush("#FF808080");
		public static readonly Brush Transparent = new Brush("#00FFFFFF");
		public static readonly Brush White = new Brush("#FFFFFFFF");
	}
}
