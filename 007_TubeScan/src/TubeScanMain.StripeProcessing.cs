/*
 * Drives the main inspection form from startup to teardown, and turns the camera lines it receives
 * into processed repeats. InitializeAfterGDLoad subscribes the form to settings, statistics,
 * system and (optionally) production events, builds the helper windows, starts the GUI timer,
 * creates the single camera thread object, installs the license, and starts acquisition and
 * processing threads only when a license is present. processNewStripes is the core loop: each pass
 * cuts one repeat-sized snapshot out of the striped ring buffer, inspects it, records defects and
 * snapshots, updates the dynamic repeat height and the stop counters, and then moves nextUsedLine
 * forward. accumulatedLines, nextUsedLine, currentTopLineAfterRegistration and
 * indexOfCurrentRepeatInLiveView carry state between passes, and Reset zeroes them. Reset also
 * closes the helper windows, so InitializeAfterGDLoad can build them again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Threading;
using AuxiliaryFunctions.Convert;
using Ghostscript.NET;
using Native;
using TubeBase;
using TubeControls;
using TubePDFHistory;
using TubeRecorder;
using TubeRecorder.DefectFile;
using TubeScan;
using TubeSpeedAlgorithms;
using TubeWpfControls;
using Application = System.Windows.Forms.Application;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using MessageBox = System.Windows.Forms.MessageBox;


namespace TubeScan
{
    public partial class TubeScanMain : Form
    {
        /// <summary>
        /// Wires the form to the loaded global data. attachToProductionEvents decides only whether
        /// the GD.Production handlers are added. Every call adds another subscription to each
        /// event, because += adds a handler and does not replace one.
        /// </summary>
        private void InitializeAfterGDLoad(bool attachToProductionEvents)
        {
            // This label is written again further down with a speed strobe suffix when that
            // feature is licensed on a fast camera.
            label_Version.Text = $"Version: {nqTubeScanVersion.Version}";
            Update_LengthUnit_butSetRepeatLength_Text();
            butSetNoOfLanes.Text = Convert.ToString(GD.Settings.NumberOfLanes);
            butImagesPerLane.Text = Convert.ToString(GD.Settings.ImagesPerLane);
            UpdateCountersTexts();
            RefreshLaneDividers();
            button_MaskEditor.Visible = GD.Production.RunFineInspection;

            GD.Settings.ExclusionRegionsChanged += GD_Settings_ExclusionRegionsChanged;
            GD.Settings.CountModeChanged += GD_Settings_CountModeChanged;
            GD.Settings.NumberOfLanesChanged += GD_Settings_NumberOfLanesChanged;

            GD.Statistic.NewStoreStripeStatisticEvent += _inv_Statistic_NewStoreStripeStatisticEvent;
            GD.Statistic.NewGuiFrameTimeStatisticEvent += _inv_Statistic_NewGuiFrameTimeStatisticEvent;
            GD.Statistic.NewRegistrationHistogramMethodStatisticEvent += _inv_Statistic_NewRegistrationHistogramMethodStatisticEvent;
            GD.Statistic.NewRegistrationNCCMethodStatisticEvent += _inv_Statistic_NewRegistrationNCCMethodStatisticEvent;
            GD.Statistic.NewInspectionStatisticEvent += _inv_Statistic_NewInspectionStatisticEvent;
            GD.Statistic.NewProcessNewStripesStatisticEvent += _inv_Statistic_NewProcessNewStripesStatisticEvent;
            GD.Statistic.NewLineLagStatisticEvent += _inv_Statistic_NewLineLagStatisticEvent;
            GD.Statistic.NewDataOverrunEvent += _inv_Statistic_NewDataOverrunEvt;
            GD.Statistic.ResetStatusLedEvent += _inv_Statistic_ResetStatusLedEvent;
            GD.StatisticFI.fiCollectedStatisticEvent += _inv_StatisticFI_fiCollectedStatisticEvent;

            GD.SystemProvider.DiscardReferenceImageEvent += SystemProvider_DiscardReferenceImageEvent;
            GD.SystemProvider.DeactivateInspectionEvent += SystemProvider_DeactivateInspectionEvent;
            GD.SystemProvider.DeactivateInspectionAndDisableInspectionButtonEvent += SystemProvider_DeactivateInspectionAndDisableInspectionButtonEvent;
            GD.SystemProvider.InspectionMethodChangedEvent += SystemProvider_InspectionMethodChangedEvent;
            GD.SystemProvider.ChangeRollMapAppearanceEvent += SystemProvider_ChangeRollMapAppearanceEvent;
            GD.SystemProvider.LicenseInterfaceInstalledEvent += SystemProvider_LicenseInterfaceInstalledEvent;
            GD.SystemProvider.UpdateInfosEvent += SystemProvider_UpdateInfosEvent;


            // The production event handlers are attached only on request. The settings, statistics
            // and system provider handlers above are always attached.
            if (attachToProductionEvents)
            {
                GD.Production.qDefects.EvtInsertSignal += qDefects_EvtInsertSignal;
                GD.Production.CurrentlyLoadedJobNameChangedEvent += Production_CurrentlyLoadedJobNameChangedEvent;
                GD.Production.ReplaceLiveViewByReferenceImageChanged += Production_ReplaceLiveViewByReferenceImageChanged;
                GD.Production.EvtSetSkipStripe += Production_EvtSetSkipStripe;
                GD.Production.EvtAverageValue += Production_EvtAverageValue;
                GD.Production.ReferenceImageChanged += Production_ReferenceImageChanged;
                GD.Production.InspectionHasRunOnLastRepeatChanged += Production_InspectionHasRunOnLastRepeatChanged;
            }

            //***** SETTINGS

            settingsWindow = new nqSettingsWindow {SaveSettingsOnClose = true};
            // The settings window saves its settings when it closes. Its events are hooked here
            // because Reset closes the window and drops it, and a later initialization creates a
            // new one.
            settingsWindow.NumberOfParallelFeedsInAlgorithmsChanged += Update_nqAlgorithms_NumberOfFeeds;
            settingsWindow.EventCatchLiveAverageImage += settingsWindow_EventCatchLiveAverageImage;
            settingsWindow.EventLiveAverageImage += settingsWindow_EventLiveAverageImage;
            settingsWindow.EventChangeLeftRightMirrorMode += settingsWindow_EventChangeLeftRightMirrorMode;
            settingsWindow.EventChangeLiveRotationMode += settingsWindow_EventChangeLiveRotationMode;
            settingsWindow.EventTerminateSystemThreads += settingsWindow_EventTerminateSystemThreads;

            //***** INSPECTION SETTINGS

            inspectionSettingsWindow = new nqInspectionSettingsWindow();
            inspectionSettingsWindow.FormClosed += inspectionSettingsWindow_FormClosed;

            //***** DEFECT QUEUE

            defectQueueWindow = new nqDefectQueueWindow();
            defectQueueWindow.EvtPositionSelected += mDefectQueueWindow_EvtPositionSelected;
            defectQueueWindow.ClearDefectAndRewinderControlQueuesEvent += defectQueueWindow_ClearDefectAndRewinderControlQueuesEvent;

            // Applies the current number of parallel feeds once at startup. After that, the
            // settings window event hooked above triggers the same update.
            Update_nqAlgorithms_NumberOfFeeds();

            // The GUI timer runs from here on, even when the license check below leaves
            // acquisition disabled. Reset stops it first thing.
            GuiUpdateTimer.Start();

            // Only one camera thread object may exist. A second initialization while the field is
            // still set throws instead of creating another object.
            if (mEyeThreadClassObject == null)
            {
                mEyeThreadClassObject = CreateCameraThreadClassObject();
            }
            else
            {
                throw new InvalidOperationException("uEye thread class object already exists.");
            }

            // InitCameras reports the highest camera frequency through maxFrequency, and the speed
            // strobe decision below depends on it.
            mEyeThreadClassObject.InitCameras(0xFFFFffff, out uint maxFrequency);

            // lic starts as InternalError and is replaced by the InstallInterface result. A
            // BadImageFormatException and any other exception are each rethrown as a plain
            // Exception with a fixed message, and the original exception is not attached.
            TubeScanProtection.LicenseInstallationCode lic = TubeScanProtection.LicenseInstallationCode.InternalError;

            try
            {
                lic = TubeScanProtection.tsLicense.InstallInterface(GD.Settings.CameraSerialNumberOfCameraIDMinus1);
            }
            catch (BadImageFormatException)
            {
                throw new Exception("License protection: License file is stolen or violated.");
            }
            catch (Exception)
            {
                throw new Exception(UserMessages.NO_VALID_LICENSE_FOUND);
            }

            // Only the main license raises the "license installed" handling here. A backup license
            // enables acquisition without it.
            if (lic == TubeScanProtection.LicenseInstallationCode.MainLicenseInstalled) { SystemProvider_LicenseInterfaceInstalledEvent(); }

            // Acquisition, and every thread started below, requires a main or backup license. Any
            // other result leaves the form running with no acquisition threads.
            acquisitionLicensed = lic == TubeScanProtection.LicenseInstallationCode.MainLicenseInstalled || lic == TubeScanProtection.LicenseInstallationCode.BackupLicenseInstalled;
            if (acquisitionLicensed)
            {
                // For faster cameras, SpeedStrobeOption is always provided, except if it is already licensed.
                if (maxFrequency > 75)
                {
                    if (tsProductionLicense.LicenseFeatureSpeedStrobe)
                    {
                        SpeedStrobeString = @"Speed Strobe";
                        label_Version.Text = string.Format("Version: {0} ({1})", nqTubeScanVersion.Version, SpeedStrobeString);
                        monitorSpeedStrobeOption = false;
                    }
                    else
                    {
                        monitorSpeedStrobeOption = true;
                    }
                }
                else
                {
                    monitorSpeedStrobeOption = false;
                }


                // The camera thread starts first. The optional roll map, snapshot recording and
                // data processing threads follow according to the production flags.
                StartCameraThreadClassObject(mEyeThreadClassObject);

                if (GD.Production.RunDynamicRollMap)
                {
                    // A defect storage file writer is created only for the dynamic roll map and is
                    // handed to that thread.
                    nqDefectFile fileWriteObject = GD.Production.CreateDefectStorageFileWrite();
                    CreateAndStartDynamicRollMapProcessingThread(fileWriteObject);
                }

                if (GD.Production.RunSnapshotRecording)
                {
                    CreateAndStartSnapshotRecordingThread();
                }

                // Capture-only mode acquires without starting the data processing thread.
                if (!GD.Production.CaptureOnly)
                {
                    CreateAndStartDataProcessingThread();
                }
            }
        }


        /// <summary>
        /// Undoes InitializeAfterGDLoad. The timer stops before the threads terminate, so GUI
        /// updates do not run during teardown. Roll map data is cleared after the threads are gone.
        /// </summary>
        private void Reset()
        {
            GuiUpdateTimer.Stop();

            TerminateSystemThreads();
            ResetDynamicRollMapDataOnly();
            
            // These windows are only closed and their references are kept. The three windows below
            // are also set to null, because InitializeAfterGDLoad creates them again.
            if (strobeWindowWPF != null) strobeWindowWPF.Close();
            if (traversingCameraControlWindow != null) traversingCameraControlWindow.Close();
            if (traversingCameraWindowWPF != null) traversingCameraWindowWPF.Close();
            if (totalCountWindow != null) totalCountWindow.Close();
            if (defectCountWindow != null) defectCountWindow.Close();
            if (visualSettingsWindow != null) visualSettingsWindow.Close();
            if (reportManagementWindow != null) reportManagementWindow.Close();
            if (maskEditorWindow != null) maskEditorWindow.Close();

            if (settingsWindow != null)
            {
                settingsWindow.Close();
                settingsWindow = null;
            }

            if (inspectionSettingsWindow != null)
            {
                inspectionSettingsWindow.Close();
                inspectionSettingsWindow = null;
            }

            if (defectQueueWindow != null)
            {
                defectQueueWindow.Close();
                defectQueueWindow = null;
            }

            accumulatedLines = 0;
            nextUsedLine = 0;
            veryFirstReferenceImageHasBeenTaken = false;
            currentTopLineAfterRegistration = 0;
            indexOfCurrentRepeatInLiveView = 0;
            topLineToDisplayFrom = 0;
        }

        /// <summary>
        /// Handles the machine stopping. It clears the defect, final stop and slow down outputs,
        /// refreshes the I/O, marks the machine as stopped and resets the average speed statistic.
        /// </summary>
        private void threadMachineZeroSpeed()
        {
            TubeBase.I2C.ResetDefectIO(false);
            TubeBase.I2C.ResetFinalStopIO(false);
            TubeBase.I2C.ResetSlowDownIO(false);
            TubeBase.I2C.RefreshIO(false);

            GD.Production.MachineStopped = true;

            // Counts the whole repeats still lagging behind acquisition. For example, a line lag
            // of 2500 with a repeat height of 1000 gives floor(2.5) = 2. The repeat count since
            // the last start then begins at -2, so those lagging repeats are not counted as new
            // production.
            int repeatsHalfOverrun = (int)Math.Floor((double)GD.Statistic.LineLag / (double)GD.Production.CameraRepeatHeightCorrected_lines);

            GD.Production.NumberOfRepeatsSinceLastMachineStart = -repeatsHalfOverrun;

            // Queues a task that powers off the adjustment device. It is not run inline.
            nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.PowerOffAdjustmentDevice));

            GD.Statistic.ResetAverageMachineSpeedStatistic();
        }


        /// <summary>
        /// Adds the newly reported lines to accumulatedLines and processes one repeat per loop pass
        /// while enough lines are pending. aStripeAddr is used only for debug output.
        /// </summary>
        private void processNewStripes(int aStripeAddr, int aAccumulatedLines, nqBlobFilter aBlobFilter)
        {
            TubePDFHistory.PdfRollDefectHistory rollHistory = GD.Production.ActiveRollDefectHistory;

            accumulatedLines += aAccumulatedLines;

            int repeatsProcessed = 0;

            // ersatzwert is the height of one snapshot, meaning the repeat plus the visible extra
            // lines above and below it. For example, a repeat of 1000 lines with 50 extra lines
            // gives 1100.
            int ersatzwert = GD.Production.CameraRepeatHeightCorrected_lines + 2 * GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;

            // The loop stops when processing is paused or when the backlog falls to the threshold.
            // With ersatzwert 1100 and CameraRepeatY 200, it runs only while more than
            // 4×1100+200+25 = 4625 lines are pending.
            while (!GD.Production.NormalDataProcessingPaused && accumulatedLines > 4 * ersatzwert + GD.Production.CameraRepeatY + 25)
            {
                // Captured before the counters are incremented further down, so both log lines
                // name the same repeat.
                int processedRepeatCounter = rollHistory.RepeatCounterTotal;

                nqLog.LogTraceInfo("TubeScanMain.processNewStripes: Processing repeat {0}.", processedRepeatCounter);

                // Keeps the registration X and precision as they were before this repeat's
                // snapshot is processed. The dynamic height gate below compares this saved
                // precision with the current one.
                GD.Production.LastGoodRegistrationX = GD.Production.RegistrationXY.RegX;
                GD.Production.LastFineRegistrationPrecision = GD.Production.CurrentFineRegistrationPrecision;

                //---------------------------
                // TIMING
                //---------------------------
                long ticks = Stopwatch.GetTimestamp();
                // Measures the time since the previous repeat for debug output only.
                // lastEventTime_ticks carries the last timestamp across calls.
                double dtime_difference_ms = Time.FromTicksToMilliseconds(lastEventTime_ticks, ticks);

                DebugOutput.DebugEventTimeSpan((int)dtime_difference_ms);

                lastEventTime_ticks = ticks;

                // Counts the repeats handled in this call, for debug output.
                repeatsProcessed++;
                DebugOutput.DebugInspPerEvent(repeatsProcessed);
                //***************************

                //---------------------------
                // run INSPECTION
                //---------------------------

                //---------------------------
                // add new stripe to BUFFER
                //---------------------------


               ExclusiveNativeSnapshootBuffer oSnap =
                   GD.Memory.StripedBitmapRingBuffer.
                   CreateCircularSnapShot(nextUsedLine, GD.Production.CameraRepeatHeightCorrected_lines + 2 * GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat);

                    // The snapshot starts at nextUsedLine and spans ersatzwert rows. All rows and
                    // columns are marked in use, and the snapshot is inspected with the current
                    // live view slot.
                    oSnap.RowsInUse = GD.Production.CameraRepeatHeightCorrected_lines + 2 * GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;
                    oSnap.ColumnsInUse = oSnap.Width;
                    bool inspectionRanSuccessfully = ProcessStripedBitmapRingBufferSnapshot(GD.Statistic.ProcessedLines, oSnap, indexOfCurrentRepeatInLiveView, GD.Production.NumberOfRepeatsToShowInLiveView, aBlobFilter);


                // Defect file entries and roll map defects are written only in fine inspection
                // mode, and only when the inspection succeeded and the dynamic roll map is
                // running.
                if (GD.Production.RunFineInspection)
                {
                    if (inspectionRanSuccessfully && IsDynamicRollMap)
                    {
                        if (GD.Production.defectFileWrite != null)
                        {
                            // Chooses one of the two lane area arrays according to
                            // UseShadowBufferInspectionZones and stores it with the entry.
                            int[] useShadowBuffer = GD.Production.UseShadowBufferInspectionZones ? GD.Memory.mLaneAreas : GD.Memory.mLaneAreasShadow;
                            // Writes one entry per inspected repeat. The entry holds the line and
                            // repeat numbers, the registration and precisions, the reference image
                            // and its position, the snapshot, the feature map, and the inspection
                            // results.
                            GD.Production.defectFileWrite.DefectFileCreateInspectionEntry(
                                (ulong)GD.Statistic.ProcessedLines,
                                (ulong)rollHistory.RepeatCounterTotal,
                                GD.Production.RegistrationXY.RegX,
                                GD.Production.RegistrationXY.RegY,
                                GD.Production.CurrentFineRegistrationPrecisionReference,
                                GD.Production.LastFineRegistrationPrecision,
                                GD.Memory.mReference,
                                (ulong)GD.Production.RepeatNumberOfReferenceImage,
                                (ulong)GD.Production.LineNumberOfReferenceImage,
                                oSnap,
                                GD.Memory.mFeatureMapByte,
                                aBlobFilter,
                                mInspectionResults,
                                useShadowBuffer);
                        }

                        if (dynamicRollMap != null)
                        {
                            //-------------------------
                            // Process Defect Map
                            //-------------------------
                            for (int i = 0; (i < GD.Settings.NumberOfLanes); i++)
                            {
                                // for all lanes

                                bool lIsDefectAvailable = false;
                                // The inspection results are indexed by image and then by lane,
                                // and lanes start at 1. Column 0 is not read here.
                                int lActiveLane = i + 1;    // starting with 1

                                // A lane counts as defective if any of its images has a result
                                // above 0. The loop does not break early, so every image is
                                // scanned.
                                for (int j = 0; (j < GD.Settings.ImagesPerLane); j++)
                                {
                                    // for all images
                                    if (mInspectionResults[j, 
                                        lActiveLane] > 
                                        0)
                                    {
                                        lIsDefectAvailable = true;
                                    }
                                }

                                if (lIsDefectAvailable)
                                {
                                    // The lane defect is linked to the newest defect file entry,
                                    // meaning the one written above, at index TotalNumberOfEntries
                                    // - 1.
                                    nqDefectsProvider.Instance.rmwAddCurrentDefect(lActiveLane,
                                        (int)GD.Production.defectFileWrite.TotalNumberOfEntries - 1);
                                }
                            }
                        }
                    }
                }

                //------------------------------
                //save successful snapshot
                //------------------------------
                if (IsSnapshotRecording)
                {
                    // The recorder decides from the current processed line count whether it takes
                    // this snapshot.
                    if (snapshotRecordingClassObject.CanAcceptSnapshot(GD.Statistic.CurrentLastProcessedLines))
                    {
                        snapshotRecordingClassObject.AcceptSnaphsot(GD.Statistic.CurrentLastProcessedLines, oSnap, GD.Production.ActiveRollDefectHistory.RepeatCounterTotal);
                    }
                }
                //------------------------------
                //Calucalte difference reg error
                //------------------------------

                int TopLineLast = currentTopLineAfterRegistration;
                // The previous top line is saved first, so the line distance between consecutive
                // registered repeats can be measured below.
                currentTopLineAfterRegistration = oSnap.TopLine;

                //-------------------------------------
                // update dynamic stripe repeat length
                //-------------------------------------

                nextUsedLine = oSnap.ApplyOffset(oSnap.TopLine, (int)Math.Round(GD.Production.DynRepeatHeight.LastAcceptedValue));

                // nextUsedLine was just moved from this snapshot's top line by the rounded last
                // accepted repeat height. The traversing camera is positioned with the same
                // rounded height.
                nqTraversingCameraCode.Instance.LocateTraversingCamera((int)Math.Round(GD.Production.DynRepeatHeight.LastAcceptedValue));

                int regDelta;
                double regPrecDelta;

                // The measured repeat height is fed in only when both precisions exceed 0.8. For
                // example, 0.9 and 0.85 push the top-line distance with the value 1 − 0.85 = 0.15.
                // A precision of 0.7 on either repeat pushes nothing, and the accepted height
                // stays unchanged.
                if (GD.Production.LastFineRegistrationPrecision > 0.8 && GD.Production.CurrentFineRegistrationPrecision > 0.8)
                {
                    regDelta = oSnap.GetLinesDiff(currentTopLineAfterRegistration, TopLineLast);
                    regPrecDelta = 1.0 - Math.Min(GD.Production.LastFineRegistrationPrecision, GD.Production.CurrentFineRegistrationPrecision);
                    GD.Production.DynRepeatHeight.Push(regDelta, regPrecDelta);
                }
                int labelLine = rollHistory.LabelLineCounter;



                // The flag is true unless the roll history entry at the current label line and
                // index 0 is NotPossible.
                GD.Production.InspectionHasRunOnLastRepeat = rollHistory.Get(labelLine, 0) != PdfRollDefectHistory.RollDefectTypes.NotPossible;

                // Removes the lines this repeat used from the backlog. For example, RegY 12 with a
                // height of 1000 consumes 1012 lines before the loop condition is checked again.
                int consumedLines = GD.Production.RegistrationXY.RegY + (int)Math.Round(GD.Production.DynRepeatHeight.LastAcceptedValue);
                accumulatedLines -= consumedLines;
                GD.Statistic.RepeatProcessed(consumedLines);

                //-------------------------
                // update roll history
                //-------------------------

                long triggercounterToStop = 0;

                // The stop counter is 0 unless one stop mode is enabled. If both are enabled, the
                // good count wins because it is assigned second. Label mode uses label counters
                // instead of repeat counters.
                if (GD.Settings.TotalRepeatCountStopEnabled)
                {
                    triggercounterToStop = GD.Settings.UseLabelCountInsteadOfRepeatCount
                        ? rollHistory.LabelCounterTotal
                        : rollHistory.RepeatCounterTotal;
                }

                if (GD.Settings.GoodCountStopEnabled)
                {
                    triggercounterToStop = GD.Settings.UseLabelCountInsteadOfRepeatCount
                        ? rollHistory.GoodLabelCounterTotal
                        : rollHistory.GoodRepeatCounterTotal;
                }

                // The defect signal fires once per run: when defect signal control is on, the stop
                // value is above 0, and the counter has reached it. The already-triggered flag
                // blocks any repeat.
                if (GD.Settings.UseDefectSignalControl && triggercounterToStop >= GD.Settings.TotalRepeatCountStop && GD.Settings.TotalRepeatCountStop > 0 &&
                  !GD.Production.RepeatCounterForDefectAlreadyTrigged)
                {
                    GD.Production.RepeatCounterForDefectAlreadyTrigged = true;

                    InsertDefectInQueue(GD.Statistic.AcquiredLines, GD.Statistic.ProcessedLines, currentTopLineAfterRegistration, GD.Production.RegistrationXY.RegX, GD.Production.RegistrationXY.RegY, GD.Production.CurrentFineRegistrationPrecision);

                    // The total count window is shown here only when rewinder control is off.
                    if (!GD.Settings.UseRewinderControl)
                    {
                        _inv_ShowTotalCountWindow();
                    }
                }

                //-------------------------
                // check Final Stop Action
                //-------------------------


                int repeatheight = (int)Math.Round(GD.Production.DynRepeatHeight.AverageValue);

                // Computes how many whole repeats fit between the camera and the target. Integer
                // division, then a decrement when the division is not exact. For example,
                // 5500/1000 gives 5, and since 5000 < 5500 the result becomes 4. For 5000/1000 it
                // stays 5. A rounded average height of 0 makes the division throw.
                long n32RemainingRepeatsToTarget = GD.Settings.CameraToTarget_lines / repeatheight;
                if (n32RemainingRepeatsToTarget * repeatheight < GD.Settings.CameraToTarget_lines) n32RemainingRepeatsToTarget--;
                // In label mode each repeat holds ImagesPerLane labels, so the remaining count is
                // multiplied by that number.
                long lRemainingTriggerCounter = GD.Settings.UseLabelCountInsteadOfRepeatCount ? n32RemainingRepeatsToTarget * GD.Settings.ImagesPerLane : n32RemainingRepeatsToTarget;

                // The final stop is queued ahead of time, once the counter plus the remaining
                // repeats reaches the stop value. For example, with stop 100, counter 96 and 4
                // remaining, it fires. The target line is then the processed line count plus
                // 4×1000 lines. It fires only once per run.
                if (triggercounterToStop + lRemainingTriggerCounter >= GD.Settings.TotalRepeatCountStop &&
                  GD.Settings.TotalRepeatCountStop > 0 &&
                  !GD.Production.RepeatCounterForFinalStopAlreadyTrigged)
                {
                    long offset = n32RemainingRepeatsToTarget * repeatheight;
                    GD.Production.RepeatCounterForFinalStopAlreadyTrigged = true;

                    // ShowTotalCountWindow is passed as a callback for the queue to use. It is not
                    // called here.
                    InsertFinalStopInQueue(GD.Statistic.AcquiredLines, GD.Statistic.ProcessedLines + offset, currentTopLineAfterRegistration, GD.Production.RegistrationXY.RegX, GD.Production.RegistrationXY.RegY, GD.Production.CurrentFineRegistrationPrecision, ShowTotalCountWindow);
                }


                //-------------------------
                // update number of repeats
                //-------------------------

                GD.Production.NumberOfRepeatsSinceLastProgramReset++;


                // Advances the roll history by one repeat. When inspection is off and the setting
                // asks for it, labels are counted as bad.
                rollHistory.IncrementRepeatAndLabelCounters(GD.Settings.ImagesPerLane, GD.Production.ActiveLanes, !GD.Production.InspectionEnabled && GD.Settings.CountLabelsAsBadWhenInspectionIsOff);

                //-------------------------
                // update Defect and Roll Map
                //-------------------------
                if (dynamicRollMap != null)
                {
                    // Moves the roll map on to the next repeat after this repeat's lane defects
                    // were added.
                    nqDefectsProvider.Instance.rmwNextMax(true);
                }

                // The live view slot cycles from 0 to NumberOfRepeatsToShowInLiveView − 1. For
                // example, with 3 slots it runs 0, 1, 2, 0.
                indexOfCurrentRepeatInLiveView++;

                if (indexOfCurrentRepeatInLiveView >= GD.Production.NumberOfRepeatsToShowInLiveView)
                {
                    indexOfCurrentRepeatInLiveView = 0;
                }

                if (oSnap != null)
                {
                    // Debug output compares the stripe address with the snapshot's top line and
                    // records the current line lag.
                    DebugOutput.DebugLineDiff(aStripeAddr, oSnap.TopLine, GD.Memory.StripedBitmapRingBuffer.Height);
                    DebugOutput.DebugAPDiff(GD.Statistic.LineLag);
                }

                nqLog.LogTraceInfo("TubeScanMain.processNewStripes: Processing repeat {0} done.", processedRepeatCounter);
            }
        }



        /// <summary>
        /// Inspects the snapshot at a given data line with a given registration, then shows it in
        /// the live view. Coarse inspection takes precedence over fine. With neither enabled,
        /// nothing is inspected and no inspection mask is shown.
        /// </summary>
        private void specialProcessDefectQueueBuffer(long aDataLine, int aRegX, int aRegY, double aRegQuality, nqBlobFilter aBlobFilter)
        {
            // Uses the same snapshot height as processNewStripes, so the repeat sits between the
            // extra lines above and below it.
            int lineAndImageHeight_px = GD.Production.CameraRepeatHeightCorrected_lines + 2 * GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;
            ExclusiveNativeSnapshootBuffer snapshotBuffer = GD.Memory.StripedBitmapRingBuffer.CreateCircularSnapShot((int)aDataLine, lineAndImageHeight_px);
            snapshotBuffer.RowsInUse = lineAndImageHeight_px;
            snapshotBuffer.ColumnsInUse = snapshotBuffer.Width;
            bool inspectionRanSuccessfully = false;

            if (GD.Production.RunCoarseInspection)
            {
                inspectionRanSuccessfully = CoarseInspection(0, snapshotBuffer, 0, aRegX, aRegY, aRegQuality, true, true);
            }
            else if (GD.Production.RunFineInspection)
            {
                inspectionRanSuccessfully = FineInspection(0, snapshotBuffer, aRegX, aRegY, aRegQuality, aBlobFilter, true, true, null, null);
            }

            int displayedTopLine;
            int numberOfInspectedLinesToDisplay;
            // The inspection mask overlay is used only after a successful fine inspection.
            bool useInspectionMask = GD.Production.RunFineInspection && inspectionRanSuccessfully;

            // The live view shows either the whole snapshot or only the repeat. For example, with
            // 50 extra lines and a 1000-line repeat, full height shows 1100 lines from row 0.
            // Otherwise it shows 1000 lines starting at row 50.
            if (GD.Production.ShowLiveImagesInFullHeightDuringSpecialProcessBuffer)
            {
                displayedTopLine = 0;
                numberOfInspectedLinesToDisplay = snapshotBuffer.RowsInUse;
            }
            else
            {
                displayedTopLine = GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;
                numberOfInspectedLinesToDisplay = GD.Production.CameraRepeatHeightCorrected_lines;
            }


            // Shows either the feature map (the shadow copy if UseShadowBufferMinMax is set),
            // always with the mask flag on, or the red channel of the defect result with the mask
            // only after a successful fine inspection.
            if (GD.Production.ShowInspectionForegroundMapInsteadOfDefectImageInLiveView)
                _inv_WPFShowLiveImage(snapshotBuffer,
                    GD.Production.UseShadowBufferMinMax ? GD.Memory.mFeatureMapByteShadow : GD.Memory.mFeatureMapByte,
                    true, aRegX, 0, 0, GD.Production.StripeWidthTotalNumberOfUsedPixels, displayedTopLine, GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat,
                    numberOfInspectedLinesToDisplay, PixelFormats.Bgr32);
            else
                _inv_WPFShowLiveImage(snapshotBuffer,
                    GD.Memory.mDefectResult.R,
                    useInspectionMask, aRegX, 0, 0, GD.Production.StripeWidthTotalNumberOfUsedPixels, displayedTopLine,
                    displayedTopLine, numberOfInspectedLinesToDisplay, PixelFormats.Bgr32);
        }

        /// <summary>
        /// Freezes the live view on the roll map defect image. The configured threshold is a
        /// percentage. For example, 70 becomes 0.70, and a registration quality of 0.65 then shows
        /// the reference buffer instead of the defect image. Both cases use the same mask and the
        /// defect image's row count.
        /// </summary>
        private void specialProcessFromRollMapFreeze(double aRegQuality)
        {
            GD.Production.ReplaceLiveViewByRollMapDefectImage = true;

            double configuredRegistrationQualityThreshold = GD.SystemSettings.RollmapConfiguration.MinimumRegistrationQualityForLivePixelsShow / 100.0;
            if (aRegQuality < configuredRegistrationQualityThreshold)
            {
                _inv_WPFShowRollMapDefectImage(GD.Memory.mRollMapDefectReferenceBuffer, GD.Memory.mRollMapDefectMaskBuffer, true,
                    0, 0, 0, GD.Production.StripeWidthTotalNumberOfUsedPixels, 0, 0, GD.Memory.mRollMapDefectImageBuffer.RowsInUse, PixelFormats.Bgr32);
            }
            else
            {
                _inv_WPFShowRollMapDefectImage(GD.Memory.mRollMapDefectImageBuffer, GD.Memory.mRollMapDefectMaskBuffer, true,
                    0, 0, 0, GD.Production.StripeWidthTotalNumberOfUsedPixels, 0, 0, GD.Memory.mRollMapDefectImageBuffer.RowsInUse, PixelFormats.Bgr32);
            }
        }

        /// <summary>
        /// Clearing the flag hands the live view back to normal images after a roll map freeze.
        /// </summary>
        private void specialProcessFromRollMapContinue()
        {
            GD.Production.ReplaceLiveViewByRollMapDefectImage = false;
        }

        private void MirrorLanes()
        {
            // Reverses the lane order and mirrors the positions as 1023 minus the old value. The
            // array keeps the full length of Lanes, and the entry at index NumberOfLanes holds the
            // right edge of the last lane.
            LANEstruc[] tmpLaneLine = new LANEstruc[GD.Settings.Lanes.Length];

            for (int lane = 0; lane < GD.Settings.NumberOfLanes; lane++)
            {
                // A new lane's left edge is 1023 minus the right edge of the old mirrored lane,
                // which is the next entry's left_pos. For example, two lanes at 100 and 400 with
                // width 300 and an end entry at 700 become lanes at 323 and 623, with the end
                // entry at 923.
                tmpLaneLine[lane].left_pos = 1023 - GD.Settings.Lanes[GD.Settings.NumberOfLanes - lane].left_pos;
                tmpLaneLine[lane].width = GD.Settings.Lanes[GD.Settings.NumberOfLanes - 1 - lane].width;
                tmpLaneLine[lane].enabled = GD.Settings.Lanes[GD.Settings.NumberOfLanes - 1 - lane].enabled;
                tmpLaneLine[lane].defect_count = GD.Settings.Lanes[GD.Settings.NumberOfLanes - 1 - lane].defect_count;
            }
            // Rebuilds the end entry from the last mirrored lane, because the next mirroring reads
            // it as the old right edge.
            tmpLaneLine[GD.Settings.NumberOfLanes].left_pos = tmpLaneLine[GD.Settings.NumberOfLanes - 1].left_pos + tmpLaneLine[GD.Settings.NumberOfLanes - 1].width;

            GD.Settings.Lanes = tmpLaneLine;

            // The boundaries swap sides and are mirrored. For example, left 50 and right 950
            // become left 73 and right 973.
            int RightLaneBoundaryTmp = 1023 - GD.Settings.RightLaneBoundary;
            GD.Settings.RightLaneBoundary = 1023 - GD.Settings.LeftLaneBoundary;
            GD.Settings.LeftLaneBoundary = RightLaneBoundaryTmp;

            RefreshLaneDividers();
        }


        //Reaction on GD.Settings.ExclusionRegionsChanged
        private void GD_Settings_ExclusionRegionsChanged()
        {
            // Redraws the reference image so the new exclusion regions show in it.
            RefreshReferenceImageInTubeScanMain();
        }


        //Reaction on GD.Settings.CountModeChanged
        private void GD_Settings_CountModeChanged()
        {
            UpdateCountersTexts();
        }

        //Reaction on GD.Settings.NumberOfLanesChanged
        private void GD_Settings_NumberOfLanesChanged()
        {
            // The roll map exists only while the dynamic roll map runs, so the lane count is
            // pushed to it only then.
            if (dynamicRollMap != null)
            {
                dynamicRollMap.ActiveLanes = GD.Settings.NumberOfLanes;
            }
        }


        private void SystemProvider_DiscardReferenceImageEvent()
        {
            DiscardReferenceImage();
        }

        private void SystemProvider_DeactivateInspectionEvent()
        {
            // false only deactivates inspection. The other system event passes true, which also
            // disables the inspection button.
            DeactivateInspection(false);
        }

        private void SystemProvider_DeactivateInspectionAndDisableInspectionButtonEvent()
        {
            DeactivateInspection(true);
        }

        private void SystemProvider_InspectionMethodChangedEvent()
        {
            // The mask editor is offered only for fine inspection, the same rule used at startup.
            button_MaskEditor.Visible = GD.Production.RunFineInspection;
        }

        private void SystemProvider_ChangeRollMapAppearanceEvent()
        {
            // The roll map configuration is applied only while a roll map exists. The strobe
            // window's bookmark settings are updated only inside that case too.
            if (dynamicRollMap != null)
            {
                dynamicRollMap.RollDirection = (TubeWpfControls.RollMap.RollDirection)GD.SystemSettings.RollmapConfiguration.RollmapDirection;
                dynamicRollMap.LaneArrangement = (TubeWpfControls.RollMap.LaneArrangement)GD.SystemSettings.RollmapConfiguration.LaneArrangement;
                dynamicRollMap.MinDefectVisualWidth = GD.SystemSettings.RollmapConfiguration.MinimumVisualDefectSize;
                dynamicRollMap.BookmarksVisibility = GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnRollMapScrollbar;

                if (strobeWindowWPF != null)
                {
                    strobeWindowWPF.SetBookmarksVisibility(GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnLiveViewScreen,
                        GD.SystemSettings.RollmapConfiguration.HideWebDisplacementIndicator);
                }
            }
        }
    }
}
