/*
 * Runs a background consumer that takes tasks from the shared blocking collection
 * nqTask.ConcurrentTasks and sends each one to processing methods on the owning TubeScanMain form.
 * A pause request is polled every 250 ms before tasks are consumed. A CreateBlobFilter task must
 * arrive before any processing task, and the filter's limits are re-read from settings before
 * every later task. Terminate, SaveSettings and DefectQueue tasks leave the consuming loop, so the
 * outer loop re-checks the finish and pause flags. FinishDataProcessing stops the thread by
 * setting its flag and then queuing a Terminate task. Any exception ends the thread; it is logged
 * and then posted to the UI context.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TubeBase;
using TubeSpeedAlgorithms;

namespace TubeScan
{

    public partial class TubeScanMain : Form
    {
        #region Par
        #region Declaration
        /// <summary>
        /// Defines the zero registration value.
        /// </summary>
        static sRegistration zeroRegistration = sRegistration.Zero;
        #region Delegate
        /// <summary>
        /// Delegate of attach BlobFilter.
        /// </summary>
        /// <param name="aBlobFilter">Blob filter.</param>
        delegate void AttachBlobFilter(nqBlobFilter aBlobFilter);
        /// <summary>
        /// Delegate of detach BlobFilter.
        /// </summary>
        /// <param name="aBlobFilter">Blob filter.</param>
        delegate void DetachBlobFilter(nqBlobFilter aBlobFilter);
        #endregion Delegate
        #region Data
        #region Data processing
        /// <summary>
        /// Surface defect detection queue item class.
        /// </summary>
        class nqDataProcessingClass : IDisposable
        {
            /// <summary>
            /// Is disposed.
            /// </summary>
            bool disposed;
            /// <summary>
            /// Check whether the data processing is finich.
            /// </summary>
            volatile bool finishDataProcessing;
            /// <summary>
            /// Defines the TubeScan main instance.
            /// </summary>
            volatile TubeScanMain mTubeScanMain;
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="aTubeScanMain">TubeScan main.</param>
            public nqDataProcessingClass(TubeScanMain aTubeScanMain)
            {
                // Kept so the worker thread can call the form's stripe, defect queue and roll map
                // processing methods.
                mTubeScanMain = aTubeScanMain;
            }
            /// <summary>
            /// Finish the data processing.
            /// </summary>
            #region internal void FinishDataProcessing()
            internal void FinishDataProcessing()
            {
                // The flag is set before the Terminate task is queued. When the blocked consumer
                // wakes on that task, the check inside the foreach and the outer while condition
                // both see the flag, and the thread leaves its loops.
                finishDataProcessing = true;
                // Notice: Maybe deadlock.
                nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.Terminate));
            }
            #endregion
            /// <summary>
            /// BackgroundThread.
            /// </summary>
            /// <param name="aUI">UI's context.</param>
            /// <param name="aThreadId">Thread sequence ID.</param>
            [STAThread]
            [HandleProcessCorruptedStateExceptions]
            #region internal void DataProcessingThread(...)
            internal void DataProcessingThread(SynchronizationContext aUI, int aThreadId)
            {
                // Local copy used in the start log entry and captured by the crash handlers that
                // are posted to the UI thread.
                int threadID = aThreadId;
                nqLog.LogInfo("New data processing thread with sequency ID {0} is started.", threadID);

                // Counts every task taken from the collection, including control tasks, so a crash
                // message can report how many tasks had been consumed.
                long i = 0;
                // Starts as Default, so an exception before any task is taken reports Default as
                // the task type in the crash message.
                nqTask currentTask = nqTask.Default;
                try
                {
                    // A filter that excludes defects with sizes smaller than configured values.
                    nqBlobFilter blobFilter = null;
                    // Time consumption.
                    Stopwatch stopwatch = new Stopwatch();
                    // Records whether the defect queue view is shown, so repeated DefectQueue or
                    // Thread tasks do not show or hide it twice.
                    bool hasCreated = false; // 一开始没有启动

                    // Each pass either waits out a pause or opens a new consuming enumeration; it
                    // ends only once finishDataProcessing is true.
                    while (!finishDataProcessing)
                    {
                        // Check whether normal data processing thread is paused.
                        GD.Production.NormalDataProcessingPaused = GD.Production.PauseNormalDataProcessing;
                        // Normal data processing thread is paused.
                        if (GD.Production.NormalDataProcessingPaused)
                        {
                            // While paused no task is removed, so queued tasks wait in the
                            // collection until processing resumes.
                            Thread.Sleep(250);
                            continue;    // Check it again.
                        }

                        // The enumeration blocks while the collection is empty and removes each
                        // task as it is yielded. It is left only through the breaks below or an
                        // exception.
                        foreach (nqTask task in nqTask.ConcurrentTasks.GetConsumingEnumerable())
                        {
                            // Task number.
                            i++;
                            // Set before the task is handled, so the crash handlers name the task
                            // that was in progress.
                            currentTask = task;

                            // Data process thread should terminate.
                            if (finishDataProcessing) // 数据处理线程应该终止。
                                break;

                            // Null entries are still counted in i but are otherwise skipped.
                            if (task != null) // 确定任务不为空
                            {
                                // Default is only the placeholder value of currentTask. Receiving
                                // it as a real task throws, which ends the thread through the
                                // catch below.
                                if (task.TaskType == nqTaskType.Default)     // Default task cannot be here.
                                    throw new InvalidOperationException("Task type can't be default.");
                                else if (task.TaskType == nqTaskType.Terminate)  // Terminate task.
                                    break;
                                else if (task.TaskType == nqTaskType.SaveSettings)   // Leaves the loop, so the pause requested with it is seen.
                                    break;
                                else if (task.TaskType == nqTaskType.CreateBlobFilter)   // Create a new BlobFilter instance.
                                {
                                    // Only one filter may exist at a time. A second
                                    // CreateBlobFilter task throws and ends the thread.
                                    if (blobFilter != null)
                                        throw new InvalidOperationException("Remove old filter before create a new one.");

                                    blobFilter = CreateDefaultBlobFilter();
                                }
                                else
                                {
                                    // Don't create new blob filter here in recording mode since we need to use same parameter for data replay,
                                    // if the blob filter is crated here, it will cause inconsistency error with old data replay mode.
                                    if ((blobFilter != null))                                                                                   // 判断当前的过滤器是否为空
                                    {
                                        // Blob filter settings.
                                        int minWidth = GD.Settings.HRDefectInspectionSetting.MinWidth;                                          // 最小像素点的宽度
                                        // Settings are read again for every processing task, so a
                                        // changed setting takes effect from the next task. For
                                        // example, MinWidth 3 and MinHeight 2 set both the blob
                                        // minimum and the area sub-filter minimum to 3 by 2
                                        // pixels.
                                        int minHeight = GD.Settings.HRDefectInspectionSetting.MinHeight;                                        // 最小像素的高度
                                        blobFilter.MinBlobWidth = minWidth;
                                        blobFilter.MinBlobHeight = minHeight;
                                        // Takes the coupled filtering mode from settings; the blob
                                        // minimums above are set from the same width and height
                                        // values as the area sub-filter minimums below.
                                        blobFilter.CoupledSizeFiltering = GD.Settings.HRDefectInspectionSetting.CoupledFiltering;               // 如果连接大小过滤，将是宽度和高度完全匹配。
                                        // Area filter settings.
                                        blobFilter.AreaSubFilterEnabled = true;                                                                 // 如果区域子滤波器是激活的
                                        blobFilter.MinAreaWidth = minWidth;                                                                     // 区域过滤器的最小像素的宽度
                                        blobFilter.MinAreaHeight = minHeight;                                                                   // 区域滤波器的最小像素高度
                                        // Area density limit comes from settings as a percentage
                                        // value.
                                        blobFilter.MinAreaDensityInPercent = GD.Settings.HRDefectInspectionSetting.MinDensityInPercent;         //区域过滤器的最小密度，实际数乘以100
                                        // Blob exclusion filter. New for version 1.0.10.8.
                                        blobFilter.MinBlobExclusionWidth = 2;                                                                   // 最小像素的宽度被排除在外。值为 0 或更小的禁用此滤波器。
                                        // Exclusion limits are fixed at 2 by 2 pixels, whatever
                                        // the settings hold.
                                        blobFilter.MinBlobExclusionHeight = 2;                                                                  // 最小像素的高度已被排除在外。值为 0 或更小的禁用此滤波器。
                                        // Blob splash filter seyyings.                                                                         // New for version 1.0.13.8.
                                        blobFilter.MinBlobSplashWidth = GD.Settings.HRDefectInspectionSetting.SplashLengthX;                     // 最小像素宽度的水花可以找到。值为 0 或更小的禁用此滤波器。
                                        // Splash width comes from SplashLengthX and splash height
                                        // from SplashLength.
                                        blobFilter.MinBlobSplashHeight = GD.Settings.HRDefectInspectionSetting.SplashLength;                    // 最小像素的高度的水花可以找到。值为 0 或更小的禁用此滤波器。
                                    }
                                    else
                                        throw new InvalidProgramException("Blob filter is not created.");
                                    // 如果任务类型为线程或缺陷队列
                                    if ((task.TaskType == nqTaskType.Thread) || (task.TaskType == nqTaskType.DefectQueue))
                                    {
                                        // 如果任务类型是缺陷队列
                                        if (task.TaskType == nqTaskType.DefectQueue)
                                        {
                                            // The queue view is already shown, so the task is
                                            // dropped. The break still leaves the foreach, so the
                                            // outer loop checks the pause flag before consuming
                                            // again.
                                            if (hasCreated)
                                                break;

                                            // The view is shown and then marked as shown. The
                                            // following break starts a fresh consuming enumeration
                                            // through the outer loop.
                                            mTubeScanMain._inv_ShowDefectQueue();
                                            hasCreated = true;

                                            break;
                                        }
                                        // 不符合
                                        else
                                        {
                                            // A stripe task arriving while the defect queue view
                                            // is shown hides the view first, then processes the
                                            // stripes.
                                            if (hasCreated)
                                            {
                                                mTubeScanMain._inv_HideDefectQueue();
                                                hasCreated = false;
                                            }

                                            stopwatch.Reset();
                                            // Timing uses raw GetTimestamp values, so
                                            // RegisterProcessNewStripesTime receives Stopwatch
                                            // ticks, whose length depends on Stopwatch.Frequency,
                                            // not TimeSpan ticks.
                                            long t1 = Stopwatch.GetTimestamp();

                                            // Passes the stripe address, the accumulated line
                                            // count and the freshly configured filter.
                                            mTubeScanMain.processNewStripes(task.StripeAddr, task.AccumulatedLines, blobFilter);

                                            long t2 = Stopwatch.GetTimestamp();
                                            GD.Statistic.RegisterProcessNewStripesTime(t2 - t1); // 检测的时间传回到统计
                                        }
                                    }
                                    else if (task.TaskType == nqTaskType.DefectQueueBuffer)
                                    {
                                        // Buffered defect queue data is processed with the
                                        // registration X, Y and quality values carried by the
                                        // task, using the same filter.
                                        mTubeScanMain.specialProcessDefectQueueBuffer(task.DataLine, task.RegX, task.RegY, task.RegQuality, blobFilter);
                                    }
                                    else if (task.TaskType == nqTaskType.FreezeTask)
                                    {
                                        // Freeze tasks pass only the registration quality;
                                        // continue tasks below carry no data.
                                        mTubeScanMain.specialProcessFromRollMapFreeze(task.RegQuality);
                                    }
                                    else if (task.TaskType == nqTaskType.ContinueTask)
                                        mTubeScanMain.specialProcessFromRollMapContinue();
                                }
                            }
                        }
                    }

                    // Destroy the BlobFilter instance to release resources.
                    DestroyBlobFilter(blobFilter);
                }
                catch (System.Runtime.CompilerServices.RuntimeWrappedException ex)
                {
                    // With the default C# runtime compatibility setting, a thrown object that is
                    // not an Exception arrives wrapped in this type. It is caught here first and
                    // handled the same way as ordinary exceptions.
                    string customMessage = string.Format("Crash during prosessing message with number {0} and task type {1}", i, currentTask);
                    nqLog.LogExceptionWithCustomMessageWithID(ex, customMessage, threadID);
                    // Read on the worker thread, because inside the posted lambda the current
                    // thread would be the UI thread.
                    string threadName = Thread.CurrentThread.Name;
                    // Post queues the handler on the UI context and returns at once, so this
                    // thread method ends without waiting for the UI.
                    aUI.Post((state) => { nqExceptionHandler.HandleMessageWithExceptionWithID(threadName, customMessage, ex, threadID); }, null); // No blocking
                }
                catch (Exception ex)
                {
                    // Both handlers put the consumed task count and the current task into the
                    // message.
                    string customMessage = string.Format("Crash during prosessing message with number {0} and task type {1}", i, currentTask);
                    nqLog.LogExceptionWithCustomMessageWithID(ex, customMessage, threadID);
                    // The name is captured here for the same reason as in the handler above.
                    string threadName = Thread.CurrentThread.Name;
                    aUI.Post((state) => { nqExceptionHandler.HandleMessageWithExceptionWithID(threadName, customMessage, ex, threadID); }, null); // No blocking
                }
            }
            #endregion
            /// <summary>
            /// Destroy the BlobFilter instance to release resources.
            /// </summary>
            /// <param name="aBlobFilter">BlobFilter instance.</param>
            #region void DestroyBlobFilter(...)
            void DestroyBlobFilter(nqBlobFilter aBlobFilter)
            {
                // A null filter is accepted, because the thread can finish without ever receiving
                // a CreateBlobFilter task.
                if (aBlobFilter != null)
                {
                    aBlobFilter.Dispose();
                    aBlobFilter = null;
                }
            }
            #endregion

            #endregion
            #region IDisposable Members
            /// <summary>
            /// Dispose.
            /// </summary>
            #region public void Dispose()
            public void Dispose()
            {
                // No finalizer is declared; this follows the usual Dispose pattern.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion

            /// <summary>
            /// Only marks the instance as disposed and releases nothing itself. The blob filter is
            /// disposed by the worker thread when its loop ends.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                // Repeated calls return without further action.
                if (disposed)
                    return;

                disposed = true;
            }
            #endregion
        }



        #endregion
        #endregion Declaration

        #region Task

        // Asynchronous operation.
        static AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(null);

        #endregion Task
        #endregion Par
    }
}
