using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TubeBase
{
    public static class nqConst
    {
        public static readonly Color ExclusionRegionVisualizationColor = Color.FromArgb(128, Color.Blue);
        public static readonly TimeSpan StrobeWindowDefectImageBlinkingDispatcherTimerInterval = TimeSpan.FromMilliseconds(100);
    }

    public enum nqError { SUCCESSFUL = 0 }

    /// <summary>
    /// Registration offset of a repeat.
    /// </summary>
    public struct sRegistration
    {
        public int RegX, RegY;
        public static readonly sRegistration Zero = new sRegistration();
    }

    public partial class tsProductionData
    {
        public delegate void NewMasterCameraStripeEventHandler(IntPtr stripe);
    }

    /// <summary>
    /// Implemented by a bound settings object that wants to know which of its paths changed.
    /// </summary>
    public interface nqIParentChangeNotification
    {
        void Changed(string propertyName);
    }

    /// <summary>
    /// A worker thread with a program-wide sequence number.
    /// </summary>
    public class nqThread
    {
        private static int lastSequencyID;
        public readonly int uniqueSequencyID = Interlocked.Increment(ref lastSequencyID);
        public readonly Thread Thread;

        public nqThread(Thread thread) { Thread = thread; }

        /// <summary>
        /// Waits up to timeoutMs for the thread to end, aborts it if it does not, and clears the
        /// reference. Returns true when the thread had to be aborted.
        /// </summary>
        public static bool TerminateThread(ref nqThread thread, int timeoutMs)
        {
            bool aborted = !thread.Thread.Join(timeoutMs);
            if (aborted)
                thread.Thread.Abort();
            thread = null;
            return aborted;
        }
    }

    public enum nqTaskType { Default, Terminate, Thread, DefectQueue, DefectQueueBuffer, FreezeTask, ContinueTask, CreateBlobFilter, SaveSettings, SingleRollMapUpdate, PowerOffAdjustmentDevice }

    /// <summary>
    /// A work item for the data processing thread, queued in ConcurrentTasks.
    /// </summary>
    public class nqTask
    {
        public static readonly BlockingCollection<nqTask> ConcurrentTasks = new BlockingCollection<nqTask>();
        public static readonly nqTask Default = new nqTask(nqTaskType.Default);

        public nqTaskType TaskType;
        public int StripeAddr, AccumulatedLines, RegX, RegY;
        public double RegQuality;
        public long DataLine;

        public nqTask(nqTaskType taskType) { TaskType = taskType; }
    }

    /// <summary>
    /// The processor's name and instruction set extensions; useAVX2 selects the AVX2 code paths.
    /// </summary>
    public class tsProcessor
    {
        public static readonly tsProcessor Instance = new tsProcessor();
        public readonly string ProcessorBrand;
        public readonly bool hasMMX, hasSSE, hasSSE_2, hasSSE_3, hasSSSE_3, hasSSE_4_1, hasSSE_4_2, hasSSE_4_a, hasAVX, hasAVX2, hasFMA3, hasBMI1, hasBMI2;
        public bool useAVX2;

        [DllImport("kernel32.dll")]
        private static extern bool IsProcessorFeaturePresent(int feature);

        private tsProcessor()
        {
            if (File.Exists("/proc/cpuinfo"))
            {
                string[] lines = File.ReadAllLines("/proc/cpuinfo");
                ProcessorBrand = lines.FirstOrDefault(l => l.StartsWith("model name"))?.Split(':')[1].Trim();
                string[] flags = (lines.FirstOrDefault(l => l.StartsWith("flags"))?.Split(':')[1] ?? "").Split(' ');
                Func<string, bool> has = flags.Contains;
                (hasMMX, hasSSE, hasSSE_2, hasSSE_3, hasSSSE_3, hasSSE_4_1, hasSSE_4_2, hasSSE_4_a) = (has("mmx"), has("sse"), has("sse2"), has("pni"), has("ssse3"), has("sse4_1"), has("sse4_2"), has("sse4a"));
                (hasAVX, hasAVX2, hasFMA3, hasBMI1, hasBMI2) = (has("avx"), has("avx2"), has("fma"), has("bmi1"), has("bmi2"));
            }
            else
            {
                ProcessorBrand = Registry.GetValue(@"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0", "ProcessorNameString", null) as string;
                Func<int, bool> has = IsProcessorFeaturePresent;
                (hasMMX, hasSSE, hasSSE_2, hasSSE_3, hasSSSE_3, hasSSE_4_1, hasSSE_4_2, hasAVX, hasAVX2) = (has(3), has(6), has(10), has(13), has(36), has(37), has(38), has(39), has(40));
            }
            useAVX2 = hasAVX2;
        }
    }

    /// <summary>
    /// Sets a control's value without running the given handler of its change event.
    /// </summary>
    public static class VisualHelper
    {
        public static void SetCheckProgrammatically(CheckBox box, EventHandler checkedChangedHandler, bool value)
        {
            box.CheckedChanged -= checkedChangedHandler;
            box.Checked = value;
            box.CheckedChanged += checkedChangedHandler;
        }

        public static void SetIndexProgrammatically(ComboBox box, EventHandler selectedIndexChangedHandler, int index)
        {
            box.SelectedIndexChanged -= selectedIndexChangedHandler;
            box.SelectedIndex = index;
            box.SelectedIndexChanged += selectedIndexChangedHandler;
        }
    }
}
