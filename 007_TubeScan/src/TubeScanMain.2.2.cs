using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using TubeBase;
using TubeControls;
using AuxiliaryFunctions;
using TubeAlgorithms;
using Ghostscript.NET.Rasterizer;
using Ghostscript.NET;
using TubeRecorder;
using System.Windows;
using System.Linq;
using TubePDFHistory;
using AuxiliaryFunctions.Convert;
using System.Windows.Threading;

namespace TubeScan
{
    partial class TubeScanMain : Form
    {
        #region ProcessingLoop

        /// <summary>
        /// Wires the camera thread's callbacks to this form's stripe processing and statistic
        /// sinks.
        /// </summary>
        private uEyeThreadClass CreateCameraThreadClassObject()
        {
            uEyeThreadClass mCameraThread = new uEyeThreadClass(this, ProcessNewStripes, Statistic.NewDataProcessedEvt, Statistic.NewDefectImageSent, Statistic.PdfToJpgFinished, Statistic.FICollectedStatisticEvent_Copy);
            return mCameraThread;
        }

        /// <summary>
        /// Starts the Camera Thread with the specified mCameraThread instance.
        /// </summary>
        /// <param name="mCameraThread">An object of type uEyeThreadClass. use the CreateCameraThreadClassObject method to create
        /// this automatically.</param>
        void StartCameraThread(uEyeThreadClass mCameraThread)
        {
            mCameraThread.ActivateP1NotificationLogging = GD.Settings.ActivateP1NotificationLogging;

            // A running acquisition thread is aborted and joined first, so only one camera thread
            // exists at a time.
            if (cameraThread1 != null && cameraThread1.IsAlive)
            {
                cameraThread1.Abort();
                cameraThread1.Join();
            }

            nqLog.LogInfo(";Starting camera thread.");
            // This handler is added on every start without being removed first, so repeated starts
            // stack the LED reset handler.
            Statistic.ResetStatusLED += Statistic_resetStatusLedEvent;
            cameraThread1 = new Thread(mCameraThread.RunLoop);
            cameraThread1.Name = "Camera acquisition thread 1";

            cameraThread1.Priority = ThreadPriority.Highest;
            cameraThread1.Start(); 
        }

        /// <summary>
        /// Called on the camera thread for each frame. It counts down the remaining position by the
        /// frame height, and once the target is passed it moves on to the next capture step.
        /// </summary>
        public void Repeat_P1Notification(uEyeThreadClass aCameraThread, int aFrameProcDoneIndex, ulong aFrameIdx, long aFrameProcDoneIndexTimeStamp, int aWidth, int aHeight, Image aImage)
        {
            GD.TCProduction.Position2CounterUpDown -= aHeight;
            if (GD.TCProduction.IsPositionBehind2)
            {
                GD.TCProduction.GlobalRox2End = GD.TCProduction.GlobalRox2Start;
                GD.TCProduction.Position2CounterUpDown = GD.TCProduction.GlobalRox2Start - aHeight;
                GD.TCProduction.IsPositionBehind2 = false;

                if (GD.TCProduction.OnTake4Mosaik)
                {
                    GD.TCProduction.TakingPhase = TraversingCameraProduction.TOP_ExtendedDepthOfField_SnapShot;
                    this.Invoke(new ThreadStart(OnTake4Mosaik_ThreadCompleted));
                }
                else if (GD.TCProduction.OnTakeImageSequence)
                {
                    // TakingPhase is set just before the switch, so only the BOTTOM case is ever
                    // taken, and IsTakingImageSequence ends up true.
                    GD.TCProduction.TakingPhase = TraversingCameraProduction.BOTTOM_ExtendedDepthOfField_SnapShot;
                    switch (GD.TCProduction.TakingPhase)    // first sequence if FALSE
                    {
                        case TraversingCameraProduction.TraversingCameraIdle:
                        case TraversingCameraProduction.BOTTOM_ExtendedDepthOfField_SnapShot:
                            GD.TCProduction.IsTakingImageSequence = true;
                            break;

                        case TraversingCameraProduction.TOP_ExtendedDepthOfField_SnapShot:
                            GD.TCProduction.IsTakingImageSequence = false;
                            break;
                    }
                    // Invoke blocks the camera thread until the completion handler has run on the
                    // UI thread.
                    this.Invoke(new ThreadStart(OnTakeImageSequence_ThreadCompleted));
                }
            }
        }
        #endregion
        #region ThreadFunctions

        long pastprocessedLines = -1;
        long deltaMeasureProcessedLines = 0;

        /// <summary>
        /// The stopwatch block times only the per-camera registration loop; the UI updates that
        /// follow are not included.
        /// </summary>
        private void ProcessNewStripes(StopwatchBlockStatistics statistics, int aNoOfCameras, int aProcessedLines, ulong aLastFrameIdx, long aLastFrameProcDoneIndexTimeStamp, bool aIsAlive)
        {
            using (StopwatchBlock stopwatchBlock = new StopwatchBlock(statistics))   // for statistics
            {
                for (int n = 0; n < aNoOfCameras; n++)
                {
                    ProcessDepricatedRegistrationMethod(n, aProcessedLines);
                }
            }

            #region StatisticsUpdate Actions
            Action _lblStatistic_NewRegistrationHistogramMethodStatisticEvent = new Action(() => this.Statistic_NewRegistrationHistogramMethodStatisticEvent(statistics.MinTime,
                                                                                                                        statistics.AverageTime, statistics.MaxTime));
            Action _lblStatistic_NewThreadFrametimeStatisticEvent = new Action(() => this.Statistic_NewProcessNewStripesStatisticEvent(statistics.MinTime, statistics.AverageTime, statistics.MaxTime));
            #endregion

            // Invoke is synchronous, so updating diagnostics adds UI-thread latency to the
            // processing thread.
            if (settingsWindow.DiagnosisUpdateable)
            {
                this.Invoke(_lblStatistic_NewRegistrationHistogramMethodStatisticEvent);

                this.Invoke(_lblStatistic_NewThreadFrametimeStatisticEvent);
            }
        }

        void showMessage(String messagestring, controlDebugType.Level debuglevel, bool logInFile)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => DebugOutput.WriteString(debuglevel, messagestring, logInFile)));
            }
            else
            {
                DebugOutput.WriteString(debuglevel, messagestring, logInFile);
            }
        }

        /// <summary>
        /// Both timestamps are always returned as 0. The UI update is posted with BeginInvoke, so
        /// the caller does not wait for it.
        /// </summary>
        void UpdateRegistrationText(sRegistration aRegistrationXY, sRegistration registrationFineTuningDeltaXY, double fineRegistrationPrecision, out long aRegistrationTimeStamp, out long aRegistrationFineTuningDeltaTimeStamp)
        {   // first run RegX/RegY in middle and queue [0] = 1666

            aRegistrationTimeStamp = 0;
            aRegistrationFineTuningDeltaTimeStamp = 0;
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() => _inv_UpdateRegistrationText(aRegistrationXY, registrationFineTuningDeltaXY, fineRegistrationPrecision)));
                }
                else
                {
                    _inv_UpdateRegistrationText(aRegistrationXY, registrationFineTuningDeltaXY, fineRegistrationPrecision);
                }
            }
        }
        #endregion


        #region NewStatisticHandlers - Texboxes

        private void Statistic_NewRegistrationHistogramMethodStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() => _inv_Statistic_NewRegistrationHistogramMethodStatisticEvent(minTime, averageTime, maxTime)));
                }
                else
                {
                    _inv_Statistic_NewRegistrationHistogramMethodStatisticEvent(minTime, averageTime, maxTime);
                }
            }
        }

        private void Statistic_NewInspectionStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() => _inv_Statistic_NewInspectionStatisticEvent(minTime, averageTime, maxTime)));
                }
                else
                {
                    _inv_Statistic_NewInspectionStatisticEvent(minTime, averageTime, maxTime);
                }
            }
        }


        private void Statistic_NewRegistrationNCCMethodStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() => _inv_Statistic_NewRegistrationNCCMethodStatisticEvent(minTime, averageTime, maxTime)));
                }
                else
                {
                    _inv_Statistic_NewRegistrationNCCMethodStatisticEvent(minTime, averageTime, maxTime);
                }
            }
        }

        private void Statistic_NewProcessNewStripesStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() => _inv_Statistic_NewProcessNewStripesStatisticEvent(minTime, averageTime, maxTime)));
                }
                else
                {
                    _inv_Statistic_NewProcessNewStripesStatisticEvent(minTime, averageTime, maxTime);
                }
            }
        }

        private void Statistic_NewLineLagStatisticEvent(long minLineLag, double averageLineLag, long maxLineLag)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() => _inv_Statistic_NewLineLagStatisticEvent(minLineLag, averageLineLag, maxLineLag)));
                }
                else
                {
                    _inv_Statistic_NewLineLagStatisticEvent(minLineLag, averageLineLag, maxLineLag);
                }
            }
        }


        private void Statistic_fiCollectedStatisticEvent(StatisticEntry[] entries)
        {
            if (settingsWindow.FITimingUpdateable)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() => _inv_StatisticFI_fiCollectedStatisticEvent(entries)));
                }
                else
                {
                    _inv_StatisticFI_fiCollectedStatisticEvent(entries);
                }
            }
        }


        /// <summary>
        /// The cross-thread path posts asynchronously, while the overrun handler below waits
        /// through GD.MethInvoke.
        /// </summary>
        private void Statistic_NewDataProcessedEvt(int aAcquiredLines, int aProcessedLines, int aMaxPendingLines)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => _inv_Statistic_NewDataProcessedEvt(aAcquiredLines, aProcessedLines, aMaxPendingLines)));
                return;
            }
            else
            {
                _inv_Statistic_NewDataProcessedEvt(aAcquiredLines, aProcessedLines, aMaxPendingLines);
            }
        }

        private void Statistic_NewDataOverrunEvt(long aAcquiredLines, long aProcessedLines, long aMaxPendingLinesWarn, long aMaxPendingLinesCritical, long aMaxPendingLinesMessage)
        {
            if (this.InvokeRequired)
            {
                GD.MethInvoke(this, () => _inv_Statistic_NewDataOverrunEvt(aAcquiredLines, aProcessedLines, aMaxPendingLinesWarn, aMaxPendingLinesCritical, aMaxPendingLinesMessage));
                return;
            }
            else
            {
                _inv_Statistic_NewDataOverrunEvt(aAcquiredLines, aProcessedLines, aMaxPendingLinesWarn, aMaxPendingLinesCritical, aMaxPendingLinesMessage);
            }
        }

        private void Statistic_resetStatusLedEvent()
        {
            if (this.InvokeRequired)
            {
                MethInvoke(() => _inv_Statistic_ResetStatusLedEvent());
                return;
            }
            else
            {
                _inv_Statistic_ResetStatusLedEvent();
            }
        }
        #endregion
    }
}
