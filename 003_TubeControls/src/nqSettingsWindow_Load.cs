/*
 * Fills every control of the settings window from the program's current settings, so the form
 * shows what is stored rather than what the user last typed. ReloadData reads global objects such
 * as GD.Settings, GD.Production, GD.SystemSettings, the license objects and tsProcessor, and
 * writes each value into its text box, check box or combo box. The order matters in a few places:
 * the camera ID list is filled before its old selection is restored, camera-dependent values are
 * updated after that, and the sync-LED components are configured before the sync-LED display is
 * refreshed. The form-level field selectedCameraIDMinus1 carries the camera selection across
 * reloads, and the aRefreshComboEntries flag decides whether the lists of setting-key combo boxes
 * are rebuilt or only re-selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using AuxiliaryFunctions.Convert;
using TubeBase;
using TubeScanProtection;
using TubeWpfControls.RollMap;
using Color = System.Drawing.Color;
using Keys = System.Windows.Forms.Keys;
using Math = System.Math;

namespace TubeControls
{
    public partial class nqSettingsWindow : Form
    {
        /// <summary>
        /// Rebuilds the visible state of the form from stored settings. When aRefreshComboEntries
        /// is false, the LR/HR/scan-mode/edge-enhancement lists keep their current items and only
        /// their selection is reset. The enum-backed combos further down are also rebuilt whenever
        /// they are still empty.
        /// </summary>
        void ReloadData(bool aRefreshComboEntries)
        {
            // Moves the placement picture box to the back of the z-order before the license
            // section further down decides whether it is visible.
            pbxPlacementSettings.SendToBack();
            ShowTabPages();

            // hide buttons, will be shown later if needed
            ckbxEnableDeskewing.Visible = false;
            // Nothing later in this method sets the skew panel or skew buttons visible again.
            // Every reload starts with them hidden, whatever state an earlier call left them in.
            pnlSkew.Visible = false;
            butDecLeftSkew.Visible = false;
            butIncLeftSkew.Visible = false;
            butDecRightSkew.Visible = false;
            butIncRightSkew.Visible = false;

            // setup comboBox_CameraID
            comboBox_CameraID.BeginSetup();

            comboBox_CameraID.Items.Clear();
            // Builds the camera IDs as 1-based strings. With NumberOfStripeCamerasExpected = 4 the
            // list is "1","2","3","4", and with 0 it is empty. The stored selection is therefore
            // one less than the displayed ID.
            comboBox_CameraID.Items.AddRange(Enumerable.Range(1, GD.Production.NumberOfStripeCamerasExpected).Select(i => i.ToString()).ToArray());

            // The item changes for this combo box are bracketed by BeginSetup and EndSetup, the
            // same pairing used for every combo box below.
            comboBox_CameraID.EndSetup();

            // setup comboBox_CameraSerialNo
            comboBox_CameraSerialNo.BeginSetup();

            // The serial-number list is filled before the camera ID selection is restored below,
            // so that list is already in place when the ID is selected.
            Refresh_comboBox_CameraSerialNo_Items();

            // The guard below only restores the index if it still fits. With 4 items a stored
            // value of 2 selects "3". If the camera count has dropped to 2, the index 2 is not
            // below 2 and no selection is made.
            comboBox_CameraSerialNo.EndSetup();

            // select the previously selected entry of comboBox_CameraID after filling it
            if (selectedCameraIDMinus1 < comboBox_CameraID.Items.Count)
            {
                // trigger correct anchor entry for comboBox_CameraSerialNo
                comboBox_CameraID.SelectedIndex = selectedCameraIDMinus1;
            }

            // Processing
            VisualHelper.SetCheckProgrammatically(ckbxEnableDeskewing, ckbxEnableDeskewing_CheckedChanged, GD.Settings.bDeSkew);
            // Unlike the plain Checked assignments further down, these calls hand over the
            // control's own CheckedChanged handler together with the stored value.
            VisualHelper.SetCheckProgrammatically(ckbxEnableWhiteBalance, ckbxEnableWhiteBalance_CheckedChanged, GD.Settings.bWhiteBalance);
            VisualHelper.SetCheckProgrammatically(ckbxEnableLeftRightMirror, ckbxEnableLeftRightMirror_CheckedChanged, GD.Settings.bLeftRightMirror);
            VisualHelper.SetCheckProgrammatically(ckbxEnableUpDownMirror, ckbxEnableUpDownMirror_CheckedChanged, GD.Settings.bUpDownMirror);
            VisualHelper.SetCheckProgrammatically(ckbxInvertEncoderDirection, ckbxInvertEncoderDirection_CheckedChanged, GD.Settings.bInvertEncoderDirection);
            VisualHelper.SetCheckProgrammatically(ckbxRotateLiveImage, ckbxRotateLiveImage_CheckedChanged, GD.Settings.bRotateLiveImage);
            // This software-trigger checkbox is set directly through Checked, without the
            // handler-passing helper used for the checkboxes above.
            nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Checked = GD.Production.SoftwareTriggerForStripeCamerasEnabled;

            // resolution
            tbxCameraResolution.Text = GD.Settings.CameraResolution_mm.ToString("0.0000");

            // stripes
            tbxGlobalStripeOffset.Text = GD.Settings.ScanModeInspectionSetting.GlobalStripeOffset.ToString();
            tbxEncoderOffset.Text = GD.Settings.ScanModeInspectionSetting.EncoderStripeCorrection.ToString();
            tbxPhysicalStripeHeight.Text = GD.Settings.ScanModeInspectionSetting.PhysicalStripeHeight_mm.ToString("0.000");
            tbxHeightCompensationFactor.Text = GD.Settings.ScanModeInspectionSetting.HeightCompensationFactor.ToString("0.0000");
            // Shows three production values in brackets: two lengths with three decimals and the
            // corrected stripe height in pulses. For example, "(1.250 / 1.248 / 312)".
            label_CameraPhysicalStripeHeight_mm.Text = string.Format("({0:0.000} / {1:0.000} / {2})", GD.Production.CameraPhysicalStripeHeight_mm, GD.Production.EncoderStripeHeightCorrected_mm, GD.Production.EncoderStripeHeightCorrected_pulses);
            // Stripe height comes from GD.Production, while the fields just above come from the
            // scan-mode inspection setting.
            tbxStripeHeight.Text = GD.Production.CameraStripeHeight_lines.ToString();

            // Software Trigger
            nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Checked = GD.TCProduction.SoftwareTriggerForTraversingCameraEnabled;

            // Traversing Camera Mirror
            nqCheckBox_TraversingCameraLeftRightMirror.Checked = GD.Settings.TraversingCameraLeftRightMirror;
            // Both mirror flags are read from GD.Settings, but the two orientation checkboxes that
            // follow read from the traversing camera's CameraPosition in GD.SystemSettings.
            nqCheckBox_TraversingCameraUpDownMirror.Checked = GD.Settings.TraversingCameraUpDownMirror;
            nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Checked = GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OppositeXOrientations;
            nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Checked = GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OppositeYOrientations;

            // adjust color saturation
            textBox_TraversingCameraColorSaturationU.Text = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationU.ToString();
            // The U and V saturation values are written with the default ToString format, with no
            // fixed decimals.
            textBox_TraversingCameraColorSaturationV.Text = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationV.ToString();



            // Traversing Camera Setup

            // update camera resolution and field of view
            UpdateTraversingCameraCameraResolutionAndFieldOfView();

            // Window WPF
            textBox_TraversingCameraWindowWPFMaxFps.Text = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.MaxFps.ToString();

            // Stepper Motor
            textBox_TraversingCameraTraverseResolution_mm.Text = GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.TraverseResolution_mm.ToString("0.0000");
            // Resolution is formatted with four decimals, and the maximum X position uses the
            // default format.
            textBox_TraversingCameraMaxPositionX.Text = GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.MaxPositionX.ToString();

            // update TraversingCamera length of traverse
            UpdateTraversingCameraLengthOfTraverse_mm();

            // Synchronization LEDs
            textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Text = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.LedsSearchBrightnessThreshold.ToString();

            // first update settings objects based on which checkboxes were checked
            TraversingCameraSyncLedsConfigureComponents();
            // then refresh gui completely
            UpdateTraversingCameraSyncLedsCalibrationMode();
            // After the components are configured, the calibration mode, thresholds, search start,
            // search width, LED locations and brightness thresholds are each refreshed in turn.
            // The last two calls receive the SyncLeds configuration object directly.
            SystemProvider_TraversingCamera_SyncLedsRefreshThresholdsOnlyChanged();
            UpdateTraversingCameraSyncLedsSearchStart_mm();
            UpdateTraversingCameraSyncLedsSearchWidth_mm();
            UpdateTraversingCameraSyncLedsLocations(GD.SystemSettings.TraversingCameraConfiguration.SyncLeds);
            UpdateTraversingCameraSyncLedsCurrentStateDetectionBrightnessThresholds(GD.SystemSettings.TraversingCameraConfiguration.SyncLeds);



            // White Balance
            tbxRedCorr.Text = GD.Settings.WhiteBalRedAverage.ToString();
            tbxGreenCorr.Text = GD.Settings.WhiteBalGreenAverage.ToString();
            // The three white-balance averages are shown unformatted, one per colour channel.
            tbxBlueCorr.Text = GD.Settings.WhiteBalBlueAverage.ToString();

            // Human
            tbxRightSkew.Text = Convert.ToString(GD.Settings.rightSkewPercentage) + "%";
            // Skew percentages get a literal "%" suffix. For example, a leftSkewPercentage of 3
            // shows as "3%".
            tbxLeftSkew.Text = Convert.ToString(GD.Settings.leftSkewPercentage) + "%";
            // Converts the maximum web movement from pixels to millimetres and rounds to one
            // decimal. For example, 150 × 0.125 mm = 18.75, which is shown as "18.8".
            tbxWebMovement.Text = Convert.ToString(Math.Round((float)GD.Settings.WebMovementXMax * GD.Settings.CameraResolution_mm, 1));
            
            // The statistics update interval is shown as stored, with no unit conversion.
            tbxUpdateInterval.Text = GD.Settings.StatisticsGuiUpdateInterval.ToString();

            // inspection settings  
            tbxGridX.Text = GD.Settings.DefectInspectionSetting.GridX.ToString();
            // The grid dimensions come from the defect inspection setting, which is the same
            // object that supplies the search radius further down.
            tbxGridY.Text = GD.Settings.DefectInspectionSetting.GridY.ToString();

            // color tolerance
            tbxColorTolBlue.Text = GD.Settings.ColorInspectionSetting.ColorToleranceBlue.ToString("0.000");
            tbxColorTolGreen.Text = GD.Settings.ColorInspectionSetting.ColorToleranceGreen.ToString("0.000");
            // All colour tolerances, and the light tolerances below, use three decimals.
            tbxColorTolRed.Text = GD.Settings.ColorInspectionSetting.ColorToleranceRed.ToString("0.000");

            // light tolerance
            tbxLightTolBlue.Text = GD.Settings.LightInspectionSetting.LightToleranceBlue.ToString("0.000");
            tbxLightTolGreen.Text = GD.Settings.LightInspectionSetting.LightToleranceGreen.ToString("0.000");
            // The light tolerance values are read from LightInspectionSetting, a separate object
            // from ColorInspectionSetting above.
            tbxLightTolRed.Text = GD.Settings.LightInspectionSetting.LightToleranceRed.ToString("0.000");

            // legacy settings
            VisualHelper.SetCheckProgrammatically(nqCheckBox_CoarseInspectionEdgeTolerantMode, nqCheckBox_CoarseInspectionEdgeTolerantMode_CheckedChanged, GD.Settings.EdgeTolerantMode);
            // Both the coarse and the fine edge-tolerant checkboxes are bound to the single
            // EdgeTolerantMode flag, so they always load with the same state.
            VisualHelper.SetCheckProgrammatically(nqCheckBox_FineInspectionEdgeTolerantMode, nqCheckBox_FineInspectionEdgeTolerantMode_CheckedChanged, GD.Settings.EdgeTolerantMode);

            // update values depending on currently selected camera id
            UpdateCameraIDDependedValues();

            // software trigger
            tbxSoftwareTriggerMaxFPS.Text = GD.Production.SoftwareTriggerMaxFPS.ToString();

            // Feature protection (License)
            if (tsLicense.FeatureProtection != null)
            {
                // WEB results
                SetLicenseCheckboxAndLabel(nqCheckBox_WebMonitoring, label_WebMonitoringInfo, 0);

                {
                    // Coarse inspection
                    if (tsProductionLicense.LicenseFeatureCoarseInspection)
                    {
                        // The licensed colour and Enabled are only ever switched on here. When the
                        // feature is not licensed, this branch leaves the checkbox's ForeColor and
                        // Enabled as they already were.
                        nqCheckBox_CoarseInspection.ForeColor = Color.FromArgb(36, 109, 183);
                        nqCheckBox_CoarseInspection.Enabled = true;
                    }
                    // The check state follows the stored UseCoarseInspection whether or not the
                    // feature is licensed.
                    VisualHelper.SetCheckProgrammatically(nqCheckBox_CoarseInspection, nqCheckBox_CoarseInspection_CheckedChanged, GD.Settings.UseCoarseInspection);
                    // A slot value of 1 means the license never expires, and 2 means it is
                    // time-limited. Any other value leaves the info label's text untouched.
                    if (tsLicense.FeatureProtection[1] == 1)
                        label_CoarseInspectionInfo.Text = "Never expires.";
                    else if (tsLicense.FeatureProtection[1] == 2)
                    {
                        // The days-left count determines the text. For example, 12 shows "Expires
                        // in 12 days.", while 0 or a negative count shows "Expired.".
                        int days = tsLicense.FeatureProtection.DaysAvailable0001;
                        if (days > 0)
                            label_CoarseInspectionInfo.Text = string.Format("Expires in {0} days.", days);
                        else
                            label_CoarseInspectionInfo.Text = "Expired.";
                    }

                    // Fine inspection and mask editor
                    if (tsProductionLicense.LicenseFeatureFineInspectionAndMaskEditor)
                    {
                        // Same pattern as coarse inspection, here driven by the
                        // fine-inspection-and-mask-editor license flag.
                        nqCheckBox_FineInspection.ForeColor = Color.FromArgb(36, 109, 183);
                        nqCheckBox_FineInspection.Enabled = true;
                    }
                    // The check state comes from UseFineInspection whether or not the feature is
                    // licensed.
                    VisualHelper.SetCheckProgrammatically(nqCheckBox_FineInspection, nqCheckBox_FineInspection_CheckedChanged, GD.Settings.UseFineInspection);
                    // Slot 2 holds the expiry state for fine inspection. It is read the same way
                    // as slot 1.
                    if (tsLicense.FeatureProtection[2] == 1)
                        label_FineInspectionInfo.Text = "Never expires.";
                    else if (tsLicense.FeatureProtection[2] == 2)
                    {
                        // The days count is read from DaysAvailable0002, the counter that pairs
                        // with slot 2.
                        int days = tsLicense.FeatureProtection.DaysAvailable0002;
                        if (days > 0)
                            label_FineInspectionInfo.Text = string.Format("Expires in {0} days.", days);
                        else
                            label_FineInspectionInfo.Text = "Expired.";
                    }

                    // placement queue
                    nqCheckBox_PlacementQueue.Checked = tsProductionLicense.LicenseFeaturePlacementQueueAndDefectQueueWindow;
                    // One license flag drives five controls. The placement picture and the
                    // defect-signal/rewinder panel follow it, while the gray placeholder picture
                    // and the "not licensed" label show exactly when it is false.
                    pbxPlacementSettings.Visible = tsProductionLicense.LicenseFeaturePlacementQueueAndDefectQueueWindow;
                    pictureBox_PlacementControlGray.Visible = !tsProductionLicense.LicenseFeaturePlacementQueueAndDefectQueueWindow;
                    label_PlacementQueueFeatureIsNotLicensed.Visible = !tsProductionLicense.LicenseFeaturePlacementQueueAndDefectQueueWindow;
                    panel_DefectSignalAndRewinderControl.Enabled = tsProductionLicense.LicenseFeaturePlacementQueueAndDefectQueueWindow;
                    // Slot 3 carries the expiry state for the placement queue.
                    if (tsLicense.FeatureProtection[3] == 1)
                        label_PlacementQueueInfo.Text = "Never expires.";
                    else if (tsLicense.FeatureProtection[3] == 2)
                    {
                        // The days count is read from DaysAvailable0003, the counter that pairs
                        // with slot 3.
                        int days = tsLicense.FeatureProtection.DaysAvailable0003;
                        if (days > 0)
                            label_PlacementQueueInfo.Text = string.Format("Expires in {0} days.", days);
                        else
                            label_PlacementQueueInfo.Text = "Expired.";
                    }

                    // job management
                    SetLicenseCheckboxAndLabel(nqCheckBox_JobManagement, label_JobManagement, 4);

                    // report management
                    SetLicenseCheckboxAndLabel(nqCheckBox_ReportManagement, label_ReportManagement, 5);

                    // roll map
                    SetLicenseCheckboxAndLabel(nqCheckBox_DynamicRollMap, label_DynamicRollMap, 6);

                    // snapshot recording
                    SetLicenseCheckboxAndLabel(nqCheckBox_SnapshotRecording, label_SnapshotRecording, 7);

                    // adjust speed strobe
                    SetLicenseCheckboxAndLabel(nqCheckBox_SpeedStrobe, label_SpeedStrobe, 8);
                }
            }
            // no USB key and override from license file
            else if (tsProductionData.LicenseOverrideEnable)
            {
                // Fine inspection and mask editor
                if (tsProductionLicense.LicenseFeatureFineInspectionAndMaskEditor)
                {
                    // Without FeatureProtection but with the override enabled, only fine
                    // inspection is set up. Its info label is fixed to "Never expires.", and the
                    // erosion/dilation group is made visible. When neither branch applies, none of
                    // the license controls are touched.
                    nqCheckBox_FineInspection.ForeColor = Color.FromArgb(36, 109, 183);
                    nqCheckBox_FineInspection.Enabled = true;
                }
                // The check state again follows UseFineInspection regardless of the license flag.
                VisualHelper.SetCheckProgrammatically(nqCheckBox_FineInspection, nqCheckBox_FineInspection_CheckedChanged, GD.Settings.UseFineInspection);
                label_FineInspectionInfo.Text = "Never expires.";
                // The erosion/dilation group is only made visible in this override branch.
                groupBox_ErosionAndDilation.Visible = true;
            }

            // Inspection/Signal
            tbxCameraToDefect.Text = GD.Settings.CameraToDefect_mm.ToString();
            // Values from the signal section onward are shown with the default ToString format.
            tbxSignalLength.Text = GD.Settings.DefectSignalDuration_stripes.ToString();
            tbxResumeAfterStart.Text = GD.Settings.ResumeAfterStart_mm.ToString();
            // The resume and hold values are shown as stored millimetres, with no metric/imperial
            // conversion.
            tbxHoldBeforeStop.Text = GD.Settings.HoldBeforeStop_mm.ToString();

            // Inspection/Remove isolated defects
            tbxSearchRadius.Text = GD.Settings.DefectInspectionSetting.SearchRadius.ToString();
            // Search radius and defect count come from the same DefectInspectionSetting that
            // supplied GridX and GridY.
            tbxDefectsInRadius.Text = GD.Settings.DefectInspectionSetting.DefectsInRadius.ToString();

            // Inspection/Mill roll
            nqCheckBox_UseDefectSignalForAlarm.Checked = GD.Settings.UseDefectSignalForAlarm;
            // UseDefectSignalForAlarm is assigned through Checked, while the defect-signal and
            // rewinder controls go through the handler-passing helper.
            VisualHelper.SetCheckProgrammatically(ckbxDefectSignalControl, ckbxDefectSignalControl_CheckedChanged, GD.Settings.UseDefectSignalControl);
            VisualHelper.SetCheckProgrammatically(ckbxRewinderControl, ckbxRewinderControl_CheckedChanged, GD.Settings.UseRewinderControl);
            
            // Behaviour - partially outsourced to UserControls
            cmbxFlashDuration.SelectedIndex = GD.Settings.FlashDurationIndex;

            // Behaviour - language
            VisualHelper.SetIndexProgrammatically(cmbxLanguage, cmbxLanguage_SelectedIndexChanged, (int)GD.Settings.CurrentLanguage < cmbxLanguage.Items.Count ? (int)GD.Settings.CurrentLanguage : 1);

            // ... and selector boxes
            cmbxLRInspectionLight.BeginSetup(); if (aRefreshComboEntries) { cmbxLRInspectionLight.Items.Clear(); cmbxLRInspectionLight.Items.AddRange(GD.LRLightSettings.GetLocalizedKeyNames()); }
            // The stored key name is upper-cased before it becomes the selected key. Whatever the
            // casing in the settings, the combo is always asked for the upper-case form.
            cmbxLRInspectionLight.SelectedKey = GD.Settings.LightInspectionSettingKeyName.ToUpper(); cmbxLRInspectionLight.EndSetup();
            // The same refresh-then-select pattern is repeated for each LR and HR inspection combo
            // below. Each combo has its own settings collection and its own stored key.
            cmbxLRInspectionColor.BeginSetup(); if (aRefreshComboEntries) { cmbxLRInspectionColor.Items.Clear(); cmbxLRInspectionColor.Items.AddRange(GD.LRColorSettings.GetLocalizedKeyNames()); }
            cmbxLRInspectionColor.SelectedKey = GD.Settings.ColorInspectionSettingKeyName.ToUpper(); cmbxLRInspectionColor.EndSetup();
            cmbxLRInspectionDefect.BeginSetup(); if (aRefreshComboEntries) { cmbxLRInspectionDefect.Items.Clear(); cmbxLRInspectionDefect.Items.AddRange(GD.LRDefectSettings.GetLocalizedKeyNames()); }
            cmbxLRInspectionDefect.SelectedKey = GD.Settings.DefectInspectionSettingKeyName.ToUpper(); cmbxLRInspectionDefect.EndSetup();

            // The HR combos draw their items from the HR settings collections, which are separate
            // from the LR ones above.
            cmbxHRInspectionDefect.BeginSetup(); if (aRefreshComboEntries) { cmbxHRInspectionDefect.Items.Clear(); cmbxHRInspectionDefect.Items.AddRange(GD.HRDefectSettings.GetLocalizedKeyNames()); }
            cmbxHRInspectionDefect.SelectedKey = GD.Settings.HRDefectInspectionSettingKeyName.ToUpper(); cmbxHRInspectionDefect.EndSetup();
            cmbxHRInspectionLight.BeginSetup(); if (aRefreshComboEntries) { cmbxHRInspectionLight.Items.Clear(); cmbxHRInspectionLight.Items.AddRange(GD.HRLightSettings.GetLocalizedKeyNames()); }
            cmbxHRInspectionLight.SelectedKey = GD.Settings.HRLightInspectionSettingKeyName.ToUpper(); cmbxHRInspectionLight.EndSetup();
            cmbxHRInspectionColor.BeginSetup(); if (aRefreshComboEntries) { cmbxHRInspectionColor.Items.Clear(); cmbxHRInspectionColor.Items.AddRange(GD.HRColorSettings.GetLocalizedKeyNames()); }
            cmbxHRInspectionColor.SelectedKey = GD.Settings.HRColorInspectionSettingKeyName.ToUpper(); cmbxHRInspectionColor.EndSetup();
            cmbxScanModeInspection.BeginSetup(); if (aRefreshComboEntries) { cmbxScanModeInspection.Items.Clear(); cmbxScanModeInspection.Items.AddRange(GD.ScanModeSettings.GetLocalizedKeyNames()); }
            cmbxScanModeInspection.SelectedKey = GD.Settings.ScanModeInspectionSettingKeyName.ToUpper(); cmbxScanModeInspection.EndSetup();
            cmbxEdgeEnhancement.BeginSetup(); if (aRefreshComboEntries) { cmbxEdgeEnhancement.Items.Clear(); cmbxEdgeEnhancement.Items.AddRange(GD.SharpenVisualSettings.GetLocalizedKeyNames()); }
            // Edge enhancement uses the sharpen visual settings as its list and the stored
            // SharpenVisualSettingKeyName as its key.
            cmbxEdgeEnhancement.SelectedKey = GD.Settings.SharpenVisualSettingKeyName.ToUpper(); cmbxEdgeEnhancement.EndSetup();

            // load color setting
            if (GD.Settings.Color_LRDefectWindowDefectImageMonoColor != null)
            {
                // The colour fields are only loaded when a colour is stored. When it is null, this
                // method leaves the checkbox and the three RGB boxes as they were.
                VisualHelper.SetCheckProgrammatically(checkbox_DefectColor, checkbox_DefectColor_CheckedChanged, true);
                // The R, G and B components are each written to their own numeric text box as
                // plain integers.
                nqNumericTextBox_DefectColorRed.Text = GD.Settings.Color_LRDefectWindowDefectImageMonoColor.Value.R.ToString();
                nqNumericTextBox_DefectColorGreen.Text = GD.Settings.Color_LRDefectWindowDefectImageMonoColor.Value.G.ToString();
                nqNumericTextBox_DefectColorBlue.Text = GD.Settings.Color_LRDefectWindowDefectImageMonoColor.Value.B.ToString();
            }

            // Quality report - company
            textBox_CompanyName.Text = GD.SystemSettings.CompanyName;
            // The address lines are copied as stored, with no trimming or formatting.
            textBox_AddressLine1.Text = GD.SystemSettings.AddressLine1;
            textBox_AddressLine2.Text = GD.SystemSettings.AddressLine2;
            textBox_AddressLine3.Text = GD.SystemSettings.AddressLine3;
            // The company logo is reloaded along with the company text fields.
            ReloadCompanyLogo();

            // Quality report - machine
            textBox_MachineNumber.Text = GD.SystemSettings.MachineNumber;
            // ElementAtOrDefault(0) returns null instead of throwing when there are no recent
            // operators.
            label_LastOperator2.Text = GD.SystemSettings.RecentOperators.ElementAtOrDefault(0);
            // Customer, system serial number and project are read from the production license
            // rather than from system settings.
            label_Customer2.Text = tsProductionLicense.LicenseCustomer;
            label_SystemSN2.Text = tsProductionLicense.LicenseSystemSN;
            label_Project2.Text = tsProductionLicense.LicenseProject;



            // Registration - Fine Tuning
            nqCheckBox_RegistrationFineTuning.Checked = GD.Settings.EnableRegistrationFineTuning;



            // RollMap Direction
            cmbxRollMapDirection.BeginSetup();
            // Unlike the LR/HR combos, this list is also rebuilt when it is empty, so the first
            // call fills it even with aRefreshComboEntries false.
            if (aRefreshComboEntries || cmbxRollMapDirection.Items.Count == 0)
            {
                cmbxRollMapDirection.Items.Clear();
                cmbxRollMapDirection.Items.AddRange(RollDirection.GUINames());
            }

            // An empty or whitespace direction string selects RollDirection.Default. Any other
            // string goes through an explicit conversion to RollDirection, and the result is
            // turned into the GUI string used as the selected key.
            var rollmapDirection = (string.IsNullOrWhiteSpace(GD.SystemSettings.RollmapConfiguration.RollmapDirection) ? RollDirection.Default : (RollDirection)GD.SystemSettings.RollmapConfiguration.RollmapDirection).ToGuiString();
            cmbxRollMapDirection.SelectedKey = rollmapDirection;
            cmbxRollMapDirection.EndSetup();

            // RollMap LaneArrangement
            cmbxRollMapLaneArrangement.BeginSetup();
            if (aRefreshComboEntries || cmbxRollMapLaneArrangement.Items.Count == 0)
            {
                cmbxRollMapLaneArrangement.Items.Clear();
                cmbxRollMapLaneArrangement.Items.AddRange(LaneArrangement.GUINames());
            }

            // Lane arrangement follows the same empty-means-Default conversion before its GUI
            // string is selected.
            var laneArrangement = (string.IsNullOrWhiteSpace(GD.SystemSettings.RollmapConfiguration.LaneArrangement) ? LaneArrangement.Default : (LaneArrangement)GD.SystemSettings.RollmapConfiguration.LaneArrangement).ToGuiString();
            cmbxRollMapLaneArrangement.SelectedKey = laneArrangement;
            cmbxRollMapLaneArrangement.EndSetup();

            // Rollmap - Display Bookmarks
            VisualHelper.SetCheckProgrammatically(nqCheckBox_RollMap_BookmarksInLiveView, nqCheckBox_BookmarksInLiveView_CheckedChanged, GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnLiveViewScreen);
            // The two bookmark options map to separate flags: one for the live view screen and one
            // for the roll map scrollbar.
            VisualHelper.SetCheckProgrammatically(nqCheckBox_RollMap_BookmarksOnRollMap, nqCheckBox_BookmarksOnRollMap_CheckedChanged, GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnRollMapScrollbar);

            // Rollmap - Hide Web Parameter Display
            VisualHelper.SetCheckProgrammatically(nqCheckBox_RollMap_HideWebDisplacement, nqCheckBox_HideWebDisplacement_CheckedChanged, GD.SystemSettings.RollmapConfiguration.HideWebDisplacementIndicator);

            // Minimum defect size and registration quality are shown with the default ToString
            // format.
            nqNumericTextBox_RollMap_MinimumVisualDefectSize.Text = GD.SystemSettings.RollmapConfiguration.MinimumVisualDefectSize.ToString();
            // This value comes from MinimumRegistrationQualityForLivePixelsShow in the roll map
            // configuration.
            nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.Text = GD.SystemSettings.RollmapConfiguration.MinimumRegistrationQualityForLivePixelsShow.ToString();

            // nqComboBox_SnapshotRecording_ImageFileFormat
            nqComboBox_SnapshotRecording_ImageFileFormat.BeginSetup();
            // The image format list is rebuilt when asked or when it is still empty.
            if (aRefreshComboEntries || nqComboBox_SnapshotRecording_ImageFileFormat.Items.Count == 0)
            {
                nqComboBox_SnapshotRecording_ImageFileFormat.Items.Clear();
                nqComboBox_SnapshotRecording_ImageFileFormat.Items.AddRange(ImageFileFormat.GUINames());
            }

            // A blank stored format falls back to ImageFileFormat.Default before conversion to the
            // GUI string.
            var snapshotRecordingImageFileFormat = (string.IsNullOrWhiteSpace(GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotImageFileFormat) ? ImageFileFormat.Default : (ImageFileFormat)GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotImageFileFormat).ToGuiString();
            nqComboBox_SnapshotRecording_ImageFileFormat.SelectedKey = snapshotRecordingImageFileFormat;
            nqComboBox_SnapshotRecording_ImageFileFormat.EndSetup();

            // textBox_SnapshotRecording_Destination
            textBox_SnapshotRecording_Destination.Text = GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotDestination;

            // nqNumericTextBox_SnapshotRecording_Distance
            var distance_m = GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotMinimumDistance / 1000D;
            // The stored minimum distance is divided by 1000 before display. For example, 2500 is
            // shown as 2.5 in metric mode. In imperial mode that 2.5 is converted from metres to
            // feet and the unit label reads "feet".
            if (GD.Settings.bMetric)
            {
                label_SnapshotRecording_Unit.Text = "meter";
                // Metric mode writes the metre value as it is.
                nqNTB_SnapshotRecording_Distance.SetValue(distance_m);
            }
            else
            {
                label_SnapshotRecording_Unit.Text = "feet";

                // The metre value from above is converted to feet before being written.
                var distance_ft = Length.From_m_To_ft(distance_m);
                nqNTB_SnapshotRecording_Distance.SetValue(distance_ft);
            }

            // cmbxStrobeMode
            cmbxStrobeMode.BeginSetup();
            // The strobe mode list is rebuilt when asked or when it is still empty.
            if (aRefreshComboEntries || cmbxStrobeMode.Items.Count == 0)
            {
                cmbxStrobeMode.Items.Clear();
                cmbxStrobeMode.Items.AddRange(TubeBase.nqStrobeMode.GUINames());
            }

            // An empty StrobeMode string maps to nqStrobeMode.Default.
            var strobeMode = (string.IsNullOrWhiteSpace(GD.SystemSettings.StrobeMode) ? nqStrobeMode.Default : (nqStrobeMode)GD.SystemSettings.StrobeMode).ToGuiString();
            cmbxStrobeMode.SelectedKey = strobeMode;
            cmbxStrobeMode.EndSetup();

            // Number of parallel feeds in algorithms
            switch (GD.Settings.NumberOfParallelFeedsInAlgorithms)
            {
                // A setting of 1 maps to index 0. A setting of 2, and any other value such as 0 or
                // 4, maps to index 1.
                case 1:
                    cbxNumberOfFeeds.SelectedIndex = 0;
                    break;
                case 2:
                    cbxNumberOfFeeds.SelectedIndex = 1;
                    break;
                default:
                    cbxNumberOfFeeds.SelectedIndex = 1;
                    break;
            }

            // use avx2
            if (tsProcessor.Instance.hasAVX2)
            {
                // On CPUs with AVX2 the checkbox reflects the processor instance's current useAVX2
                // flag and is shown and enabled.
                VisualHelper.SetCheckProgrammatically(nqCheckBox_UseAvx2, nqCheckBox_UseAvx2_CheckedChanged, tsProcessor.Instance.useAVX2);
                nqCheckBox_UseAvx2.Visible = true;
                nqCheckBox_UseAvx2.Enabled = true;
            }
            else
            {
                // Without AVX2 the checkbox is forced unchecked, then hidden and disabled.
                VisualHelper.SetCheckProgrammatically(nqCheckBox_UseAvx2, nqCheckBox_UseAvx2_CheckedChanged, false);
                nqCheckBox_UseAvx2.Visible = false;
                nqCheckBox_UseAvx2.Enabled = false;
            }

            // cmbxBayerFilter
            cmbxBayerFilter.BeginSetup();
            // The stripe-camera Bayer filter list is rebuilt when asked or when it is still empty.
            if (aRefreshComboEntries || cmbxBayerFilter.Items.Count == 0)
            {
                cmbxBayerFilter.Items.Clear();
                cmbxBayerFilter.Items.AddRange(TubeBase.nqBayerFilter.GUINames());
            }

            // The stripe-camera Bayer filter reads GD.SystemSettings.BayerFilter, and a blank
            // value falls back to nqBayerFilter.Default.
            var BayerFilter = (string.IsNullOrWhiteSpace(GD.SystemSettings.BayerFilter) ? nqBayerFilter.Default : (nqBayerFilter)GD.SystemSettings.BayerFilter).ToGuiString();
            cmbxBayerFilter.SelectedKey = BayerFilter;
            cmbxBayerFilter.EndSetup();

            // cmbxTraversingCameraBayerFilter
            cmbxTraversingCameraBayerFilter.BeginSetup();
            // The traversing camera's Bayer filter list uses the same names as the stripe-camera
            // Bayer filter list above.
            if (aRefreshComboEntries || cmbxTraversingCameraBayerFilter.Items.Count == 0)
            {
                cmbxTraversingCameraBayerFilter.Items.Clear();
                cmbxTraversingCameraBayerFilter.Items.AddRange(TubeBase.nqBayerFilter.GUINames());
            }

            // This Bayer filter is read from the traversing camera's CameraImage settings,
            // separately from the stripe-camera value.
            var TraversingCameraBayerFilter = (string.IsNullOrWhiteSpace(GD.SystemSettings.TraversingCameraConfiguration.CameraImage.BayerFilter) ? nqBayerFilter.Default : (nqBayerFilter)GD.SystemSettings.TraversingCameraConfiguration.CameraImage.BayerFilter).ToGuiString();
            cmbxTraversingCameraBayerFilter.SelectedKey = TraversingCameraBayerFilter;
            cmbxTraversingCameraBayerFilter.EndSetup();

            // cmbxTraversingCameraEdgeEnhancement
            cmbxTraversingCameraEdgeEnhancement.BeginSetup();
            // The edge enhancement list is rebuilt when asked or when it is still empty.
            if (aRefreshComboEntries || cmbxTraversingCameraEdgeEnhancement.Items.Count == 0)
            {
                cmbxTraversingCameraEdgeEnhancement.Items.Clear();
                cmbxTraversingCameraEdgeEnhancement.Items.AddRange(TubeBase.nqEdgeEnhancement.GUINames());
            }

            // A blank edge enhancement string falls back to nqEdgeEnhancement.Default.
            var TraversingCameraEdgeEnhancement = (string.IsNullOrWhiteSpace(GD.SystemSettings.TraversingCameraConfiguration.CameraImage.EdgeEnhancement) ? nqEdgeEnhancement.Default : (nqEdgeEnhancement)GD.SystemSettings.TraversingCameraConfiguration.CameraImage.EdgeEnhancement).ToGuiString();
            cmbxTraversingCameraEdgeEnhancement.SelectedKey = TraversingCameraEdgeEnhancement;
            cmbxTraversingCameraEdgeEnhancement.EndSetup();

            // reload UCDebug tab
            UCDebug.ReloadData();
        }
    }
}
