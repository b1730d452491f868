/*
 * Defines a second static color palette whose values mostly repeat MyAppTheme under different
 * groupings. The two classes share no fields, so a change in one does not reach the other.
 */
using System.Drawing;

namespace PelsaTec.Themes
{
    /// <summary>
    /// App Themes and the colors I use, mostly work for dark mode.
    /// </summary>
    public static class MyTheme
    {
        /// <summary>
        /// Besides background colors, this group also holds the red, green and AI border colors.
        /// </summary>
        public static class Backgrounds
        {
            public static Color Light = Color.White;
            public static Color Hover = Color.FromArgb(92, 92, 92);
            public static Color RedBorder = Color.IndianRed;
            public static Color GreenBorder = Color.Green;
            public static Color AIBorder = Color.SaddleBrown;
        }

        public static class AppColors
        {
            public static Color Buy = Color.FromArgb(0, 123, 255);
            public static Color Sell = Color.FromArgb(217, 83, 79);
            /// <summary>
            /// Its value equals MyAppTheme.Actions.AIBlue2, not MyAppTheme.Actions.AIBlue.
            /// </summary>
            public static Color AIBlue = Color.FromArgb(0, 220, 220);

            public static Color PLLossDeutera = Color.FromArgb(224, 123, 0);
            public static Color PLGainDeutera = Color.FromArgb(0, 126, 122);
            public static Color PLLoss = Color.FromArgb(231, 76, 60);
            public static Color PLGain = Color.FromArgb(46, 204, 64);
        }

        public static class Texts
        {
            public static Color Normal = Color.FromArgb(204, 204, 204);
            public static Color Shaded = Color.FromArgb(221, 221, 221);
            public static Color Dark = Color.Gray;
            public static Color Black = Color.Black;

            /// <summary>
            /// Equals MyAppTheme.Text.SuccessDark, not MyAppTheme.Text.Success.
            /// </summary>
            public static Color Success = Color.FromArgb(0, 120, 0);
            public static Color Failure = Color.FromArgb(180, 0, 0);
        }
    }
}
