/*
 * Two static classes hand out fixed System.Drawing colors through read-only properties, so forms
 * and charts can share one palette by name. StandardColor is keyed by row, button and marker
 * roles, ColorNodeWatch by status levels and chart uses; each getter builds its Color value on
 * every call and holds no state.
 */
using System.Drawing;

namespace NodeWatch
{
    internal static class StandardColor
    {
        public static Color AddRow { get { return Color.LightSkyBlue; } }
        public static Color ChangeRow { get { return Color.LightYellow; } }
        /// <summary>
        /// DeleteRow, ButtonRed and ColorNodeWatch.LightRed return the same ARGB value, so changing
        /// only one of them makes them drift apart.
        /// </summary>
        public static Color DeleteRow { get { return Color.FromArgb(255, 192, 192); } }
        /// <summary>
        /// DisplayRow and both SymbolGray properties also share one value.
        /// </summary>
        public static Color DisplayRow { get { return Color.FromArgb(178, 179, 179); } }
        public static Color StartCheck { get { return Color.LightSkyBlue; } }
        public static Color NewRowLine { get { return Color.LightSkyBlue; } }
        public static Color Note { get { return Color.LemonChiffon; } }
        public static Color ButtonGreen { get { return Color.LightGreen; } }
        public static Color ButtonYellow { get { return SystemColors.Info; } }
        public static Color ButtonRed { get { return Color.FromArgb(255, 192, 192); } }
        public static Color LightGray { get { return Color.LightGray; } }
        public static Color SymbolGray { get { return Color.FromArgb(178, 179, 179); } }
    }

	internal static class ColorNodeWatch
    {
        public static Color Good { get { return Color.FromArgb(146, 208, 80); } }
        public static Color Warning { get { return Color.FromArgb(255, 255, 0); } }
        public static Color Error { get { return Color.FromArgb(247, 91, 91); } }
        public static Color Abort { get { return Color.DarkRed; } }
        public static Color Work { get { return Color.LightYellow; } }
        public static Color Passiv { get { return Color.Gray; } }
        public static Color LightGray { get { return Color.LightGray; } }
        public static Color SymbolGray { get { return Color.FromArgb(178, 179, 179); } }
        public static Color LightRed { get { return Color.FromArgb(255, 192, 192); } }
        public static Color ChartRed { get { return Color.FromArgb(210, 0, 0); } }
        public static Color ChartRed2 { get { return Color.FromArgb(255, 120, 120); } }
    }

}
