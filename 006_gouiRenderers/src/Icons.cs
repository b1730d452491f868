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

namespace go.ui {

	/// <summary>Small glyphs drawn in code, created once.</summary>
	internal static class Glyphs {
		/// <summary>Downward triangle, light grey, w by h.</summary>
		internal static Bitmap Arrow (int w, int h) {
			Bitmap b = new Bitmap(w, h);
			for (int y = 0; y < h; y++)
				for (int x = y; x < w - y; x++)
					b.SetPixel(x, y, ForeColors.standardLighest_text);
			return b;
		}
	}
}

namespace fxgpui.Icons {

	public static class ComboBoxIcons {
		public static Bitmap control_arrow_down { get; } = go.ui.Glyphs.Arrow(7, 4);
	}
}

namespace DarkUI {

	public static class MenuIcons {
		/// <summary>Toolbar grip: a column of 2x2 dots.</summary>
		public static Bitmap grip { get; } = MakeGrip();

		static Bitmap MakeGrip () {
			Bitmap b = new Bitmap(4, 22);
			for (int y = 3; y < 20; y += 4)
				for (int i = 0; i < 4; i++)
					b.SetPixel(1 + i % 2, y + i / 2, Color.Black);
			return b;
		}
	}

	public static class DropdownIcons {
		public static Bitmap small_arrow { get; } = go.ui.Glyphs.Arrow(5, 3);
	}
}
