using System;
using System.Diagnostics;

namespace TubeBase
{
    /// <summary>
    /// The shortest, average and longest of the timed blocks, in Stopwatch ticks.
    /// </summary>
    public class StopwatchBlockStatistics
    {
        public long MinTime = long.MaxValue, MaxTime;
        public double AverageTime;
        private long count;

        public void Add(long ticks)
        {
            lock (this)
            {
                MinTime = Math.Min(MinTime, ticks);
                MaxTime = Math.Max(MaxTime, ticks);
                AverageTime += (ticks - AverageTime) / ++count;
            }
        }
    }

    /// <summary>
    /// Times the block of a using statement into its statistics.
    /// </summary>
    public sealed class StopwatchBlock : IDisposable
    {
        private readonly StopwatchBlockStatistics statistics;
        private readonly long start = Stopwatch.GetTimestamp();

        public StopwatchBlock(StopwatchBlockStatistics statistics) { this.statistics = statistics; }

        public void Dispose() => statistics.Add(Stopwatch.GetTimestamp() - start);
    }
}
