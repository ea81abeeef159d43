/*
 * Runs the per-repeat defect inspection and turns its results into lane counts, roll defect
 * history and queued stop signals. It also keeps the reference view, the live view and the defect
 * views on the form up to date. CoarseInspection and FineInspection each clear the shared
 * mInspectionResults table, fill it through the native inspection code, and pass it to
 * OutputInspectionResults, which reads it by image and by lane. Both inspections wait until the
 * min/max and inspection-zone buffers are ready and enough repeats have passed since machine
 * start. RefreshReferenceImageInTubeScanMain computes the display scale factors that
 * ShowNewReference then uses to place its panels. Every _inv_ method that touches the UI calls
 * itself again on the UI thread when it is called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using TubeWpfControls;
using TubeBase;
using TubeControls;
using TubePDFHistory;
using TubeSpeedAlgorithms;
using TubeAlgorithms;
using AuxiliaryFunctions;
using Native;

using static TubeBase.GD;
using ProductionData = TubeBase.GD.Production;


namespace TubeScan
{
    public partial class TubeScanMain : Form
    {
        /// <summary>
        /// Returns true only when the grid comparison reports one or more defects, and false
        /// whenever the inspection is skipped. Live average channels are built over GridX by GridY
        /// cells. An averaged help channel is derived from them and compared with the min/max
        /// templates inside the inspection zones. Results reach the queues and history only through
        /// OutputInspectionResults.
        /// </summary>
        private bool CoarseInspection(long aPosIndex, ExclusiveNativeSnapshootBuffer aBuffer, int indexOfCurrentRepeatInLiveView, int aRegX, int aRegY, double aRegQuality, bool aSuppressCheck, bool aSpecialFromGUI)
        {
            // Stays false on every skipped path, so callers can treat "not inspected" the same as
            // "no defect".
            bool defectFound = false;

            // clear inspection result data
            Array.Clear(mInspectionResults, 0, mInspectionResults.Length);

            // aSuppressCheck forces the inspection even when the buffers are not ready. Otherwise
            // a negative repeat count turns off the warm-up wait. Example: with
            // ResumeAfterStart_repeats 5, repeats 0 to 4 after a start are not inspected and
            // repeat 5 onward are.
            if (aSuppressCheck || (minMaxAndInspectionZonesBuffersReady && (ProductionData.NumberOfRepeatsSinceLastMachineStart < 0 /* disabled */|| 
                                                           ProductionData.NumberOfRepeatsSinceLastMachineStart >= Settings.ResumeAfterStart_repeats)))
            {
                // make live average channels used in defect view and calc min/max if requested
                nqCalc.CalculateLiveAverageChannels(aRegX, aRegY, aBuffer, TubeBase.GD.Memory.mMinLiveGrRGB, Settings.DefectInspectionSetting.GridX, Settings.DefectInspectionSetting.GridY);

                
                // calculate help channel
                nqMorph.AverageRawChannel(TubeBase.GD.Memory.mMinLiveGrRGB, TubeBase.GD.Memory.mAvgLiveGrRGB);


                // The flag is cleared before the save, so each request writes a single averaged
                // image.
                if (bCatchNextLiveAverageImage)
                {
                    bCatchNextLiveAverageImage = false;
                    // The name carries the registration offsets, the columns and rows in use, and
                    // the UTC time as hours, minutes and seconds.
                    string fileName = "live_{0}" + "_SX" + aRegX.ToString() +
                                                   "_SY" + aRegY.ToString() +
                                                   "_NX" + TubeBase.GD.Memory.mAvgLiveGrRGB.ColumnsInUse.ToString() +
                                                   "_NY" + TubeBase.GD.Memory.mAvgLiveGrRGB.RowsInUse.ToString() +
                                                   "_" + DateTime.UtcNow.ToString("HHmmss") + ".bmp";
                    // The file is written to the debug directory and holds the averaged channels,
                    // not the raw snapshot.
                    nqUtilities.SaveMultichannelColorBuffers(TubeBase.GD.Memory.mAvgLiveGrRGB, nqDirectory.pathDebug, fileName);
                }

                // Only the first repeat in the live view is shown, and nothing is shown while the
                // red channel is locked.
                if (ShowLiveAverageImage && !TubeBase.GD.Memory.mAvgLiveGrRGB.R.IsLocked && indexOfCurrentRepeatInLiveView == 0)
                {
                    _inv_WPFShowAverageImage(TubeBase.GD.Memory.mAvgLiveGrRGB.R, TubeBase.GD.Memory.mAvgLiveGrRGB.R.ColumnsInUse, TubeBase.GD.Memory.mAvgLiveGrRGB.R.RowsInUse);
                }

                // calculate defect image
                var templateMin = ProductionData.UseShadowBufferMinMax ? TubeBase.GD.Memory.mMinRefGrRGBShadow : TubeBase.GD.Memory.mMinRefGrRGB;
                // The shadow flags choose between the normal and shadow buffers. The template pair
                // and the inspection zones are chosen separately, so they can come from different
                // sets.
                var templateMax = ProductionData.UseShadowBufferMinMax ? TubeBase.GD.Memory.mMaxRefGrRGBShadow : TubeBase.GD.Memory.mMaxRefGrRGB;
                var insp = ProductionData.UseShadowBufferInspectionZones ? TubeBase.GD.Memory.mInspectionZonesShadow : TubeBase.GD.Memory.mInspectionZones;
                // The comparison receives mInspectionResults and writes the defect image into the
                // red channel of mDefectResult. A returned count above zero means at least one
                // defect was found.
                defectFound = nqCalc.CalculateDefectImageChannels(mInspectionResults, TubeBase.GD.Memory.mDefectResult.R, TubeBase.GD.Memory.mAvgLiveGrRGB, insp, templateMin, templateMax,
                    Settings.DefectInspectionSetting.GridX, Settings.DefectInspectionSetting.GridY,
                    Settings.DefectInspectionSetting.SearchRadius, Settings.DefectInspectionSetting.DefectsInRadius, 1) > 0;

                // mEmergencySaveImages works as a countdown. Example: a value of 3 saves the first
                // three defective repeats and then stops until it is raised again.
                if (defectFound && GD.Debug.mEmergencySaveImages > 0)
                {
                    // The counter is lowered before saving, so a failing save still uses up one
                    // slot.
                    GD.Debug.mEmergencySaveImages--;
                    nqUtilities.EmergencySaveImages(false, aRegX, aRegY,
        Settings.DefectInspectionSetting.GridX * Settings.DefectInspectionSetting.GridY, TubeBase.GD.Memory.mReference,
        TubeBase.GD.Memory.mDefectResult.R, aBuffer, TubeBase.GD.Memory.mAvgLiveGrRGB, templateMin, templateMax, insp, null);
                }

                // Trigger defect queue and/or online rollmap 
                if (!aSpecialFromGUI)
                {
                    // Inspections started from the GUI skip the output, so they never change lane
                    // counts, roll history or queues.
                    OutputInspectionResults(defectFound, aBuffer.Height, GD.Statistic.AcquiredLines, aBuffer.TopLine, aRegX, aRegY, aRegQuality, aPosIndex);
                }

                // The defect view is refreshed only when a defect was found, mUpdateDefectImage is
                // set and the result buffer is not locked.
                if (!TubeBase.GD.Memory.mDefectResult.IsLocked)
                {
                    if (defectFound && mUpdateDefectImage)
                    {
                        _inv_WPFShowDefectImage();
                    }
                }
            } else if (minMaxAndInspectionZonesBuffersReady && !aSpecialFromGUI)
            {
                // The buffers are ready but the warm-up has not passed. A clean result is
                // reported: because mInspectionResults was just cleared, every lane records Good
                // or Ignored and the repeat accumulation counter resets.
                OutputInspectionResults(false, aBuffer.Height, GD.Statistic.AcquiredLines, aBuffer.TopLine, aRegX, aRegY, aRegQuality, aPosIndex);
            }
            // true means defects were found in this repeat, whether or not the accumulation rule
            // let them trigger a stop.
            return defectFound;
        }


        /// <summary>
        /// Uses the same gate and the same output path as CoarseInspection. The whole comparison is
        /// handed to Signed_FineInspection, together with the blob filter, the blur and
        /// compare-direction flags, and the two timing profiles it fills.
        /// </summary>
        private bool FineInspection(long aPosIndex, ExclusiveNativeSnapshootBuffer aBuffer, int aRegX, int aRegY, double aRegQuality, nqBlobFilter aBlobFilter, bool aSuppressCheck, bool aSpecialFromGUI, 
            nqFineInspection.TimeProfileCreateMinMax aTimeProfileMinMax, nqFineInspection.TimeProfileDefectDetect aTimeProfileDefectDetect)
        {
            // Stays false when the gate rejects the repeat.
            bool defectFound = false;

            // clear inspection result data
            Array.Clear(mInspectionResults, 0, mInspectionResults.Length);
            
            // Same warm-up gate as the coarse inspection: a negative repeat count disables it, and
            // aSuppressCheck bypasses both it and the buffer-ready check.
            if (aSuppressCheck || (minMaxAndInspectionZonesBuffersReady && (ProductionData.NumberOfRepeatsSinceLastMachineStart < 0 /* disabled */|| ProductionData.NumberOfRepeatsSinceLastMachineStart >= Settings.ResumeAfterStart_repeats)))
            {
                // The native fine inspection fills mInspectionResults, and its return value is the
                // defect decision. The blur, combined-analysis and both compare-direction options
                // come from form fields rather than from parameters.
                defectFound = fineInspection.Signed_FineInspection(aBuffer, aRegX, aRegY, aBlobFilter, 
                                                                   applyBlur3x3,
                                                                   combinedAnalyze, 
                                                                   compareMinMaxLiveToRef, compareMinMaxRefToLive, mInspectionResults,
                                                                   aTimeProfileMinMax, aTimeProfileDefectDetect);


                // Trigger defect queue and/or online rollmap 
                if (!aSpecialFromGUI)
                {
                    // As in the coarse path, GUI-triggered runs leave queues and history
                    // untouched.
                    OutputInspectionResults(defectFound, aBuffer.Height, GD.Statistic.AcquiredLines, aBuffer.TopLine, aRegX, aRegY, aRegQuality, aPosIndex);
                }
            } else if (minMaxAndInspectionZonesBuffersReady && !aSpecialFromGUI)
            {
                // Reports a clean repeat so the accumulation counter and roll history keep
                // advancing during the warm-up.
                OutputInspectionResults(false, aBuffer.Height, GD.Statistic.AcquiredLines, aBuffer.TopLine, aRegX, aRegY, aRegQuality, aPosIndex);
            }
            // Passes on the result of Signed_FineInspection unchanged.
            return defectFound;
        }


        /// <summary>
        /// Places the live sample zone at the configured X shifted by aShiftX, and at the
        /// configured Y. It then runs the 64x64 correlation, returns its best quality value and
        /// gives the offsets through aRelX and aRelY.
        /// </summary>
        private double fastNCCRegistration(ExclusiveNativeSnapshootBuffer aBuffer, bool aDisableXSynchronisation, bool aDisableYSynchronisation, int aShiftX, out int aRelX, out int aRelY)
        {
            // The shift is applied to X only, so callers can probe sideways positions without
            // changing the stored settings.
            fastNcc64x64.SetupLiveImage(aBuffer, Settings.RegistrationSampleZoneX + aShiftX, Settings.RegistrationSampleZoneY);
            // The disable flags let either axis be held fixed. The third argument is passed as 0.
            double maxQualityValue = fastNcc64x64.Registration(aDisableXSynchronisation, aDisableYSynchronisation, 0, out aRelX, out aRelY);

            return maxQualityValue;
        }

        

        /// <summary>
        /// Must run RefreshReferenceImageInTubeScanMain first, because that call sets
        /// UserControlWindowScaleWidth and UserControlWindowScaleHeight, which every position below
        /// depends on.
        /// </summary>
        private void ShowNewReference()
        {
            RefreshReferenceImageInTubeScanMain();
            // Converts the sample zone from reference pixels to display units. Example: zone X 400
            // at width scale 0.5 gives left 200.
            float newLeft = Settings.RegistrationSampleZoneX * ProductionData.UserControlWindowScaleWidth;
            float newTop = Settings.RegistrationSampleZoneY * ProductionData.UserControlWindowScaleHeight;
            float newWidth = Settings.RegistrationSampleZoneWidth * ProductionData.UserControlWindowScaleWidth;
            float newHeight = Settings.RegistrationSampleZoneHeight * ProductionData.UserControlWindowScaleHeight;

            // For a rotated view, the zone is mirrored on both axes. Example: box width 800, left
            // 100, width 200 gives left 800 - 100 - 200 = 500.
            if (Settings.bRotateLiveImage)
            {
                newLeft = pictureBox_ReferenceImage.Width - newLeft - newWidth;
                newTop = pictureBox_ReferenceImage.Height - newTop - newHeight;
            }

            // Only the location is set. Width and height are needed above just for the mirroring.
            panel_RegistrationSampleZone.Location = new System.Drawing.Point((int)newLeft, (int)newTop);
            panel_RegistrationSampleZone.Visible = true;
            panel_HistogramZone.Visible = true;
            // The repeat zone is one corrected repeat tall in display units.
            panel_RepeatZone.Height = (int)(ProductionData.CameraRepeatHeightCorrected_lines * ProductionData.UserControlWindowScaleHeight);
            // Centres the repeat zone vertically in a span of 450. Example: height 300 gives top
            // (450 - 300) / 2 = 75.
            panel_RepeatZone.Top = (int)((450 - panel_RepeatZone.Height) / 2);
            // The repeat start offset, scaled to display units, shifts the reference picture so
            // that the repeat lines up with the repeat zone.
            int pos = (int)(ProductionData.CameraRepeatY * ProductionData.UserControlWindowScaleHeight);
            if (Settings.bRotateLiveImage)
            {
                // Rotated case. Example: picture height 900, zone height 450, pos 100 gives top
                // -900 + 450 + 100 = -350.
                pictureBox_ReferenceImage.Top = -pictureBox_ReferenceImage.Height + panel_RepeatZone.Height + pos;
            }
            else
            {
                // Unrotated case: the picture moves up by the repeat offset. Example: pos 100
                // gives top -100.
                pictureBox_ReferenceImage.Top = -pos;
            }

            SetSyncCorrection(true, true);

            // Inspection can be started only when at least one of the two inspection modes is on.
            button_Inspection.Enabled = ProductionData.RunCoarseInspection || ProductionData.RunFineInspection;            
            button_MaskEditor.Enabled = true;
            
            // The defect window's reference view is refreshed only when defect images are enabled.
            if (ProductionData.ShowDefectImages)
            {
                defectWindowWPF.ShowReferenceImage();
            }
        }

        /// <summary>
        /// Does nothing when no reference image is present, which leaves the scale factors at their
        /// previous values. It renders two repeats of the reference into the picture box and
        /// converts exclusion shapes to display coordinates when fine inspection is on.
        /// </summary>
        private void RefreshReferenceImageInTubeScanMain()
        {
            if (ProductionData.ReferenceImagePresent)
            {
                // The width scale fits all used stripe pixels into the box. Example: box width 800
                // and 1600 pixels give 0.5.
                ProductionData.UserControlWindowScaleWidth = (float)pictureBox_ReferenceImage.Width / (float)ProductionData.StripeWidthTotalNumberOfUsedPixels;

                // Two repeats are rendered, so the display can scroll by a repeat offset without
                // running out of image.
                int total = 2 * ProductionData.CameraRepeatHeightCorrected_lines;
                // If one repeat at the width scale fits within 450, both axes share the same scale
                // and Zoom keeps the aspect ratio. Otherwise one repeat is squeezed to 450 rows
                // and the box is fixed at 900 rows. Example: 2000 lines at scale 0.5 is 1000, so
                // the height scale becomes 0.225.
                if (ProductionData.CameraRepeatHeightCorrected_lines * ProductionData.UserControlWindowScaleWidth <= 450)
                {
                    ProductionData.UserControlWindowScaleHeight = ProductionData.UserControlWindowScaleWidth * 1.0f;
                    pictureBox_ReferenceImage.Height = (int)(total * ProductionData.UserControlWindowScaleHeight);
                    pictureBox_ReferenceImage.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    ProductionData.UserControlWindowScaleHeight = 450.0f / ProductionData.CameraRepeatHeightCorrected_lines;
                    pictureBox_ReferenceImage.Height = 900;
                    pictureBox_ReferenceImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }

                //now crop the repeat itself for displaying
                referenceBitmap = TubeBase.GD.Memory.mReference.ToBitmap(false, ProductionData.NumberOfVisibleExtraLinesBeforeAndAfterRepeat, ProductionData.NumberOfVisibleExtraLinesBeforeAndAfterRepeat + total);
                // The crop keeps the used stripe width and the two-repeat height, starting at the
                // top of the rendered bitmap.
                Rectangle cropArea = new Rectangle(0, 0, ProductionData.StripeWidthTotalNumberOfUsedPixels, total);
                System.Drawing.Bitmap cropped = referenceBitmap.Clone(cropArea, referenceBitmap.PixelFormat);
                if (Settings.bRotateLiveImage)
                {
                    // Rotates the bitmap to match the 180 degree rotation of the live view.
                    cropped.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                pictureBox_ReferenceImage.Image = cropped;
                
                // A new blank overlay at the overlay control's size replaces the previous one on
                // each refresh.
                pictureBox_ReferenceImageOverlay.Image = new System.Drawing.Bitmap(pictureBox_ReferenceImageOverlay.Width, pictureBox_ReferenceImageOverlay.Height);

                

                // Exclusion regions are shown only for fine inspection. Otherwise all shape panels
                // are removed.
                if (ProductionData.RunFineInspection)
                {
                    // Shapes round-trip through the manager: they are loaded from the settings,
                    // taken out as a list, converted to display coordinates, and loaded back.
                    nqShapeManager1.FromShapeList(Settings.ExclusionRegions);
                    List<nqShape> shapes = nqShapeManager1.ToShapeList();

                    foreach (nqShape shape in shapes)
                    {
                        // In the rotated view, the Y positions are moved down by one repeat height
                        // before scaling.
                        int extraSpaceForRotated = Settings.bRotateLiveImage ? ProductionData.CameraRepeatHeightCorrected_lines : 0;

                        // Subtracts the left offset and the extra lines, then scales. Example: X
                        // 500, left offset 100 and width scale 0.5 give 200. The size is only
                        // scaled, because it is not tied to a position.
                        shape.Location = new Point((int)((shape.Location.X  - ProductionData.LeftOffsetInReferenceImage) * ProductionData.UserControlWindowScaleWidth), 
                        (int)((shape.Location.Y - ProductionData.NumberOfVisibleExtraLinesBeforeAndAfterRepeat + extraSpaceForRotated) * ProductionData.UserControlWindowScaleHeight));
                        shape.Size = new Size((int)(shape.Size.Width * ProductionData.UserControlWindowScaleWidth), (int)(shape.Size.Height * ProductionData.UserControlWindowScaleHeight));

                        if (shape.ShapeType == nqShapeType.Polygon)
                        {
                            nqShapePolygon temp = shape as nqShapePolygon;
                            // Polygon points get the same offset and scaling as the shape
                            // location, so the outline stays aligned with the bounding box.
                            for (int i = 0; i < temp.PolygonPoints.Count; i++)
                            {                                
                                temp.PolygonPoints[i] = new Point((int)((temp.PolygonPoints[i].X - ProductionData.LeftOffsetInReferenceImage) * ProductionData.UserControlWindowScaleWidth),
                                (int)((temp.PolygonPoints[i].Y - ProductionData.NumberOfVisibleExtraLinesBeforeAndAfterRepeat + extraSpaceForRotated) * ProductionData.UserControlWindowScaleHeight));
                            }
                        }
                    }

                    nqShapeManager1.FromShapeList(shapes);
                } else
                {
                    nqShapeManager1.DeleteAllShapePanels();
                }
            }
        }

        /// <summary>
        /// Applies the repeat-accumulation rule, then walks every image and lane in
        /// mInspectionResults. It updates the lane defect counts and the roll history, and it
        /// queues defect and final-stop signals for each defective image position. Subscribers are
        /// notified once at the end if any lane had a defect.
        /// </summary>
        private void OutputInspectionResults(bool aDefectDetected, int aBufferHeight, long aCurrentCameraPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality, long aPosIndex)
        {
            bool sendToOutput;

            // first check that the defect repeat accumulation is reached
            if (Settings.DefectRepeatAccumulation > 0)
            {
                if (aDefectDetected)
                {
                    // Counts repeats, not lanes: one repeat with several defective lanes adds just
                    // 1.
                    ProductionData.DefectRepeatAccumulated++;
                }
                else
                {
                    ProductionData.DefectRepeatAccumulated = 0;
                }
                if (ProductionData.DefectRepeatAccumulated >= Settings.DefectRepeatAccumulation)
                {
                    sendToOutput = true;
                }
                else
                {
                    sendToOutput = false;
                }
            }
            else
            {
                // With accumulation off, every defect may trigger output, subject to
                // DefectStopEnabled.
                sendToOutput = true;
            }

            // Set when any lane in any image has a defect, independent of sendToOutput.
            bool rollDefectDataChanged = false;
            var activeRollDefectHistory = GD.Production.ActiveRollDefectHistory;
            // Results are indexed by image and mask. The mask column is the lane index plus one,
            // so lane 0 reads column 1 and column 0 is never read here.
            for (int imageNr = 0; imageNr < Settings.ImagesPerLane; imageNr++)
            {
                bool _isDefect = false;

                for (int laneNr = 0; laneNr < Settings.NumberOfLanes; laneNr++)
                {   
                    var mask = laneNr + 1;

                    // set defect result
                    if (mInspectionResults[imageNr, mask] > 0)
                    {
                        // The lane defect count and the history are updated even when accumulation
                        // holds back the output. A defect is recorded even for a lane that is not
                        // enabled; only clean lanes are split into Good and Ignored.
                        Settings.Lanes[laneNr].defect_count += 1;
                        activeRollDefectHistory.Set(imageNr, laneNr, PdfRollDefectHistory.RollDefectTypes.Defect);
                        _isDefect = true;
                        rollDefectDataChanged = true;
                    }
                    else if (Settings.Lanes[laneNr].enabled) activeRollDefectHistory.Set(imageNr, laneNr, PdfRollDefectHistory.RollDefectTypes.Good);
                    else activeRollDefectHistory.Set(imageNr, laneNr, PdfRollDefectHistory.RollDefectTypes.Ignored);
                }

                // Signals are queued once per image, however many lanes in it are defective.
                if (_isDefect)
                {
                    if (sendToOutput && Settings.DefectStopEnabled)
                    {
                        // With the live image rotated 180 degrees, image order along the web is
                        // reversed, so index 0 maps to the last image position. Example:
                        // ImagesPerLane 4, imageNr 0 gives 3.
                        int correctedImageNr = Settings.bRotateLiveImage ? Settings.ImagesPerLane - 1 - imageNr : imageNr;

                        if (Settings.UseDefectSignalControl)
                        {
                            // The image's share of the buffer height is added to the
                            // camera-to-defect distance. Example: posIndex 10000, distance 5000,
                            // corrected image 1 of 4, height 2000 gives 10000 + 5000 + 500 =
                            // 15500.
                            long position = aPosIndex + Settings.CameraToDefect_lines + (long)((float)correctedImageNr / Settings.ImagesPerLane * aBufferHeight);
                            // The queue receives the current acquired-line count together with the
                            // target line and the registration data.
                            InsertDefectInQueue(Statistic.AcquiredLines, position, aDataLine, aRegX, aRegY, aRegQuality);
                        }

                        if (Settings.UseRewinderControl)
                        {
                            // The dynamic stop distance is read once, so both positions below use
                            // the same value.
                            long dynStopDistance_lines = GD.DynStopDistance_Lines;

                            // This point lies the dynamic stop distance before the final-stop
                            // target for the same image.
                            long position1 = aPosIndex + Settings.CameraToTarget_lines - dynStopDistance_lines + (long)((float)correctedImageNr / Settings.ImagesPerLane * aBufferHeight);
                            InsertSlowDownInQueue(position1);
                            long position2 = aPosIndex + Settings.CameraToTarget_lines + (long)((float)correctedImageNr / Settings.ImagesPerLane * aBufferHeight);
                            // Example: posIndex 10000, camera-to-target 8000, corrected image 2 of
                            // 4, height 2000 gives 10000 + 8000 + 1000 = 19000.
                            InsertFinalStopInQueue(aCurrentCameraPosition, position2, aDataLine, aRegX, aRegY, aRegQuality);
                        }
                    }
                }
            } // end image loop

            // Notification runs even when accumulation or DefectStopEnabled blocked the queue
            // signals.
            if (rollDefectDataChanged) NotifyDefectSubscribers(Statistic.AcquiredLines, aPosIndex, aDataLine, aRegX, aRegY, aRegQuality);

        }

        private void InsertDefectInQueue(long aCurrentCameraPosition, long aPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality)
        {
            // Forwards the arguments unchanged to the defect queue.
            GD.Production.qDefects.InsertSignal(aCurrentCameraPosition, aPosition, aDataLine, aRegX, aRegY, aRegQuality);
        }

        private void NotifyDefectSubscribers(long aCurrentCameraPosition, long aPosIndex, long aDataLine, int aRegX, int aRegY, double aRegQuality)
        {
            // Forwards the arguments unchanged to the defect queue's subscribers.
            GD.Production.qDefects.NotifySubscribers(aCurrentCameraPosition, aPosIndex, aDataLine, aRegX, aRegY, aRegQuality);
        }

        private void InsertSlowDownInQueue(long aPosition)
        {
            // not needed anymore
        }

        private void InsertFinalStopInQueue(long aCurrentCameraPosition, long aPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality, Func<long, bool> aFunctor = null)
        {
            // The functor, null by default, is forwarded unchanged with the stop signal.
            GD.Production.qFinalStop.InsertSignal(aCurrentCameraPosition, aPosition, aDataLine, aRegX, aRegY, aRegQuality, aFunctor);
        }


        /// <summary>
        /// Drawing is allowed only while the line lag stays under a limit set by the number of
        /// repeats shown. Example: repeat 1000 lines and 2 repeats shown gives 1000 * (2 + 3 + 3) +
        /// 25 = 8025 lines.
        /// </summary>
        private bool AllowShowImage
        {
            // only allow Bitmaps to be shown in to indexOfCurrentRepeatInLiveView == 0 .. NumberOfRepeatsToShowInLiveView
            get { return Statistic.LineLag <= ProductionData.CameraRepeatHeightCorrected_lines * (ProductionData.NumberOfRepeatsToShowInLiveView + 3 + 3) + 25; }
        }

        /// <summary>
        /// true when a dynamic roll map instance currently exists.
        /// </summary>
        private bool IsDynamicRollMap { get { return dynamicRollMap != null; } }

        /// <summary>
        /// true while a snapshot recording object exists.
        /// </summary>
        private bool IsSnapshotRecording { get { return snapshotRecordingClassObject != null; } }


        

        // special control invoker
        [System.Runtime.TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
        private object MethInvoke(System.Delegate method)
        {
            // Hands the delegate to GD.MethInvoke with this form as the control to invoke on.
            return GD.MethInvoke(this, method);
        }

        [System.Runtime.TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
        private object MethInvoke(Action method)
        {
            return GD.MethInvoke(this, method);
        }


        /*
        Cross thread access to GUI elements is not allowed, see http://msdn.microsoft.com/en-us/library/system.windows.forms.control.invokerequired.aspx

        The WPF canvas has therefore a lock object that is used to allow seemless switching of displayed image from the different controllers.
        */


        private void _inv_butLiveViewWaitForManualDefectConfirmation()
        {
            // Off the UI thread, Invoke runs this same method on the UI thread and blocks the
            // caller until it returns. The early return stops the original call from also running
            // the action.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    _inv_butLiveViewWaitForManualDefectConfirmation();
                }));
                return;
            }
            butLiveViewWaitForManualDefectConfirmation();
        }

        // only show the first repeat
        // WPF part: This brings the stripe image to the WPF draw buffer
        private void _inv_WPFShowLiveImage(ExclusiveNativeBuffer aBuffer, ExclusiveNativeBuffer aDefectBuffer, bool aIsDefect, int registrationX, int registrationY, 
                                                int aLeftBound, int aRightBound, int aTop, int aDefectTop, int aShowHeight, PixelFormat aPF)
        {
            // exclusive access to WPF draw buffer
            if (ProductionData.ShowLiveImages && AllowShowImage && strobeWindowWPF != null && !ProductionData.ReplaceLiveViewByRollMapDefectImage)
            {
                // The display conditions are checked before marshalling and again when the method
                // runs on the UI thread, so a change made in between is honoured.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        _inv_WPFShowLiveImage(aBuffer, aDefectBuffer, aIsDefect, registrationX, registrationY, aLeftBound, aRightBound, aTop, aDefectTop, aShowHeight, aPF);
                    })); 
                    return;
                }
                // The lock keeps draws from different callers from overlapping in the shared WPF
                // buffer.
                lock (wpfShowLockObject)
                {
                    strobeWindowWPF.ShowWPFImage(aBuffer, aDefectBuffer, aIsDefect, registrationX, registrationY, aLeftBound, aRightBound, aTop, aDefectTop, aShowHeight, aPF);
                }
            }
        }


        /// <summary>
        /// Mirror of _inv_WPFShowLiveImage with the ReplaceLiveViewByRollMapDefectImage condition
        /// inverted, so exactly one of the two draws into the strobe window.
        /// </summary>
        private void _inv_WPFShowRollMapDefectImage(ExclusiveNativeBuffer aBuffer, ExclusiveNativeBuffer aDefectBuffer, bool aIsDefect, int registrationX, int registrationY, 
                                                        int aLeftBound, int aRightBound, int aTop, int aDefectTop, int aShowHeight, PixelFormat aPF)
        {
            // exclusive access to WPF draw buffer
            if (ProductionData.ShowLiveImages && AllowShowImage && strobeWindowWPF != null && ProductionData.ReplaceLiveViewByRollMapDefectImage)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        _inv_WPFShowRollMapDefectImage(aBuffer, aDefectBuffer, aIsDefect, registrationX, registrationY, aLeftBound, aRightBound, aTop, aDefectTop, aShowHeight, aPF);
                    })); 
                    return;
                }
                lock (wpfShowLockObject)
                {
                    strobeWindowWPF.ShowWPFImage(aBuffer, aDefectBuffer, aIsDefect, registrationX, registrationY, aLeftBound, aRightBound, aTop, aDefectTop, aShowHeight, aPF);
                }
            }
        }

        private void _inv_WPFRotateLiveImage()
        {
            if (strobeWindowWPF != null)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        _inv_WPFRotateLiveImage();
                    })); 
                    return;
                }
                // A null transform removes an earlier rotation, so toggling the setting and
                // calling this again restores the normal view.
                var rotateTransform = Settings.bRotateLiveImage ? new RotateTransform(180) : null;
                strobeWindowWPF.Canvas_StrobeImage.LayoutTransform = rotateTransform;
                strobeWindowWPF.Canvas_StrobeDefectImage.LayoutTransform = rotateTransform;
                strobeWindowWPF.Canvas_ReferenceImage.LayoutTransform = rotateTransform;

                // The defect window's views get the same transform so they stay oriented like the
                // live view.
                defectWindowWPF.DefectImage.LayoutTransform = rotateTransform;
                defectWindowWPF.ReferenceImage.LayoutTransform = rotateTransform;
            }
        }

        private void _inv_WPFShowDefectImage()
        {
            if (ProductionData.ShowDefectImages)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                        {
                            _inv_WPFShowDefectImage();
                        }));
                    return;
                }
                defectWindowWPF.ShowDefectImage();
            }
        }

        private void _inv_WPFClearDefectImage()
        {
            if (ProductionData.ShowDefectImages)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                            {
                                _inv_WPFClearDefectImage();
                            }));
                    return;
                }
                defectWindowWPF.ClearDefectImage();
            }
        }

        private void _inv_WPFShowAverageImage(ExclusiveNativeBuffer aBuffer, int aColumnsInUse, int aRowsInUse)
        {
            // The average image is shown only when defect images are enabled, and it is drawn as
            // Bgr32.
            if (!ProductionData.ShowDefectImages)
                return;

            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    _inv_WPFShowAverageImage(aBuffer, aColumnsInUse, aRowsInUse);
                })); 
                return;
            }

            liveAverageWindowWPF.ShowWPFImage(aBuffer, aColumnsInUse, aRowsInUse, PixelFormats.Bgr32);
        }


        private void _inv_ShowDefectQueue()
        {
            if (this.InvokeRequired)
            {
                // Unlike the methods above, this one marshals through MethInvoke rather than
                // calling Invoke directly.
                MethInvoke(new Action(() =>
                        {
                            _inv_ShowDefectQueue();
                        }));
                return;
            }
            ShowDefectQueue();
        }
        /// <summary>
        /// With a dynamic roll map, the map is created and then moved to its last position. The map
        /// is checked for null again after creation before it is used. Otherwise the queue window
        /// is shown at the current acquired line.
        /// </summary>
        private void ShowDefectQueue()
        {
            if (IsDynamicRollMap)
            {
                CreateDynamicRollMap();
                if (dynamicRollMap != null)
                {
                    dynamicRollMap.NavigateToLastPosition();
                }
            }
            else
            {
                defectQueueWindow.ShowQueue(Statistic.AcquiredLines);
            }
        }

        private void _inv_HideDefectQueue()
        {
            if (this.InvokeRequired)
            {
                MethInvoke(new Action(() =>
                {
                    _inv_HideDefectQueue();
                })); 
                return;
            }
            HideDefectQueue();
        }
        private void HideDefectQueue()
        {
            if (IsDynamicRollMap)
            {
                // Releases the dynamic roll map instead of hiding a window.
                if (dynamicRollMap != null) dynamicRollMap.Release();
            }
            else
            {
                this.defectQueueWindow.Hide();
            }
        }

        private void _inv_ResetRepeatZoneLocation()
        {
            if (this.InvokeRequired)
            {
                MethInvoke(new Action(() =>
                {
                    _inv_ResetRepeatZoneLocation();
                })); 
                return;
            }
            // The order matters: the repeat offset must be subtracted from the sample zone Y
            // before it is zeroed. Example: zone Y 300 and repeat Y 120 give zone Y 180 and repeat
            // Y 0.
            Settings.RegistrationSampleZoneY -= ProductionData.CameraRepeatY;
            ProductionData.CameraRepeatY = 0;
        }

        private void _inv_ShowNewReference()
        {
            if (this.InvokeRequired)
            {
                MethInvoke(new Action(() =>
                {
                    _inv_ShowNewReference();
                })); 
                return;
            }
            ShowNewReference();
        }

        //asynchronous dialog box
        private void _inv_ShowNothingToInspectDialogBox()
        {
            if (this.InvokeRequired)
            {
                MethInvoke(new Action(() =>
                {
                    _inv_ShowNothingToInspectDialogBox();
                })); 
                return;
            }
            // Marshalled to the UI thread so that the message box is owned by the UI thread.
            nqMessageBox.Show(UserMessages.NOTHING_TO_INSPECT, TubeBase.nqMessageBox.nqMessageBoxButtons.OK);
        }

        private void _inv_ShowTotalCountWindow()
        {
            if (this.InvokeRequired)
            {
                MethInvoke(new Action(() =>
                {
                    _inv_ShowTotalCountWindow();
                }));
                return;
            }
            ShowTotalCountWindow();
        }



        private void _inv_Statistic_NewStoreStripeStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            // Returns before marshalling when diagnosis is not updateable, so no UI call is made.
            if (!settingsWindow.DiagnosisUpdateable) return;

            if (this.InvokeRequired)
            {
                MethInvoke(new Action(() =>
                {
                    _inv_Statistic_NewStoreStripeStatisticEvent(minTime, averageTime, maxTime);
                }));
                return;
            }

            // Stripe times are shown in microseconds, GUI frame times below in milliseconds, both
            // with one decimal.
            double minValue = AuxiliaryFunctions.Convert.Time.FromTicksToMicroseconds((double)minTime);
            double averageValue = AuxiliaryFunctions.Convert.Time.FromTicksToMicroseconds(averageTime);
            double maxValue = AuxiliaryFunctions.Convert.Time.FromTicksToMicroseconds((double)maxTime);
            settingsWindow.tbxStripeTimeMin.Text = minValue.ToString("0.0");
            settingsWindow.textBox_stripeTimeAverage.Text = averageValue.ToString("0.0");
            settingsWindow.tbxStripeTimeMax.Text = maxValue.ToString("0.0");
        }


        private void _inv_Statistic_NewGuiFrameTimeStatisticEvent(long minTime, double averageTime, long maxTime)
        {
            // Same guard and marshalling as the stripe statistic handler.
            if (!settingsWindow.DiagnosisUpdateable) return;

            if (this.InvokeRequired)
            {
                MethInvoke(new Action(() =>
                {
                    _inv_Statistic_NewGuiFrameTimeStatisticEvent(minTime, averageTime, maxTime);
                })); 
                return;
            }

            // Example: the tick values are converted to milliseconds, and an average of 16.66 ms
            // is shown as "16.7".
            double minValue = AuxiliaryFunctions.Convert.Time.FromTicksToMilliseconds((double)minTime);
            double averageValue = AuxiliaryFunctions.Convert.Time.FromTicksToMilliseconds(averageTime);
            double maxValue = AuxiliaryFunctions.Convert.Time.FromTicksToMilliseconds((double)maxTime);
            settingsWindow.tbxGUIFrameTimeMin.Text = minValue.ToString("0.0");
            settingsWindow.textBox_GUIFrameTimeAverage.Text = averageValue.ToString("0.0");
            settingsWindow.tbxGUIFrameTimeMax.Text = maxValue.ToString("0.0");
        }
    }
}
