/*
 * Keeps the main form's diagnosis text boxes and sync LED in step with statistics that worker
 * threads raise, and loads, saves and simulates jobs. Each _inv_ handler first moves to the UI
 * thread by calling itself again through MethInvoke, then writes to the settingsWindow boxes.
 * Timing values are converted from ticks to microseconds, and line lags are converted to lengths.
 * The two backlog handlers share showDataOverrunMessage, so a run of overruns is flagged only
 * once. Loading a job or a simulation stops running threads before GD is re-read from the job
 * folder. The constructor builds the hidden lane and defect-count buttons.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using TubeBase;
using TubeControls;
using TubeAlgorithms;
using AuxiliaryFunctions.Convert;

namespace TubeScan
{
    public partial class TubeScanMain : Form
    {
        /// <summary>
        /// Shows registration histogram timing as min/avg/max microseconds with one decimal, so
        /// 12.34 becomes "12.3". When called off the UI thread, it re-enters itself through
        /// MethInvoke and returns. The DiagnosisUpdateable check therefore runs again on the UI
        /// thread, and nothing is written if the flag was cleared in between.
        /// </summary>
        void _inv_Statistic_NewRegistrationHistogramMethodStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    MethInvoke(() => _inv_Statistic_NewRegistrationHistogramMethodStatisticEvent(minTime, averageTime, maxTime));
                    return;
                }

                double dMin_microseconds = Time.FromTicksToMicroseconds(minTime);
                double dAvg_microseconds = Time.FromTicksToMicroseconds(averageTime);
                double dMax_microseconds = Time.FromTicksToMicroseconds(maxTime);
                settingsWindow.tbxHistogramTimeMin.Text = dMin_microseconds.ToString("0.0");
                settingsWindow.textBox_histogramTimeAverage.Text = dAvg_microseconds.ToString("0.0");
                settingsWindow.tbxHistogramTimeMax.Text = dMax_microseconds.ToString("0.0");
            }
        }
        /// <summary>
        /// Same pattern as the histogram handler, but it fills the fine-tuning registration
        /// min/avg/max boxes.
        /// </summary>
        void _inv_Statistic_NewRegistrationNCCMethodStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    MethInvoke(() => _inv_Statistic_NewRegistrationNCCMethodStatisticEvent(minTime, averageTime, maxTime));
                    return;
                }

                double dMin_microseconds = Time.FromTicksToMicroseconds(minTime);
                double dAvg_microseconds = Time.FromTicksToMicroseconds(averageTime);
                double dMax_microseconds = Time.FromTicksToMicroseconds(maxTime);

                settingsWindow.textBox_registrationFineTuningTimeMin.Text = dMin_microseconds.ToString("0.0");
                settingsWindow.textBox_registrationFineTuningTimeAverage.Text = dAvg_microseconds.ToString("0.0");
                settingsWindow.textBox_registrationFineTuningTimeMax.Text = dMax_microseconds.ToString("0.0");
            }
        }

        /// <summary>
        /// Same pattern, writing inspection timing to the inspection min/avg/max boxes.
        /// </summary>
        void _inv_Statistic_NewInspectionStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    MethInvoke(() => _inv_Statistic_NewInspectionStatisticEvent(minTime, averageTime, maxTime));
                    return;
                }

                double dMin_microseconds = Time.FromTicksToMicroseconds(minTime);
                double dAvg_microseconds = Time.FromTicksToMicroseconds(averageTime);
                double dMax_microseconds = Time.FromTicksToMicroseconds(maxTime);
                settingsWindow.textBox_InspectionMin.Text = dMin_microseconds.ToString("0.0");
                settingsWindow.textBox_InspectionAverage.Text = dAvg_microseconds.ToString("0.0");
                settingsWindow.textBox_InspectionMax.Text = dMax_microseconds.ToString("0.0");
            }
        }

        /// <summary>
        /// Same pattern, writing stripe-processing frame times to the thread frametime boxes.
        /// </summary>
        void _inv_Statistic_NewProcessNewStripesStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    MethInvoke(() => _inv_Statistic_NewProcessNewStripesStatisticEvent(minTime, averageTime, maxTime));
                    return;
                }

                double dMin_microseconds = Time.FromTicksToMicroseconds(minTime);
                double dAvg_microseconds = Time.FromTicksToMicroseconds(averageTime);
                double dMax_microseconds = Time.FromTicksToMicroseconds(maxTime);
                settingsWindow.tbxThreadFrametimeMin.Text = dMin_microseconds.ToString("0.0");
                settingsWindow.textBox_threadFrametimeAverage.Text = dAvg_microseconds.ToString("0.0");
                settingsWindow.tbxThreadFrametimeMax.Text = dMax_microseconds.ToString("0.0");
            }
        }

        /// <summary>
        /// Converts line counts to lengths instead of converting ticks, so
        /// Time.FromTicksToMicroseconds is not used here.
        /// </summary>
        void _inv_Statistic_NewLineLagStatisticEvent(long minLineLag, double averageLineLag, long maxLineLag)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    MethInvoke(() => _inv_Statistic_NewLineLagStatisticEvent(minLineLag, averageLineLag, maxLineLag));
                    return;
                }

                // Each value is the lag in lines times CameraResolution_mm, which gives a length.
                // For example, a resolution of 0.1 and a lag of 250 lines shows "25.0".
                double dMin_mm = GD.Settings.CameraResolution_mm * minLineLag;
                double dAvg_mm = GD.Settings.CameraResolution_mm * averageLineLag;
                double dMax_mm = GD.Settings.CameraResolution_mm * maxLineLag;
                settingsWindow.textBox_lineLagMin.Text = dMin_mm.ToString("0.0");
                settingsWindow.textBox_lineLagAverage.Text = dAvg_mm.ToString("0.0");
                settingsWindow.textBox_lineLagMax.Text = dMax_mm.ToString("0.0");
            }
        }

        /// <summary>
        /// Writes the coarse registration offset, the fine-tuning delta and the precision. Offsets
        /// use default ToString formatting. Precision is shown with three decimals, so 0.98765
        /// becomes "0.988".
        /// </summary>
        void _inv_UpdateRegistrationText(sRegistration aRegistrationXY, sRegistration registrationFineTuningDeltaXY, double fineRegistrationPrecision)
        {
            if (settingsWindow.DiagnosisUpdateable)
            {
                if (this.InvokeRequired)
                {
                    MethInvoke(() => _inv_UpdateRegistrationText(aRegistrationXY, registrationFineTuningDeltaXY, fineRegistrationPrecision));
                    return;
                }
                settingsWindow.tbxRegistrationX.Text = aRegistrationXY.RegX.ToString();
                settingsWindow.tbxRegistrationY.Text = aRegistrationXY.RegY.ToString();
                settingsWindow.textBox_RegistrationFineTuningX.Text = registrationFineTuningDeltaXY.RegX.ToString();
                settingsWindow.textBox_RegistrationFineTuningY.Text = registrationFineTuningDeltaXY.RegY.ToString();
                settingsWindow.textBox_FineRegistrationPrecision.Text = fineRegistrationPrecision.ToString("0.000");
            }
        }

        /// <summary>
        /// Gated by FITimingUpdateable rather than DiagnosisUpdateable. The mapping relies on fixed
        /// indices into entries. Index 0 fills the FiMMSum boxes, and 1 to 4 fill the FiMM split,
        /// min-max, erode and dilate boxes. Index 5 fills the FiDDSum boxes, and 6 to 10 fill the
        /// FiDD compare, morph, lane-mask, blob-filter and error-assign boxes. An array shorter
        /// than 11 items throws IndexOutOfRangeException on the UI thread.
        /// </summary>
        private void _inv_StatisticFI_fiCollectedStatisticEvent(StatisticEntry[] entries)
        {
            if (settingsWindow.FITimingUpdateable)
            {
                if (this.InvokeRequired)
                {
                    MethInvoke(() => _inv_StatisticFI_fiCollectedStatisticEvent(entries));
                    return;
                }

                FillTextBoxesWithStatisticEntry(entries[1], settingsWindow.tbxFiMMSplitTimeMin, settingsWindow.tbxFiMMSplitTimeAvg, settingsWindow.tbxFiMMSplitTimeMax);
                FillTextBoxesWithStatisticEntry(entries[2], settingsWindow.tbxFiMMMinMaxTimeMin, settingsWindow.tbxFiMMMinMaxTimeAvg, settingsWindow.tbxFiMMMinMaxTimeMax);
                FillTextBoxesWithStatisticEntry(entries[3], settingsWindow.tbxFiMMErodeTimeMin, settingsWindow.tbxFiMMErodeTimeAvg, settingsWindow.tbxFiMMErodeTimeMax);
                FillTextBoxesWithStatisticEntry(entries[4], settingsWindow.tbxFiMMDilateTimeMin, settingsWindow.tbxFiMMDilateTimeAvg, settingsWindow.tbxFiMMDilateTimeMax);
                FillTextBoxesWithStatisticEntry(entries[0], settingsWindow.tbxFiMMSumTimeMin, settingsWindow.tbxFiMMSumTimeAvg, settingsWindow.tbxFiMMSumTimeMax);
                FillTextBoxesWithStatisticEntry(entries[6], settingsWindow.tbxFiDDCompareTimeMin, settingsWindow.tbxFiDDCompareTimeAvg, settingsWindow.tbxFiDDCompareTimeMax);
                FillTextBoxesWithStatisticEntry(entries[7], settingsWindow.tbxFiDDMorphTimeMin, settingsWindow.tbxFiDDMorphTimeAvg, settingsWindow.tbxFiDDMorphTimeMax);
                FillTextBoxesWithStatisticEntry(entries[8], settingsWindow.tbxFiDDLaneMaskTimeMin, settingsWindow.tbxFiDDLaneMaskTimeAvg, settingsWindow.tbxFiDDLaneMaskTimeMax);
                FillTextBoxesWithStatisticEntry(entries[9], settingsWindow.tbxFiDDBlobFilterTimeMin, settingsWindow.tbxFiDDBlobFilterTimeAvg, settingsWindow.tbxFiDDBlobFilterTimeMax);
                FillTextBoxesWithStatisticEntry(entries[10], settingsWindow.tbxFiDDErrorAssignTimeMin, settingsWindow.tbxFiDDErrorAssignTimeAvg, settingsWindow.tbxFiDDErrorAssignTimeMax);
                FillTextBoxesWithStatisticEntry(entries[5], settingsWindow.tbxFiDDSumTimeMin, settingsWindow.tbxFiDDSumTimeAvg, settingsWindow.tbxFiDDSumTimeMax);
            }
        }

        /// <summary>
        /// Converts one entry's min, average and max ticks to microseconds with one decimal. It
        /// writes the given boxes directly, so it must run on the UI thread, which its caller above
        /// already ensures.
        /// </summary>
        private void FillTextBoxesWithStatisticEntry(StatisticEntry Entry, TextBox tbxMin, TextBox tbxAvg, TextBox tbxMax)
        {
            double dMin_microseconds = Time.FromTicksToMicroseconds(Entry.MinTime);
            double dAvg_microseconds = Time.FromTicksToMicroseconds(Entry.AvgTime);
            double dMax_microseconds = Time.FromTicksToMicroseconds(Entry.MaxTime);
            tbxMin.Text = dMin_microseconds.ToString("0.0");
            tbxAvg.Text = dAvg_microseconds.ToString("0.0");
            tbxMax.Text = dMax_microseconds.ToString("0.0");
        }

        /// <summary>
        /// Not gated by any diagnosis flag, so it runs every time the event fires. The backlog is
        /// acquired minus processed, and a negative backlog or one at or above aMaxPendingLines is
        /// logged as an error. For example, 5000 acquired and 1000 processed with a maximum of 4000
        /// gives 4000, which is logged.
        /// </summary>
        void _inv_Statistic_NewDataProcessedEvt(int aAcquiredLines, int aProcessedLines, int aMaxPendingLines)
        {
            if (this.InvokeRequired)
            {
                MethInvoke(() => _inv_Statistic_NewDataProcessedEvt(aAcquiredLines, aProcessedLines, aMaxPendingLines));
                return;
            }

            int uncheckedlines = aAcquiredLines - aProcessedLines;

            if ((uncheckedlines < 0) || (uncheckedlines >= aMaxPendingLines))
            {
                // The latch value is passed as it stood before this report and then cleared. Only
                // the first report in a run of out-of-range calls therefore passes true; the next
                // in-range call sets the latch back to true.
                nqLog.LogError(showDataOverrunMessage, "New data: Difference between accumulated and processed lines grows to {0} and becomes greater than the maximum value of {1}", uncheckedlines, aMaxPendingLines);
                showDataOverrunMessage = false;
            }
            else
            {
                showDataOverrunMessage = true;
            }
        }

        /// <summary>
        /// Grades the backlog against separate limits. For example, with warn 1000, critical 5000
        /// and message 3000, acquiring 3000 and processing 1000 gives 2000. The LED turns gray,
        /// nothing is logged, and the latch re-arms. Below the warn limit the LED is left as it is,
        /// because only the reset handler turns it green again.
        /// </summary>
        void _inv_Statistic_NewDataOverrunEvt(long aAcquiredLines, long aProcessedLines, long aMaxPendingLinesWarn, long aMaxPendingLinesCritical, long aMaxPendingLinesMessage)
        {
            if (this.InvokeRequired)
            {
                GD.MethInvoke(this, () => _inv_Statistic_NewDataOverrunEvt(aAcquiredLines, aProcessedLines, aMaxPendingLinesWarn, aMaxPendingLinesCritical, aMaxPendingLinesMessage));
                return;
            }

            // Computed in long, so large counts do not overflow the way int can in the
            // processed-data handler.
            long uncheckedlines = aAcquiredLines - aProcessedLines;

            // A negative backlog is treated like a critical one.
            if ((uncheckedlines < 0) || (uncheckedlines >= aMaxPendingLinesCritical))
            {
                pbxSyncLED.Image = Properties.Resources.LED_red;
                GD.Production.LEDSet = true;
            }
            else if ((uncheckedlines < 0) || (uncheckedlines >= aMaxPendingLinesWarn))
            {
                pbxSyncLED.Image = Properties.Resources.LED_gray;
                GD.Production.LEDSet = true;
            }

            // This check runs regardless of the LED state. A negative backlog or one at or above
            // this fixed limit deactivates inspection; the long backlog is compared as a double.
            if ((uncheckedlines < 0) || (uncheckedlines >= 52428.8))
            {
                DeactivateInspection(false);
            }

            if ((uncheckedlines < 0) || (uncheckedlines >= aMaxPendingLinesMessage))
            {
                // The log entry includes how many concurrent tasks are queued. The latch is shared
                // with the processed-data handler, so an overrun logged by either one suppresses
                // the next true from the other.
                int mesthreads = nqTask.ConcurrentTasks.Count;
                nqLog.LogError(showDataOverrunMessage, "Data overrun: Difference between accumulated and processed lines grows to {0} and becomes greater than the maximum value of {1}\r\nMessages in queue: {2}",
                    uncheckedlines, aMaxPendingLinesMessage, mesthreads);
                showDataOverrunMessage = false;
            }
            else
            {
                showDataOverrunMessage = true;
            }
        }

        /// <summary>
        /// Counterpart of the overrun handler, and the only path shown that turns the LED green and
        /// clears LEDSet.
        /// </summary>
        void _inv_Statistic_ResetStatusLedEvent()
        {
            if (this.InvokeRequired)
            {
                MethInvoke(() => _inv_Statistic_ResetStatusLedEvent());
                return;
            }
            pbxSyncLED.Image = Properties.Resources.LED_green;
            GD.Production.LEDSet = false;
        }

        /// <summary>
        /// Asks for a name on the on-screen keyboard. Null, empty or whitespace input saves nothing
        /// and leaves the current job name unchanged. Otherwise the name is stored in
        /// CurrentlyLoadedJobName before nqUtilities.SaveJob is called.
        /// </summary>
        private void SaveJob()
        {
            string bezeichnung = nqTextKeyboard.GetStringFromTextKeyboard();
            if (!string.IsNullOrWhiteSpace(bezeichnung))
            {
                GD.Production.CurrentlyLoadedJobName = bezeichnung;
                nqUtilities.SaveJob();
            }
        }

        /// <summary>
        /// Loads the job named in CurrentlyLoadedJobName, so callers must set the name before
        /// calling. Reset runs first, and its log lines state that all threads are terminated
        /// before GD is re-read.
        /// </summary>
        private void LoadJob()
        {
            nqLog.LogInfo("All threads will be terminated before new job is loaded.");
            Reset();
            nqLog.LogInfo("All threads are successully terminated.");

            // The name is captured before GD is re-read, and the job folder and reference image
            // path are built from this copy.
            string tempJobname = GD.Production.CurrentlyLoadedJobName;
            string newDir = Path.Combine(nqDirectory.pathJobs, tempJobname);
            string filepath2ReferenceImage = Path.Combine(newDir, nqFile.ReferenceFileName);

            bool bStandardGD = false;
            GD.ReInitFromDirectory(newDir, bStandardGD);

            if (bStandardGD)
            {
                GD.Production.CurrentlyLoadedJobName = tempJobname;
            }
            else
            {
                // The per-run repeat and reference counters restart at zero, and the roll defect
                // history is emptied for the new job.
                GD.Production.NumberOfRepeatsSinceLastProgramReset = 0;
                GD.Production.RepeatNumberOfReferenceImageSinceLastProgramReset = 0;
                GD.TCProduction.TraversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset = 0;
                GD.Production.ReplaceLiveViewByRollMapDefectImage = false;
                GD.Production.ActiveRollDefectHistory.Clear();
            }

            // An existing dynamic roll map is destroyed when the newly loaded settings turn it
            // off. This happens before InitializeAfterGDLoad sets the form up from the new values.
            if (!GD.Production.RunDynamicRollMap && IsDynamicRollMap)
            {
                DestroyDynamicRollMap();
            }

            InitializeAfterGDLoad(bStandardGD);


            // The reference image is read from disk only when the camera initialized; otherwise
            // the method ends without a reference.
            if (GD.Production.CameraInitializedOK) // normal serial job
            {
                Bitmap bmp= new Bitmap(filepath2ReferenceImage);
                // The bitmap is copied with an offset of minus the invisible extra line count.
                // RowsInUse is the height left after removing those lines at both ends, divided by
                // 4 with integer division. For example, height 4200 with 100 extra lines gives
                // (4200 - 200) / 4 = 1000.
                GD.Memory.mReference.FromBitmap(bmp, new int?(-GD.Production.NumberOfInvisibleExtraLinesBeforeAndAfterRepeat));
                GD.Memory.mReference.RowsInUse = (bmp.Height - (2 * GD.Production.NumberOfInvisibleExtraLinesBeforeAndAfterRepeat)) / 4;
                // Disposing releases the file that new Bitmap(path) keeps open.
                bmp.Dispose();

               // Marks a reference as present and requests new template images before the
               // reference is shown.
               veryFirstReferenceImageHasBeenTaken = true;
                GD.Production.ReferenceImagePresent = true;

                createNewReferenceTemplateImages = true;
                ShowNewReference();
            }
        }

        /// <summary>
        /// Points the camera thread at recorded stream files for aJobName and restarts the
        /// processing threads. It returns false without a licence installed at start, or if the directory or any
        /// per-camera stream file is missing. System threads are already stopped and live view is disabled even when it
        /// returns false.
        /// </summary>
        private bool LoadSimulationJob(string aJobName)
        {
            string simDir = Path.Combine(nqDirectory.pathInputSim, aJobName);
            string userSettingsFilepath2 = Path.Combine(simDir, nqFile.UserSettingsFileName);
            string reference2BmpFilepath = Path.Combine(simDir, nqFile.ReferenceFileName);
            string simStreamFilepath = Path.Combine(simDir, nqFile.InputSimulationStreamFileNamePattern);

            butLiveView.Enabled = false;
            TerminateSystemThreads();

            // Acquisition restarts only where the licence check at start let it run.
            if (acquisitionLicensed && Directory.Exists(simDir))
            {
                // Settings are re-read only if the simulation folder has a user settings file.
                // Otherwise the current GD values, including the expected camera count, stay in
                // use, and the lane buttons are not refreshed.
                if (File.Exists(userSettingsFilepath2))
                {
                    GD.ReInitFromDirectory(simDir, false);
                    Update_LengthUnit_butSetRepeatLength_Text();
                    butSetNoOfLanes.Text = Convert.ToString(GD.Settings.NumberOfLanes);
                    butImagesPerLane.Text = Convert.ToString(GD.Settings.ImagesPerLane);
                    RefreshLaneDividers();
                }

                bool fileExists = true;
                // StreamFiles
                int iNoOfCamerasExpected = GD.Production.NumberOfStripeCamerasExpected;
                // Stops at the first missing stream file, and the camera index i is the format
                // argument of the pattern. With three cameras and file 1 missing, one message
                // names file 1, file 2 is never checked, and the method returns false. With zero
                // cameras expected the loop does not run and loading continues.
                for (int i = 0; (i < iNoOfCamerasExpected) && (fileExists != false); i++)
                {
                    string streamFilePath = string.Format(simStreamFilepath, i);
                    fileExists = File.Exists(streamFilePath);
                    if (!fileExists)
                    {
                        nqMessageBox.Show(string.Format("Simulation file\r\n{0}\r\ndoes not exist.\r\nSimulation not loaded.", streamFilePath), nqMessageBox.nqMessageBoxButtons.Ok);
                    }
                }

                if (fileExists == false)
                {
                    return false;
                }

                GD.Production.InputSimulationStreamFileNamePattern = simStreamFilepath;
                GD.Production.InputSimulationDelayMS = 20;

                // The processing, roll-map and snapshot threads start before the camera object is
                // created and started, so they exist before acquisition begins. The out value of
                // InitCameras is discarded.
                CreateAndStartDataProcessingThread();
                CreateAndStartDynamicRollMapProcessingThread(GD.Production.CreateDefectStorageFileWrite());
                CreateAndStartSnapshotRecordingThread();
                uEyeThreadClass cameraThreadClass = CreateCameraThreadClassObject();
                cameraThreadClass.InitCameras(0xFFFFffff, out uint _);
                StartCameraThreadClassObject(cameraThreadClass);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Setting true also clears ReferenceImagePresent. Setting false leaves that flag
        /// unchanged.
        /// </summary>
        private bool TakeNewReference
        {
            get
            {
                return takeNewReference;
            }
            set
            {
                takeNewReference = value;
                if (value)
                    GD.Production.ReferenceImagePresent = false;
            }
        }

        /// <summary>
        /// Reads through to settingsWindow on every access, so it returns whatever debug control
        /// the settings window currently holds.
        /// </summary>
        private nqUCDebug DebugOutput
        {
            get { return settingsWindow.UCDebug; }
        }


        #region Constructor and Load

        /// <summary>
        /// Builds 19 lane boundary buttons and 20 defect count buttons, all hidden, with shared
        /// mouse and click handlers. It also creates the overlay bitmap and mInspectionResults as a
        /// 4 by 32 array.
        /// </summary>
        public TubeScanMain()
        {
            InitializeComponent();
            // The overlay bitmap matches the picture box size at construction and is not resized
            // here if the box changes size later.
            pictureBox_ReferenceImageOverlay.Image = new Bitmap(pictureBox_ReferenceImageOverlay.Width, pictureBox_ReferenceImageOverlay.Height);

            laneButtons = new System.Windows.Forms.Button[19];
            for (int i = 0; i < laneButtons.Length; i++)
            {
                laneButtons[i] = new System.Windows.Forms.Button();
                laneButtons[i].Image = Properties.Resources.butLaneBoundary;
                laneButtons[i].FlatAppearance.BorderSize = 0;
                laneButtons[i].FlatAppearance.BorderColor = frmBackColor;
                laneButtons[i].FlatStyle = FlatStyle.Flat;
                laneButtons[i].Size = new Size(44, 44);
                laneButtons[i].MouseDown += LaneButton_MouseDown;
                laneButtons[i].MouseMove += LaneButton_MouseMove;
                laneButtons[i].MouseUp += LaneButton_MouseUp;
                // Tags run from 2 for the first button to 20 for the last, two above the array
                // index.
                laneButtons[i].Tag = i + 2;
                laneButtons[i].Visible = false;
            }
            panel_LaneButtons.Controls.AddRange(laneButtons);

            defectCountButtons = new nqIntButton[20];
            for (int i = 0; i < defectCountButtons.Length; i++)
            {
                defectCountButtons[i] = new nqIntButton();
                defectCountButtons[i].Image = Properties.Resources.button_50x30;
                defectCountButtons[i].FlatAppearance.BorderSize = 0;
                defectCountButtons[i].FlatStyle = FlatStyle.Flat;
                defectCountButtons[i].Size = new Size(50, 30);
                defectCountButtons[i].Click += DefectCountButton_Click;
                // Tags run from 0 to 19, equal to the array index.
                defectCountButtons[i].Tag = i;
                defectCountButtons[i].Text = "0";
                defectCountButtons[i].Font = new Font(defectCountButtons[i].Font.FontFamily, 11f);
                defectCountButtons[i].Visible = false;
            }
            // Defect count buttons go straight onto the form rather than into a panel, so their
            // locations are in form coordinates.
            this.Controls.AddRange(defectCountButtons);
            // Adding these panels to the form's own collection moves them there if they had
            // another parent.
            this.Controls.Add(panel_RepeatZone);
            this.Controls.Add(panel_LaneButtonsExtended);

            mInspectionResults = new int[4, 32];
        }

        /// <summary>
        /// Every dialog key, such as Tab or an arrow, is also raised as KeyDown and passed to
        /// CheckKey before the base handling. Key handlers therefore see keys the form would
        /// otherwise consume. The base result is still returned, so normal dialog navigation keeps
        /// working.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            this.OnKeyDown(new KeyEventArgs(keyData));
            CheckKey(keyData);
            return base.ProcessDialogKey(keyData);
        }

        private void TubeScanMain_Load(object sender, EventArgs e)
        {
            // CreateDirectory leaves existing folders as they are, so each start only adds the
            // folders that are missing.
            Directory.CreateDirectory(nqDirectory.pathRenlatixConfig);
            Directory.CreateDirectory(nqDirectory.pathConfigArchive);
            Directory.CreateDirectory(nqDirectory.pathJobs);
            Directory.CreateDirectory(nqDirectory.pathReports);
            Directory.CreateDirectory(nqDirectory.pathLog);
            Directory.CreateDirectory(nqDirectory.pathDebug);
            Directory.CreateDirectory(nqDirectory.pathSnapshot);

            DateTime now = DateTime.UtcNow;
            // Inserts the UTC start date and time into the log name. A name ending in .txt gets an
            // underscore, eight date digits, an underscore and six time digits before .txt.
            // Replace changes every ".txt" in the name, not only the ending.
            nqFile.ActivityLogFileName = nqFile.ActivityLogFileName.Replace(".txt", "_" + now.ToString("yyyyMMdd") + "_" + now.ToString("HHmmss") + ".txt");

            exitWindow.EventExitProgram += exitWindow_EventExitProgram;
            // Startup initializes with true, while LoadJob passes false.
            InitializeAfterGDLoad(true);

            // Lets the modeless WPF windows receive keyboard input while they are shown from this
            // WinForms form.
            ElementHost.EnableModelessKeyboardInterop(liveAverageWindowWPF);
            ElementHost.EnableModelessKeyboardInterop(defectWindowWPF);

            label_CurrentlyLoadedJobName.Text = UserMessages.NO_JOB;
            if (GD.Production.UseSimulationMenu)
            {
                ShowSimulationMenu();
            }
        }
        #endregion


        #region FormClosing

        private void TubeScanMain_FormClosing(object sender, FormClosingEventArgs e)
        {
           // Threads are terminated before the defect writer is disposed, so no thread is still
           // writing to it; SafeDispose takes the GD field by ref.
           TerminateSystemThreads();
           AuxiliaryFunctions.Termination.SafeDispose(ref GD.Production.defectFileWrite);
        }
        #endregion


        #region Member fields

        nqFastNcc64x64 fastNcc64x64 = new nqFastNcc64x64();
        int[,] mNCCoffsetsXY = FillOffsets(4, 4);
        bool compareMinMaxLiveToRef = true;
        bool compareMinMaxRefToLive = true;
        bool combinedAnalyze = true;
        nqFineInspection fineInspection = new nqFineInspection();
        nqFineInspection.TimeProfileCreateMinMax profileMM = new nqFineInspection.TimeProfileCreateMinMax();
        nqFineInspection.TimeProfileDefectDetect profileDD = new nqFineInspection.TimeProfileDefectDetect();

        /// <summary>
        /// Latch shared by the two backlog handlers. True means the next out-of-range report passes
        /// true to LogError; the report then clears it, and an in-range check sets it again.
        /// </summary>
        private bool showDataOverrunMessage = true;
        private object wpfShowLockObject = new object(); //Mutex for WPF Window Show Lock

        private ExitWindow exitWindow = new ExitWindow();
        LiveAverageWindowWPF liveAverageWindowWPF = new LiveAverageWindowWPF();
        DefectWindowWPF defectWindowWPF = new DefectWindowWPF();
        /// <summary>
        /// Reads total processor time across all processors.
        /// </summary>
        PerformanceCounter performanceCounterCpuUsage = new PerformanceCounter("Processor", "% Processor Time", "_Total");    // win 2003 / vista / seven


        System.Drawing.Color frmBackColor = System.Drawing.Color.FromArgb(172, 177, 181);
        System.Drawing.Color lanePenColor = System.Drawing.Color.Red;

        /// <summary>
        /// Top Y of the defect count buttons, in form coordinates because those buttons sit
        /// directly on the form.
        /// </summary>
        int DefectCounters_Location_Y = 20;         // y-Coordinate top of DefectCousterButtons

        object lockBlobFilter = new object();

        bool mUpdateDefectImage = true;  // can be reset by GUI to slow down 

        Properties.Settings mSettings = new Properties.Settings();


        bool butLiveViewIsStartButton = true;
        object takeNewReferenceImageSequenceLockObject = new object();

        #endregion

        #region SpeedString Stuff

        private string SpeedStrobeString = String.Empty;
        /// <summary>
        /// Stopwatch ticks in 15 seconds; with a Frequency of 10,000,000 this is 150,000,000.
        /// </summary>
        readonly long longSpeedMesurementIntervalInTicks = Stopwatch.Frequency * 15; // 15 seconds
       #endregion
    }
}
