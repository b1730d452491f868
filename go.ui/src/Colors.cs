/*
 * Fixed RGB colours shared by the dark controls, renderers and forms, so changing one field here
 * recolours every place that reads it. Being static readonly, they are set once when the class is
 * first used and can't be swapped at run time.
 */
using System.Drawing;

namespace go.ui {

	/// <summary>Dark theme background and border colours.</summary>
	public static class BackColors {
		public static readonly Color DarkBackground = Color.FromArgb(43, 43, 43);
		public static readonly Color GreyBackground = Color.FromArgb(60, 63, 65);
		public static readonly Color LightBackground = Color.FromArgb(69, 73, 74);
		public static readonly Color DarkBorder = Color.FromArgb(51, 51, 51);
		public static readonly Color LightBorder = Color.FromArgb(81, 81, 81);
		public static readonly Color LightBlueBorder = Color.FromArgb(86, 97, 114);
		public static readonly Color GreyHighlight = Color.FromArgb(122, 128, 132);
		public static readonly Color GreySelection = Color.FromArgb(92, 92, 92);
		/// <summary>
		/// Fill for selected rows in DarkCombobox and DarkCheckedImageListBox.
		/// </summary>
		public static readonly Color BlueSelection = Color.FromArgb(75, 110, 175);
	}

	/// <summary>Dark theme text colours.</summary>
	public static class ForeColors {
		public static readonly Color standardLighest_text = Color.FromArgb(220, 220, 220);
		public static readonly Color link = Color.FromArgb(104, 151, 187);
	}
}
