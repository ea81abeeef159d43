using System;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Native;

namespace TubeBase
{
    public delegate void nqThreadStopEventHandler(SynchronizationContext aUI, int aThreadID);

    /// <summary>
    /// Saves a repeat as an image file in the destination folder (nqDirectory's snapshot folder
    /// where none is given), named by job, roll, repeat and position, whenever the web has run at
    /// least the minimum distance since the last one. The repeat is copied into the snapshot
    /// buffer and saved on this class's thread; while a save is pending no snapshot is accepted.
    /// ThreadStop tells the UI when a save failed and recording ended.
    /// </summary>
    public class nqSnapshotRecordingClass : IDisposable
    {
        public event nqThreadStopEventHandler ThreadStop;

        private readonly ExclusiveNativeBuffer snapshot;
        private readonly bool metric;
        private readonly string jobName, destination;
        private readonly long minimumDistance_lines;
        private readonly double resolution_mm;
        private readonly ImageFileFormat format;
        private readonly SynchronizationContext ui = SynchronizationContext.Current ?? new SynchronizationContext();
        private readonly nqThread thread;
        private readonly AutoResetEvent signal = new AutoResetEvent(false);
        private volatile bool pending, stop;
        private long lastLine = long.MinValue / 2;
        private string fileName;

        public nqSnapshotRecordingClass(ExclusiveNativeBuffer aSnapshot, bool aMetric, string aJobName, long aMinimumDistance_lines, double aResolution_mm,
                                        string aDestination, ImageFileFormat aFormat)
        {
            snapshot = aSnapshot;
            metric = aMetric;
            jobName = aJobName;
            minimumDistance_lines = aMinimumDistance_lines;
            resolution_mm = aResolution_mm;
            destination = string.IsNullOrEmpty(aDestination) ? nqDirectory.pathSnapshot : aDestination;
            format = aFormat;
            thread = new nqThread(new Thread(Run) { IsBackground = true, Name = "Snapshot recording" });
            thread.Thread.Start();
        }

        public bool CanAcceptSnapshot(long aLine) => !pending && !stop && aLine - lastLine >= minimumDistance_lines;

        public void AcceptSnaphsot(long aLine, ExclusiveNativeSnapshootBuffer aRepeat, int aRepeatNumber)
        {
            snapshot.CopyLines(aRepeat, 0, 0, 0, aRepeat.RowsInUse);
            snapshot.RowsInUse = Math.Min(aRepeat.RowsInUse, snapshot.Height);
            snapshot.ColumnsInUse = Math.Min(aRepeat.ColumnsInUse, snapshot.Width);
            double position = aLine * resolution_mm / (metric ? 1000.0 : 304.8);
            fileName = string.Format("{0}_{1}_{2}_{3:0.00}{4}.{5}", jobName, GD.Production.RollCounter, aRepeatNumber, position, metric ? "m" : "ft", format.ToString().ToLower());
            lastLine = aLine;
            pending = true;
            signal.Set();
        }

        private void Run()
        {
            try
            {
                while (true)
                {
                    signal.WaitOne();
                    if (stop)
                        return;
                    Directory.CreateDirectory(destination);
                    using (System.Drawing.Bitmap bitmap = snapshot.ToBitmap(true, 0, snapshot.RowsInUse))
                        bitmap.Save(Path.Combine(destination, fileName), (ImageFormat)typeof(ImageFormat).GetProperty(format.ToString()).GetValue(null));
                    pending = false;
                }
            }
            catch (Exception ex)
            {
                nqLog.LogException(ex, "Snapshot recording stopped.");
                stop = true;
                ThreadStop?.Invoke(ui, thread.uniqueSequencyID);
            }
        }

        public void Dispose()
        {
            stop = true;
            signal.Set();
            thread.Thread.Join();
        }
    }
}
