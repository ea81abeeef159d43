/*
 * Converts Stopwatch tick counts, or start and stop tick pairs, into seconds, milliseconds or
 * microseconds. Every conversion passes through FromTicksToSeconds, and the two-argument overloads
 * subtract start from stop first, so a stop before the start gives a negative duration.
 */
using System.Diagnostics;

namespace AuxiliaryFunctions.Convert {
    /// <summary>
    /// This class contains functions for value conversion between different time representations
    /// </summary>
    public static class Time {
        /// <summary>
        /// Read once when the class is initialised and held as a double so the division keeps
        /// fractional seconds; at 10,000,000 ticks per second, 2,500,000 ticks is 0.25 s.
        /// </summary>
        private static readonly double stopwatchFrequency = Stopwatch.Frequency;

        public static double FromTicksToSeconds(double timeInterval_ticks) {
            return timeInterval_ticks / stopwatchFrequency;
        }

        public static double FromTicksToSeconds(double startTime_ticks, double stopTime_ticks) {
            return FromTicksToSeconds(stopTime_ticks - startTime_ticks);
        }

        public static double FromTicksToMilliseconds(double timeInterval_ticks) {
            return FromTicksToSeconds(timeInterval_ticks) * 1000.0;
        }

        public static double FromTicksToMilliseconds(double startTime_ticks, double stopTime_ticks) {
            return FromTicksToMilliseconds(stopTime_ticks - startTime_ticks);
        }

        public static double FromTicksToMicroseconds(double timeInterval_ticks) {
            return FromTicksToSeconds(timeInterval_ticks) * 1000000.0;
        }

        public static double FromTicksToMicroseconds(double startTime_ticks, double stopTime_ticks) {
            return FromTicksToMicroseconds(stopTime_ticks - startTime_ticks);
        }
    }
}
