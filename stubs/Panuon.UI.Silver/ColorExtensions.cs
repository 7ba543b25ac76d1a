// Stand-in for Panuon.UI.Silver's colour helpers, which no registry here serves.
using System.Windows.Media;

namespace Panuon.UI.Silver
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Reads a colour from its hex string, such as "#75CD43".
        /// </summary>
        public static Color ToColor(this string hex)
        {
            return (Color)ColorConverter.ConvertFromString(hex);
        }

        public static SolidColorBrush ToBrush(this Color color)
        {
            return new SolidColorBrush(color);
        }
    }
}
