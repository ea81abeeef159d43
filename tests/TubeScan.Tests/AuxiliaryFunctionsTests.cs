/*
 * Checks the unit conversions and the clamp helper against hand-computed values, each compared to
 * a fixed number of decimal places.
 */
using System.Diagnostics;
using AuxiliaryFunctions.Convert;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TubeScan.Tests
{
    public class AuxiliaryFunctionsTests
    {
        [Fact]
        public void LengthConversionsGoBothWays()
        {
            Assert.Equal(25.4, Length.From_inch_To_mm(1), 9);
            Assert.Equal(1, Length.From_mm_To_inch(25.4), 9);
            Assert.Equal(0.3048, Length.From_ft_To_m(1), 9);
            Assert.Equal(1, Length.From_m_To_ft(0.3048), 9);
            Assert.Equal(12, Length.From_ft_To_inch(1), 9);
            Assert.Equal(1, Length.From_inch_To_ft(12), 9);
        }

        [Fact]
        public void StopwatchTicksBecomeTimes()
        {
            // f is the stopwatch tick rate, so every expected value holds whatever the machine's
            // timer frequency is.
            double f = Stopwatch.Frequency;
            Assert.Equal(2, Time.FromTicksToSeconds(2 * f), 9);
            Assert.Equal(1500, Time.FromTicksToMilliseconds(f, 2.5 * f), 6);
            // The result is the second tick count minus the first: (0.00075f − 0.001f) / f is
            // −0.00025 s, or −250 µs; likewise 2.5f − f above gives 1.5 s, or 1500 ms.
            Assert.Equal(-250, Time.FromTicksToMicroseconds(f / 1000, f * 0.00075), 6);
        }

        [Fact]
        public void LimitValueClampsToTheRange()
        {
            Assert.Equal(0, AuxiliaryFunctions.Math.LimitValue(-5, 0, 10));
            Assert.Equal(10, AuxiliaryFunctions.Math.LimitValue(15, 0, 10));
            Assert.Equal(7.5, AuxiliaryFunctions.Math.LimitValue(7.5, 0.0, 10.0));
        }
    }
}
