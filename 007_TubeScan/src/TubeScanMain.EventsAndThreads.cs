/*
 * Handles events raised by the license provider, production data and settings windows for the main
 * form, refreshes the status display on a periodic timer, and creates and stops the worker objects
 * for data processing, cameras, snapshot recording and the dynamic roll map. Handlers that can be
 * raised off the UI thread re-invoke themselves through Invoke before touching controls. The timer
 * tick reads shared state under TubeBase.GD, writes it into labels and buttons, and keeps running
 * counts that decide whether the speed strobe dialog is posted. Camera start-up runs in a fixed
 * order: create the class object, register it with I2C and GD, then start the stripe thread and,
 * if expected, the traversing thread. Shutdown runs in reverse: traversing thread first, then the
 * stripe thread, then ExitCameras. The live view button moves the camera object between the eLive
 * and eFreeze states.
 */
using System.Drawing;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using AuxiliaryFunctions;
using TubeBase;
using TubeRecorder.DefectFile;
using TubeSpeedAlgorithms;
using Convert = AuxiliaryFunctions.Convert;
using TubeScan.Properties;

namespace TubeScan
{
    public partial class TubeScanMain : Form
    {
        #region Event Handling

        /// <summary>
        /// Shows or hides controls and overrides some settings for each licensed feature. Several
        /// branches write lblControl.Left, so the last matching branch decides it. For example,
        /// with both job and report features, it is first set to 600 and then to
        /// button_Reports.Left.
        /// </summary>
        private void SystemProvider_LicenseInterfaceInstalledEvent()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the re-entered call has finished on the UI thread, and the
                // return keeps the body from also running on the calling thread.
                this.Invoke(new Action(() => SystemProvider_LicenseInterfaceInstalledEvent()));
                return;
            }

            if (tsProductionLicense.LicenseFeatureWebMonitoring)
            {
                label_TotalRepeats.Visible = true;
                button_TotalRepeats.Visible = true;
                button_SyncCorrection.Visible = true;
                butLiveView.Visible = true;
                butReference.Visible = true;

                button_VisualSettings.Visible = true;
                button_InspectionSettings.Visible = true;
                // The traversing camera button needs web monitoring plus either an expected
                // traversing camera or GUI simulation mode.
                button_TraversingCamera.Visible = TubeBase.GD.Settings.TraversingCameraExpected ||
                                                  TubeBase.GD.Production.TcGuiSimulation;
            }
            if (tsProductionLicense.LicenseFeatureFineInspectionAndMaskEditor)
            {
                lblControl.Left = 600;
                button_MaskEditor.Visible = TubeBase.GD.Production.RunFineInspection;
            }
            // Without the placement queue license, these three settings are forced each time this
            // handler runs, whatever was loaded before: defect signal control on, rewinder control
            // off and a fixed camera-to-defect distance of 1000 mm.
            if (!tsProductionLicense.LicenseFeaturePlacementQueueAndDefectQueueWindow)
            {
                TubeBase.GD.Settings.UseDefectSignalControl = true;
                TubeBase.GD.Settings.UseRewinderControl = false;
                TubeBase.GD.Settings.CameraToDefect_mm = 1000;
            }
            if (tsProductionLicense.LicenseFeatureJobManagement)
            {
                lblControl.Left = 600;
                button_Jobs.Visible = true;
            }
            if (tsProductionLicense.LicenseFeatureReportManagement)
            {
                // When the jobs button stays hidden, the reports button moves into its slot so no
                // gap is left.
                if (!button_Jobs.Visible)
                {
                    button_Reports.Left = button_Jobs.Left;
                }
                button_Reports.Visible = true;
                lblControl.Left = button_Reports.Left;
            }
            if (tsProductionLicense.LicenseFeatureDynamicRollMap)
            {
                button_DynamicRollMapWindow.Visible = false;
            }

            if (tsProductionLicense.LicenseFeatureCoarseInspection || tsProductionLicense.LicenseFeatureFineInspectionAndMaskEditor)
            {
                lblImagesPerLane.Visible = true;
                butImagesPerLane.Visible = true;
                lblSetNoOfLanes.Visible = true;
                butSetNoOfLanes.Visible = true;
                lblDefectsInQueue.Visible = true;
                button_Inspection.Visible = true;
                label_DefectiveRepeats.Visible = true;
                button_DefectiveRepeats.Visible = true;
                panel_LaneButtons.Visible = true;

                panel_LaneButtonsExtended.Visible = true;
                LaneButtons_Visible = true;
                DefectCounters_Visible = true;
                RefreshLaneDividers();
            }
            else
            {
                // Without either inspection feature, the web is treated as one lane spanning
                // boundaries 0 to 1023. The loop runs to a fixed 20, so Lanes and
                // defectCountButtons must each hold at least 20 entries.
                TubeBase.GD.Settings.NumberOfLanes = 1;
                TubeBase.GD.Settings.LeftLaneBoundary = 0;
                TubeBase.GD.Settings.RightLaneBoundary = 1023;
                for (int ln = 0; ln < 20; ln++)
                {
                    TubeBase.GD.Settings.Lanes[ln].enabled = false;
                    defectCountButtons[ln].Image = TubeScan.Properties.Resources.button_50x30red;
                    TubeBase.GD.Settings.Lanes[ln].defect_count = 0;
                    defectCountButtons[ln].Text = "0";
                }
                // InitLaneDividers is used here instead of RefreshLaneDividers, after the lane
                // settings above have been reset.
                InitLaneDividers();
                defectCountButtons[0].Visible = false;
            }

            settingsWindow.Show();
            settingsWindow.ExternalClose();
            inspectionSettingsWindow.Show();
            inspectionSettingsWindow.Hide();
        }

        /// <summary>
        /// Re-raised on the UI thread so UpdateInfos can write to controls.
        /// </summary>
        private void SystemProvider_UpdateInfosEvent()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => SystemProvider_UpdateInfosEvent()));
                return;
            }

            UpdateInfos();
        }

        private void settingsWindow_EventChangeLeftRightMirrorMode()
        {
            // Lanes are mirrored before the regions are discarded, so the regions never stay set
            // while the lane layout changes.
            MirrorLanes();
            // ExclusionRegions are only valid for at least one whole repeating pattern
            TubeBase.GD.Settings.ExclusionRegions = null;
        }

        private void settingsWindow_EventChangeLiveRotationMode()
        {
            // The live image is rotated first. showNewReference then copies whether a reference
            // image exists at this moment.
            _inv_WPFRotateLiveImage();
            showNewReference = TubeBase.GD.Production.ReferenceImagePresent;
            MirrorLanes();
            // ExclusionRegions are only valid for at least one whole repeating pattern
            TubeBase.GD.Settings.ExclusionRegions = null;
        }

        private void mSettingsWindow_EventJobSave(string jobName)
        {
            // The name is stored before SaveJob, which takes no argument of its own.
            TubeBase.GD.Production.CurrentlyLoadedJobName = jobName;
            nqUtilities.SaveJob();
        }

        private void settingsWindow_EventTerminateSystemThreads()
        {
            TerminateSystemThreads();
        }

        /// <summary>
        /// Dispatches the Ctrl+Shift debug hotkeys. Any other key combination matches no case and
        /// does nothing. Each handled key also appends a line to DebugOutput.tbxBestMatch.
        /// </summary>
        private void CheckKey(Keys keyData)
        {
            // Each case is Control and Shift with the key named in its logged message.
            switch (keyData)
            {
                case Keys.Control | Keys.Shift | Keys.D:
                    {
                        // The settings window is switched to its debug tab only when it is not yet
                        // visible. If it is already open, its selected tab is left as it is.
                        if (!settingsWindow.Visible)
                        {
                            settingsWindow.SelectDebugTab();
                            settingsWindow.Show();
                        }
                        DebugOutput.BringToFront();
                        DebugOutput.tbxBestMatch.AppendText(
                            String.Format("Pressed CTRL+SHIFT+D{0}", Environment.NewLine));
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.R:
                    {
                        ResetCameraThread();
                        DebugOutput.tbxBestMatch.AppendText(
                            String.Format("Pressed CTRL+SHIFT+R{0}", Environment.NewLine));
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.A:
                    {
                        // Same field as the S case, which writes 100 instead of 1.
                        TubeBase.GD.Debug.mEmergencySaveImages = 1;
                        DebugOutput.tbxBestMatch.AppendText(
                            String.Format("Pressed CTRL+SHIFT+A{0}", Environment.NewLine));
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.G:
                    {
                        TubeBase.GD.Debug.mEmergencyGenerateDefects = 1;
                        DebugOutput.tbxBestMatch.AppendText(
                            String.Format("Pressed CTRL+SHIFT+G{0}", Environment.NewLine));
                        break;
                    }
                case Keys.Control | Keys.Shift | Keys.S:
                    {
                        TubeBase.GD.Debug.mEmergencySaveImages = 100;
                        DebugOutput.tbxBestMatch.AppendText(
                            String.Format("Pressed CTRL+SHIFT+S{0}", Environment.NewLine));
                    }
                    break;
                case Keys.Control | Keys.Shift | Keys.E:
                    {
                        // Each press flips mUpdateDefectImage, so pressing twice restores the
                        // previous state.
                        mUpdateDefectImage = !mUpdateDefectImage;
                        DebugOutput.tbxBestMatch.AppendText(
                            String.Format("Pressed CTRL+SHIFT+E{0}", Environment.NewLine));
                        break;
                    }
            }
        }

        private void mDefectQueueWindow_EvtPositionSelected(long aValue, long aDataline, int aRegX, int aRegY, double aRegQuality)
        {
            // The selected position is not handled here. It is queued as a DefectQueueBuffer task
            // on the shared nqTask.ConcurrentTasks collection, carrying the registration offsets,
            // quality and data line.
            var task = new nqTask(nqTaskType.DefectQueueBuffer)
            {
                RegX = aRegX,
                RegY = aRegY,
                RegQuality = aRegQuality,
                DataLine = aDataline
            };
            nqTask.ConcurrentTasks.Add(task);
        }

        private void defectQueueWindow_ClearDefectAndRewinderControlQueuesEvent(object sender, EventArgs e)
        {
            // The live view is reset only when the strobe window is open. The queues are cleared
            // in both cases.
            if (strobeWindowWPF != null)
                strobeWindowWPF.ResetLiveView();
            ClearDefectAndRewinderControlQueues();
        }

        private void qDefects_EvtInsertSignal(long aCurrentCameraPosition, long aPosition, long dataline, int RegX, int RegY, double RegQuality)
        {
            // Forwards every argument unchanged to the defect queue window.
            defectQueueWindow.ReachedSignal(aCurrentCameraPosition, aPosition, dataline, RegX, RegY, RegQuality);
        }

        private void Production_CurrentlyLoadedJobNameChangedEvent()
        {
            // Only a null name shows UserMessages.NO_JOB. An empty string counts as an open job
            // and is shown as an empty label.
            bool jobOpened = TubeBase.GD.Production.CurrentlyLoadedJobName != null;
            label_CurrentlyLoadedJobName.Text = jobOpened ? TubeBase.GD.Production.CurrentlyLoadedJobName : UserMessages.NO_JOB;
        }

        private void Production_ReplaceLiveViewByReferenceImageChanged()
        {
            // Does nothing while no strobe window is open, so the setting takes effect only
            // through the next change event.
            if (strobeWindowWPF != null)
            {
                if (TubeBase.GD.Production.ReplaceLiveViewByReferenceImage)
                {
                    strobeWindowWPF.ShowReferenceImage();
                }
                else
                {
                    strobeWindowWPF.HideReferenceImage();
                }
            }
        }

        private void Production_EvtSetSkipStripe(int aNumberOfStripes)
        {
            // Passes the stripe count straight to the camera thread object, which must already
            // exist when this event fires.
            mEyeThreadClassObject.SetSkipStripes(aNumberOfStripes);
        }
        private void Production_EvtAverageValue(double aOldValue, double aNewValue)
        {
            // Adds or updates a translucent marker on the roll map. Its distance is
            // CameraToTarget_lines divided by the new average; for example, 20000 / 40 gives 500.
            if (dynamicRollMap != null)
            {
                var marker = new TubeWpfControls.RollMap.nqRollMapMarker
                {
                    Distance = TubeBase.GD.Settings.CameraToTarget_lines / aNewValue,
                    Color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#203040E0"),
                    Width = 6
                };
                // Index 1 is replaced when two or more markers exist. With zero or one marker the
                // new one is appended, so on an empty map it lands at index 0.
                if (dynamicRollMap.Markers.Count > 1)
                    dynamicRollMap.Markers[1] = marker;
                else
                    dynamicRollMap.Markers.Add(marker);
            }
        }

        private void Production_ReferenceImageChanged(bool referenceImagePresent, ulong repeatNumber, double registrationQuality)
        {
            // Nothing happens when the reference is removed. The quality is stored only for a
            // present reference, and a bookmark is added only when the dynamic roll map is active.
            if (referenceImagePresent)
            {
                TubeBase.GD.Production.CurrentFineRegistrationPrecisionReference = registrationQuality;

                if (IsDynamicRollMap)
                {
                    TubeWpfControls.nqDefectBookmarksProvider.Instance.AddNewReferenceBookmark(repeatNumber);
                }
            }
        }

        private void Production_InspectionHasRunOnLastRepeatChanged(bool inspectionHasRunOnLastRepeat, ulong repeatNumber)
        {
            // When the dynamic roll map is inactive, no bookmark of either kind is added.
            if (IsDynamicRollMap)
            {
                if (inspectionHasRunOnLastRepeat)
                {
                    TubeWpfControls.nqDefectBookmarksProvider.Instance.AddNewInspectionOnBookmark(repeatNumber);
                }
                else
                {
                    TubeWpfControls.nqDefectBookmarksProvider.Instance.AddNewInspectionOffBookmark(repeatNumber);
                }

            }
        }

        /// <summary>
        /// Clears both counters, the accumulated interval and the last snapshot, so the next
        /// measurement window starts from nothing.
        /// </summary>
        private void ResetSpeedStrobeStatistic()
        {
            accumulatedSpeedMesurementIntervalInTicks = 0;
            lastLongSpeedMesurementSnapshotTicks = 0;
            measurementsBelowSpeedStrobeThreshold = 0;
            measurementsAboveSpeedStrobeThreshold = 0;
        }

        private void ShowSpeedStrobeRequired()
        {
            // The flag stays set for the whole call, so the timer tick does not post a second
            // request while this message is open. Inspection is deactivated before the message is
            // shown.
            isSpeedStrobeQuestionShown = true;
            DeactivateInspection(false);
            nqMessageBox.Show("Licensing of Speed Strobe option is required!", nqMessageBox.nqMessageBoxButtons.Ok);
            isSpeedStrobeQuestionShown = false;
        }
        #endregion Event Handling

        /// <summary>
        /// Periodic UI refresh. It reads production, settings and statistic state and copies it
        /// into the form's controls.
        /// </summary>
        private void GuiUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Rewinder control takes priority over defect signal control. If neither is enabled,
            // the queue label keeps its previous text.
            if (TubeBase.GD.Settings.UseRewinderControl)
            {
                lblDefectsInQueue.Text = TubeBase.GD.Production.qFinalStop.Count().ToString(CultureInfo.InvariantCulture);
            }
            else if (TubeBase.GD.Settings.UseDefectSignalControl)
            {
                lblDefectsInQueue.Text = TubeBase.GD.Production.qDefects.Count().ToString(CultureInfo.InvariantCulture);
            }
            var rollInfo = TubeBase.GD.Production.ActiveRollDefectHistory;
            // Chooses label or repeat counters, then good or defective counters, matching the
            // captions that UpdateCountersTexts sets.
            if (TubeBase.GD.Settings.UseLabelCountInsteadOfRepeatCount)
            {
                button_TotalRepeats.Text = (rollInfo.LabelCounterTotal).ToString(CultureInfo.InvariantCulture);
                button_DefectiveRepeats.Text = ((TubeBase.GD.Settings.ShowGoodCounterInsteadOfDefectiveCounter) ? rollInfo.GoodLabelCounterTotal : rollInfo.DefectiveLabelCounterTotal).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                button_TotalRepeats.Text = (rollInfo.RepeatCounterTotal).ToString(CultureInfo.InvariantCulture);
                button_DefectiveRepeats.Text = ((TubeBase.GD.Settings.ShowGoodCounterInsteadOfDefectiveCounter) ? rollInfo.GoodRepeatCounterTotal : rollInfo.DefectiveRepeatCounterTotal).ToString(CultureInfo.InvariantCulture);
            }

            // The average machine speed is multiplied by 60; for example, 2.5 gives 150.
            double mpmSpeed = TubeBase.GD.Statistic.AverageMachineSpeed * 60.0;

            // Only the displayed value is converted to feet. The speed strobe thresholds below are
            // always compared against the metric mpmSpeed.
            double mpmToShow = TubeBase.GD.Settings.bMetric ? mpmSpeed : Convert.Length.From_m_To_ft(mpmSpeed);
            lblSpeedValue.Text = mpmToShow.ToString("0.0");

            #region Speed Strobe

            // Above the zero-speed threshold, the first tick only takes a timestamp. Each later
            // tick counts as above or below the strobe threshold and adds its elapsed ticks. Once
            // the sum passes longSpeedMesurementIntervalInTicks, the share of ticks above the
            // threshold is tested. For example, 45 above and 15 below give 0.75, which exceeds a
            // limit of 0.5.
            if (monitorSpeedStrobeOption)
            {
                if (mpmSpeed > speedAboveZeroSpeedThreshold)
                {
                    //= Machine is running above speed zero
                    long currentTicks = Stopwatch.GetTimestamp();

                    // Zero marks that no earlier snapshot exists, so the first tick after start or
                    // restart adds no interval and counts nothing.
                    if (lastLongSpeedMesurementSnapshotTicks > 0)
                    {
                        if (mpmSpeed > speedBelowSpeedStrobeThreshold)
                        {
                            //== Machine is running above speed strobe
                            measurementsAboveSpeedStrobeThreshold++;
                        }
                        else
                        {
                            //== Machine is running below speed strobe
                            measurementsBelowSpeedStrobeThreshold++;
                        }

                        long intervalToLastLongMesurementTicks = currentTicks - lastLongSpeedMesurementSnapshotTicks;
                        accumulatedSpeedMesurementIntervalInTicks += intervalToLastLongMesurementTicks;

                        if ( accumulatedSpeedMesurementIntervalInTicks > longSpeedMesurementIntervalInTicks )
                        {
                            // At least one counter was incremented just above, so measurements is
                            // never zero. It is a double, so the division is not integer division.
                            double measurements = measurementsAboveSpeedStrobeThreshold + measurementsBelowSpeedStrobeThreshold;
                            double fractionTimerOverSpeedStrobe = measurementsAboveSpeedStrobeThreshold / measurements;
                            bool fractionMeasurementsAboveSpeedStrobeThresholdExceeded = fractionMeasurementsAboveSpeedStrobeThreshold < fractionTimerOverSpeedStrobe;

                            // The statistic is reset before the check. The snapshot zeroed here is
                            // overwritten with currentTicks just below, so the next window starts
                            // right away.
                            ResetSpeedStrobeStatistic();

                            if ( fractionMeasurementsAboveSpeedStrobeThresholdExceeded && !isSpeedStrobeQuestionShown )
                            {
                                //== Fraction of new measurements above Speed Strobe Threshold exceeded 
                                SynchronizationContext.Current.Post(msg => ShowSpeedStrobeRequired(), null);
                            }
                        }
                    }

                    // Updated on every tick above zero speed, so each interval covers only the
                    // time since the previous tick.
                    lastLongSpeedMesurementSnapshotTicks = currentTicks;
                }
                else
                {
                    //= Restart measurement as soon as machine is running above Speed Zero
                    lastLongSpeedMesurementSnapshotTicks = 0;
                }
            }
            #endregion Speed Strobe

            // Priority: stopped first, then running with sync correction, then running without it.
            // The text is logged and written only when it changes.
            string machineStatusText = TubeBase.GD.Production.MachineStopped ? UserMessages.SYSTEM_STOPPED : TubeBase.GD.Production.SyncCorrectionEnabled ? UserMessages.SYSTEM_RUNNING_SYNC_OK : UserMessages.SYSTEM_RUNNING_NO_SYNC;
            if (lastMachineStatusText != machineStatusText)
            {
                nqLog.LogInfo("Machine status changed to: " + machineStatusText);
                lblMachineStatus.Text = machineStatusText;
                lastMachineStatusText = machineStatusText;
            }

            // Only the first NumberOfLanes buttons are updated. The others keep their last value.
            for (int i = 0; i < TubeBase.GD.Settings.NumberOfLanes; i++)
            {
                defectCountButtons[i].Value = TubeBase.GD.Settings.Lanes[i].defect_count;
            }

            label_AllBuffersLocked.Visible = TubeBase.GD.Production.AllBuffersLocked;

            label_TriggersSinceLastMachineStopCounter.Text = TubeBase.GD.Production.TriggersSinceLastMachineStopCounter.ToString();
            // The counter is shown only while it is 5 or less.
            label_TriggersSinceLastMachineStopCounter.Visible = TubeBase.GD.Production.TriggersSinceLastMachineStopCounter <= 5;

            // The four counts are USB transfer failures, device timeouts, missing destination
            // memory and all other errors. The same layout is used for the traversing camera
            // below.
            label_StripeCamerasErrors.Text = String.Format("SC: {0}/ {1}/ {2}/ {3}",
                TubeBase.GD.Production.CameraErrors.StripeCameras.IS_CAP_STATUS_USB_TRANSFER_FAILED_Errors,
                TubeBase.GD.Production.CameraErrors.StripeCameras.IS_CAP_STATUS_DEV_TIMEOUT_Errors,
                TubeBase.GD.Production.CameraErrors.StripeCameras.IS_CAP_STATUS_API_NO_DEST_MEM_Errors,
                TubeBase.GD.Production.CameraErrors.StripeCameras.OtherErrors);

            label_StripeCamerasErrors.Visible = TubeBase.GD.Production.CameraErrors.StripeCameras.ErrorOccured;

            label_TraversingCameraErrors.Text = String.Format("TC: {0}/ {1}/ {2}/ {3}",
                TubeBase.GD.Production.CameraErrors.TraversingCamera.IS_CAP_STATUS_USB_TRANSFER_FAILED_Errors,
                TubeBase.GD.Production.CameraErrors.TraversingCamera.IS_CAP_STATUS_DEV_TIMEOUT_Errors,
                TubeBase.GD.Production.CameraErrors.TraversingCamera.IS_CAP_STATUS_API_NO_DEST_MEM_Errors,
                TubeBase.GD.Production.CameraErrors.TraversingCamera.OtherErrors);

            label_TraversingCameraErrors.Visible = TubeBase.GD.Production.CameraErrors.TraversingCamera.ErrorOccured;

            // The bar is BarMaxHeight (240) pixels high when full. Line lag is scaled against 65536 and capped at
            // 1, so 32768 lines of lag give 120 pixels.
            panel_StripedBitmapRingBufferFillLevel.Height = (int)(BarMaxHeight * System.Math.Min(1, TubeBase.GD.Statistic.LineLag / 65536.0));
            // Top is moved with the height so the bar grows upward from BarBottom.
            panel_StripedBitmapRingBufferFillLevel.Top = BarBottom - panel_StripedBitmapRingBufferFillLevel.Height;

            // The first reading of a CPU performance counter is 0, so the label shows 0 on the
            // first tick.
            label_CpuUsage.Text = performanceCounterCpuUsage.NextValue().ToString("0");
        }

        private void UpdateInfos()
        {
            // Refreshes the camera status here and then the settings window's own information.
            ShowCameraStatusTextAndSetbutLiveViewEnabledProperty();
            settingsWindow.UpdateInfos();
        }

        private void ShowCameraStatusTextAndSetbutLiveViewEnabledProperty()
        {
            // The live view button is enabled only after the camera has initialized successfully.
            lblCameraStatus.Text = TubeBase.GD.Production.CameraInitializedOK ? UserMessages.CAMERA_READY : UserMessages.CAMERA_NOT_INITIALIZED_SHORT;
            butLiveView.Enabled = TubeBase.GD.Production.CameraInitializedOK;
        }
        private void settingsWindow_EventLiveAverageImage()
        {
            // Toggles the average image window. ShowLiveAverageImage and the settings button
            // caption are kept in step with its visibility.
            if (!ShowLiveAverageImage)
            {
                liveAverageWindowWPF.Show();
                ShowLiveAverageImage = true;

                settingsWindow.butLiveAverageImage.Text = "Hide Average Image";
            }
            else
            {
                liveAverageWindowWPF.Hide();
                ShowLiveAverageImage = false;

                settingsWindow.butLiveAverageImage.Text = "Show Average Image";
            }
        }

        private void settingsWindow_EventCatchLiveAverageImage()
        {
            // Only sets a flag; another part of the form acts on it and catches the next average
            // image.
            bCatchNextLiveAverageImage = true;
        }

        private void Update_nqAlgorithms_NumberOfFeeds()
        {
            // Copies the setting into the static algorithm configuration; this must be called
            // again after the setting changes.
            nqAlgorithms.NumberOfFeeds = TubeBase.GD.Settings.NumberOfParallelFeedsInAlgorithms ;
        }

        private void mLaneControl_EventRefreshLanes()
        {
            //= LaneControl actuall corrected lane boundaries with user -> reset learning of reference sample + begin new roll if need be
            DeactivateInspection(false);
            // Dividers are redrawn after inspection is deactivated, from the corrected lane
            // boundaries.
            RefreshLaneDividers();
        }

        private void UpdateCountersTexts()
        {
            // Sets the captions that match the counter values the timer tick writes into the
            // buttons.
            if (TubeBase.GD.Settings.UseLabelCountInsteadOfRepeatCount)
            {
                label_TotalRepeats.Text = UserMessages.TOTAL_LABELS;
                label_DefectiveRepeats.Text = TubeBase.GD.Settings.ShowGoodCounterInsteadOfDefectiveCounter ? UserMessages.GOOD_LABELS : UserMessages.DEFECTIVE_LABELS;
            }
            else
            {
                label_TotalRepeats.Text = UserMessages.TOTAL_REPEATS;
                label_DefectiveRepeats.Text = TubeBase.GD.Settings.ShowGoodCounterInsteadOfDefectiveCounter ? UserMessages.GOOD_REPEATS : UserMessages.DEFECTIVE_REPEATS;
            }
        }

        private void exitWindow_EventExitProgram()
        {
            // ShouldShutdownSystem is always the inverse of GotoOSOnExit. Close then runs the
            // form's normal closing path.
            if (!TubeBase.GD.Production.GotoOSOnExit)
            {
                ShouldShutdownSystem = true;
            }
            else
            {
                ShouldShutdownSystem = false;
            }
            Close();
        }


        /// <summary>
        /// Throws if the thread already exists. The caller's SynchronizationContext is handed to
        /// the new thread, and a CreateBlobFilter task is queued before Start, so it is already
        /// pending when the thread begins. The final one-second Sleep blocks the caller.
        /// </summary>
        private void CreateAndStartDataProcessingThread()
        {
            if (dataProcessingThread == null)
            {
                StopDataProcessingThread();

                dataProcessingClassObject = new nqDataProcessingClass(this);
                SynchronizationContext dataProcessingThreadContext = SynchronizationContext.Current;
                dataProcessingThread = nqDataProcessingThreadFactory.Instance.CreateThread(dataProcessingThreadContext, dataProcessingClassObject.DataProcessingThread);
                nqLog.LogInfo("New data processing thread with sequency ID {0} is created.", dataProcessingThread.uniqueSequencyID);
                nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.CreateBlobFilter));
                dataProcessingThread.Start();
                Thread.Sleep(1000);
            }
            else
            {
                throw new InvalidOperationException("Data processing thread already running (dataProcessingThread != null).");
            }
        }

        /// <summary>
        /// The order matters: inspection is deactivated, the worker is told to finish, and only
        /// then is the thread given up to 5000 ms. A true result means it had to be aborted, which
        /// is logged as an error.
        /// </summary>
        private void StopDataProcessingThread()
        {
            if (dataProcessingThread != null)
            {
                DeactivateInspection(true);
                int terminatedThreadSequencyNumber = dataProcessingThread.uniqueSequencyID;
                dataProcessingClassObject.FinishDataProcessing();
                if (nqThread.TerminateThread(ref dataProcessingThread, 5000) == true)
                {
                    nqLog.LogError("Data processing thread with sequency ID {0} is aborted after {1} milliseconds.", terminatedThreadSequencyNumber, 5000);
                }
                else
                {
                    nqLog.LogInfo("Data processing thread with sequency ID {0} is terminated normally.", terminatedThreadSequencyNumber);
                }
            }
        }

        private void StopDynamicRollMapProcessingThread()
        {
            if (dynamicRollMapProcessingClassObject != null)
            {
                // Disposal through the ref helper happens only when the object exists, so a second
                // call is a no-op.
                Termination.SafeDispose(ref dynamicRollMapProcessingClassObject);
            }
        }

        private void CreateAndStartDynamicRollMapProcessingThread(nqDefectFile aDefectFile)
        {
            // Only constructs the processing object for the given defect file and throws if one
            // already exists. Callers must stop the old one first.
            if (dynamicRollMapProcessingClassObject == null)
            {
                dynamicRollMapProcessingClassObject = new nqDynamicRollMapProcessingClass(aDefectFile, false);
            }
            else
            {
                throw new InvalidOperationException("Dynamic Roll Map UI handling thread is already running (dynamicRollMapProcessingClassObject != null).");
            }
        }
        private void StopSnapshotRecordingThread()
        {
            // The label is hidden only when a recorder existed. If none existed, the label is left
            // as it is.
            if (snapshotRecordingClassObject != null)
            {
                Termination.SafeDispose(ref snapshotRecordingClassObject);
                HideSnapshotRecordingLabel();
            }
        }

        private void CreateAndStartSnapshotRecordingThread()
        {
            if (snapshotRecordingClassObject == null)
            {
                // The minimum distance is converted from millimetres to camera lines and truncated
                // by the cast; for example, 100 mm / 0.1 mm gives 1000 lines.
                snapshotRecordingClassObject = new nqSnapshotRecordingClass(TubeBase.GD.Memory.mSnapshot, TubeBase.GD.Settings.bMetric, TubeBase.GD.Production.CurrentlyLoadedJobNameOrNoName, (long)(TubeBase.GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotMinimumDistance / TubeBase.GD.Settings.CameraResolution_mm), TubeBase.GD.Settings.CameraResolution_mm, TubeBase.GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotDestination, (ImageFileFormat)TubeBase.GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotImageFileFormat);
                // Subscribed before the label is shown, so a stop event raised later always hides
                // it again.
                snapshotRecordingClassObject.ThreadStop += snapshotRecordingClassObject_ThreadStop;
                ShowSnapshotRecordingLabel();
            }
            else
            {
                throw new InvalidOperationException("Snapshot Recording thread is already running (snapshotRecordingClassObject != null).");
            }
        }

        void snapshotRecordingClassObject_ThreadStop(SynchronizationContext aUI, int aThreadID)
        {
            // The event may be raised off the UI thread, so hiding the label is posted to the
            // context the recorder passed in.
            aUI.Post(state => HideSnapshotRecordingLabel(), null);
        }

        private uEyeThreadClass CreateCameraThreadClassObject()
        {
            // The registration delegate comes from a fresh nqFastNcc64x64 instance owned by this
            // camera object.
            uEyeThreadClass eyeThreadClassObject = new uEyeThreadClass { RegisterTraversingCameraImage = new TubeAlgorithms.nqFastNcc64x64().RegistrationY };
            nqLog.LogInfo("New camera class object is created");
            return eyeThreadClassObject;
        }

        private void StartCameraThreadClassObject(uEyeThreadClass aEyeThreadClassObject)
        {
            // Order: I2C gets the object before the initial instructions are sent; the traversing
            // distance is sent only when that camera is expected. The zero-speed handler is
            // attached and the object is registered in GD and mEyeThreadClassObject before the
            // threads start. A null argument throws.
            if (aEyeThreadClassObject != null)
            {
                I2C.uEyeThreadClassObject = aEyeThreadClassObject;
                nqLog.LogInfo("TubeScanMain.StartCameraThreadClassObject: Initializing controller board. (Sending initial I2C instructions.)");
                aEyeThreadClassObject.SendInitialI2CInstructions();
                if (TubeBase.GD.Settings.TraversingCameraExpected)
                {
                    TubeBase.GD.TCProduction.TraversingCameraSendDistanceBetweenImages();
                }

                nqLog.LogInfo("TubeScanMain.StartCameraThreadClassObject: Controller board initialized.");

                aEyeThreadClassObject.EventMachineZeroSpeed += threadMachineZeroSpeed;
                GD.SetThreadClassObject(aEyeThreadClassObject);
                mEyeThreadClassObject = aEyeThreadClassObject;
                StartCameraThread(aEyeThreadClassObject);
            }
            else
            {
                throw new ArgumentNullException("aEyeThreadClassObject", "aEyeThreadClassObject can't be null value");
            }
        }

        private void StartCameraThread(uEyeThreadClass aEyeThreadClassObject)
        {
            // The caller's context is captured and given to both camera threads.
            SynchronizationContext cameraThreadContext = SynchronizationContext.Current;
            aEyeThreadClassObject.ActivateP1NotificationLogging = GD.Settings.ActivateP1NotificationLogging;

            // Only one stripe camera thread may exist; a second start throws. The traversing
            // thread is created only when expected and not yet present, and it throws if the
            // factory still reports running threads.
            if (mEyeThread == null)
            {
                mEyeThread = nqStripeCameraThreadFactory.Instance.CreateThread(cameraThreadContext, aEyeThreadClassObject.ThreadSignalFunction);
                nqLog.LogInfo("New stripe camera thread with sequency ID {0} is created.", mEyeThread.uniqueSequencyID);
                mEyeThread.Start();
            }
            else
            {
                throw new InvalidOperationException("An attempt to start second instance of camera thread is detected!");
            }

            if (traversingCameraThread == null && TubeBase.GD.Settings.TraversingCameraExpected)
            {
                if (nqTraverseCameraThreadFactory.Instance.RunningThreadsCount > 0)
                    throw new Exception("nqTraverseCameraThreadFactory.Instance.RunningThreadsCount > 0 !");
                traversingCameraThread = nqTraverseCameraThreadFactory.Instance.CreateThread(cameraThreadContext, aEyeThreadClassObject.TraversingCameraThreadMain);
                nqLog.LogInfo("New traversing camera thread with sequency ID {0} is created.", traversingCameraThread.uniqueSequencyID);
                traversingCameraThread.Start();
            }
        }

        private void ResetCameraThread()
        {
            // Does nothing without the acquisition license. Otherwise it stops everything, then
            // builds, initializes and starts a new camera object; the out value from InitCameras
            // is discarded.
            if (!acquisitionLicensed)
                return;
            StopCameraThread();
            uEyeThreadClass eyeThreadClassObject = CreateCameraThreadClassObject();
            eyeThreadClassObject.InitCameras(0xFFFFffff, out uint _);
            StartCameraThreadClassObject(eyeThreadClassObject);
        }

        private void StopCameraThread()
        {
            // If mEyeThreadClassObject is null, nothing is stopped, even if thread fields are
            // still set.
            if (mEyeThreadClassObject != null)
            {
                if (traversingCameraThread != null)
                {
                    int terminatedThreadSequencyNumber = traversingCameraThread.uniqueSequencyID;
                    // The traversing thread is asked to stop before being waited on for up to 5000
                    // ms. It is stopped before the stripe thread.
                    mEyeThreadClassObject.ChangeTraversingCameraStateSync(uEyeThreadClass.State.eStopRequest);
                    if (nqThread.TerminateThread(ref traversingCameraThread, 5000) == true)
                    {
                        nqLog.LogError("Traversing camera thread with sequency ID {0} is aborted after {1} milliseconds.", terminatedThreadSequencyNumber, 5000);
                    }
                    else
                    {
                        nqLog.LogInfo("Traversing camera thread with sequency ID {0} is terminated normally.", terminatedThreadSequencyNumber);
                    }
                }
                if (mEyeThread != null)
                {
                    // The reference is discarded and live view stopped while mEyeThreadClassObject
                    // is still set, since StopLiveView calls into it.
                    DiscardReferenceImage();
                    StopLiveView();
                    int terminatedThreadSequencyNumber = mEyeThread.uniqueSequencyID;
                    mEyeThreadClassObject.ChangeStateSync(uEyeThreadClass.State.eStopRequest);
                    if (nqThread.TerminateThread(ref mEyeThread, 5000) == true)
                    {
                        nqLog.LogError("Stripe camera thread with sequency ID {0} is aborted after {1} milliseconds.", terminatedThreadSequencyNumber, 5000);
                    }
                    else
                    {
                        nqLog.LogInfo("Stripe camera thread with sequency ID {0} is terminated normally.", terminatedThreadSequencyNumber);
                    }
                }

                // The cameras are released only after both threads have ended. The field is then
                // cleared, so a later StartCameraThreadClassObject can register a new object.
                mEyeThreadClassObject.ExitCameras();

                mEyeThreadClassObject = null;
            }
        }

        private void butLiveViewWaitForManualDefectConfirmation()
        {
            // Only starts the blinking; butLiveView_Click stops it when the operator confirms.
            butLiveViewBlinkingTimer.Start();
        }


        private void butLiveView_Click(object sender, EventArgs e)
        {
            // A click while waiting only confirms the defect: blinking stops and the button shows
            // Stop. Otherwise the repeat counter is reset and the button toggles between starting
            // and stopping live view.
            if (TubeBase.GD.Production.WaitForManualDefectConfirmation)
            {
                butLiveViewBlinkingTimer.Stop();
                TubeBase.GD.Production.WaitForManualDefectConfirmation = false;
                butLiveView.Image = TubeScan.Properties.Resources.button_Stop;
                butLiveView.Refresh();
            }
            else
            {

                TubeBase.GD.Production.NumberOfRepeatsSinceLastMachineStart = 0;
                if (butLiveViewIsStartButton)
                {
                    _inv_HideDefectQueue();

                    butLiveViewIsStartButton = false;
                    butLiveView.Image = TubeScan.Properties.Resources.button_Stop;
                    butLiveView.Refresh();

                    // The camera object must exist here, since it is dereferenced without a check.
                    mEyeThreadClassObject.ChangeStateSync(uEyeThreadClass.State.eLive);

                    // The strobe window is created only with web monitoring and only when none is
                    // open, so repeated starts reuse it.
                    if (tsProductionLicense.LicenseFeatureWebMonitoring && strobeWindowWPF == null)
                    {  
                        strobeWindowWPF = new StrobeWindowWPF();
                        // Lets the WPF window receive keyboard input while the Windows Forms
                        // message loop is running.
                        System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(strobeWindowWPF);
                        strobeWindowWPF.Closed += strobeWindowWPF_Closed;
                        _inv_WPFRotateLiveImage();
                        strobeWindowWPF.Show();

                        // In developer mode, a window still at Left 0 is moved to x 1024 and not
                        // maximized. Otherwise it is maximized.
                        if (TubeBase.GD.Production.DeveloperMode && strobeWindowWPF.Left == 0)
                            strobeWindowWPF.Left = 1024;
                        else
                            strobeWindowWPF.WindowState = System.Windows.WindowState.Maximized;
                    }

                    CreateDynamicRollMap();
                }
                else
                {
                    _inv_ShowDefectQueue();
                    StopLiveView();
                }
            }
        }

        private void StopLiveView()
        {
            // Restores the start state: Start image, no blinking and no pending confirmation. The
            // camera is then frozen and the average speed statistic reset. mEyeThreadClassObject
            // must not be null.
            butLiveViewIsStartButton = true;
            butLiveViewBlinkingTimer.Stop();
            TubeBase.GD.Production.WaitForManualDefectConfirmation = false;
            butLiveView.Image = TubeScan.Properties.Resources.button_Start;
            butLiveView.Refresh();

            mEyeThreadClassObject.ChangeStateSync(uEyeThreadClass.State.eFreeze);

            TubeBase.GD.Statistic.ResetAverageMachineSpeedStatistic();
        }

        void strobeWindowWPF_Closed(object sender, EventArgs e)
        {
            // Unsubscribes and clears the field, so the next live view start creates a new window.
            strobeWindowWPF.Closed -= strobeWindowWPF_Closed;
            strobeWindowWPF = null;
        }

        private void butTurnOff_Click(object sender, EventArgs e)
        {
            // TopMost is set before Show so the exit window opens above other windows.
            exitWindow.TopMost = true;
            exitWindow.Show();
        }
    }
}
