using System.Drawing;

namespace go.ui.Extensions {

	public static class BitmapExtensions {
		/// <summary>Returns a new bitmap of the same shape, every pixel in the given colour with its own alpha.</summary>
		public static Bitmap SetColor (this Bitmap bmp, Color color) {
			Bitmap b = new Bitmap(bmp.Width, bmp.Height);
			for (int x = 0; x < bmp.Width; x++)
				for (int y = 0; y < bmp.Height; y++)
					b.SetPixel(x, y, Color.FromArgb(bmp.GetPixel(x, y).A, color));
			return b;
		}
	}
}

// The renderer's icons: blank placeholders of the right size.
namespace fxgpui.Icons {

	public static class ComboBoxIcons {
		public static Bitmap control_arrow_down { get; } = new Bitmap(7, 4);
	}
}

namespace DarkUI {

	public static class MenuIcons {
		public static Bitmap grip { get; } = new Bitmap(4, 22);
	}

	public static class DropdownIcons {
		public static Bitmap small_arrow { get; } = new Bitmap(5, 3);
	}
}
