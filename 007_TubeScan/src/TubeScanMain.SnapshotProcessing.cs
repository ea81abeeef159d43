/*
 * Processes one ring-buffer snapshot per repeat: it registers the snapshot against the reference
 * image and shifts it, stores a new reference or adds the repeat to a reference image sequence
 * when asked, runs coarse or fine inspection, and refreshes the live view once per batch of
 * repeats. Flags such as TakeNewReference, createNewReferenceTemplateImages, clearDefectBuffers,
 * generateMinMaxImages and generateInspectionZones are set elsewhere and are cleared here when
 * they are handled. Min/max images and inspection zones are rebuilt on a background thread that
 * writes into whichever buffer of a pair the UseShadowBuffer* flags mark as idle, then flips the
 * flag so that later inspections read the new buffer. The GUI-side helpers at the end re-enter
 * themselves through Invoke when they are called from another thread.
 */
using System;
using System.Windows.Forms;
using TubeBase;

namespace TubeScan {
    public partial class TubeScanMain : Form {

        /// <summary>
        /// Holds the most recently started min/max generator thread. A new one is only started
        /// while this is null or no longer alive.
        /// </summary>
        private System.Threading.Thread minMaxGeneratorThread;

        // CALLED IN MV THREAD (SERVICE: PROCESS-STRIPED-IMG)
        private bool ProcessStripedBitmapRingBufferSnapshot(long processedLines, Native.ExclusiveNativeSnapshootBuffer ringBufferSnapshot, int indexOfCurrentRepeatInLiveView, int numberOfRepeatsToShowInLiveView, TubeSpeedAlgorithms.nqBlobFilter blobFilter) {
            // The time between two consecutive calls is registered as the GUI frame time. The
            // first call is skipped while lastGuiFrameTime is still 0.
            long beginMeasure = System.Diagnostics.Stopwatch.GetTimestamp();
            if (lastGuiFrameTime > 0) {
                GD.Statistic.RegisterGuiFrameTime(beginMeasure - lastGuiFrameTime);
            }
            lastGuiFrameTime = beginMeasure;
            // A snapshot has arrived, so the machine is taken as running.
            GD.Production.MachineStopped = false;
            // The request flag is cleared before the rebuild, so each request is handled only
            // once.
            if (createNewReferenceTemplateImages) {
                createNewReferenceTemplateImages = false;
                CreateNewReferenceTemplateImages();
            }

            // **************  Step 1: Use new linescan image and calculate the current bestmatch offset to the reference image

            sRegistration registrationXY = sRegistration.Zero;

            // && binds tighter than ||, so this reads SyncCorrectionEnabled ||
            // (veryFirstReferenceImageHasBeenTaken && TakeNewReference). Registration also runs
            // when a later reference is about to be taken with sync disabled, so the new reference
            // is aligned to the old one.
            if (GD.Production.SyncCorrectionEnabled || veryFirstReferenceImageHasBeenTaken && TakeNewReference) {
                // a) The histogram registration is only enabled when the last fine registration was precise enough (above 0.85).
                long startMeasure = System.Diagnostics.Stopwatch.GetTimestamp();
                // Coarse registration is done by comparing actual and reference histograms. It
                // only takes effect when the previous fine registration scored above 0.85. The
                // act, ref and difference arrays in GD.Production receive the intermediate data.
                sRegistration regHistogXY = nqCalc.CalculateHistogramForSnapshootLong4(
                                              isHistogramRegistrationEnabled: (GD.Production.LastFineRegistrationPrecision > 0.85),
                                              ringBufferSnapshot, GD.Settings.HistogramX, GD.Settings.HistogramW, GD.Production.CameraRepeatHeightCorrected_lines, histogrammMaxValue: 255, webMovementXMax: GD.Settings.WebMovementXMax, speedAboveZeroSpeedThreshold,
                                              GD.Production.HistogramActXData, GD.Production.HistogramRefXData,
                                              GD.Production.HistogramActYData, GD.Production.HistogramRefYData,
                                              GD.Production.HistogramDif2XData, GD.Production.HistogramDif2YData,
                                              GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat);
                // A disabled axis is zeroed before the result is stored, so no shift is applied on
                // that axis.
                if (GD.Settings.DisableXSynchronisation) {
                    regHistogXY.RegX = 0;
                }
                if (GD.Settings.DisableYSynchronisation) {
                    regHistogXY.RegY = 0;
                }

                // b) take this values instead of the last fine registration results
                long endMeasure = System.Diagnostics.Stopwatch.GetTimestamp();
                // The duration of the histogram step is recorded in stopwatch ticks.
                GD.Statistic.RegisterRegistrationHistogramMethodTime(endMeasure - startMeasure);
                GD.Production.RegistrationXY = regHistogXY;

                // c) Correct shift when material slips during repeat height was unstable (here when it was extra short, hence caused by a slipping)
                double currentTargetHeight = GD.Production.DynRepeatHeight.LastAcceptedValue;
                // For example, with a target height of 1000 lines, a histogram RegY of 950 exceeds
                // 900 and is discarded as slip. A RegY of 300 is kept.
                if (GD.Production.LastFineRegistrationPrecision > 0.85 && Math.Abs(regHistogXY.RegY) > 0.9 * currentTargetHeight) {
                    // Only the stored Y is zeroed. regHistogXY keeps its value, but it is not read
                    // again.
                    GD.Production.RegistrationXY.RegY = 0;
                }

                // d) simple registration in y, such that the x registration can work correct
                ringBufferSnapshot.Shift(GD.Production.RegistrationXY.RegY);

                // e) Fine Registration Step: Uses a 64x64 pixel gray scale picture sample from the reference image to find out the best match with the actual image (local maximum = best match)
                if (GD.Settings.EnableRegistrationFineTuning) {
                    long fastNCCBeginMeasure = System.Diagnostics.Stopwatch.GetTimestamp();
                    // The fine step receives the coarse X as a starting offset. It writes the
                    // residual offsets into the local registrationXY and returns the match
                    // precision, which also gates the histogram step of the next call.
                    GD.Production.CurrentFineRegistrationPrecision = fastNCCRegistration(ringBufferSnapshot,
                                                   GD.Settings.DisableXSynchronisation, GD.Settings.DisableYSynchronisation,
                                                   GD.Production.RegistrationXY.RegX,
                                                   out registrationXY.RegX, out registrationXY.RegY);
                    long fastNCCEndMeasure = System.Diagnostics.Stopwatch.GetTimestamp();
                    GD.Statistic.RegisterRegistrationNCCMethodTime(fastNCCEndMeasure - fastNCCBeginMeasure);
                    // The X residual is always added here. If the precision turns out too low, the
                    // else branch overwrites it with the last good X.
                    GD.Production.RegistrationXY.RegX += registrationXY.RegX;
                    // The residual Y is applied only to a precise match, and it accumulates on top
                    // of the coarse Y shift already applied to the snapshot.
                    if (GD.Production.CurrentFineRegistrationPrecision > 0.85) {
                        ringBufferSnapshot.Shift(registrationXY.RegY);
                        GD.Production.RegistrationXY.RegY += registrationXY.RegY;
                    } else {
                        // Delete wrong Y value from first step
                        // Keep the last good X registration value
                        ringBufferSnapshot.Shift(-GD.Production.RegistrationXY.RegY);
                        // After the coarse shift is undone, the snapshot is back at its unshifted
                        // position, so a total RegY of 0 matches it. The local registrationXY
                        // still holds the fine residuals and is passed to the registration text
                        // below.
                        GD.Production.RegistrationXY.RegY = 0;
                        GD.Production.RegistrationXY.RegX = GD.Production.LastGoodRegistrationX;
                    }
                }
            } else {
                // No synchronisation
                GD.Production.RegistrationXY = sRegistration.Zero;
            }

            // **************  Step 2: If new image available, save reference image

            bool noDefectAlarmReference = false;
            // The request is consumed here. noDefectAlarmReference marks this repeat as the new
            // reference, which stops the same repeat from also being appended to the reference
            // image sequence below.
            if (TakeNewReference) {
                TakeNewReference = false;
                noDefectAlarmReference = true;
                // The previous reference's repeat number is kept only once a reference exists.
                // Until then the field stays null, which disables the index correction at the end
                // of a sequence.
                if (veryFirstReferenceImageHasBeenTaken) {
                    lastRepeatNumberOfReferenceImageSinceLastProgramReset = GD.Production.RepeatNumberOfReferenceImageSinceLastProgramReset;
                }
                GD.Production.RepeatNumberOfReferenceImageSinceLastProgramReset = GD.Production.NumberOfRepeatsSinceLastProgramReset;
                GD.Production.RepeatNumberOfReferenceImage = GD.Production.ActiveRollDefectHistory.RepeatCounterTotal;
                // The reference's absolute line is the processed line count plus the repeat start
                // within the snapshot plus the Y registration just applied.
                GD.Production.LineNumberOfReferenceImage = GD.Statistic.ProcessedLines
                                                                + GD.Production.CameraRepeatY
                                                                + GD.Production.RegistrationXY.RegY;

                // Copy defined region of lines from ringbuffer to reference buffer
                nqUtilities.CopyBufferNTimesLength(ringBufferSnapshot, GD.Memory.mReference, 4,
                                                                                           GD.Production.CameraRepeatY,
                                                                                           GD.Production.NumberOfInvisibleExtraLinesBeforeAndAfterRepeat,
                                                                                           GD.Production.StripeWidthTotalNumberOfUsedPixels);

                // The debug dump starts before the repeat by the invisible extra lines and extends
                // past it by the same margin.
                if (GD.Settings.GenerateDebugImages) {
                    nqUtilities.SaveBuffer(GD.Memory.mReference, nqDirectory.pathDebug, nqFile.ReferenceFileName, -GD.Production.NumberOfInvisibleExtraLinesBeforeAndAfterRepeat,
                        4 * GD.Memory.mReference.RowsInUse + GD.Production.NumberOfInvisibleExtraLinesBeforeAndAfterRepeat);
                }
                // Fires the repeat-zone reset for the new reference.
                _inv_ResetRepeatZoneLocation();
                // The registration sample zone is clamped so it stays inside the stripe. For
                // example, a stripe width of 2000 and a zone width of 64 keep X within 0..1936. Y
                // is limited to the corrected repeat height minus one third of the zone height, so
                // 1000 lines and a zone height of 192 give 0..936.
                GD.Settings.RegistrationSampleZoneX = AuxiliaryFunctions.Math.LimitValue<int>(GD.Settings.RegistrationSampleZoneX, 0, GD.Production.StripeWidthTotalNumberOfUsedPixels - (int)GD.Settings.RegistrationSampleZoneWidth);
                GD.Settings.RegistrationSampleZoneY = AuxiliaryFunctions.Math.LimitValue<int>(GD.Settings.RegistrationSampleZoneY, 0, GD.Production.CameraRepeatHeightCorrected_lines - (int)((1.0 / 3.0) * GD.Settings.RegistrationSampleZoneHeight));

                // Must run after the clamping, because the NCC template is cut from mReference at
                // the sample zone coordinates.
                CreateNewReferenceTemplateImages();
                // showNewReference is consumed further down in this same call.
                veryFirstReferenceImageHasBeenTaken = true;
                showNewReference = true;
                GD.Production.ReferenceImagePresent = true;
            }

            // Add one new repeat to the TC reference image sequence each repeat
            if (takeNewReferenceImageSequence && !noDefectAlarmReference) {
                // The flag is checked a second time under the lock because
                // DiscardReferenceImageSequence can reset it from the GUI thread under the same
                // lock.
                lock (takeNewReferenceImageSequenceLockObject) {
                    if (takeNewReferenceImageSequence && !noDefectAlarmReference) { // Checked again inside the lock
                        int targetXOffset = GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;
                        // Repeats are stacked vertically in the sequence buffer. With 2 repeats
                        // already stored and a corrected height of 1000 lines, the next repeat
                        // starts at row 2000.
                        int rowOffset = currentReferenceImageSequenceLength * GD.Production.CameraRepeatHeightCorrected_lines;
                        nqUtilities.AppendBuffer(ringBufferSnapshot, GD.Memory.mReferenceImageSequence, targetXOffset,
                                        GD.Production.CameraRepeatHeightCorrected_lines, GD.Production.StripeWidthTotalNumberOfUsedPixels, rowOffset);
                        currentReferenceImageSequenceLength++;
                        // The sequence is complete once it holds one repeat per label on the drum,
                        // and no further repeats are appended.
                        if (currentReferenceImageSequenceLength >= GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum) {
                            takeNewReferenceImageSequence = false;
                            // Preselect index anew in order to seize full-coverage defect detection
                            if (lastRepeatNumberOfReferenceImageSinceLastProgramReset != null) {
                                // The selected index is moved back by the number of repeats
                                // between the previous reference and the current one, modulo N
                                // labels. Example: N = 5, index 1, repeats 9 and 12 give (1 + 5 -
                                // 3 % 5) % 5 = 3. Adding N first keeps a non-negative difference
                                // from producing a negative sum.
                                GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence = (GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence
                                        + GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum
                                        - ((GD.Production.RepeatNumberOfReferenceImageSinceLastProgramReset - (int)lastRepeatNumberOfReferenceImageSinceLastProgramReset))
                                        % GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum)
                                            % GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum;
                            }
                            GD.Production.ReferenceImageSequencePresent = true;
                            if (GD.Settings.GenerateDebugImages) {
                                nqUtilities.SaveBuffer(GD.Memory.mReferenceImageSequence, nqDirectory.pathDebug, nqFile.ReferenceImageSequenceFileName);
                            }
                        }
                    }
                }
            }

            // The flag is set when a reference was taken above in this same call, and it is
            // cleared once the new reference has been shown.
            if (showNewReference) {
                showNewReference = false;
                _inv_ShowNewReference();
            }

            // The text receives both the total registration and the fine residuals of this call.
            _inv_UpdateRegistrationText(GD.Production.RegistrationXY, registrationXY, GD.Production.CurrentFineRegistrationPrecision);

            // All defect result planes and the zoom buffer are cleared together, and only when
            // requested.
            if (clearDefectBuffers) {
                GD.Memory.mDefectResult.R.Clear();
                GD.Memory.mDefectResult.G.Clear();
                GD.Memory.mDefectResult.B.Clear();
                GD.Memory.mDefectResult.Gray.Clear();
                GD.Memory.mDefectResult.Green.Clear();
                GD.Memory.mDefectResult.mGray.Clear();
                GD.Memory.mDefectResultZoom.Clear();
                clearDefectBuffers = false;
            }

            if (GD.Production.RunCoarseInspection || GD.Production.RunFineInspection) {
                // A regeneration only starts when it is requested and no generator thread is
                // running. Otherwise the flags stay set and are retried on a later snapshot.
                if ((generateMinMaxImages || generateInspectionZones) && (minMaxGeneratorThread == null || !minMaxGeneratorThread.IsAlive)) {
                    // a) Generate shadow buffers here
                    object[] s = new object[] { generateMinMaxImages, generateInspectionZones };
                    generateMinMaxImages = false;
                    generateInspectionZones = false;
                    // The thread works on a clone, so a new reference written into mReference
                    // while it runs does not change its input.
                    Native.ExclusiveNativeBuffer.CloneData(GD.Memory.mReference, GD.Memory.mReferenceClone); // The min max buffers are generated from the clone of mReference.
                    System.Threading.ParameterizedThreadStart parameterizedThreadStart;
                    // When both inspection modes are on, the coarse generator is chosen, matching
                    // the inspection order below.
                    if (GD.Production.RunCoarseInspection) {
                        parameterizedThreadStart = new System.Threading.ParameterizedThreadStart(Thread_CoarseMainGenerateMinMaxImagesAndInspectionZones);
                    } else {
                        parameterizedThreadStart = new System.Threading.ParameterizedThreadStart(Thread_FineMainGenerateMinMaxImagesAndInspectionZones);
                    }
                    minMaxGeneratorThread = new System.Threading.Thread(parameterizedThreadStart);
                    minMaxGeneratorThread.Start(s);
                }
            }

            // b) Perform Inspection
            long beginMeasureInspection = System.Diagnostics.Stopwatch.GetTimestamp();
            bool cannotReferenceDefect = false;
            // Coarse inspection has priority. Fine inspection only runs when coarse inspection is
            // off. Either call returns the flag that becomes this method's result.
            if (GD.Production.RunCoarseInspection) {
                cannotReferenceDefect = CoarseInspection(processedLines, ringBufferSnapshot, indexOfCurrentRepeatInLiveView,
                                                                        GD.Production.RegistrationXY.RegX, GD.Production.RegistrationXY.RegY,
                                                                        GD.Production.CurrentFineRegistrationPrecision, aSuppressCheck: false, aSpecialFromGUI: false);
            } else if (GD.Production.RunFineInspection) {
                // The profiles are reset for each repeat, so the registered ticks cover this call
                // only.
                profileMM.Reset();
                profileDD.Reset();
                cannotReferenceDefect = FineInspection(processedLines, ringBufferSnapshot,
                                            GD.Production.RegistrationXY.RegX, GD.Production.RegistrationXY.RegY,
                                            GD.Production.CurrentFineRegistrationPrecision, blobFilter,
                                            aSuppressCheck: false, aSpecialFromGUI: false, profileMM, profileDD);
                // Fine inspection timings are only pushed to the statistics while the settings
                // window allows updates.
                if (settingsWindow.FITimingUpdateable) {
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_MM_SUM, profileMM.TicksSum);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_MM_SPLIT, profileMM.TicksSplit);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_MM_MINMAX, profileMM.TicksMinMax);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_MM_ERODE, profileMM.TicksErode);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_MM_DILATE, profileMM.TicksDilate);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_DD_SUM, profileDD.TicksSum);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_DD_COMP, profileDD.TicksComparision);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_DD_LANEMASK, profileDD.TicksLaneMask);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_DD_MORPH, profileDD.TicksMorphology);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_DD_BLOB, profileDD.TicksBlobFilter);
                    GD.StatisticFI.RegisterTimeTicks(TubeBase.fiStatisticEntry.STAT_DD_ERROR, profileDD.TicksErrorAssign);
                    GD.StatisticFI.SyncCount();
                }
            }
            long endMeasureInspection = System.Diagnostics.Stopwatch.GetTimestamp();
            GD.Statistic.RegisterInspectionTime(endMeasureInspection - beginMeasureInspection);

            // c) Copy area of defect image to zoom buffer
            if (indexOfCurrentRepeatInLiveView == 0) {
                topLineToDisplayFrom = ringBufferSnapshot.TopLine;
                showDefectBuffer = false;
            }
            // This is the number of lines between the current snapshot's top and the batch anchor.
            // It is 0 for the first repeat of a batch and is used as the vertical offset of the
            // defect rows in the zoom buffer.
            int showDefectFromImageDepth = ringBufferSnapshot.GetLinesDiff(ringBufferSnapshot.TopLine, topLineToDisplayFrom);
            GD.Memory.mDefectResultZoom.CopyLines(GD.Memory.mDefectResult.R, GD.Production.RegistrationXY.RegX, 0, showDefectFromImageDepth, GD.Memory.mDefectResult.R.RowsInUse);
            // The flag is sticky across the batch, and only fine inspection results set it.
            showDefectBuffer = showDefectBuffer || GD.Production.RunFineInspection && cannotReferenceDefect;

            // d) Show Live Image of all repeats between now and last redraw of live image
            if (indexOfCurrentRepeatInLiveView == numberOfRepeatsToShowInLiveView - 1) {
                // The average dynamic repeat height is rounded away from zero, so 999.5 becomes
                // 1000.
                int cameraRepeatHeightCorrectedInLinesRounded = (int)Math.Round(GD.Production.DynRepeatHeight.AverageValue, MidpointRounding.AwayFromZero);
                int targetStartY = GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;
                // Example: depth 0, height 1000 and 20 visible extra lines give a normal crop of
                // 1000 and a full-height crop of 1040.
                int manySeeDesirableValues = showDefectFromImageDepth + cameraRepeatHeightCorrectedInLinesRounded + 2 * GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;
                int cropHeight = showDefectFromImageDepth + cameraRepeatHeightCorrectedInLinesRounded;        // this is the height of the repeat to be shown in the live window from ringbuffersnapshot and defect image
                if (GD.Production.ShowLiveImagesInFullHeightDuringProcessStripedImage) {
                    targetStartY = 0;
                    cropHeight = manySeeDesirableValues;
                }
                // With the numbers above and CameraRepeatY 300, the source start is 20 - 0 + 300 =
                // 320, or 0 - 0 + 300 = 300 in full-height mode.
                int sourceStartY = targetStartY - showDefectFromImageDepth + GD.Production.CameraRepeatY;
                // Restricting the rows in use limits the copy and draw work to the visible crop.
                GD.Memory.mDefectResultZoom.RowsInUse = cropHeight;                                         // Use only part of that buffer to reduce time
                GD.Memory.mDefectResultZoom.ColumnsInUse = GD.Memory.mDefectResult.R.ColumnsInUse;
                // The feature map shown is the one the current inspection reads, selected by the
                // same shadow flag the generator thread flips.
                if (GD.Production.ShowInspectionForegroundMapInsteadOfDefectImageInLiveView) {
                    _inv_WPFShowLiveImage(ringBufferSnapshot, GD.Production.UseShadowBufferMinMax ? GD.Memory.mFeatureMapByteShadow : GD.Memory.mFeatureMapByte,
                        true, GD.Production.RegistrationXY.RegX, 0, 0, GD.Production.StripeWidthTotalNumberOfUsedPixels, sourceStartY, GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat, cropHeight, aPF: System.Windows.Media.PixelFormats.Bgr32);
                } else {
                    // With manual confirmation enabled, a batch containing defects sets the
                    // waiting state and updates the confirmation button before the image is shown.
                    if (GD.Settings.ManualDefectConfirmation && showDefectBuffer) {
                        GD.Production.WaitForManualDefectConfirmation = true;
                        _inv_butLiveViewWaitForManualDefectConfirmation();
                    }
                    _inv_WPFShowLiveImage(ringBufferSnapshot, GD.Memory.mDefectResultZoom, showDefectBuffer, GD.Production.RegistrationXY.RegX, 0,
                        0, GD.Production.StripeWidthTotalNumberOfUsedPixels, sourceStartY, GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat, cropHeight, aPF: System.Windows.Media.PixelFormats.Bgr32);
                }
                // Only the rows in use are cleared, readying the zoom buffer for the next batch.
                GD.Memory.mDefectResultZoom.ClearUsedLines();
            }

            // e) Count repeats since last machine start, limited to the resume setting
            GD.Production.NumberOfRepeatsSinceLastMachineStart++;
            // The counter saturates at the resume setting. With a setting of 10, it stays at 10
            // from the tenth repeat on.
            if (GD.Production.NumberOfRepeatsSinceLastMachineStart > GD.Settings.ResumeAfterStart_repeats) {
                GD.Production.NumberOfRepeatsSinceLastMachineStart = GD.Settings.ResumeAfterStart_repeats;
            }
            return cannotReferenceDefect;
        }

        /// <summary>
        /// Rebuilds the dynamic Y and X trackers, the reference histograms and the 64x64 NCC
        /// template from mReference. It therefore needs mReference filled and the sample zone
        /// already clamped, and it is called both after a new reference is taken and on request at
        /// the start of each snapshot.
        /// </summary>
        private void CreateNewReferenceTemplateImages() {
            GD.Production.CreateDynRegistrationY();
            GD.Production.CreateDynBestMatchX();
            nqCalc.CalculateHistogramOnReference(GD.Memory.mReference, GD.Settings.HistogramX, GD.Settings.HistogramW,
                                                 GD.Production.CameraRepeatHeightCorrected_lines, 255,
                                                 GD.Production.HistogramRefXData, GD.Production.HistogramRefYData,
                                                 GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat);
            fastNcc64x64.SetupTemplateImage(GD.Memory.mReference, GD.Settings.RegistrationSampleZoneX, GD.Settings.RegistrationSampleZoneY);
        }

        /// <summary>
        /// buildMinMaxImages: Build min and max image from reference
        /// buildInspectionZones: Inspection mask with lanes and additional blocked zones
        /// </summary>
        private void Thread_CoarseMainGenerateMinMaxImagesAndInspectionZones(object obj) {
            // The interlocked counter allows only one generator at a time. A second instance
            // undoes its increment and returns without touching any buffer.
            long currentThreadCount = System.Threading.Interlocked.Increment(ref threadMinMaxCheck);
            if (currentThreadCount > 1) {
                nqLog.LogWarning("More than one execution thread of Thread_CoraseMainGenerateMinMaxImagesAndInspectionZones started. This instance is terminated gracefully.");
                System.Threading.Interlocked.Decrement(ref threadMinMaxCheck);
                return;
            }
            // The array is the one built when the thread was started: [0] requests min/max images
            // and [1] requests inspection zones.
            object[] args = obj as object[];
            bool buildMinMaxImages = (bool)args[0];
            bool buildInspectionZones = (bool)args[1];
            if (buildMinMaxImages) {
                // a) Generate new min/max image
                Native.ExclusiveNativeBufferGrRGBTuple minFeatureImageShadow = GD.Production.UseShadowBufferMinMax ? GD.Memory.mMinRefGrRGB : GD.Memory.mMinRefGrRGBShadow;
                Native.ExclusiveNativeBufferGrRGBTuple maxFeatureImageShadow = GD.Production.UseShadowBufferMinMax ? GD.Memory.mMaxRefGrRGB : GD.Memory.mMaxRefGrRGBShadow;
                // Raw per-channel min and max images are computed from the reference clone on the
                // inspection grid, widened by the light and color tolerances, into the temporary
                // buffers.
                nqCalc.CalculateMinMaxOnCurrentBufferChannels(GD.Memory.mReferenceClone, GD.Memory.mMinRefGrRGBTmp, GD.Memory.mMaxRefGrRGBTmp,
                    GD.Settings.DefectInspectionSetting.GridX, GD.Settings.DefectInspectionSetting.GridY,
                    (int)GD.Settings.LightInspectionSetting.LightToleranceRed, (int)GD.Settings.LightInspectionSetting.LightToleranceGreen, (int)GD.Settings.LightInspectionSetting.LightToleranceBlue,
                    true, (int)GD.Settings.ColorInspectionSetting.ColorToleranceRed, (int)GD.Settings.ColorInspectionSetting.ColorToleranceGreen, (int)GD.Settings.ColorInspectionSetting.ColorToleranceBlue);

                // Eroding the minimum and dilating the maximum widens the accepted band spatially,
                // so small position shifts against the reference are tolerated.
                nqMorph.ErodeRawRGBChannels(GD.Memory.mMinRefGrRGBTmp, minFeatureImageShadow); // erosion: New minimum cover pixels with last minimum pixel
                nqMorph.DilateRawRGBChannels(GD.Memory.mMaxRefGrRGBTmp, maxFeatureImageShadow);
                if (GD.Settings.GenerateDebugImages) {
                    nqUtilities.SaveRGBBuffers(minFeatureImageShadow, nqDirectory.pathDebug, nqFile.MinRedFileName, nqFile.MinGreenFileName, nqFile.MinBlueFileName);
                    nqUtilities.SaveRGBBuffers(maxFeatureImageShadow, nqDirectory.pathDebug, nqFile.MaxRedFileName, nqFile.MaxGreenFileName, nqFile.MaxBlueFileName);
                }
                // The flip publishes the freshly written buffers to the next inspection.
                GD.Production.UseShadowBufferMinMax = !GD.Production.UseShadowBufferMinMax;                   // Use the other mfeature image next inspection
            }

            if (buildInspectionZones) {                         // generate new inspection zone = lane area mask again when lanes or exclusion regions have been changed

                // The same idle-buffer selection as for min/max, applied to the zone mask and its
                // lane area array.
                Native.ExclusiveNativeBuffer inspectionZoneBufferShadow = GD.Production.UseShadowBufferInspectionZones ? GD.Memory.mInspectionZones : GD.Memory.mInspectionZonesShadow;
                int[] laneAreasShadow = GD.Production.UseShadowBufferInspectionZones ? GD.Memory.mLaneAreas : GD.Memory.mLaneAreasShadow;
                // The zone size is taken from the temporary min/max buffer, so it follows the
                // dimensions left by the latest min/max computation.
                nqCalc.CalculateInspectionZones(inspectionZoneBufferShadow, laneAreasShadow,
                                                GD.Memory.mMinRefGrRGBTmp.RowsInUse, GD.Memory.mMinRefGrRGBTmp.ColumnsInUse, GD.Settings.ImagesPerLane, GD.Settings.NumberOfLanes,
                                                GD.Settings.DefectInspectionSetting.GridX, (int)GD.Production.UserControlWindowScaleWidth,
                                                GD.Settings.Lanes);
                if (GD.Settings.bRotateLiveImage) {
                    nqCalc.RotateInspectionZones(inspectionZoneBufferShadow);
                }
                // Warns the operator when the new zone mask contains no pixel to inspect.
                if (CheckIfNothingToInspect(inspectionZoneBufferShadow)) {
                    _inv_ShowNothingToInspectDialogBox();
                }
                if (GD.Settings.GenerateDebugImages) {
                    nqUtilities.SaveBuffer(inspectionZoneBufferShadow, nqDirectory.pathDebug, nqFile.InspectionZonesFileName);
                }
                GD.Production.UseShadowBufferInspectionZones = !GD.Production.UseShadowBufferInspectionZones;
            }
            // The ready flag is set even when neither part was requested.
            minMaxAndInspectionZonesBuffersReady = true;        // set this flag in every ending branch

            // Reports the shadow flag as it stands after any flip.
            DebugOutput.DebugShadowEvent(GD.Production.UseShadowBufferMinMax);
            System.Threading.Interlocked.Decrement(ref threadMinMaxCheck);
        }

        /// <summary>
        /// Fine inspection counterpart of the coarse generator: it uses the same single-instance
        /// guard and argument array, but delegates the actual generation to the fine inspection
        /// object.
        /// </summary>
        private void Thread_FineMainGenerateMinMaxImagesAndInspectionZones(object obj) {
            bool modePhase = false;
            long currentThreadCount = System.Threading.Interlocked.Increment(ref threadMinMaxCheck);
            if (currentThreadCount > 1) {
                nqLog.LogWarning("More than one execution thread of Thread_FineMainGenerateMinMaxImagesAndInspectionZones started. This instance is terminated gracefully.");
                System.Threading.Interlocked.Decrement(ref threadMinMaxCheck);
                return;
            }
            object[] args = obj as object[];
            bool buildMinMaxImages = (bool)args[0];
            bool buildInspectionZones = (bool)args[1];
            // The zone buffer to check is chosen from the shadow flag as it stands before the
            // generation call.
            Native.ExclusiveNativeBuffer inspectionZoneBufferShadow = GD.Production.UseShadowBufferInspectionZones ? GD.Memory.mInspectionZones : GD.Memory.mInspectionZonesShadow;
            fineInspection.Signed_GenerateMinMaxImagesAndInspectionZones(modePhase, buildMinMaxImages, buildInspectionZones, GD.Settings.ExclusionRegions);
            if (CheckIfNothingToInspect(inspectionZoneBufferShadow)) {
                _inv_ShowNothingToInspectDialogBox();
            }
            minMaxAndInspectionZonesBuffersReady = true;        // set this flag in every ending branch

            DebugOutput.DebugShadowEvent(GD.Production.UseShadowBufferMinMax);
            System.Threading.Interlocked.Decrement(ref threadMinMaxCheck);
        }

        /// <summary>
        /// Walks Width*Height consecutive 32-bit values and returns true only if all of them are
        /// zero in their low 24 bits. The loops stop at the first non-zero pixel. An empty buffer
        /// yields true. The Lock/Unlock pair brackets the raw pointer access.
        /// </summary>
        private unsafe bool CheckIfNothingToInspect(Native.ExclusiveNativeBuffer inspectionZonesBuffer) {
            bool nothingToInspect = true;
            inspectionZonesBuffer.Lock();
            IntPtr source = inspectionZonesBuffer.MemoryPtr;
            uint* iters = (uint*)source.ToPointer();
            for (int y = 0; nothingToInspect && y < inspectionZonesBuffer.Height; y++) {
                for (int x = 0; nothingToInspect && x < inspectionZonesBuffer.Width; x++) {
                    // The mask ignores the highest byte of each pixel, so only the three low
                    // channels decide whether a pixel belongs to a zone.
                    uint pixel = ((*iters) & 0x00FFFFFF);
                    nothingToInspect &= (pixel == 0);
                    // iterate over source buffer
                    iters++; }
            }

            inspectionZonesBuffer.Unlock();
            return nothingToInspect;
        }

        // CALLED IN GUI THREAD
        private void DiscardReferenceImage() {
            // When called off the GUI thread, the method re-invokes itself on the GUI thread
            // through Invoke and returns, so the control changes below run there.
            if (this.InvokeRequired) {
                this.Invoke(new Action(() => { DiscardReferenceImage(); }));
                return;
            }
            // Passing true forces the inspection button to be disabled, because no reference
            // remains.
            DeactivateInspection(true);
            GD.Production.ReferenceImagePresent = false;
            GD.Production.ReplaceLiveViewByReferenceImage = false;
            // Synchronisation is switched off together with the reference it depends on.
            SetSyncCorrection(false, false);
            pictureBox_ReferenceImage.Image = null;
            // The picture box and repeat zone panel are reset to the top with a height of 450.
            pictureBox_ReferenceImage.Top = 0;
            pictureBox_ReferenceImage.Height = 450;
            panel_RepeatZone.Top = 0;
            panel_RepeatZone.Height = 450;
            nqShapeManager1.DeleteAllShapePanels();
            panel_HistogramZone.Visible = false;
            panel_RegistrationSampleZone.Visible = false;
            button_MaskEditor.Enabled = false;
            // Discarding the reference also discards any reference image sequence.
            DiscardReferenceImageSequence();
        }

        private void DiscardReferenceImageSequence() {
            if (this.InvokeRequired) {
                this.Invoke(new Action(() => { DiscardReferenceImageSequence(); }));
                return;
            }
            // Uses the lock that guards the sequence append, so a repeat being appended completes
            // before the length is reset to 0.
            lock (takeNewReferenceImageSequenceLockObject) {
                GD.Production.ReferenceImageSequencePresent = false;
                takeNewReferenceImageSequence = false;
                currentReferenceImageSequenceLength = 0;
            }
        }


        /// <summary>
        /// This method is maybe called from the GUI thread or AlgorithmThread.
        /// </summary>
        private void DeactivateInspection(bool disableInspectionButton = false) {
            // The same thread marshalling as in DiscardReferenceImage, passing the parameter
            // through.
            if (this.InvokeRequired) {
                this.Invoke(new Action(() => { DeactivateInspection(disableInspectionButton); }));
                return;
            }
            defectWindowWPF.Hide();

            // The button is disabled when this is forced or when neither inspection mode is
            // active. Otherwise it stays enabled and only shows the off image.
            if (disableInspectionButton || !GD.Production.RunCoarseInspection && !GD.Production.RunFineInspection) {
                button_Inspection.Enabled = false;
            }
            button_Inspection.Image = TubeScan.Properties.Resources.button_label_off;
            I2C.ResetInspectionActiveIO(true);
            GD.Production.InspectionEnabled = false;
            // Clearing the ready flag and the pending requests drops any regeneration that was not
            // yet started.
            minMaxAndInspectionZonesBuffersReady = false;
            // avoid to generate zones that will not be used -> set them to false
            generateMinMaxImages = false;
            generateInspectionZones = false;
            // Pending defect, slow-down and final-stop entries are discarded, so no stale output
            // follows the deactivation.
            ClearDefectAndRewinderControlQueues();
            panel_RepeatZone.Enabled = true;
            panel_RegistrationSampleZone.Enabled = true;
            panel_LaneButtons.Enabled = true;
            panel_LaneButtonsExtended.Enabled = true;
        }

        /// <summary>
        /// Empties the defect, slow-down and final-stop queues, hides and clears the defect queue
        /// window, resets the related outputs, and finishes with a single refresh of the IO.
        /// </summary>
        private void ClearDefectAndRewinderControlQueues() {
            // Clear defect entries
            GD.Production.qDefects.Clear();
            defectQueueWindow.Hide();
            defectQueueWindow.ClearErrorQueue();
            // Clear SlowDown entries for rewinder
            GD.Production.qSlowDown.Clear();
            GD.Production.qFinalStop.Clear();
            I2C.ResetDefectIO(false);
            I2C.ResetFinalStopIO(false);
            I2C.ResetSlowDownIO(false);
            I2C.RefreshIO(false);
        }


        /// <summary>
        /// Stops the camera, data processing, roll map and recording threads in that order, and
        /// saves the settings last.
        /// </summary>
        private void TerminateSystemThreads() {
            StopCameraThread();
            StopDataProcessingThread();
            StopDynamicRollMapProcessingThread();
            StopSnapshotRecordingThread();

            // Save settings
            GD.SaveSettings();
        }
    }
}
