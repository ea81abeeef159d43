/*
 * Clamps any comparable value into a range and computes a trimmed mean that drops a fraction of
 * the lowest and highest values after sorting.
 */
using System;

namespace AuxiliaryFunctions {
    public static class Math {
        public static T LimitValue<T> (T comparableValue, T minValue, T maxValue)
            where T : IComparable {
            // Values after "T" are constraints:
            // http://msdn.microsoft.com/en-us/library/d5x73970(v=vs.110).aspx

            if (comparableValue.CompareTo(minValue) < 0) {
                return minValue;
            } else if (comparableValue.CompareTo(maxValue) > 0) {
                return maxValue;
            } else {
                return comparableValue;
            }
        }

        public static double AverageIgnoringOutliers(
            double[] array,
            double outliersFraction,
            bool allowSortingOfArray) {
            double[] elements;

            // When sorting is allowed the caller's array itself is reordered; otherwise only a
            // copy is sorted.
            if (allowSortingOfArray) {
                elements = array;
            } else {
                elements = new double[array.Length];
                Array.Copy(array, elements, array.Length);
            }

            Array.Sort(elements);

            // Both casts truncate toward zero; with 10 elements and fraction 0.1, indexFirst is 1
            // and count is 8, so indices 1 to 8 are averaged.
            int indexFirst = (int)(outliersFraction * array.Length);
            int count = (int)((1.0 - 2.0 * outliersFraction) * array.Length);

            double sum = 0.0;

            for (int index = indexFirst; index < indexFirst + count; index++) {
                sum += elements[index];
            }

            return sum / count;
        }
    }
}
