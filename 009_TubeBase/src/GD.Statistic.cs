/*
 * Collects timing samples and line counts from the inspection pipeline and passes summaries to
 * subscribers. Each timing call goes through Register, which adds the sample to one StatisticEntry
 * under that entry's lock. Once the entry holds StatisticsGuiUpdateInterval samples, Register
 * raises the matching event with minimum, average and maximum, and the entry starts over.
 * RepeatProcessed advances the line counters and derives the average machine speed from the camera
 * resolution and a stopwatch that its first call starts. StatisticFI keeps one entry per
 * fiStatisticEntry value, and SyncCount swaps in a fresh array before handing the old one on.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace TubeBase
{
    /// <summary>
    /// Minimum, average and maximum of timing samples (Stopwatch ticks).
    /// </summary>
    public class StatisticEntry
    {
        /// <summary>
        /// When Count is 0, the next sample sets min and max outright, so resetting Count starts a
        /// fresh window without clearing these fields.
        /// </summary>
        public double MinTime, AvgTime, MaxTime;
        internal long Count;

        internal void Add(long ticks)
        {
            MinTime = Count == 0 ? ticks : Math.Min(MinTime, ticks);
            MaxTime = Count == 0 ? ticks : Math.Max(MaxTime, ticks);
            // Keeps a running mean. With AvgTime 10 over Count 2, a sample of 16 gives (10·2 + 16)
            // / 3 = 12. The numerator uses the old Count before ++Count raises it, and after a
            // reset to 0 the mean becomes the sample itself.
            AvgTime = (AvgTime * Count + ticks) / ++Count;
        }
    }

    /// <summary>
    /// Line counters, machine speed and timing statistics (GD.Statistic). Each timing event is
    /// raised with the minimum, average and maximum of the last StatisticsGuiUpdateInterval
    /// samples.
    /// </summary>
    public partial class nqStatistic
    {
        public event Action<long, double, long> NewStoreStripeStatisticEvent, NewGuiFrameTimeStatisticEvent, NewRegistrationHistogramMethodStatisticEvent,
            NewRegistrationNCCMethodStatisticEvent, NewInspectionStatisticEvent, NewProcessNewStripesStatisticEvent, NewLineLagStatisticEvent;
        public event Action<long, long, long, long, long> NewDataOverrunEvent;
        public event Action ResetStatusLedEvent;

        public long AcquiredLines, ProcessedLines, CurrentLastProcessedLines;
        /// <summary>
        /// Lines acquired but not yet processed; the value grows while processing falls behind
        /// acquisition.
        /// </summary>
        public long LineLag => AcquiredLines - ProcessedLines;
        /// <summary>Metres per second since the last reset.</summary>
        public double AverageMachineSpeed { get; private set; }

        private readonly StatisticEntry guiFrame = new StatisticEntry(), histogram = new StatisticEntry(), ncc = new StatisticEntry(), inspection = new StatisticEntry(), processNewStripes = new StatisticEntry();
        private readonly Stopwatch speedWatch = new Stopwatch();
        private double speedDistance_m;

        public void RegisterGuiFrameTime(long ticks) => Register(guiFrame, ticks, NewGuiFrameTimeStatisticEvent);
        public void RegisterRegistrationHistogramMethodTime(long ticks) => Register(histogram, ticks, NewRegistrationHistogramMethodStatisticEvent);
        public void RegisterRegistrationNCCMethodTime(long ticks) => Register(ncc, ticks, NewRegistrationNCCMethodStatisticEvent);
        public void RegisterInspectionTime(long ticks) => Register(inspection, ticks, NewInspectionStatisticEvent);
        public void RegisterProcessNewStripesTime(long ticks) => Register(processNewStripes, ticks, NewProcessNewStripesStatisticEvent);

        private static void Register(StatisticEntry entry, long ticks, Action<long, double, long> handler)
        {
            lock (entry)
            {
                entry.Add(ticks);
                // A threshold of 0 or less is lifted to 1, so every sample raises the event. With
                // 10, the tenth sample raises it and Count drops back to 0.
                if (entry.Count < Math.Max(1, GD.Settings.StatisticsGuiUpdateInterval))
                    return;
                handler?.Invoke((long)entry.MinTime, entry.AvgTime, (long)entry.MaxTime);
                entry.Count = 0;
            }
        }

        /// <summary>
        /// Counts the lines of a processed repeat, updates the average machine speed and checks
        /// the backlog (CheckDataOverrun).
        /// </summary>
        public void RepeatProcessed(int lines)
        {
            ProcessedLines += lines;
            CurrentLastProcessedLines += lines;
            // The first call after construction or after ResetAverageMachineSpeedStatistic only
            // starts the stopwatch, so that repeat's lines add no distance.
            if (speedWatch.IsRunning)
            {
                speedDistance_m += lines * GD.Settings.CameraResolution_mm / 1000.0;
                // Example: 2000 lines at 0.1 mm give 0.2 m; after 0.5 s the speed is 0.4 m/s.
                AverageMachineSpeed = speedDistance_m / speedWatch.Elapsed.TotalSeconds;
            }
            else
                speedWatch.Start();
            CheckDataOverrun(GD.Memory.StripedBitmapRingBuffer.Height);
        }

        public void ResetAverageMachineSpeedStatistic()
        {
            speedWatch.Reset();
            speedDistance_m = 0;
            AverageMachineSpeed = 0;
        }

        public void ResetCurrentLastProcessedLinesCounters() => CurrentLastProcessedLines = 0;
    }

    public enum fiStatisticEntry { STAT_MM_SUM, STAT_MM_SPLIT, STAT_MM_MINMAX, STAT_MM_ERODE, STAT_MM_DILATE, STAT_DD_SUM, STAT_DD_COMP, STAT_DD_ERROR, STAT_DD_LANEMASK, STAT_DD_MORPH, STAT_DD_BLOB }

    public static partial class GD
    {
        /// <summary>
        /// Fine-inspection timings: SyncCount hands the collected entries to the subscribers and
        /// starts a new collection.
        /// </summary>
        public static partial class StatisticFI
        {
            public static event Action<StatisticEntry[]> fiCollectedStatisticEvent;
            private static StatisticEntry[] entries = NewEntries();

            /// <summary>
            /// Creates one entry per enum value in declaration order, so (int)entry indexes the
            /// array directly.
            /// </summary>
            private static StatisticEntry[] NewEntries() => Enum.GetValues(typeof(fiStatisticEntry)).Cast<object>().Select(e => new StatisticEntry()).ToArray();

            public static void RegisterTimeTicks(fiStatisticEntry entry, long ticks)
            {
                lock (entries)
                    entries[(int)entry].Add(ticks);
            }

            public static void SyncCount()
            {
                StatisticEntry[] collected = entries;
                entries = NewEntries();
                // Locking the old array waits for any RegisterTimeTicks that took it before the
                // swap, so subscribers see its sample added.
                lock (collected)
                    fiCollectedStatisticEvent?.Invoke(collected);
            }
        }
    }
}
