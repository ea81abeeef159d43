/*
 * Converts between a packed 32-bit pixel, its separate alpha, red, green and blue bytes, a
 * grayscale level and the WPF Color struct. The packed layout has alpha in the top byte, then red,
 * green and blue down to the lowest byte. FromArgbToUInt and FromUIntToArgb define that layout and
 * the other methods go through them, so the two must change together.
 */
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace AuxiliaryFunctions.Convert {
    /// <summary>
    /// This class contains functions for value conversion between different color representations
    /// </summary>
    public static class Color {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void FromUIntToArgb(uint pixel, out byte alpha, out byte red, out byte green, out byte blue) {
            // Shifting right by 24 leaves only the top byte, so alpha needs no mask; for example
            // 0x80FF4010 gives alpha 0x80, red 0xFF, green 0x40 and blue 0x10.
            alpha = (byte)(pixel >> 24);
            red = (byte)((pixel & 0xFF0000) >> 16);
            green = (byte)((pixel & 0x00FF00) >> 08);
            blue = (byte)((pixel & 0x0000FF) >> 00);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static uint FromArgbToUInt(byte alpha, byte red, byte green, byte blue) {
            uint pixel =
                (((uint)alpha) << 24)
                | (((uint)red) << 16)
                | (((uint)green) << 08)
                | (((uint)blue) << 0);

            return pixel;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static uint FromGrayscaleToUInt(byte alpha, byte grayscale) {
            return FromArgbToUInt(alpha, grayscale, grayscale, grayscale);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double FromUIntToGrayscale(uint pixel) {
            byte alpha, blue, green, red;
            FromUIntToArgb(pixel, out alpha, out red, out green, out blue);
            // An unweighted mean of the three colour channels that ignores alpha, so the result
            // lies between 0 and 255 and may be fractional, e.g. red 10, green 20, blue 31 give
            // 20.33.
            return (red + green + blue) / 3.0;
        }

        public static uint FromColorToUInt(System.Windows.Media.Color color) {
            return FromArgbToUInt(color.A, color.R, color.G, color.B);
        }

        public static System.Windows.Media.Color FromUIntToColor(uint pixel) {
            byte alpha, red, green, blue;
            FromUIntToArgb(pixel, out alpha, out red, out green, out blue);
            return System.Windows.Media.Color.FromArgb(alpha, red, green, blue);
        }
    }
}
