/*
 * Holds the app's shared fonts and colors as static fields grouped by use: fonts, backgrounds,
 * borders, text, actions and profit/loss. The fields are public and not readonly, so assigning one
 * changes it for every later reader.
 */
using PelsaTec.Extensions;
using PelsaTec.Helpers;
using PelsaTec.Interop.Strings;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTec.Themes
{
    /// <summary>
    /// App Themes and the colors I use, mostly work for dark mode.
    /// </summary>
    public static class MyAppTheme
    {
        /// <summary>
        /// Each Font is created once, when the class is first used, and shared by all callers. Font
        /// is IDisposable, so disposing one of these would affect every control still using it.
        /// </summary>
        public static class Fonts
        {
            public static Font SegoeUI12 = new Font("Segoe UI", 12F, FontStyle.Bold);
            public static Font SegoeUI975 = new Font("Segoe UI", 9.75f, FontStyle.Regular);
            public static Font SegoeUI975Semi = new Font("Segoe UI Semibold", 9.75f, FontStyle.Regular);
            public static Font SegoeUI9 = new Font("Segoe UI", 9f, FontStyle.Regular);
            public static Font SegoeUI975Italic = new Font("Segoe UI", 9.75f, FontStyle.Italic);

        }

        public static class UI
        {
            public static Color BackgroundLight = Color.White;
            public static Color BackgroundLightSmoke = Color.WhiteSmoke;
            /// <summary>
            /// Same RGB as the body background in MarkdownHelper's dark CSS, which keeps rendered
            /// markdown consistent with dark forms.
            /// </summary>
            public static Color BackgroundDark = Color.FromArgb(60, 63, 65);
            public static Color BackgroundHover = Color.FromArgb(92, 92, 92);
        }

        public static class Borders
        {
            public static Color Red = Color.IndianRed;
            public static Color Green = Color.Green;
            public static Color AI = Color.SaddleBrown;
        }

        public static class Text
        {
            public static Color Normal = Color.FromArgb(204, 204, 204);
            public static Color Shaded = Color.FromArgb(221, 221, 221);
            public static Color Dark = Color.Gray;
            public static Color Black = Color.Black;
            public static Color Hot = Color.FromArgb(255, 140, 0);

            /// <summary>
            /// The darker green here matches MyTheme.Texts.Success, while Success below is a
            /// lighter mint tone.
            /// </summary>
            public static Color SuccessDark = Color.FromArgb(0, 120, 0);
            public static Color Success = Color.FromArgb(135, 242, 187);
            public static Color Failure = Color.FromArgb(180, 0, 0);
        }

        public static class Actions
        {
            public static Color Buy = Color.FromArgb(0, 123, 255);
            public static Color Sell = Color.FromArgb(217, 83, 79);

            /// <summary>
            /// AIBlue2 has the same value as MyTheme.AppColors.AIBlue.
            /// </summary>
            public static Color AIBlue2 = Color.FromArgb(0, 220, 220);
            public static Color AIBlue = Color.FromArgb(0, 183, 195);

            public static Color Hot = Color.Pink;
            public static Color Exit = Color.FromArgb(232, 17, 35);
            /// <summary>
            /// Color is a struct, so Disagree and Agree copy Exit's value during class
            /// initialization. Reassigning Exit later does not change them.
            /// </summary>
            public static Color Disagree = Exit;
            public static Color Agree = Exit;

        }

        public static class ProfitLoss
        {
            public static Color Gain = Color.FromArgb(46, 204, 64);
            public static Color Loss = Color.FromArgb(231, 76, 60);

            /// <summary>
            /// This alternate pair matches MyTheme.AppColors.PLGainDeutera and PLLossDeutera.
            /// </summary>
            public static Color GainAlt = Color.FromArgb(0, 126, 122);
            public static Color LossAlt = Color.FromArgb(224, 123, 0);

        }
    }
}
