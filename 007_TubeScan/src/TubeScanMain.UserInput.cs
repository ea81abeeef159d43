namespace TubeScan
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Threading;
    using Ghostscript.NET;
    using TubeBase;
    using TubeControls;
    using TubePDFHistory;
    using TubeWpfControls;
    using TubeWpfControls.RollMap;
    using Application = System.Windows.Forms.Application;
    using Label = System.Windows.Forms.Label;
    using MouseEventArgs = System.Windows.Forms.MouseEventArgs;

    /// <summary>
    /// TubeScan Main.
    /// </summary>
#pragma warning disable SA1049
    public partial class TubeScanMain : Form
#pragma warning restore SA1049
    {
        #region Functions

        /// <summary>
        /// Click Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void button_Inspection_Click(object sender, EventArgs e)
        {
            // Inspection can only be switched on while sync correction is on. With inspection
            // running or sync correction off, the button always switches inspection off, so it
            // never turns inspection on without sync correction.
            if ((GD.Production.InspectionEnabled == true) || (GD.Production.SyncCorrectionEnabled == false))
            {
                this.DeactivateInspection(false);
            }
            else
            {
                this.button_Inspection.Image = Properties.Resources.button_label_on;
                I2C.SetInspectionActiveIO(true);
                GD.Production.qDefects.SignalDurationTime_ms = GD.Settings.AlarmSignalDuration_ms;

                GD.Production.InspectionEnabled = true;

                // These flags make processing clear old defects and rebuild the min/max images and
                // inspection zones for the new inspection run.
                this.clearDefectBuffers = true;
                this.generateMinMaxImages = true;
                this.generateInspectionZones = true;

                if (GD.Production.RunCoarseInspection)
                {
                    _inv_WPFClearDefectImage();
                    this.defectWindowWPF.Show();
                }

                // Zone and lane editing is disabled while inspecting, so the geometry cannot
                // change under a running inspection.
                this.panel_RepeatZone.Enabled = false;
                this.panel_RegistrationSampleZone.Enabled = false;
                this.panel_LaneButtons.Enabled = false;
                this.panel_LaneButtonsExtended.Enabled = false;

                if (IsDynamicRollMap && this.dynamicRollMap != null)
                {
                    this.dynamicRollMap.VisualRestore();
                    this.dynamicRollMap.Activate();
                }
            }
        }

        /// <summary>
        /// Button Setup Click Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void butSetup_Click(object sender, EventArgs e)
        {
            // The code prompt is skipped when no code is configured or the settings window is
            // already on the desktop.
            var isCodeOk = string.IsNullOrWhiteSpace(GD.Settings.SettingsDlgCode) || ((this.settingsWindow != null) && this.settingsWindow.OnDesktop);
            if (!isCodeOk)
            {
                var strKeyPressed = nqTextKeyboard.GetStringFromTextKeyboard(null, "Code");
                // A null result means the keyboard was cancelled. In that case no error message is
                // shown.
                if (strKeyPressed != null)
                {
                    // The comparison ignores letter case.
                    if (strKeyPressed.ToUpper() == GD.Settings.SettingsDlgCode.ToUpper())
                    {
                        isCodeOk = true;
                    }
                    else
                    {
                        nqMessageBox.Show(UserMessages.INCORRECT_CODE_ACCESS_DENIED);
                    }
                }
            }

            if (isCodeOk)
            {
                this.settingsWindow.Show();
                this.settingsWindow.BringToFront();
            }
        }

        /// <summary>
        /// Set Sync Correction .
        /// </summary>
        /// <param name="enableSyncCorrection">Synchronize Correction state.</param>
        /// <param name="enableButton">bool to enable button_SyncCorrection.</param>
        private void SetSyncCorrection(bool enableSyncCorrection, bool enableButton)
        {
            // Marshals to the UI thread, because this may be called from other threads and changes
            // controls.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() => { this.SetSyncCorrection(enableSyncCorrection, enableButton); }));
                return;
            }

            this.button_SyncCorrection.Enabled = enableButton;
            this.button_SyncCorrection.Image = enableSyncCorrection ? Properties.Resources.butSyncOn : Properties.Resources.butSyncOff;
            GD.Production.SyncCorrectionEnabled = enableSyncCorrection;

            if (!enableSyncCorrection)
            {
                // Switching sync correction off discards the accumulated correction values, so
                // re-enabling it starts from zero.
                GD.Production.ResetAccumulatedValues();
            }
        }

        /// <summary>
        /// Reference Click.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void butReference_Click(object sender, EventArgs e)
        {
            this.DiscardReferenceImage();
            // A new reference is only requested when the camera is initialized. The image sequence
            // is additionally limited to setups that expect a traversing camera.
            this.TakeNewReference = GD.Production.CameraInitializedOK;
            this.takeNewReferenceImageSequence = this.TakeNewReference && GD.Settings.TraversingCameraExpected;
        }

        /// <summary>
        /// Set Sync Correction.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void button_SyncCorrection_Click(object sender, EventArgs e)
        {
            // Inspection is switched off before sync correction toggles, so inspection never keeps
            // running across a sync change.
            this.DeactivateInspection(false);
            this.SetSyncCorrection(!GD.Production.SyncCorrectionEnabled, true);
        }

        /// <summary>
        /// Button SetNoOfLanes Click Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void butSetNoOfLanes_Click(object sender, EventArgs e)
        {
            // Inspection is switched off before the lane count can change.
            this.DeactivateInspection(false);

            int? val = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (val != null)
            {
                // Only 1 to 20 lanes are accepted. Any other value leaves the setting unchanged
                // without a message.
                if ((val >= 1) && (val <= 20))
                {
                    GD.Settings.NumberOfLanes = val.Value;
                    this.butSetNoOfLanes.Text = Convert.ToString(GD.Settings.NumberOfLanes);

                    // This always visits indices 0 to 20, so Lanes must hold at least 21 entries.
                    // Entries from NumberOfLanes upward are disabled.
                    for (int i = 0; i <= 20; i++)
                    {
                        GD.Settings.Lanes[i].enabled = i < GD.Settings.NumberOfLanes;
                    }

                    this.InitLaneDividers();
                }
            }
        }

        /// <summary>
        /// Update butSetRepeatLength Text.
        /// </summary>
        private void Update_butSetRepeatLength_Text()
        {
            if (GD.Settings.bMetric)
            {
                // Millimetres are shown with one decimal place and inches with two.
                this.butSetRepeatLength.Text = Convert.ToString(Math.Round(GD.Settings.PhysicalRepeatHeight_mm, 1));
            }
            else
            {
                var physicalRepeatLength_Inch = AuxiliaryFunctions.Convert.Length.From_mm_To_inch(GD.Settings.PhysicalRepeatHeight_mm);
                this.butSetRepeatLength.Text = Convert.ToString(Math.Round(physicalRepeatLength_Inch, 2));
            }
        }

        /// <summary>
        /// Button SetRepeatLength Click Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void butSetRepeatLength_Click(object sender, EventArgs e)
        {
            this.DiscardReferenceImage();

            double? val = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
            if (val != null)
            {
                // Exclusion regions depend on the repeat length, so a new one clears them.
                GD.Settings.ExclusionRegions = null;   // Exclusion Regions have to be re-edited
                // The repeat length is always stored in millimetres. Inch input is converted
                // first.
                GD.Settings.PhysicalRepeatHeight_mm = GD.Settings.bMetric
                    ? (double)val
                    : AuxiliaryFunctions.Convert.Length.From_inch_To_mm((double)val);

                this.Update_butSetRepeatLength_Text();
            }
        }

        /// <summary>
        /// Update LengthUnit On butSetRepeatLength Text.
        /// </summary>
        private void Update_LengthUnit_butSetRepeatLength_Text()
        {
            if (GD.Settings.bMetric)
            {
                this.butRepeatLengthUnitSelect.Text = "mm";
                this.lblSpeedText.Text = UserMessages.SPEED_M_MIN;
            }
            else
            {
                this.butRepeatLengthUnitSelect.Text = "in.";
                this.lblSpeedText.Text = UserMessages.SPEED_FT_MIN;
            }

            this.Update_butSetRepeatLength_Text();
        }

        /// <summary>
        /// Button Repeat Length Unit Select Click Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void butRepeatLengthUnitSelect_Click(object sender, EventArgs e)
        {
            GD.Settings.bMetric = !GD.Settings.bMetric;
            this.Update_LengthUnit_butSetRepeatLength_Text();
        }

        /// <summary>
        /// Button Total Counter Click Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void button_TotalRepeats_Click(object sender, EventArgs e)
        {
            this.ShowTotalCountWindow();
        }

        /// <summary>
        /// Show Production Total Count Window.
        /// </summary>
        private void ShowTotalCountWindow()
        {
            // Only one total count window exists at a time. A second click just brings the
            // existing window to the front.
            if (this.totalCountWindow == null)
            {
                this.totalCountWindow = new nqTotalCountWindow();
                this.totalCountWindow.ResetEvent += this.totalCountWindow_ResetEventHandler;
                this.totalCountWindow.CreateAndShowPdfReportEvent += this.totalCountWindow_CreateAndShowPdfReportEventHandler;

                this.totalCountWindow.FormClosed += this.totalCountWindow_FormClosed;
                this.totalCountWindow.Show();
            }

            this.totalCountWindow.BringToFront();
        }

        /// <summary>
        /// Show Total Count Window at specific position.
        /// </summary>
        /// <param name="aPos">Position of defect in encoder steps.</param>
        /// <returns>True since window is already resetted.</returns>
        private bool ShowTotalCountWindow(long aPos)
        {
            // aPos is not used. The result is always true.
            _inv_ShowTotalCountWindow();
            return true;
        }

        /// <summary>
        /// Reset Event Handler Counters to 0 for new Roll.
        /// </summary>
        private void totalCountWindow_ResetEventHandler()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() => { this.totalCountWindow_ResetEventHandler(); }));
                return;
            }

            // Normal data processing is paused for the whole reset, so counters, history and roll
            // map are never changed while processing is still writing to them.
            GD.Production.PauseNormalDataProcessing = true;
            nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.SaveSettings));
            // Busy-waits with Application.DoEvents so the UI thread keeps pumping messages until
            // processing reports that it has actually paused. Setting the request flag alone does
            // not mean processing has stopped. Without a processing thread there is nothing to wait for.
            while (dataProcessingThread != null && GD.Production.NormalDataProcessingPaused == false)
            {
                Application.DoEvents();
            }

            for (var lane = 0; lane < GD.Settings.NumberOfLanes; lane++)
            {
                GD.Settings.Lanes[lane].defect_count = 0;
            }

            GD.Production.RepeatCounterForDefectAlreadyTrigged = false;
            GD.Production.RepeatCounterForFinalStopAlreadyTrigged = false;

            // store defect informations and create report if requested
            PdfRollDefectHistory activeRollDefectHistory = GD.Production.ActiveRollDefectHistory;
            GD.Production.UseRollDefectHistoryShadow = !GD.Production.UseRollDefectHistoryShadow;

            if (tsProductionLicense.LicenseFeatureReportManagement && GD.Settings.AskToCreateAndShowPdfReport)
            {
                this.AskToCreateAndShowPdfReport(activeRollDefectHistory);
            }

            // The report is created before the history is cleared. Swapping these two lines would
            // produce a report of an empty roll.
            GD.Production.RollCounter++;
            activeRollDefectHistory.Clear();

            this.ResetDynamicRollMapAndData();

            // Processing resumes only after the roll map and defect storage have been rebuilt for
            // the new roll.
            GD.Production.PauseNormalDataProcessing = false;
        }

        /// <summary>
        /// Reset the dynamic roll map.
        /// </summary>
        private void ResetDynamicRollMapAndData()
        {
            // Roll map processing, defect file writing and snapshot recording are stopped before
            // the providers are cleared, and only restarted if their run settings are on.
            this.StopDynamicRollMapProcessingThread();
            GD.Production.DisposeDefectStorageFileWrite();
            this.StopSnapshotRecordingThread();

            if (GD.Statistic != null)
            {
                GD.Statistic.ResetCurrentLastProcessedLinesCounters();
            }

            nqDefectBookmarksProvider.Instance.Clear();
            nqDefectsProvider.Instance.Clear();

            if (GD.Production.RunDynamicRollMap)
            {
                // The new defect storage file is handed to the new processing thread, so each roll
                // writes to its own file.
                var defectFile = GD.Production.CreateDefectStorageFileWrite();
                this.CreateAndStartDynamicRollMapProcessingThread(defectFile);

                this.CreateDynamicRollMap();
            }
            else
            {
                this.DestroyDynamicRollMap();
            }

            if (GD.Production.RunSnapshotRecording)
            {
                CreateAndStartSnapshotRecordingThread();
            }
        }

        /// <summary>
        /// Reset the dynamic roll map's data only (without re-create the item).
        /// </summary>
        private void ResetDynamicRollMapDataOnly()
        {
            AuxiliaryFunctions.Termination.SafeDispose(ref GD.Production.defectFileWrite);
            nqDefectBookmarksProvider.Instance.Clear();
            nqDefectsProvider.Instance.Clear();
        }

        /// <summary>
        /// Destroys the dynamic roll map.
        /// </summary>
        private void DestroyDynamicRollMap()
        {
            if (this.dynamicRollMap != null)
            {
                this.dynamicRollMap.CloseAction = CloseAction.Close;
                this.dynamicRollMap.Close();

                // Close() does not set dynamicRollMap to null directly. The Closing handler queues
                // that on the dispatcher, and DoEvents lets it run. CloseAction must be set to
                // Close first, because the Collapse and Minimize cases cancel the close and the
                // field would never become null.
                while (this.dynamicRollMap != null)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// This function will create a dynamic roll map if the dynamic roll map run setting is set.
        /// </summary>
        private void CreateDynamicRollMap()
        {
            if (GD.Production.RunDynamicRollMap)
            {
                if (this.dynamicRollMap == null)
                {
                    this.dynamicRollMap = new nqWPFRollMapWindow();
                    this.dynamicRollMap.Title = "Dynamic Roll Map";
                    this.dynamicRollMap.WindowStyle = WindowStyle.ToolWindow;
                    this.dynamicRollMap.Minimum = 0;
                    this.dynamicRollMap.Maximum = 5;
                    this.dynamicRollMap.Position = 0;
                    this.dynamicRollMap.Topmost = true;
                    this.dynamicRollMap.Left = 0;
                    this.dynamicRollMap.Top = 54; // Initial position differend from (0, 0) since (32, 32) would be position of a hidden icon
                    this.dynamicRollMap.Width = 1024; // Initial width has to be set in order to set the visual scaling in the trend control
                    this.dynamicRollMap.Activated += this.dynamicRollMap_Activated;
                    this.dynamicRollMap.Deactivated += this.dynamicRollMap_Deactivated;
                    this.dynamicRollMap.Closing += this.dynamicRollMap_CollapsingOrClosing;

                    this.dynamicRollMap.SelectDefect += this.dynamicRollMap_SelectDefect;
                    this.dynamicRollMap.FreezeClicked += this.dynamicRollMap_FreezeClicked;
                    this.dynamicRollMap.EvtRelease += this.dynamicRollMap_EvtRelease;
                    // The roll map's null-reset button runs the same per-roll reset as the total
                    // count window.
                    this.dynamicRollMap.NullResetClicked += this.totalCountWindow_ResetEventHandler;

                    this.dynamicRollMap.MinimizedWindowIconWidth = 128;
                    this.dynamicRollMap.MinimizedWindowIconHeight = 64;
                    this.dynamicRollMap.MinimizedWPFRollMapWindowIconLeft = 128;
                    this.dynamicRollMap.MinimizedWindowIconTop = 704;
                }

                this.dynamicRollMap.RollDirection = (RollDirection)GD.SystemSettings.RollmapConfiguration.RollmapDirection;
                this.dynamicRollMap.LaneArrangement = (LaneArrangement)GD.SystemSettings.RollmapConfiguration.LaneArrangement;
                this.dynamicRollMap.MinDefectVisualWidth = GD.SystemSettings.RollmapConfiguration.MinimumVisualDefectSize;
                this.dynamicRollMap.BookmarksVisibility = GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnRollMapScrollbar;
                // Display settings are reapplied on every call, including when the window already
                // exists.
                this.dynamicRollMap.ActiveLanes = GD.Settings.NumberOfLanes;

                this.dynamicRollMap.Show();
                this.button_DynamicRollMapWindow.Image = global::TubeScan.Properties.Resources.butShowRollMap;
                this.button_DynamicRollMapWindow.Enabled = true;

                this.strobeWindowWPF?.SetBookmarksVisibility(GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnLiveViewScreen, GD.SystemSettings.RollmapConfiguration.HideWebDisplacementIndicator);
            }
            else
            {
                // Disable either way (deactivate bookmarks roll map feature)
                this.strobeWindowWPF?.SetBookmarksVisibility(false, false);
            }
        }

        /// <summary>
        /// This function will adjust the roll map visuals on activated (has maximized to maximized again).
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void dynamicRollMap_Activated(object sender, EventArgs e)
        {
            this.dynamicRollMap.VisualRestore();
        }

        /// <summary>
        /// This function will adjust the roll map visuals on deactivated.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void dynamicRollMap_Deactivated(object sender, EventArgs e)
        {
            // The window is scaled to fit the 128 x 64 icon area while keeping its aspect ratio.
            // For example, with a 1024 x 400 window, the width factor is 0.125 and the height
            // factor is 0.16, so the smaller value, 0.125, is used. The sizes and the position are
            // the MinimizedWindowIcon settings made in CreateDynamicRollMap.
            double visualizationScaleWidth = this.dynamicRollMap.MinimizedWindowIconWidth / this.dynamicRollMap.ActualWidth;
            double visualizationScaleHeight = this.dynamicRollMap.MinimizedWindowIconHeight / this.dynamicRollMap.ActualHeight;
            double visualizationScale = Math.Min(visualizationScaleWidth, visualizationScaleHeight);
            this.dynamicRollMap.VisualMinimize(visualizationScale);
            this.dynamicRollMap.Left = this.dynamicRollMap.MinimizedWPFRollMapWindowIconLeft;
            this.dynamicRollMap.Top = this.dynamicRollMap.MinimizedWindowIconTop;
        }

        /// <summary>
        /// This function will check if spinning roll map could be collapsing in an intelligent way or not.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">CancelEventArgs</param>
        private void dynamicRollMap_CollapsingOrClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Collapse and Minimize cancel the close and keep the window object, so the roll map
            // survives hiding. Only CloseAction.Close lets the window really close and drops the
            // field.
            switch (this.dynamicRollMap.CloseAction)
            {
                case CloseAction.Collapse:
                    e.Cancel = true;
                    // The visibility change is queued at Background priority instead of being made
                    // inside the Closing event.
                    this.dynamicRollMap.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(arg =>
                    {
                        this.dynamicRollMap.Visibility = Visibility.Collapsed;
                        this.button_DynamicRollMapWindow.Image = global::TubeScan.Properties.Resources.butHideRollMap;
                        return null;
                    }), null);

                    break;

                case CloseAction.Minimize:
                    e.Cancel = true;
                    this.dynamicRollMap.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(arg =>
                    {
                        // Minimizing reuses the Deactivated handler. That handler ignores its
                        // sender and args, so passing null is fine.
                        this.dynamicRollMap_Deactivated(null, null);
                        this.button_DynamicRollMapWindow.Image = global::TubeScan.Properties.Resources.butHideRollMap;
                        return null;
                    }), null);

                    break;

                case CloseAction.Close:
                    this.dynamicRollMap.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(arg =>
                    {
                        this.dynamicRollMap.Visibility = Visibility.Collapsed;
                        this.button_DynamicRollMapWindow.Image = global::TubeScan.Properties.Resources.butHideRollMap;
                        this.button_DynamicRollMapWindow.Enabled = false;
                        // Clearing the field here is what ends the wait loop in
                        // DestroyDynamicRollMap and lets CreateDynamicRollMap build a new window.
                        this.dynamicRollMap = null;
                        return null;
                    }), null);

                    break;
            }
        }

        /// <summary>
        /// This function will show or hide the dynamic roll map depending on its visibility.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void button_DynamicRollMapWindow_Click(object sender, EventArgs e)
        {
            if (this.dynamicRollMap != null)
            {
                this.dynamicRollMap.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(arg =>
                {
                    if (this.dynamicRollMap.Visibility != Visibility.Visible)
                    {
                        this.button_DynamicRollMapWindow.Image = Properties.Resources.butShowRollMap;

                        this.dynamicRollMap.Visibility = Visibility.Visible;
                        this.dynamicRollMap.Activate();
                    }
                    else
                    {
                        // This does not necessarily destroy the window. The Closing handler
                        // decides, from the current CloseAction, whether to collapse, minimize or
                        // really close it.
                        this.dynamicRollMap.Close();
                    }

                    return null;
                }), null);
            }
        }

        /// <summary>
        /// This function will be called if the pause processing button has been clicked.
        /// </summary>
        /// <param name="isFrozen">bool</param>
        private void dynamicRollMap_FreezeClicked(bool isFrozen)
        {
            // Only the freeze press requests a single roll map update. The release handler always
            // requests one.
            if (isFrozen)
            {
                nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.SingleRollMapUpdate));
            }
        }

        /// <summary>
        /// This function will be called if the pause processing button has been released.
        /// </summary>
        private void dynamicRollMap_EvtRelease()
        {
            nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.SingleRollMapUpdate));
            nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.ContinueTask));
        }

        /// <summary>
        /// Mouse down event for roll map.
        /// </summary>
        /// <param name="lane">Lane.</param>
        /// <param name="defectPosition">Position.</param>
        /// <param name="defectStorageIndex">The index of selected defect storage.</param>
        private void dynamicRollMap_SelectDefect(int lane, double defectPosition, int defectStorageIndex)
        {
            if (this.dynamicRollMapProcessingClassObject != null)
            {
                this.dynamicRollMapProcessingClassObject.SelectDefectStorage(defectStorageIndex);
            }
        }

        /// <summary>
        /// This function create and show the pdf report from roll defect history.
        /// </summary>
        private void totalCountWindow_CreateAndShowPdfReportEventHandler()
        {
            // retrieve information and create report if requested
            PdfRollDefectHistory rollDefectHistory = GD.Production.ActiveRollDefectHistory;
            this.AskToCreateAndShowPdfReport(rollDefectHistory);
        }

        /// <summary>
        /// This function will query user for creation of pdf defect report and show it if requested.
        /// </summary>
        /// <param name="rollDefectHistoryToCreateReportFrom">The roll defect history to create report from.</param>
        private void AskToCreateAndShowPdfReport(PdfRollDefectHistory rollDefectHistoryToCreateReportFrom)
        {
            // retrieve information and create report if requested
            var rollDefectHistory = rollDefectHistoryToCreateReportFrom;
            var dlg = new nqCreateReportWindow();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string path = nqPdfReportCreator.CreatePdfReport(rollDefectHistory, dlg.JobNameForReport, dlg.RollNumber);

                // show report to user
                var pdfViewer = new nqPdfViewerControlWindow(path);
                pdfViewer.ShowDialog();
            }
        }

        /// <summary>
        /// Total Count Form Closed Event Handler.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="FormClosedEventArgs"/></param>
        private void totalCountWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing and clearing the field lets the next click create a fresh window,
            // without handlers on the closed one.
            this.totalCountWindow.ResetEvent -= this.totalCountWindow_ResetEventHandler;
            this.totalCountWindow.CreateAndShowPdfReportEvent -= this.totalCountWindow_CreateAndShowPdfReportEventHandler;

            this.totalCountWindow.FormClosed -= this.totalCountWindow_FormClosed;
            this.totalCountWindow = null;
        }

        /// <summary>
        /// Button Defective Counter Click Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void button_DefectiveRepeats_Click(object sender, EventArgs e)
        {
            if (this.defectCountWindow == null)
            {
                this.defectCountWindow = new nqDefectCountWindow();
                this.defectCountWindow.FormClosed += this.defectCountWindow_FormClosed;
                this.defectCountWindow.Show();
            }

            this.defectCountWindow.BringToFront();
        }

        /// <summary>
        /// Defect Count Form Closed Event Handler.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="FormClosedEventArgs"/></param>
        private void defectCountWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field lets the next click create a fresh window.
            this.defectCountWindow.FormClosed -= this.defectCountWindow_FormClosed;
            this.defectCountWindow = null;
        }
        #endregion

        #region RegistrationSampleZone

        /// <summary>
        /// Paint RegistrationSampleZone Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="PaintEventArgs"/></param>
        private void panel_RegistrationSampleZone_Paint(object sender, PaintEventArgs e)
        {
            // The panel size is recomputed from the settings on every paint, so scale changes take
            // effect at the next repaint.
            panel_RegistrationSampleZone.Width = (int)(GD.Settings.RegistrationSampleZoneWidth * GD.Production.UserControlWindowScaleWidth);
            this.panel_HistogramZone.Width = (int)(GD.Settings.HistogramW * GD.Production.UserControlWindowScaleWidth);
            panel_RegistrationSampleZone.Height = (int)(GD.Settings.RegistrationSampleZoneHeight * GD.Production.UserControlWindowScaleHeight);
            // Two nested rectangles form a 2-pixel red border. The -1 and -3 keep the outlines
            // inside the panel, because DrawRectangle draws one pixel past the given width and
            // height.
            e.Graphics.DrawRectangle(
                Pens.Red,
                0,
                0,
                this.panel_RegistrationSampleZone.Width - 1,
                this.panel_RegistrationSampleZone.Height - 1);
            e.Graphics.DrawRectangle(
                Pens.Red,
                1,
                1,
                this.panel_RegistrationSampleZone.Width - 3,
                this.panel_RegistrationSampleZone.Height - 3);
        }

        /// <summary>
        /// RegistrationSampleZone MouseDown Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void panel_RegistrationSampleZone_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            // Screen coordinates are used, and the stored position is updated after each move, so
            // each move applies only the delta since the previous event.
            this.mouseDownPositionX = Control.MousePosition.X;
            this.mouseDownPositionY = Control.MousePosition.Y;

            this.DeactivateInspection(false);
        }

        /// <summary>
        /// RegistrationSampleZone MouseMove Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void panel_RegistrationSampleZone_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                var mousePos = Control.MousePosition;
                int newMouseDownPositionX = mousePos.X;
                int newMouseDownPositionY = Control.MousePosition.Y;
                int left = this.panel_RegistrationSampleZone.Left + newMouseDownPositionX - this.mouseDownPositionX;
                int top = this.panel_RegistrationSampleZone.Top + newMouseDownPositionY - this.mouseDownPositionY;
                this.panel_RegistrationSampleZone_SetLocation(left, top);
                this.mouseDownPositionX = newMouseDownPositionX;
                this.mouseDownPositionY = newMouseDownPositionY;
            }
        }

        /// <summary>
        /// RegistrationSampleZone MouseUp Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void panel_RegistrationSampleZone_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;
            this.RecomputeRegistrationSampleZoneXAndRegistrationSampleZoneYAfter_panel_RegistrationSampleZone_LocationHasChanged();
        }

        /// <summary>
        /// RegistrationSampleZone SetLocation.
        /// </summary>
        /// <param name="left">int</param>
        /// <param name="top">int</param>
        private void panel_RegistrationSampleZone_SetLocation(int left, int top)
        {
            // The horizontal limit keeps the whole zone within the reference picture's width.
            this.panel_RegistrationSampleZone.Left = AuxiliaryFunctions.Math.LimitValue(left, 0, this.pictureBox_ReferenceImage.Width - this.panel_RegistrationSampleZone.Width);
            var minTop = -this.pictureBox_ReferenceImage.Top;
            var maxTop = -this.pictureBox_ReferenceImage.Top + this.panel_RepeatZone.Height - this.panel_RegistrationSampleZone.Height;
            if (GD.Settings.bRotateLiveImage)
            {
                // With a rotated image, the zone may extend two thirds of its height above the
                // picture. Otherwise it may extend the same amount below the repeat zone.
                minTop -= (int)(0.666666666666666666666 * this.panel_RegistrationSampleZone.Height);
            }
            else
            {
                maxTop += (int)(0.666666666666666666666 * this.panel_RegistrationSampleZone.Height);
            }

            this.panel_RegistrationSampleZone.Top = AuxiliaryFunctions.Math.LimitValue(top, minTop, maxTop);
        }

        /// <summary>
        /// Recompute panel registration sample zone Axis after panel moved.
        /// </summary>
        private void RecomputeRegistrationSampleZoneXAndRegistrationSampleZoneYAfter_panel_RegistrationSampleZone_LocationHasChanged()
        {
            GD.Production.CreateDynRegistrationY();
            GD.Production.CreateDynBestMatchX();

            // With a rotated live image, the position is measured from the opposite edge. For
            // example, a picture 800 wide with the zone's Right at 700 gives 100.
            var buffer = GD.Settings.bRotateLiveImage
                ? this.pictureBox_ReferenceImage.Width - this.panel_RegistrationSampleZone.Right
                : this.panel_RegistrationSampleZone.Left;

            // Screen pixels are converted to image pixels. For example, Left 200 at a scale width
            // of 0.5 gives RegistrationSampleZoneX 400.
            GD.Settings.RegistrationSampleZoneX = (int)(buffer / GD.Production.UserControlWindowScaleWidth);

            buffer = GD.Settings.bRotateLiveImage
                ? this.pictureBox_ReferenceImage.Height - this.panel_RegistrationSampleZone.Bottom
                : this.panel_RegistrationSampleZone.Top;

            GD.Settings.RegistrationSampleZoneY = (int)(buffer / GD.Production.UserControlWindowScaleHeight);
            // A moved zone invalidates the registration templates, so they are rebuilt from the
            // new coordinates.
            this.createNewReferenceTemplateImages = true;
        }

        #endregion

        #region ReferenceImageOverlay

        /// <summary>
        /// pictureBox_ReferenceImageOverlay MouseDown Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void pictureBox_ReferenceImageOverlay_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            this.mouseDownPositionY = Control.MousePosition.Y;
            this.DeactivateInspection(true);
        }

        /// <summary>
        /// pictureBox_ReferenceImageOverlay MouseMove Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void pictureBox_ReferenceImageOverlay_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                int newMouseDownPositionY = Control.MousePosition.Y;
                int top = this.pictureBox_ReferenceImage.Top + newMouseDownPositionY - this.mouseDownPositionY;
                // The picture may only scroll so far that it still covers the whole repeat zone,
                // so Top stays between -(Height - repeat zone height) and 0.
                this.pictureBox_ReferenceImage.Top = AuxiliaryFunctions.Math.LimitValue(top, -this.pictureBox_ReferenceImage.Height + this.panel_RepeatZone.Height, 0);

                // The zone's vertical limits depend on the picture's Top, so the zone is limited
                // again after every scroll step.
                this.panel_RegistrationSampleZone_SetLocation(this.panel_RegistrationSampleZone.Left, this.panel_RegistrationSampleZone.Top);
                this.mouseDownPositionY = newMouseDownPositionY;
            }
        }

        /// <summary>
        /// pictureBox_ReferenceImageOverlay MouseUp Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void pictureBox_ReferenceImageOverlay_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;

            if (GD.Settings.bRotateLiveImage)
            {
                // The repeat start is measured from the bottom when rotated and from the top
                // otherwise, then converted to image pixels with the height scale.
                GD.Production.CameraRepeatY = (int)((this.pictureBox_ReferenceImage.Bottom - this.panel_RepeatZone.Height) / GD.Production.UserControlWindowScaleHeight);
            }
            else
            {
                GD.Production.CameraRepeatY = (int)(-this.pictureBox_ReferenceImage.Top / GD.Production.UserControlWindowScaleHeight);
            }

            this.RecomputeRegistrationSampleZoneXAndRegistrationSampleZoneYAfter_panel_RegistrationSampleZone_LocationHasChanged();
        }
        #endregion

        #region Lanes

        /// <summary>
        /// Button Left Lane Boundary Mouse Down Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void butLeftLaneBoundary_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            // The offset between the grip point and the boundary is stored, so the boundary does
            // not jump to the cursor when dragging starts.
            this.mouseDownPositionX = Control.MousePosition.X - GD.Settings.LeftLaneBoundary;
            this.butRightLaneBoundary.BringToFront();
            this.butLeftLaneBoundary.BringToFront();
            this.DeactivateInspection(false);
            this.refreshTimer.Start();
        }

        /// <summary>
        /// Button Left Lane Boundary Mouse Move Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void butLeftLaneBoundary_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                int posAllLaneLeft = GD.Settings.Lanes[1].left_pos;
                int leftPos = Control.MousePosition.X - this.mouseDownPositionX;
                // Each lane needs at least 44 pixels. The left boundary must stay 44 left of the
                // first inner divider (Lanes[1]) and leave NumberOfLanes * 44 before the right
                // boundary. For example, with the right boundary at 900 and 5 lanes, the limit is
                // at most 900 - 220 = 680.
                int maxLeftPos = Math.Min(posAllLaneLeft - 44, GD.Settings.RightLaneBoundary - (GD.Settings.NumberOfLanes * 44));
                int newLeftPos = AuxiliaryFunctions.Math.LimitValue(leftPos, 0, maxLeftPos);
                GD.Settings.LeftLaneBoundary = newLeftPos;
                // Lanes[0].left_pos always mirrors the left boundary.
                GD.Settings.Lanes[0].left_pos = GD.Settings.LeftLaneBoundary;

                if (this.ReInitLaneDividersMoveMode)
                {
                    this.InitLaneDividers();
                }
                else
                {
                    this.RefreshLaneDividers();
                }
            }
        }

        /// <summary>
        /// Button Left Lane Boundary Mouse Up Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void butLeftLaneBoundary_MouseUp(object sender, MouseEventArgs e)
        {
            this.HandleLaneControlsMouseUpEvent();
        }

        /// <summary>
        /// Button Right Lane Boundary Mouse Down Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void butRightLaneBoundary_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            // Here the offset is measured from the button's right edge, because the right boundary
            // is tracked by its right side.
            this.mouseDownPositionX = Control.MousePosition.X - this.butRightLaneBoundary.Right;
            this.butLeftLaneBoundary.BringToFront();
            this.butRightLaneBoundary.BringToFront();
            this.DeactivateInspection(false);
            this.refreshTimer.Start();
        }

        /// <summary>
        /// Button Right Lane Boundary Mouse Move Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void butRightLaneBoundary_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                // Lanes[NumberOfLanes - 1] is the last inner divider. The right boundary must stay
                // 44 to its right.
                int posAllLaneRight = GD.Settings.Lanes[GD.Settings.NumberOfLanes - 1].left_pos;
                int rightPos = Control.MousePosition.X - this.mouseDownPositionX;
                int minRightPos = Math.Max(posAllLaneRight + 44, GD.Settings.LeftLaneBoundary + (GD.Settings.NumberOfLanes * 44));
                // The right boundary is limited to at most 1023.
                int newRightPos = AuxiliaryFunctions.Math.LimitValue(rightPos, minRightPos, 1023);
                GD.Settings.RightLaneBoundary = newRightPos;
                // The entry at index NumberOfLanes holds the right edge, stored as the boundary
                // minus GridX instead of the boundary itself.
                GD.Settings.Lanes[GD.Settings.NumberOfLanes].left_pos = GD.Settings.RightLaneBoundary - GD.Settings.DefectInspectionSetting.GridX;

                if (this.ReInitLaneDividersMoveMode)
                {
                    this.InitLaneDividers();
                }
                else
                {
                    this.RefreshLaneDividers();
                }
            }
        }

        /// <summary>
        /// Button Right Lane Boundary Mouse Up Event.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void butRightLaneBoundary_MouseUp(object sender, MouseEventArgs e)
        {
            this.HandleLaneControlsMouseUpEvent();
        }

        /// <summary>
        /// LaneButton_MouseDown.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void LaneButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The button Tag is numbered so that button iBtn moves divider Lanes[iBtn - 1]. Its
            // neighbours are Lanes[iBtn - 2] and Lanes[iBtn], and its control is laneButtons[iBtn
            // - 2].
            int iBtn = (int)((Control)sender).Tag;
            int iLane = iBtn - 2;

            this.mouseDown = true;
            this.mouseDownPositionX = Control.MousePosition.X - GD.Settings.Lanes[iBtn - 1].left_pos;
            this.butLeftLaneBoundary.BringToFront();
            this.butRightLaneBoundary.BringToFront();
            this.laneButtons[iLane].BringToFront();
            this.DeactivateInspection(false);
            this.refreshTimer.Start();
        }

        /// <summary>
        /// LaneButton_MouseMove.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        private void LaneButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                int iBtn = (int)((Control)sender).Tag;
                int iLane = iBtn - 2;
                int iPosLaneLeft = GD.Settings.Lanes[iLane].left_pos;
                int iPosLaneRight = GD.Settings.Lanes[iBtn].left_pos;
                int leftPos = Control.MousePosition.X - this.mouseDownPositionX;
                // A divider always stays at least 44 pixels from both neighbouring dividers, so no
                // lane becomes narrower than 44.
                int newLeftPos = AuxiliaryFunctions.Math.LimitValue(leftPos, iPosLaneLeft + 44, iPosLaneRight - 44);
                GD.Settings.Lanes[iBtn - 1].left_pos = newLeftPos;
                this.RefreshLaneDividers();
            }
        }

        #endregion
    }
}
