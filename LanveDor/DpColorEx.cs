/*
 * Converts between System.Drawing colors and ints packed as 0x00BBGGRR; alpha is dropped both ways
 * and the top byte is ignored.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace LanveDor
{
    public static class DpColorEx
    {
        public static Color FromVbColor(int vbColor)
        {
            // Example: 0x336699 gives red 0x99, green 0x66, blue 0x33.
            int red = vbColor & 0xFF;
            int green = (vbColor & 0xFF00) >> 8;
            int blue = (vbColor & 0xFF0000) >> 16;
            return Color.FromArgb(red, green, blue);
        }

        public static int ToVbColor(this Color color)
        {
            return color.R | (color.G << 8) | (color.B << 16);
        }
    }
}
