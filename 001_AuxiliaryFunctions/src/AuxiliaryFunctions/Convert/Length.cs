/*
 * Converts lengths between inches and millimetres, feet and metres, and feet and inches. Each unit
 * pair uses one fixed factor, multiplying one way and dividing the other, so each pair of methods
 * are inverses up to floating-point rounding.
 */
namespace AuxiliaryFunctions.Convert {
    /// <summary>
    /// This class contains functions for value conversion between different lengths and distance measurements
    /// </summary>
    public static class Length {
        /// <summary>
        /// One inch is exactly 25.4 mm and one foot exactly 0.3048 m; e.g. 2 inch becomes 50.8 mm.
        /// </summary>
        private const double inch_To_mm = 25.4;
        private const double ft_To_m = 0.3048;
        private const double ft_To_inch = 12.0;

        public static double From_inch_To_mm(double length_inch) {
            return length_inch * inch_To_mm;
        }

        public static double From_mm_To_inch(double length_mm) {
            return length_mm / inch_To_mm;
        }

        public static double From_ft_To_m(double length_ft) {
            return length_ft * ft_To_m;
        }

        public static double From_m_To_ft(double length_m) {
            return length_m / ft_To_m;
        }

        public static double From_ft_To_inch(double length_ft) {
            return length_ft * ft_To_inch;
        }

        public static double From_inch_To_ft(double length_inch) {
            return length_inch / ft_To_inch;
        }
    }
}
