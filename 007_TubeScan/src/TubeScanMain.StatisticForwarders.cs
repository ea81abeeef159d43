/*
 * Entry points that worker threads call with new statistics, each forwarding to the matching _inv_
 * handler on the UI thread. The timing and registration forwarders skip all work unless
 * DiagnosisUpdateable is set, or FITimingUpdateable for fine inspection. The processed-data,
 * overrun and LED forwarders are not gated. Off the UI thread, most forwarders post through
 * BeginInvoke, which returns without waiting. The overrun and LED forwarders go through
 * GD.MethInvoke and MethInvoke instead. Each _inv_ handler checks InvokeRequired again, so it also
 * works when called directly from any thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using TubeBase;
using TubeControls;
using AuxiliaryFunctions;
using TubeAlgorithms;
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

        #endregion
        #region ThreadFunctions

        long pastprocessedLines = -1;
        long deltaMeasureProcessedLines = 0;

        /// <summary>
        /// Both timestamp outputs are always set to 0, and only the text update happens. Off the UI
        /// thread the update is posted without waiting.
        /// </summary>
        void UpdateRegistrationText(sRegistration aRegistrationXY, sRegistration registrationFineTuningDeltaXY, double fineRegistrationPrecision, out long aRegistrationTimeStamp, out long aRegistrationFineTuningDeltaTimeStamp)
        {   // first run RegX/RegY in middle and queue [0] = 1666

            aRegistrationTimeStamp = 0;
            aRegistrationFineTuningDeltaTimeStamp = 0;
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    // The flag is checked again inside the posted handler. If diagnosis display is
                    // switched off before the post runs, nothing is written.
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

        /// <summary>
        /// The forwarders below follow the same shape: the flag is checked here, then the handler
        /// is either posted or called directly.
        /// </summary>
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


        /// <summary>
        /// The entries array is handed over by reference and is read later, on the UI thread, when
        /// the posted call runs.
        /// </summary>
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
        /// Ungated, so every report reaches the backlog check, whichever thread raised it.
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

        /// <summary>
        /// Marshals through GD.MethInvoke with this form as the target instead of BeginInvoke.
        /// </summary>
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

        /// <summary>
        /// Off the UI thread, the LED reset goes through MethInvoke rather than a posted
        /// BeginInvoke.
        /// </summary>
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
