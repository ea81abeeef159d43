/*
 * Event handlers for a settings form that write camera, image, trigger, mirroring,
 * inspection-preset and stripe-geometry choices into the shared GD settings and, when GD.Vision
 * exists, pass them on to the cameras. Handlers that reconfigure cameras call PauseSystem first
 * and hand its returned flag to ResumeSystem at the end. The small uEye helpers each forward to
 * GD.Vision only when it is not null, so a setting is still stored when no vision object exists.
 * Settings arrays use the zero-based selectedCameraIDMinus1, and calls to Vision add one to get
 * the camera ID. Inspection preset combo boxes look up a preset by upper-cased key, store it, then
 * refresh the text boxes bound to it.
 */
using AuxiliaryFunctions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TubeBase;
using TubeWpfControls;
using uEye;
using System.Xml.Serialization;

namespace TubeControls
{
   public partial class nqSettingsWindow : System.Windows.Forms.Form
   {

      // Settings window, TAB system settings, Image and Camera settings
      private void textBox_MasterGain_Click(object sender, EventArgs e)
      {
         // The flag from PauseSystem is passed unchanged to ResumeSystem at the end. The pause
         // stays in force while the numeric keyboard is open, not only while the gain is applied.
         bool ResumeAfterEyeConfiguration = PauseSystem();

         // A null result changes no setting and goes straight to ResumeSystem.
         int? GainValue = nqNumKeyboard.GetIntFromNumericalKeyboard();
         if (GainValue != null)
         {
            // The reference image event is raised before the new gain is stored, so listeners drop
            // the current reference image on every accepted gain entry.
            GD.SystemProvider.RaiseDiscardReferenceImageEvent();

            // The entry passes through LimitValue with bounds 0 and 100 before it is stored. The
            // camera then gets the stored value, not the raw entry, so settings and camera agree.
            GD.SystemSettings.CameraMasterGains[selectedCameraIDMinus1] = AuxiliaryFunctions.Math.LimitValue(GainValue.Value, 0, 100);

            if (GD.Vision != null)
            {
               // Vision takes a one-based camera ID, so index 0 addresses camera 1.
               GD.Vision.SetMasterGain(selectedCameraIDMinus1 + 1, GD.SystemSettings.CameraMasterGains[selectedCameraIDMinus1]);
            }

            // Redraws the per-camera fields so they show the value that was actually stored.
            UpdateCameraIDDependedValues();
         }

         ResumeSystem(ResumeAfterEyeConfiguration);
      }


      private void nqCheckBoxGainBoost_CheckedChanged(object sender, EventArgs e)
      {
         // Unlike the gain text box there is no input that can be cancelled, so every toggle
         // discards the reference image and updates the setting.
         bool ResumeAfterEyeConfiguration = PauseSystem();

         GD.SystemProvider.RaiseDiscardReferenceImageEvent();

         GD.SystemSettings.CameraGainBoosts[selectedCameraIDMinus1] = nqCheckBox_GainBoost.Checked;
         if (GD.Vision != null)
         {
            GD.Vision.SetGainBoost(selectedCameraIDMinus1 + 1, GD.SystemSettings.CameraGainBoosts[selectedCameraIDMinus1]);
         }

         UpdateCameraIDDependedValues();

         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void cmbxLanguage_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The selected index is cast straight to nqLanguage, so the order of the combo box items
         // must match the enum order.
         GD.Settings.CurrentLanguage = (nqLanguage)cmbxLanguage.SelectedIndex;
         // Only the current thread gets the new language. Text that is already shown is not
         // rebuilt, and the user is then shown the restart message.
         ThreadExtension.SetThreadLanguage(Thread.CurrentThread, GD.Settings.CurrentLanguage);
         nqMessageBox.Show(UserMessages.RESTART_TUBESCAN);
      }

      /// <summary>
      /// Rebuilds the camera info list from empty on every call: the DLL version line, the camera
      /// count line, then details for the camera selected in this form.
      /// </summary>
      public void UpdateInfos()
      {
         lbxCameraInfo.Items.Clear();

         String DLLVersion = nqEye.GetDLLVersion();
         lbxCameraInfo.Items.Add(DLLVersion);

         int NumberOfCamerasFound = 0;
         // The count comes back through the out parameter and is printed as-is, so 0 is shown when
         // no camera is found.
         int getNumberOfCamerasResult = nqEye.GetNumberOfCameras(out NumberOfCamerasFound);
         string MyString = string.Format("Connected cameras: {0}", NumberOfCamerasFound);
         lbxCameraInfo.Items.Add(MyString);

         // camera info for currently selected camera
         int CameraIndex = selectedCameraIDMinus1;

         // When camera initialization failed, nothing about the selected camera is added, not even
         // the unavailable message.
         if (GD.Production.CameraInitializedOK)
         {
            int CameraID = CameraIndex + 1;
            if (GD.Vision != null)
            {
               // If Vision exists but this camera is not open, no detail lines are added.
               if (GD.Vision.IsOpen(CameraID))
               {
                  SENSORINFO SensorInfo = GD.Vision.GetSensorInfo(CameraID);
                  lbxCameraInfo.Items.Add("Sensor: " + SensorInfo.strSensorName);
                  CAMINFO CameraInfo = GD.Vision.GetCameraInfo(CameraID);
                  lbxCameraInfo.Items.Add("   SerNo: " + CameraInfo.SerNo);
                  lbxCameraInfo.Items.Add("   Date: " + CameraInfo.Date);
                  lbxCameraInfo.Items.Add("   Version: " + CameraInfo.Version);
               }
            }
            else
            {
               // This line is added only when initialization succeeded but GD.Vision is null.
               lbxCameraInfo.Items.Add("Sensor info not available!");
            }
         }
      }

      private void cmbxEdgeEnhancement_SelectedIndexChanged(object sender, EventArgs e)
      {
         // A sender that is not an nqComboBox leaves the setting unchanged.
         nqComboBox ComboBox = sender as nqComboBox;
         if (ComboBox == null)
         {
            return;
         }
         GD.Settings.SharpenVisualSettingKeyName = ComboBox.SelectedKey;
         // The lookup uses the upper-cased key, so the preset dictionary must be keyed in upper
         // case.
         GD.Settings.SharpenVisualSetting = GD.SharpenVisualSettings[GD.Settings.SharpenVisualSettingKeyName.ToUpper()];

         // The image layout is redone only when both Vision and the strobe window exist. Otherwise
         // only the stored preset changes.
         if (GD.Vision != null)
         {
            if (GD.StrobeWindow != null)
            {
               GD.StrobeWindow.LayoutImageComponents(false);
            }
         }
      }

      private void cbxGammaCorrection_CheckedChanged(object sender, EventArgs e)
      {
         // Checked selects a gamma of 160, unchecked selects 100.
         bool Gamma160 = (sender as CheckBox).Checked;
         int GammaValue = Gamma160 ? 160 : 100;

         // The chosen gamma goes to every expected stripe camera, not only the camera selected in
         // this form.
         uEyeSetGamma(GammaValue);
      }

      protected override void OnActivated(EventArgs e)
      {
         base.OnActivated(e);
         // mOnDesktop is set before ReloadData, so any code that ReloadData reaches already sees
         // the form as shown.
         mOnDesktop = true;
         this.ReloadData(false);
      }
      // Settings window system settings events


      private void tbxColorSaturationU_ValueChanged(object sender, object value)
      {
         // Both U and V are read again from GD.Settings rather than from value, so the U and V
         // boxes trigger the same update for every stripe camera.
         bool ResumeAfterEyeConfiguration = PauseSystem();
         uEyeSetColorSaturationForStripeCameras();
         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void tbxSoftwareTriggerMaxFPS_ValueChanged(object sender, object value)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         // The new maximum is stored even when the software trigger is off, and the trigger
         // checkbox handler uses it later.
         GD.Production.SoftwareTriggerMaxFPS = (int)value;
         if (GD.Production.SoftwareTriggerForStripeCamerasEnabled)
         {
            // The trigger delay in microseconds is 1,000,000 divided by the maximum FPS, using
            // integer division. For example, 25 FPS gives 40000 µs and 30 FPS gives 33333 µs.
            // SoftwareTriggerMaxFPS must be non-zero here.
            uEyeSetTriggerDelayForStripeCameras(1000000 / GD.Production.SoftwareTriggerMaxFPS);
         }
         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void tbxColorSaturationV_ValueChanged(object sender, object value)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         uEyeSetColorSaturationForStripeCameras();
         ResumeSystem(ResumeAfterEyeConfiguration);

      }

      /// <summary>
      /// This helper and the ones after it do nothing at all when GD.Vision is null. Callers still
      /// update GD settings, so stored values and camera state can differ until Vision exists.
      /// </summary>
      private void uEyeRequestPause()
      {
         if (GD.Vision != null)
         {
            GD.Vision.ChangeStateSync(uEyeThreadClass.State.Paused);
         }
      }

      private void uEyeRequestResume()
      {
         if (GD.Vision != null)
         {
            GD.Vision.ChangeStateSync(uEyeThreadClass.State.Active);
         }
      }

      /// <summary>
      /// The traversing camera has its own state call, separate from the stripe cameras that
      /// uEyeRequestPause and uEyeRequestResume address.
      /// </summary>
      private void uEyeRequestTraversingCameraPause()
      {
         if (GD.Vision != null)
         {
            GD.Vision.ChangeTraversingCameraStateSync(uEyeThreadClass.State.Paused);
         }
      }

      private void uEyeRequestTraversingCameraResume()
      {
         if (GD.Vision != null)
         {
            GD.Vision.ChangeTraversingCameraStateSync(uEyeThreadClass.State.Active);
         }
      }

      private void uEyeInitStripeAOI()
      {
         if (GD.Vision != null)
         {
            GD.Vision.InitStripeAOIs();
         }
      }

      private void uEyeSetPhysicalStripeHeight()
      {
         if (GD.Vision != null)
         {
            GD.Vision.SetPhysicalStripeHeight();
         }
      }

      private void uEyeSetGamma(int value)
      {
         if (GD.Vision != null)
         {
            // Stripe camera IDs run from 1 to NumberOfStripeCamerasExpected. With 3 cameras
            // expected, IDs 1, 2 and 3 get the value.
            for (int CameraIDMinus1 = 0; CameraIDMinus1 < GD.Production.NumberOfStripeCamerasExpected; CameraIDMinus1++)
            {
               GD.Vision.SetGamma(CameraIDMinus1 + 1, value);
            }
         }
      }

      private void uEyeFactoryDefaultConfiguration()
      {
         if (GD.Vision != null)
         {
            // Calls a static method of uEyeThreadClass, but only when a Vision instance exists.
            uEyeThreadClass.FactoryDefaultConfiguration();
         }
      }

      private void uEyeSetColorSaturationForStripeCameras()
      {
         if (GD.Vision != null)
         {
            // Every stripe camera gets the same U and V values from GD.Settings.
            for (int CameraIDMinus1 = 0; CameraIDMinus1 < GD.Production.NumberOfStripeCamerasExpected; CameraIDMinus1++)
            {
               GD.Vision.SetColorSaturation(CameraIDMinus1 + 1, GD.Settings.ColorSaturationU, GD.Settings.ColorSaturationV);
            }
         }
      }

      private void uEyeSetColorSaturationForTraversingCamera()
      {
         // The traversing camera takes its saturation from
         // SystemSettings.TraversingCameraConfiguration, not from the GD.Settings values used for
         // stripe cameras. It also needs TraversingCamera to be non-null.
         if (GD.Vision != null && GD.Vision.TraversingCamera != null)
         {
            GD.Vision.TraversingCamera.SetSaturation(GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationU, GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationV);
         }
      }

      private void uEyeSetTriggerDelayForStripeCameras(int us)
      {
         if (GD.Vision != null)
         {
            GD.Vision.SetTriggerDelayForStripeCameras(us);
         }
      }

      private void uEyeSetTriggerForStripeCameras()
      {
         if (GD.Vision != null)
         {
            GD.Vision.SetTriggerForStripeCameras();
         }
      }

      private void uEyeSetSoftwareTriggerForTraversingCameraEnabled()
      {
         if (GD.Vision != null)
         {
            GD.Vision.SetTriggerForTraversingCameras();
         }
      }

      private void uEyeSetLeftRightMirrorForStripeCameras()
      {
         if (GD.Vision != null)
         {
            GD.Vision.SetLeftRightMirrorForStripeCameras(GD.Settings.bLeftRightMirror);
         }
      }

      private void uEyeSetLeftRightMirrorForTraversingCamera()
      {
         // This helper checks TraversingCamera for null, while the up-down variant below checks
         // only Vision.
         if (GD.Vision != null && GD.Vision.TraversingCamera != null)
         {
            GD.Vision.SetLeftRightMirrorForTraversingCameras(GD.Settings.TraversingCameraLeftRightMirror);
         }
      }

      private void uEyeSetUpDownMirrorForStripeCameras()
      {
         if (GD.Vision != null)
         {
            GD.Vision.SetUpDownMirrorForStripeCameras(GD.Settings.bUpDownMirror);
         }
      }

      private void uEyeSetUpDownMirrorForTraversingCamera()
      {
         if (GD.Vision != null)
         {
            GD.Vision.SetUpDownMirrorForTraversingCameras(GD.Settings.TraversingCameraUpDownMirror);
         }
      }

      private void uEyeCalculateSkewCorr()
      {
         if (GD.Vision != null)
         {
            GD.Vision.CalculateSkewCorr();
         }
      }

      private void uEyeCalculateColorCorr()
      {
         if (GD.Vision != null)
         {
            GD.Vision.CalculateColorCorr();
         }
      }

      private void nqCheckBox_SoftwareTriggerForStripeCamerasEnabled_CheckedChanged(object sender, EventArgs e)
      {
         // Uses the same microsecond formula as the max-FPS handler, so enabling the trigger
         // applies the current maximum. Example: 50 FPS gives a delay of 20000 µs.
         SetSoftwareTriggerForStripeCameras(nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Checked, 1000000 / GD.Production.SoftwareTriggerMaxFPS);
      }

      /// <summary>
      /// The delay defaults to 0 and is applied only when enabling. Disabling only stores the flag
      /// and reconfigures the trigger.
      /// </summary>
      private void SetSoftwareTriggerForStripeCameras(bool enabled, int usDelayForSoftwareTrigger = 0)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         // The flag is stored before the trigger is reconfigured.
         GD.Production.SoftwareTriggerForStripeCamerasEnabled = enabled;
         uEyeSetTriggerForStripeCameras();

         if (enabled)
         {
            uEyeSetTriggerDelayForStripeCameras(usDelayForSoftwareTrigger);
         }

         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void ckbxEnableWhiteBalance_CheckedChanged(object sender, EventArgs e)
      {
         // Changes only the stored flag and discards the reference image. No camera call is made
         // and no pause is taken.
         GD.SystemProvider.RaiseDiscardReferenceImageEvent();
         GD.Settings.bWhiteBalance = ckbxEnableWhiteBalance.Checked;
      }

      private void ckbxEnableDeskewing_CheckedChanged(object sender, EventArgs e)
      {
         GD.Settings.bDeSkew = ckbxEnableDeskewing.Checked;
      }

      private void ckbxEnableLeftRightMirror_CheckedChanged(object sender, EventArgs e)
      {
         // The order is: re-init the stripe AOIs, set the mirror, recalculate color correction,
         // then notify the optional handler, all inside one pause.
         bool ResumeAfterEyeConfiguration = PauseSystem();
         GD.Settings.bLeftRightMirror = ckbxEnableLeftRightMirror.Checked;

         uEyeInitStripeAOI();
         uEyeSetLeftRightMirrorForStripeCameras();
         uEyeCalculateColorCorr();
         // The handler field may be null, in which case no one is notified.
         if (changeLeftRightMirrorModeHandler != null)
            changeLeftRightMirrorModeHandler();
         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void ckbxEnableUpDownMirror_CheckedChanged(object sender, EventArgs e)
      {
         // Same order as the left-right mirror handler, using the up-down setting and handler.
         bool ResumeAfterEyeConfiguration = PauseSystem();
         GD.Settings.bUpDownMirror = ckbxEnableUpDownMirror.Checked;

         uEyeInitStripeAOI();
         uEyeSetUpDownMirrorForStripeCameras();
         uEyeCalculateColorCorr();
         if (changeUpDownMirrorModeHandler != null)
            changeUpDownMirrorModeHandler();
         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void ckbxInvertEncoderDirection_CheckedChanged(object sender, EventArgs e)
      {
         GD.Settings.bInvertEncoderDirection = ckbxInvertEncoderDirection.Checked;
         // The new direction is also sent over I2C at once, with no pause around it.
         TubeBase.I2C.SelectEncoderDirection(GD.Settings.bInvertEncoderDirection);
      }

      private void ckbxRotateLiveImage_CheckedChanged(object sender, EventArgs e)
      {
         // Inspection is deactivated with argument false before the rotation flag changes and
         // listeners are told.
         GD.SystemProvider.RaiseDeactivateInspectionEvent(false);
         GD.Settings.bRotateLiveImage = ckbxRotateLiveImage.Checked;

         if (changeLiveRotationModeHandler != null)
            changeLiveRotationModeHandler();
      }

      private void ckbxHRCoupledFilter_CheckedChanged(object sender, EventArgs e)
      {

      }


      private void gbxPlacementControl_Paint(object sender, PaintEventArgs e)
      {
         // Fills the whole group box with its own back color on every paint.
         GroupBox GroupBox = (GroupBox)sender;
         e.Graphics.Clear(GroupBox.BackColor);
      }

      private void ckbxDefectSignalControl_CheckedChanged(object sender, EventArgs e)
      {
         GD.Settings.UseDefectSignalControl = ckbxDefectSignalControl.Checked;
      }

      private void ckbxRewinderControl_CheckedChanged(object sender, EventArgs e)
      {
         GD.Settings.UseRewinderControl = ckbxRewinderControl.Checked;
      }

      private void tabSettings_Selected(object sender, TabControlEventArgs e)
      {
         // Only the Selected action is handled. Other tab actions change no flags.
         if (e.Action == TabControlAction.Selected)
         {
            // Each tab flag is recomputed on every selection, so at most one of these flags is
            // true after the change.
            mDiagnosisTabSelected = (e.TabPage == tabDiagnosis);
            if (mDiagnosisTabSelected)
            {
               // show correct status information of leds
               SystemProvider_TraversingCamera_SyncLedsStateChanged();
               // Refreshes the diagnosis display from the current LED state and the stored
               // trigger-position difference. Without this, the display would only update when
               // these values next change.
               SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged(GD.TCProduction.TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm);
            }

            mFIDebugTabSelected = (e.TabPage == tabFIDebug);
            mDebugTabSelected = (e.TabPage == tabDebug);


            // Only a non-null, visible page is remembered. Otherwise selectedTabPage keeps its old
            // value.
            if ((e.TabPage != null) && e.TabPage.Visible)
            {
               // remember selected tab page
               selectedTabPage = e.TabPage;
            }
         }
      }

      // Settings window inspection settings events
      private void cmbxLRInspectionDefect_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Same preset pattern as edge enhancement: ignore foreign senders, store the key and look
         // up the preset by upper-cased key.
         nqComboBox ComboBox = sender as nqComboBox;
         if (ComboBox == null)
         {
            return;
         }
         GD.Settings.DefectInspectionSettingKeyName = ComboBox.SelectedKey;
         GD.Settings.DefectInspectionSetting = GD.LRDefectSettings[GD.Settings.DefectInspectionSettingKeyName.ToUpper()];

         // The settings object was replaced, so the boxes bound to it are refreshed to show the
         // new preset's values.
         tbxGridX.RefreshBinding();
         tbxGridY.RefreshBinding();
         tbxDefectsInRadius.RefreshBinding();
         tbxSearchRadius.RefreshBinding();
      }

      private void cmbxLRInspectionLight_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Low-resolution light preset: same lookup, then refresh the three tolerance boxes.
         nqComboBox ComboBox = sender as nqComboBox;
         if (ComboBox == null)
         {
            return;
         }
         GD.Settings.LightInspectionSettingKeyName = ComboBox.SelectedKey;
         GD.Settings.LightInspectionSetting = GD.LRLightSettings[GD.Settings.LightInspectionSettingKeyName.ToUpper()];

         tbxLightTolRed.RefreshBinding();
         tbxLightTolGreen.RefreshBinding();
         tbxLightTolBlue.RefreshBinding();
      }

      private void cmbxHRInspectionDefect_SelectedIndexChanged(object sender, EventArgs e)
      {
         // High-resolution defect preset: every box whose value comes from this preset is
         // refreshed after the object changes.
         nqComboBox ComboBox = sender as nqComboBox;
         if (ComboBox == null)
         {
            return;
         }
         GD.Settings.HRDefectInspectionSettingKeyName = ComboBox.SelectedKey;
         GD.Settings.HRDefectInspectionSetting = GD.HRDefectSettings[GD.Settings.HRDefectInspectionSettingKeyName.ToUpper()];

         tbxHRDefectMinWidth.RefreshBinding();
         tbxHRDefectMinHeight.RefreshBinding();
         textbox_HRDefectSplashLength.RefreshBinding();
         nqNumericTextBox_MinimumDensityInPercent.RefreshBinding();
         tbxHRSnowLoops.RefreshBinding();
         tbxHRSnowNeighbourhood.RefreshBinding();
         tbxHROpenLoops.RefreshBinding();
         tbxHROpenNeighbourhood.RefreshBinding();
         nqNumericTextBox_ReferenceImageErosion.RefreshBinding();
         nqNumericTextBox_LiveImageErosion.RefreshBinding();
         nqNumericTextBox_ReferenceImageDilation.RefreshBinding();
         nqNumericTextBox_LiveImageDilation.RefreshBinding();
      }

      private void cmbxHRInspectionLight_SelectedIndexChanged(object sender, EventArgs e)
      {
         // High-resolution light preset, same pattern as the low-resolution one.
         nqComboBox ComboBox = sender as nqComboBox;
         if (ComboBox == null)
         {
            return;
         }
         GD.Settings.HRLightInspectionSettingKeyName = ComboBox.SelectedKey;
         GD.Settings.HRLightInspectionSetting = GD.HRLightSettings[GD.Settings.HRLightInspectionSettingKeyName.ToUpper()];

         tbxHRLightTolRed.RefreshBinding();
         tbxHRLightTolGreen.RefreshBinding();
         tbxHRLightTolBlue.RefreshBinding();
      }

      private void cmbxLRInspectionColor_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Low-resolution color preset, same pattern.
         nqComboBox ComboBox = sender as nqComboBox;
         if (ComboBox == null)
         {
            return;
         }
         GD.Settings.ColorInspectionSettingKeyName = ComboBox.SelectedKey;
         GD.Settings.ColorInspectionSetting = GD.LRColorSettings[GD.Settings.ColorInspectionSettingKeyName.ToUpper()];

         tbxColorTolRed.RefreshBinding();
         tbxColorTolGreen.RefreshBinding();
         tbxColorTolBlue.RefreshBinding();
      }

      private void cmbxHRInspectionColor_SelectedIndexChanged(object sender, EventArgs e)
      {
         // High-resolution color preset, same pattern.
         nqComboBox ComboBox = sender as nqComboBox;
         if (ComboBox == null)
         {
            return;
         }
         GD.Settings.HRColorInspectionSettingKeyName = ComboBox.SelectedKey;
         GD.Settings.HRColorInspectionSetting = GD.HRColorSettings[GD.Settings.HRColorInspectionSettingKeyName.ToUpper()];

         tbxHRColorTolRed.RefreshBinding();
         tbxHRColorTolGreen.RefreshBinding();
         tbxHRColorTolBlue.RefreshBinding();
      }

      private void cmbxScanModeInspection_SelectedIndexChanged(object sender, EventArgs e)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         // Reads the key from cmbxScanModeInspection directly instead of from sender, so there is
         // no sender check here.
         GD.Settings.ScanModeInspectionSettingKeyName = cmbxScanModeInspection.SelectedKey;
         GD.Settings.ScanModeInspectionSetting = GD.ScanModeSettings[GD.Settings.ScanModeInspectionSettingKeyName.ToUpper()];

         // The physical stripe height is reapplied before the fields are filled, so the
         // GD.Production values shown below are read after this call.
         uEyeSetPhysicalStripeHeight();
         tbxPhysicalStripeHeight.Text = GD.Settings.ScanModeInspectionSetting.PhysicalStripeHeight_mm.ToString("0.000");
         tbxHeightCompensationFactor.Text = GD.Settings.ScanModeInspectionSetting.HeightCompensationFactor.ToString("0.0000");
         // The label shows camera stripe height in mm, corrected encoder stripe height in mm and
         // corrected pulses. The first two have three decimals, for example 1.25 is shown as
         // 1.250.
         label_CameraPhysicalStripeHeight_mm.Text = string.Format("({0:0.000} / {1:0.000} / {2})", GD.Production.CameraPhysicalStripeHeight_mm, GD.Production.EncoderStripeHeightCorrected_mm, GD.Production.EncoderStripeHeightCorrected_pulses);

         tbxStripeHeight.Text = GD.Production.CameraStripeHeight_lines.ToString();
         tbxGlobalStripeOffset.Text = GD.Settings.ScanModeInspectionSetting.GlobalStripeOffset.ToString();
         tbxEncoderOffset.Text = GD.Settings.ScanModeInspectionSetting.EncoderStripeCorrection.ToString();

         ResumeSystem(ResumeAfterEyeConfiguration);
      }


      private void tbxPhysicalStripeHeight_Click(object sender, EventArgs e)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         // A cancelled or empty entry skips the update but still resumes.
         double? PhysicalStripeHeight = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
         if (PhysicalStripeHeight != null)
         {
            GD.Settings.ScanModeInspectionSetting.PhysicalStripeHeight_mm = PhysicalStripeHeight.Value;
            // The new height is applied before the displayed fields are refreshed from
            // GD.Production.
            uEyeSetPhysicalStripeHeight();
            tbxPhysicalStripeHeight.Text = GD.Settings.ScanModeInspectionSetting.PhysicalStripeHeight_mm.ToString("0.000");
            label_CameraPhysicalStripeHeight_mm.Text = string.Format("({0:0.000} / {1:0.000} / {2})", GD.Production.CameraPhysicalStripeHeight_mm, GD.Production.EncoderStripeHeightCorrected_mm, GD.Production.EncoderStripeHeightCorrected_pulses);
            tbxStripeHeight.Text = GD.Production.CameraStripeHeight_lines.ToString();
         }
         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void tbxHeightCompensationFactor_Click(object sender, EventArgs e)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         double? Compensation = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
         if (Compensation != null)
         {
            GD.Settings.ScanModeInspectionSetting.HeightCompensationFactor = Compensation.Value;
            // Same order as the physical height: store, apply, then refresh the four display
            // fields.
            uEyeSetPhysicalStripeHeight();
            tbxHeightCompensationFactor.Text = GD.Settings.ScanModeInspectionSetting.HeightCompensationFactor.ToString("0.0000");
            label_CameraPhysicalStripeHeight_mm.Text = string.Format("({0:0.000} / {1:0.000} / {2})", GD.Production.CameraPhysicalStripeHeight_mm, GD.Production.EncoderStripeHeightCorrected_mm, GD.Production.EncoderStripeHeightCorrected_pulses);
            tbxStripeHeight.Text = GD.Production.CameraStripeHeight_lines.ToString();
         }
         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void tbxCameraResolution_Click(object sender, EventArgs e)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         double? resolution_mm = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
         if (resolution_mm != null)
         {
            // The exclusion regions are cleared only when a new resolution is entered.
            GD.Settings.ExclusionRegions = null;
            // The resolution is stored before the stripe AOIs are re-initialized, and the label is
            // refreshed after that.
            GD.Settings.CameraResolution_mm = resolution_mm.Value;
            uEyeInitStripeAOI();
            label_CameraPhysicalStripeHeight_mm.Text = string.Format("({0:0.000} / {1:0.000} / {2})", GD.Production.CameraPhysicalStripeHeight_mm, GD.Production.EncoderStripeHeightCorrected_mm, GD.Production.EncoderStripeHeightCorrected_pulses);
            tbxStripeHeight.Text = GD.Production.CameraStripeHeight_lines.ToString();
            tbxCameraResolution.Text = GD.Settings.CameraResolution_mm.ToString("0.0000");
         }
         ResumeSystem(ResumeAfterEyeConfiguration);
      }


      private void tbxStripeOffset_Click(object sender, EventArgs e)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         int? stripeOffset = nqNumKeyboard.GetIntFromNumericalKeyboard();
         if (stripeOffset != null)
         {
            // Writes only the offset of the camera selected in this form, then re-inits the AOIs
            // for the new offset.
            GD.Settings.StripeOffsets[selectedCameraIDMinus1] = stripeOffset.Value;
            uEyeInitStripeAOI();
            UpdateCameraIDDependedValues();
         }

         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void tbxGlobalStripeOffset_Click(object sender, EventArgs e)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         int? stripeOffset = nqNumKeyboard.GetIntFromNumericalKeyboard();
         if (stripeOffset != null)
         {
            // The global offset lives in the current scan mode preset, so changing the scan mode
            // shows a different value.
            GD.Settings.ScanModeInspectionSetting.GlobalStripeOffset = stripeOffset.Value;
            uEyeInitStripeAOI();
            tbxGlobalStripeOffset.Text = GD.Settings.ScanModeInspectionSetting.GlobalStripeOffset.ToString();
         }

         ResumeSystem(ResumeAfterEyeConfiguration);
      }

      private void tbxEncoderOffset_Click(object sender, EventArgs e)
      {
         bool ResumeAfterEyeConfiguration = PauseSystem();
         int? EncoderStripeCorrection = nqNumKeyboard.GetIntFromNumericalKeyboard();
         if (EncoderStripeCorrection != null)
         {
            // No camera call follows. Only the stored correction and its text box change.
            GD.Settings.ScanModeInspectionSetting.EncoderStripeCorrection = EncoderStripeCorrection.Value;
            tbxEncoderOffset.Text = GD.Settings.ScanModeInspectionSetting.EncoderStripeCorrection.ToString();
         }

         ResumeSystem(ResumeAfterEyeConfiguration);

         // These fields are refreshed after ResumeSystem and even when the entry was cancelled.
         tbxPhysicalStripeHeight.Text = GD.Settings.ScanModeInspectionSetting.PhysicalStripeHeight_mm.ToString("0.000");
         tbxHeightCompensationFactor.Text = GD.Settings.ScanModeInspectionSetting.HeightCompensationFactor.ToString("0.0000");
         label_CameraPhysicalStripeHeight_mm.Text = string.Format("({0:0.000} / {1:0.000} / {2})", GD.Production.CameraPhysicalStripeHeight_mm, GD.Production.EncoderStripeHeightCorrected_mm, GD.Production.EncoderStripeHeightCorrected_pulses);
         tbxStripeHeight.Text = GD.Production.CameraStripeHeight_lines.ToString();
      }


      private void comboBox_CameraID_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Switching the camera only refreshes the displayed per-camera values. No camera setting
         // is changed.
         UpdateCameraIDDependedValues();
      }

      private void comboBox_CameraSerialNo_SelectedIndexChanged(object sender, EventArgs e)
      {
         int selectedSerialNumberIndex = comboBox_CameraSerialNo.SelectedIndex;
         int cameraIDMinus1 = selectedCameraIDMinus1;
         // Equal indices mean the serial already belongs to this camera. The same check ends the
         // change event raised when the refresh below sets SelectedIndex back to the current
         // camera.
         if (cameraIDMinus1 != selectedSerialNumberIndex)
         {
            bool ResumeAfterEyeConfiguration = PauseSystem();
            // Swaps the two list entries. For example, with camera 2 (index 1) selecting the
            // serial at index 3, camera 2 takes that serial and camera 4 takes the old one.
            GD.Settings.CameraSerialNumberOfCameraIDMinus1.SwapElements(selectedSerialNumberIndex, cameraIDMinus1);
            GD.Settings.RaiseCameraIDsSwappedEvent(selectedSerialNumberIndex, cameraIDMinus1);
            ResumeSystem(ResumeAfterEyeConfiguration);

            Refresh_comboBox_CameraSerialNo_Items();
            UpdateCameraIDDependedValues();
         }
      }

      private void Refresh_comboBox_CameraSerialNo_Items()
      {
         comboBox_CameraSerialNo.Items.Clear();
         // Only the first NumberOfStripeCamerasExpected serials are listed, in camera-index order.
         comboBox_CameraSerialNo.Items.AddRange(GD.Settings.CameraSerialNumberOfCameraIDMinus1.Take(GD.Production.NumberOfStripeCamerasExpected).ToArray());
         // The selection is set only when the current camera index lies within the list. Otherwise
         // the list stays with no selection.
         if (selectedCameraIDMinus1 < comboBox_CameraSerialNo.Items.Count)
         {
            comboBox_CameraSerialNo.SelectedIndex = selectedCameraIDMinus1;
         }
         if (GD.Settings.TraversingCameraExpected)
         {
            this.Refresh_comboBox_TraversingCameraCameraSerialNo_Items();
         }
      }

      private void Refresh_comboBox_TraversingCameraCameraSerialNo_Items()
      {
         comboBox_TraversingCameraCameraSerialNo.Items.Clear();
         // The traversing camera's own serial is added first, so index 0 is its current serial and
         // the stripe camera serials follow.
         comboBox_TraversingCameraCameraSerialNo.Items.Add(GD.Settings.CameraSerialNumberOfTraversingCamera);
         comboBox_TraversingCameraCameraSerialNo.Items.AddRange(GD.Settings.CameraSerialNumberOfCameraIDMinus1.Take(GD.Production.NumberOfStripeCamerasExpected).ToArray());
         comboBox_TraversingCameraCameraSerialNo.SelectedIndex = 0;
      }

      private void UpdatePaddingValues(int cameraIDMinus1, int newLeftPadding, int newStripeWidthNumberOfUsedPixels)
      {
         GD.SystemProvider.RaiseDiscardReferenceImageEvent();
         // Changing the padding discards the reference image and clears all exclusion regions.
         GD.Settings.ExclusionRegions = null;

         GD.Settings.LeftPaddings[cameraIDMinus1] = newLeftPadding;
         // Writing an array element raises no notification by itself, so each write is followed by
         // its own change event.
         GD.Settings.RaiseLeftPaddingsChangedEvent();

         GD.Settings.StripeWidthNumberOfUsedPixelsArray[cameraIDMinus1] = newStripeWidthNumberOfUsedPixels;
         GD.Settings.RaiseStripeWidthNumberOfUsedPixelsArrayChangedEvent();

         UpdateCameraIDDependedValues();
      }

      private void UpdatePaddingValuesLeftRight(int cameraIDMinus1, int newLeftPadding, int newRightPadding)
      {
         // The used width is the per-camera stripe width minus both paddings. For example, 1280 -
         // 40 - 60 gives 1180 pixels.
         int newStripeWidthNumberOfUsedPixels = GD.Production.StripeWidthPerCamera - newLeftPadding - newRightPadding;
         UpdatePaddingValues(cameraIDMinus1, newLeftPadding, newStripeWidthNumberOfUsedPixels);
      }
   }
}
