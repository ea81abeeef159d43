/*
 * Event handlers for a settings form: camera stripe values, inspection mode, defect colour, report
 * details, processing options and the traversing camera with its stepper motor and sync LEDs. Most
 * handlers follow one pattern: read a value from a checkbox, combo box or on-screen keyboard,
 * write it into the shared settings objects under GD, then refresh dependent text boxes. Handlers
 * that change traversing camera hardware settings wrap the change between PauseTraversingCamera
 * and ResumeTraversingCamera. The sync LED picture box and its two search buttons share one
 * mouseDown flag and one last X position, and the drag handlers turn mouse movement into scroll
 * offsets or millimetre changes.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

using AuxiliaryFunctions;
using TubeBase;
using TubeWpfControls;

using Color = System.Windows.Media.Color;
using SysMath = System.Math;

#endregion

namespace TubeControls { // This file contains the "UpdateCameraIDDependedValues", the event handlers for checkboxes, numerical textboxes, and combo boxes.

	public partial class nqSettingsWindow : Form {
		/// <summary>
		/// Fills the per-camera text boxes from the settings arrays, using the camera combo box
		/// index as the array index (camera ID minus 1). With no selection (index -1) every box is
		/// blanked and gain boost is unchecked, so no array is read with a negative index.
		/// </summary>
		private void UpdateCameraIDDependedValues() {

			selectedCameraIDMinus1 = comboBox_CameraID.SelectedIndex;

			// Keeps the serial number combo box on the same camera as the ID combo box.
			comboBox_CameraSerialNo.SelectedIndex = selectedCameraIDMinus1;

			tbxStripeOffset.Text     = selectedCameraIDMinus1 == -1 ? "" : GD.Settings.StripeOffsets[selectedCameraIDMinus1].ToString();
			tbxLeftPadding.Text      = selectedCameraIDMinus1 == -1 ? "" : GD.Settings.LeftPaddings[selectedCameraIDMinus1].ToString();
			tbxWidth.Text            = (GD.Settings.StripeWidthNumberOfUsedPixelsArray == null) || (selectedCameraIDMinus1 == -1) ? "" : GD.Settings.StripeWidthNumberOfUsedPixelsArray[selectedCameraIDMinus1].ToString();
			// The right padding is derived, not stored: what remains of the stripe width after the
			// left padding and the used width. For example, 2048 - 100 - 1800 = 148.
			tbxRightPadding.Text     = (GD.Settings.StripeWidthNumberOfUsedPixelsArray == null) || (selectedCameraIDMinus1 == -1) ? "" : (GD.Production.StripeWidthPerCamera - GD.Settings.LeftPaddings[selectedCameraIDMinus1] - GD.Settings.StripeWidthNumberOfUsedPixelsArray[selectedCameraIDMinus1]).ToString();
			textBox_MasterGain.Text  = selectedCameraIDMinus1 == -1 ? "" : GD.SystemSettings.CameraMasterGains[selectedCameraIDMinus1].ToString();

			nqCheckBox_GainBoost.Checked = (selectedCameraIDMinus1 != -1) && GD.SystemSettings.CameraGainBoosts[selectedCameraIDMinus1];

			// Called last, so UpdateInfos sees the new selected index and the new text box values.
			UpdateInfos();
		}

		void nqCheckBox_RegistrationFineTuning_CheckedChanged(object sender, EventArgs e) {
			GD.Settings.EnableRegistrationFineTuning = nqCheckBox_RegistrationFineTuning.Checked;
		}

		/// <summary>
		/// The three RGB boxes can only be edited while the custom defect colour is active. The
		/// colour setting is rebuilt right away, so turning the checkbox off clears it at once.
		/// </summary>
		void checkbox_DefectColor_CheckedChanged(object sender, EventArgs e) {

			nqNumericTextBox_DefectColorRed.Enabled		= checkbox_DefectColor.Checked;
			nqNumericTextBox_DefectColorGreen.Enabled	= checkbox_DefectColor.Checked;
			nqNumericTextBox_DefectColorBlue.Enabled	= checkbox_DefectColor.Checked;
			Set_GD_Settings_Color_LRDefectWindowDefectImageMonoColor();
		}

		/// <summary>
		/// A null from the numeric keyboard leaves the box and setting unchanged. Otherwise the
		/// value goes through LimitValue with bounds 0 and 255 before the byte cast, and the colour
		/// is rebuilt from all three boxes.
		/// </summary>
		void nqNumericTextBox_DefectColorRed_Click(object sender, object value) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				Byte inputByte = (Byte)AuxiliaryFunctions.Math.LimitValue(inputInt.Value, 0, 255);
				nqNumericTextBox_DefectColorRed.Text = inputByte.ToString();
				Set_GD_Settings_Color_LRDefectWindowDefectImageMonoColor();
			}
		}

		/// <summary>
		/// Same steps as the red handler, for the green component.
		/// </summary>
		void nqNumericTextBox_DefectColorGreen_Click(object sender, object value) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				Byte inputByte = (Byte)AuxiliaryFunctions.Math.LimitValue(inputInt.Value, 0, 255);
				nqNumericTextBox_DefectColorGreen.Text = inputByte.ToString();
				Set_GD_Settings_Color_LRDefectWindowDefectImageMonoColor();
			}
		}

		/// <summary>
		/// Same steps as the red handler, for the blue component.
		/// </summary>
		void nqNumericTextBox_DefectColorBlue_Click(object sender, object value) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				Byte inputByte = (Byte)AuxiliaryFunctions.Math.LimitValue(inputInt.Value, 0, 255);
				nqNumericTextBox_DefectColorBlue.Text = inputByte.ToString();
				Set_GD_Settings_Color_LRDefectWindowDefectImageMonoColor();
			}
		}

		/// <summary>
		/// Reads the three boxes back with byte.Parse and builds a fully opaque colour (alpha 255).
		/// A null setting stands for "no custom defect colour", which is stored whenever the
		/// checkbox is off.
		/// </summary>
		void Set_GD_Settings_Color_LRDefectWindowDefectImageMonoColor() {
			if (checkbox_DefectColor.Checked) {
				GD.Settings.Color_LRDefectWindowDefectImageMonoColor =
					Color.FromArgb(255,
								   byte.Parse(nqNumericTextBox_DefectColorRed.Text),
								   byte.Parse(nqNumericTextBox_DefectColorGreen.Text),
								   byte.Parse(nqNumericTextBox_DefectColorBlue.Text));
			} else {
				GD.Settings.Color_LRDefectWindowDefectImageMonoColor = null;
			}
		}

		/// <summary>
		/// Coarse and fine inspection exclude each other. Checking this box unchecks the fine box,
		/// whose own handler then also runs. The reference image is discarded before the flags
		/// change. The tab pages are rebuilt and the change event is raised only after the setting
		/// is written, so listeners see the new mode.
		/// </summary>
		void nqCheckBox_CoarseInspection_CheckedChanged(object sender, EventArgs e) {

			// Discard the reference image.

			GD.SystemProvider.RaiseDiscardReferenceImageEvent();

			// Disable "Fine Inspection".

			if (nqCheckBox_CoarseInspection.Checked) {
				// Unchecking here triggers the fine inspection handler, which writes
				// UseFineInspection = false and raises its own events.
				nqCheckBox_FineInspection.Checked = false;
			}

			GD.Settings.UseCoarseInspection = nqCheckBox_CoarseInspection.Checked;

			ShowTabPages();

			GD.SystemProvider.RaiseInspectionMethodChangedEvent();
		}

		/// <summary>
		/// Mirror of the coarse inspection handler: checking fine inspection clears coarse
		/// inspection, and the same discard, update, tab and event steps follow.
		/// </summary>
		void nqCheckBox_FineInspection_CheckedChanged(object sender, EventArgs e) {

			// Discard the reference image.

			GD.SystemProvider.RaiseDiscardReferenceImageEvent();

			// Disable "Coarse Inspection".

			if (nqCheckBox_FineInspection.Checked) {
				nqCheckBox_CoarseInspection.Checked = false;
			}

			GD.Settings.UseFineInspection = nqCheckBox_FineInspection.Checked;

			ShowTabPages();

			GD.SystemProvider.RaiseInspectionMethodChangedEvent();
		}

		/// <summary>
		/// The coarse and fine edge tolerant checkboxes show one shared setting. Each handler
		/// copies its state to GD.Settings.EdgeTolerantMode and then sets the partner checkbox to
		/// match. The partner's handler then writes the same value back, so the pair settles on one
		/// value.
		/// </summary>
		void nqCheckBox_CoarseInspectionEdgeTolerantMode_CheckedChanged(object sender, EventArgs e) {


			// Deactivation of inspection prevents a pipeline hazard in CudaAlgorithms.cu that may occur due to
			// the needed change of the array dimzBufferEdgeDeadArea.
			GD.SystemProvider.RaiseDeactivateInspectionEvent(false);
			// As there is no synchronization of the reprogrammng thread with the inspection thread and
			// the above deactivation takes place asynchronously it is reasonable to wait a little bit before
			// proceeding, just to ensure that inspection is no more running nowhen CudaAlgorithms.cu reprograms
			// the GPU.
			Thread.Sleep(250);

			// Written only after the pause above, so the inspection change caused by this flag
			// does not overlap a running inspection.
			GD.Settings.EdgeTolerantMode = nqCheckBox_CoarseInspectionEdgeTolerantMode.Checked;

			// Sets the partner checkbox. If it already holds this value, no further write happens.
			nqCheckBox_FineInspectionEdgeTolerantMode.Checked = GD.Settings.EdgeTolerantMode;
		}

		/// <summary>
		/// Same as the coarse edge tolerant handler, with the two checkboxes swapped.
		/// </summary>
		void nqCheckBox_FineInspectionEdgeTolerantMode_CheckedChanged(object sender, EventArgs e) {

			// Deactivation of inspection prevents a pipeline hazard in CudaAlgorithms.cu that may occur due to
			// the needed change of the array dimzBufferEdgeDeadArea.
			GD.SystemProvider.RaiseDeactivateInspectionEvent(false);
			// As there is no synchronization of the reprogrammng thread with the inspection thread and
			// the above deactivation takes place asynchronously it is reasonable to wait a little bit before
			// proceeding, just to ensure that inspection is no more running when CudaAlgorithms.cu reprograms
			// the GPU.
			Thread.Sleep(250);

			GD.Settings.EdgeTolerantMode = nqCheckBox_FineInspectionEdgeTolerantMode.Checked;

			nqCheckBox_CoarseInspectionEdgeTolerantMode.Checked = GD.Settings.EdgeTolerantMode;
		}

		/// <summary>
		/// The text keyboard opens with the current value as its starting text. A null result means
		/// nothing was entered, and both the setting and the box are left as they are.
		/// </summary>
		void textBox_CompanyName_Click(object sender, EventArgs e) {
			string inputString = nqTextKeyboard.GetStringFromTextKeyboard(GD.SystemSettings.CompanyName);
			if (inputString != null) {
				GD.SystemSettings.CompanyName = inputString;
				textBox_CompanyName.Text = inputString;
			}
		}

		/// <summary>
		/// Same keyboard pattern as the company name, for the first address line.
		/// </summary>
		void textBox_AddressLine1_Click(object sender, EventArgs e) {
			string inputString = nqTextKeyboard.GetStringFromTextKeyboard(GD.SystemSettings.AddressLine1);
			if (inputString != null) {
				GD.SystemSettings.AddressLine1 = inputString;
				textBox_AddressLine1.Text = inputString;
			}
		}

		/// <summary>
		/// Same keyboard pattern, for the second address line.
		/// </summary>
		void textBox_AddressLine2_Click(object sender, EventArgs e) {
			string inputString = nqTextKeyboard.GetStringFromTextKeyboard(GD.SystemSettings.AddressLine2);
			if (inputString != null) {
				GD.SystemSettings.AddressLine2 = inputString;
				textBox_AddressLine2.Text = inputString;
			}
		}

		/// <summary>
		/// Same keyboard pattern, for the third address line.
		/// </summary>
		void textBox_AddressLine3_Click(object sender, EventArgs e) {
			string inputString = nqTextKeyboard.GetStringFromTextKeyboard(GD.SystemSettings.AddressLine3);
			if (inputString != null) {
				GD.SystemSettings.AddressLine3 = inputString;
				textBox_AddressLine3.Text = inputString;
			}
		}

		/// <summary>
		/// The chosen image is copied into the configuration directory under one fixed file name,
		/// replacing any earlier logo. ReloadCompanyLogo then loads it from there. The file is
		/// checked for existence again after the dialog, so a missing file leads to no copy and no
		/// reload.
		/// </summary>
		void nqTextButton_CompanyLogoFilePathBrowse_Click(object sender, EventArgs e) {
			if (openFileDialog_ReportCompanyLogo.ShowDialog() == DialogResult.OK) {
				string openFileName = openFileDialog_ReportCompanyLogo.FileName;
				if (File.Exists(openFileName)) {
					var destFileName = Path.Combine(nqDirectory.pathRenlatixConfig, nqFile.CompanyLogoFileName);
					File.Copy(openFileName, destFileName, true);
					ReloadCompanyLogo();
				}
			}
		}

		/// <summary>
		/// Same keyboard pattern as the company name, for the machine number.
		/// </summary>
		void textBox_MachineNumber_Click(object sender, EventArgs e) {
			string inputString = nqTextKeyboard.GetStringFromTextKeyboard(GD.SystemSettings.MachineNumber);
			if (inputString != null) {
				GD.SystemSettings.MachineNumber = inputString;
				textBox_MachineNumber.Text = inputString;
			}
		}

		/// <summary>
		/// The checkbox drives three things together: the settings flag, whether the alarm options
		/// panel can be used, and the coloured or grey icon.
		/// </summary>
		void nqCheckBox_UseDefectSignalForAlarm_CheckedChanged(object sender, EventArgs e) {
			if (nqCheckBox_UseDefectSignalForAlarm.Checked) {
				GD.Settings.UseDefectSignalForAlarm = true;
				panel_UseDefectSignalForAlarm.Enabled = true;
				pictureBox__UseDefectSignalForAlarm.Image = Properties.Resources.Denunciator;
			}
			else {
				GD.Settings.UseDefectSignalForAlarm = false;
				panel_UseDefectSignalForAlarm.Enabled = false;
				pictureBox__UseDefectSignalForAlarm.Image = Properties.Resources.DenunciatorGray;
			}
		}

		/// <summary>
		/// The combo box items are parsed as integers, so every item text must be a plain number.
		/// The change event is raised only when at least one handler is attached.
		/// </summary>
		void cbxNumberOfFeeds_SelectedIndexChanged(object sender, EventArgs e) {
			GD.Settings.NumberOfParallelFeedsInAlgorithms = int.Parse(cbxNumberOfFeeds.Text);
            if (NumberOfParallelFeedsInAlgorithmsChanged != null) {
                NumberOfParallelFeedsInAlgorithmsChanged();
            }
		}

        /// <summary>
        /// Sets the flag directly on the shared tsProcessor instance, so it takes effect without a
        /// restart.
        /// </summary>
        void nqCheckBox_UseAvx2_CheckedChanged(object sender, EventArgs e) {
            tsProcessor.Instance.useAVX2 = nqCheckBox_UseAvx2.Checked;
        }

		/// <summary>
		/// Item 0 is not a stripe camera and is ignored. Item n stands for entry n - 1 of
		/// CameraSerialNumberOfCameraIDMinus1. Choosing it swaps that entry's serial number with
		/// the traversing camera's serial number. For example, index 3 swaps with entry 2. The
		/// combo boxes are refilled and a restart message is shown.
		/// </summary>
		void comboBox_TraversingCameraCameraSerialNo_SelectedIndexChanged(object sender, EventArgs e) {

			int selectedIndex = comboBox_TraversingCameraCameraSerialNo.SelectedIndex;
			if (selectedIndex > 0) {
				// Swap the serial numbers.
				var oldCameraSerialNumberOfTraversingCamera = GD.Settings.CameraSerialNumberOfTraversingCamera;
				GD.Settings.CameraSerialNumberOfTraversingCamera = GD.Settings.CameraSerialNumberOfCameraIDMinus1[selectedIndex - 1];
				GD.Settings.CameraSerialNumberOfCameraIDMinus1[selectedIndex - 1] = oldCameraSerialNumberOfTraversingCamera;

				// Refresh the comboBoxes.
				Refresh_comboBox_CameraSerialNo_Items();

				// Tell the user to restart the software:
				nqMessageBox.Show(UserMessages.RESTART_TUBESCAN, nqMessageBox.nqMessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// The return value of PauseTraversingCamera is passed to ResumeTraversingCamera. That way
		/// capture resumes only if this handler was the one that paused it. The GD flag must be set
		/// before the camera setter is called, because the setter is called without arguments.
		/// </summary>
		void nqCheckBox_SoftwareTriggerForTraversingCameraEnabled_CheckedChanged(object sender, EventArgs e) {
			// This is necessary, because if we were asked to take an image with the traversing camera
			// (GD.TCProduction.TakeTraversingCameraImage is true) when this checkbox is "unchecked"
			// and Cameras are being acquired (GD.SystemProvider.AcquiringCameras), we do not wish
			// to take this snap, asthe trigger mode of the camera might well be "software trigger"!
			var wasTraversingCameraPaused = PauseTraversingCamera();

			// Update the GD variable
			GD.TCProduction.SoftwareTriggerForTraversingCameraEnabled = nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Checked;
			uEyeSetSoftwareTriggerForTraversingCameraEnabled();

			ResumeTraversingCamera(wasTraversingCameraPaused);
		}

		/// <summary>
		/// Same pause, update, apply and resume order as the software trigger handler, for the
		/// left-right mirror.
		/// </summary>
		void nqCheckBox_TraversingCameraLeftRightMirror_CheckedChanged(object sender, EventArgs e) {
			// This is necessary, because if we were asked to take an image with the traversing camera
			// (GD.TCProduction.TakeTraversingCameraImage is true) when this checkbox is "unchecked"
			// and Cameras are being acquired (GD.SystemProvider.AcquiringCameras), we do not wish
			// to take this snap, asthe trigger mode of the camera might well be "software trigger"!
			var wasTraversingCameraPaused = PauseTraversingCamera();

			// Update the GD variable
			GD.Settings.TraversingCameraLeftRightMirror = nqCheckBox_TraversingCameraLeftRightMirror.Checked;
			uEyeSetLeftRightMirrorForTraversingCamera();

			ResumeTraversingCamera(wasTraversingCameraPaused);
		}

		/// <summary>
		/// Same pause, update, apply and resume order, for the up-down mirror.
		/// </summary>
		void nqCheckBox_TraversingCameraUpDownMirror_CheckedChanged(object sender, EventArgs e) {
			// This is necessary, because if we were asked to take an image with the traversing camera
			// (GD.TCProduction.TakeTraversingCameraImage is true) when this checkbox is "unchecked"
			// and Cameras are being acquired (GD.SystemProvider.AcquiringCameras), we do not wish
			// to take this snap, asthe trigger mode of the camera might well be "software trigger"!
			var wasTraversingCameraPaused = PauseTraversingCamera();

			// Update the GD variable
			GD.Settings.TraversingCameraUpDownMirror = nqCheckBox_TraversingCameraUpDownMirror.Checked;
			uEyeSetUpDownMirrorForTraversingCamera();

			ResumeTraversingCamera(wasTraversingCameraPaused);
		}

		/// <summary>
		/// Only the configuration flag is set here. The camera itself is not reprogrammed, so no
		/// pause is needed.
		/// </summary>
		void nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations_CheckedChanged(object sender, EventArgs e) {
			GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OppositeXOrientations = nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Checked;
		}

		void nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations_CheckedChanged(object sender, EventArgs e) {
			GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OppositeYOrientations = nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Checked;
		}

		/// <summary>
		/// The box shows the value read back from the configuration, not the raw input. The
		/// saturation setter is called after the value is stored, with the camera paused in
		/// between.
		/// </summary>
		void textBox_TraversingCameraColorSaturationU_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				// This is necessary, because if we were asked to take an image with the traversing camera
				// (GD.TCProduction.TakeTraversingCameraImage is true) when this textbox f is "changed"
				// and Cameras are being acquired (GD.SystemProvider.AcquiringCameras), we do not wish
				// to take this snap, asthe trigger mode of the camera might well be "software trigger"!
				var wasTraversingCameraPaused = PauseTraversingCamera();

				GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationU = inputInt.Value;
				textBox_TraversingCameraColorSaturationU.Text = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationU.ToString();
				uEyeSetColorSaturationForTraversingCamera();

				ResumeTraversingCamera(wasTraversingCameraPaused);
			}
		}

		/// <summary>
		/// Same steps as the U saturation handler, for the V component. Both feed the same camera
		/// setter.
		/// </summary>
		void textBox_TraversingCameraColorSaturationV_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				// This is necessary, because if we were asked to take an image with the traversing camera
				// (GD.TCProduction.TakeTraversingCameraImage is true) when this textbox f is "changed"
				// and Cameras are being acquired (GD.SystemProvider.AcquiringCameras), we do not wish
				// to take this snap, asthe trigger mode of the camera might well be "software trigger"!
				var wasTraversingCameraPaused = PauseTraversingCamera();

				GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationV = inputInt.Value;
				textBox_TraversingCameraColorSaturationV.Text = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.ColorSaturationV.ToString();
				uEyeSetColorSaturationForTraversingCamera();

				ResumeTraversingCamera(wasTraversingCameraPaused);
			}
		}

		/// <summary>
		/// Resolution in millimetres per pixel is the stored quantity. The refresh afterwards
		/// updates the resolution box and both field of view boxes derived from it.
		/// </summary>
		void textBox_TraversingCameraCameraResolution_mm_Click(object sender, EventArgs e) {
			double? inputDouble = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
			if (inputDouble.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Resolution_mm = inputDouble.Value;
				UpdateTraversingCameraCameraResolutionAndFieldOfView();
			}
		}

		/// <summary>
		/// A field of view width entry is turned into a resolution by dividing it by the image
		/// width in pixels. For example, 64 mm over 1280 px gives 0.05 mm per pixel. The height
		/// field of view then follows from that resolution.
		/// </summary>
		void textBox_TraversingCameraFieldOfViewWidth_mm_Click(object sender, EventArgs e) {
			double? inputDouble = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
			if (inputDouble.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Resolution_mm = inputDouble.Value / GD.TCProduction.TraversingCameraImageWidth;
				UpdateTraversingCameraCameraResolutionAndFieldOfView();
			}
		}

		/// <summary>
		/// Same as the width case, but divides by the image height in pixels.
		/// </summary>
		void textBox_TraversingCameraFieldOfViewHeight_mm_Click(object sender, EventArgs e) {
			double? inputDouble = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
			if (inputDouble.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Resolution_mm = inputDouble.Value / GD.TCProduction.TraversingCameraImageHeight;
				UpdateTraversingCameraCameraResolutionAndFieldOfView();
			}
		}

		/// <summary>
		/// Stores the maximum frame rate of the view window and shows the stored value back.
		/// </summary>
		void textBox_TraversingCameraWindowWPFMaxFps_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.MaxFps = inputInt.Value;
				textBox_TraversingCameraWindowWPFMaxFps.Text = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.MaxFps.ToString();
			}
		}

		/// <summary>
		/// The traverse resolution is kept in two places, the configuration and the live stepper
		/// motor object. Both are set before the traverse length is refreshed, since that length is
		/// read from the configuration.
		/// </summary>
		void textBox_TraversingCameraTraverseResolution_mm_Click(object sender, EventArgs e) {
			double? inputDouble = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
			if (inputDouble.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.TraverseResolution_mm = inputDouble.Value;
				GD.Vision.TraversingCameraStepperMotor.ResolutionInMM = GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.TraverseResolution_mm;
                textBox_TraversingCameraTraverseResolution_mm.Text = GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.TraverseResolution_mm.ToString("0.0000");
				UpdateTraversingCameraLengthOfTraverse_mm();
			}
		}

		/// <summary>
		/// Calibration must finish before FullDistanceInSteps is read. The step count becomes
		/// MaxPositionX, and the length in millimetres is shown again.
		/// </summary>
		void nqTextButton_TraversingCameraCalibrate_Click(object sender, EventArgs e) {
			GD.Vision.TraversingCameraStepperMotor.Calibrate();
			GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.MaxPositionX = GD.Vision.TraversingCameraStepperMotor.FullDistanceInSteps;
			textBox_TraversingCameraMaxPositionX.Text = GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.MaxPositionX.ToString();
			UpdateTraversingCameraLengthOfTraverse_mm();
		}

		/// <summary>
		/// Shows the resolution with four decimals and the field of view with three. All three
		/// boxes are refreshed together because each is derived from the same stored resolution.
		/// </summary>
		void UpdateTraversingCameraCameraResolutionAndFieldOfView() {
            textBox_TraversingCameraCameraResolution_mm.Text = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Resolution_mm.ToString("0.0000");
			textBox_TraversingCameraFieldOfViewWidth_mm.Text = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.FieldOfViewWidth_mm.ToString("0.000");
			textBox_TraversingCameraFieldOfViewHeight_mm.Text = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.FieldOfViewHeight_mm.ToString("0.000");
		}

		/// <summary>
		/// Shows the traverse length with at most one decimal place.
		/// </summary>
		void UpdateTraversingCameraLengthOfTraverse_mm() {
			textBox_TraversingCameraLengthOfTraverse_mm.Text = GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.LengthOfTraverse_mm.ToString("0.#");
		}

		void nqCheckBox_TraversingCameraSyncLedsCalibrationMode_CheckedChanged(object sender, EventArgs e) {
			SetTraversingCameraSyncLedsCalibrationMode(nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Checked);
		}

		/// <summary>
		/// Switching to manual positions sets the form flag, applies it, resets all four LED Y
		/// values to 0 and limits the next calibration to thresholds. The components are
		/// reconfigured in both cases, so the controls always match the flag.
		/// </summary>
		void nqCheckBox_TraversingCameraSyncLedsSetPositionsManually_CheckedChanged(object sender, EventArgs e) {
			if (nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Checked) {
				setTraversingCameraSyncLedsPositionsManually = true;
				SetTraversingCameraSyncLedsPositionsManually();
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.Y = 0;
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.Y = 0;
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.Y = 0;
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.Y = 0;
				// Only the thresholds need to be refreshed. The search start and end positions need not be refreshed.
				GD.TCProduction.TraversingCameraSyncLedsRefreshThresholdsOnly = true;
			}
			else {
				setTraversingCameraSyncLedsPositionsManually = false;
			}
			TraversingCameraSyncLedsConfigureComponents();
		}

		void nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly_CheckedChanged(object sender, EventArgs e) {
			GD.TCProduction.TraversingCameraSyncLedsRefreshThresholdsOnly = nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Checked;
		}

		/// <summary>
		/// Only the configuration is updated here, and the box is not rewritten.
		/// </summary>
		void textBox_TraversingCameraSyncLedsSearchStart_mm_Click(object sender, EventArgs e) {
			double? inputDouble = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
			if (inputDouble.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm = inputDouble.Value;
			}
		}

		/// <summary>
		/// Only the configuration is updated here, and the box is not rewritten.
		/// </summary>
		void textBox_TraversingCameraSyncLedsSearchWidth_mm_Click(object sender, EventArgs e) {
			double? inputDouble = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
			if (inputDouble.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm = inputDouble.Value;
			}
		}

		/// <summary>
		/// The integer is cast to a byte for storage, and the box shows the stored byte.
		/// </summary>
		void textBox_TraversingCameraSyncLedsSearchBrightnessThreshold_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.LedsSearchBrightnessThreshold = (Byte)inputInt.Value;
				textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Text = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.LedsSearchBrightnessThreshold.ToString();
			}
		}

		/// <summary>
		/// The "calibrating" flag is set before the components are reconfigured, so the controls
		/// reflect the running calibration. In thresholds-only mode the search range is computed
		/// first. Requesting the LEDs-off image comes last, so everything it depends on is already
		/// set when the request is taken up.
		/// </summary>
		void nqTextButton_TraversingCameraSyncLedsCalibrate_Click(object sender, EventArgs e) {
			traversingCameraSyncLedsAreBeingCalibratedCurrently = true;
			TraversingCameraSyncLedsConfigureComponents();
			if (GD.TCProduction.TraversingCameraSyncLedsRefreshThresholdsOnly) {
				ComputeTraversingCameraSyncLedsSearchStartAndSearchEnd();
			}
			GD.TCProduction.TakeTraversingCameraSyncLedsOffImage = true;
		}

		void pictureBox_TraversingCameraSearchSyncLeds_Paint(object sender, PaintEventArgs e) {
			if (pictureBox_TraversingCameraSearchSyncLeds.Image != null) {
				// Vertical offset that lines up LED Y values with the displayed stripe image. For
				// example, stripe height 100 lines and master stripe offset 10 give an offset of
				// 40.
				var offset = GD.Production.CameraStripeHeight_lines / 2 - GD.Production.MasterCameraStripeOffset;
				int x;

				// For each LED, a full-height red line marks its X, and a short horizontal tick of
				// twice the line radius marks its Y. Both are scaled by the zoom: with zoom 2, LED
				// Y 5 and offset 40, the tick is drawn at y = 90.
				x = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x, 0), new Point(x, pictureBox_TraversingCameraSearchSyncLeds.Height));
				var y = (GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.Y + offset) * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x - pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y), new Point(x + pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y));

				x = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x, 0), new Point(x, pictureBox_TraversingCameraSearchSyncLeds.Height));
				y = (GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.Y + offset) * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x - pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y), new Point(x + pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y));

				x = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x, 0), new Point(x, pictureBox_TraversingCameraSearchSyncLeds.Height));
				y = (GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.Y + offset) * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x - pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y), new Point(x + pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y));

				x = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x, 0), new Point(x, pictureBox_TraversingCameraSearchSyncLeds.Height));
				y = (GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.Y + offset) * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Red, new Point(x - pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y), new Point(x + pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius, y));

				// The two cyan lines mark the search range limits, scaled by the same zoom.
				x = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Cyan, new Point(x, 0), new Point(x, pictureBox_TraversingCameraSearchSyncLeds.Height));

				x = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchEnd * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
				e.Graphics.DrawLine(Pens.Cyan, new Point(x, 0), new Point(x, pictureBox_TraversingCameraSearchSyncLeds.Height));
			}
		}

		void pictureBox_TraversingCameraSearchSyncLeds_MouseDown(object sender, MouseEventArgs e) {
			mouseDown = true;
			// Screen coordinates are used instead of e.X. The picture box moves while it is
			// dragged, so control-relative coordinates would shift under the cursor.
			mouseDownPositionX = Control.MousePosition.X;
		}

		void pictureBox_TraversingCameraSearchSyncLeds_MouseMove(object sender, MouseEventArgs e) {
			if (mouseDown) {
				int currentMouseDownPositionX = Control.MousePosition.X;
				int deltaX = currentMouseDownPositionX - mouseDownPositionX;
				var newLeft = pictureBox_TraversingCameraSearchSyncLeds.Left + deltaX;
				// Scrolls the picture inside the panel. Left is kept between -(picture width -
				// panel width) and 0, so no gap appears at either edge. For example, picture 3000
				// and panel 800 allow -2200 to 0. The search button and position label are laid
				// out again to follow the image.
				pictureBox_TraversingCameraSearchSyncLeds.Left = AuxiliaryFunctions.Math.LimitValue(newLeft, -(pictureBox_TraversingCameraSearchSyncLeds.Width - panel_TraversingCameraSearchSyncLeds.Width), 0);
				Layout_button_TraversingCameraSyncLedsSearchStart();
				Layout_label_TraversingCameraSyncLed_Position();
				// Taking the current position as the new reference makes each move apply only the
				// change since the last event.
				mouseDownPositionX = currentMouseDownPositionX;
			}
		}

		void pictureBox_TraversingCameraSearchSyncLeds_MouseUp(object sender, MouseEventArgs e) {
			mouseDown = false;
		}

		void button_TraversingCameraSyncLedsSearchStart_MouseDown(object sender, MouseEventArgs e) {
			mouseDown = true;
			mouseDownPositionX = Control.MousePosition.X;
		}

		/// <summary>
		/// Pixel movement on screen is turned into millimetres by dividing by the zoom and
		/// multiplying by the resolution. For example, 10 px at zoom 2 with 0.1 mm per pixel moves
		/// the search start by 0.5 mm.
		/// </summary>
		void button_TraversingCameraSyncLedsSearchStart_MouseMove(object sender, MouseEventArgs e) {
			if (mouseDown) {
				int currentMouseDownPositionX = Control.MousePosition.X;
				int deltaX = currentMouseDownPositionX - mouseDownPositionX;
				var delta_mm = (deltaX / (double)pictureBox_TraversingCameraSearchSyncLeds_Zoom) * GD.Settings.CameraResolution_mm;
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm += delta_mm;
				mouseDownPositionX = currentMouseDownPositionX;
			}
		}

		void button_TraversingCameraSyncLedsSearchStart_MouseUp(object sender, MouseEventArgs e) {
			mouseDown = false;
		}

		void button_TraversingCameraSyncLedsSearchEnd_MouseDown(object sender, MouseEventArgs e) {
			mouseDown = true;
			mouseDownPositionX = Control.MousePosition.X;
		}

		/// <summary>
		/// Dragging the end button changes the search width rather than an end position, so the end
		/// keeps its distance from the start when the start moves.
		/// </summary>
		void button_TraversingCameraSyncLedsSearchEnd_MouseMove(object sender, MouseEventArgs e) {
			if (mouseDown) {
				int currentMouseDownPositionX = Control.MousePosition.X;
				int deltaX = currentMouseDownPositionX - mouseDownPositionX;
				var delta_mm = (deltaX / (double)pictureBox_TraversingCameraSearchSyncLeds_Zoom) * GD.Settings.CameraResolution_mm;
				// SearchEnd must be greater than SearchStart
				var minSearchWidth_mm = minDistanceBetweenLineButtonsFactor * button_TraversingCameraSyncLedsSearchStart.Width / (double)pictureBox_TraversingCameraSearchSyncLeds_Zoom * GD.Settings.CameraResolution_mm;
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm = SysMath.Max(minSearchWidth_mm, GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm + delta_mm);
				mouseDownPositionX = currentMouseDownPositionX;
			}
		}

		void button_TraversingCameraSyncLedsSearchEnd_MouseUp(object sender, MouseEventArgs e) {
			mouseDown = false;
		}

		/// <summary>
		/// Each LED coordinate handler writes the keyboard value straight into the configuration. A
		/// null result leaves it unchanged.
		/// </summary>
		void textBox_TraversingCameraSyncLed3X_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.X = inputInt.Value;
			}
		}

		void textBox_TraversingCameraSyncLed3Y_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.Y = inputInt.Value;
			}
		}

		void textBox_TraversingCameraSyncLed2X_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.X = inputInt.Value;
			}
		}

		void textBox_TraversingCameraSyncLed2Y_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.Y = inputInt.Value;
			}
		}

		void textBox_TraversingCameraSyncLed1X_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.X = inputInt.Value;
			}
		}

		void textBox_TraversingCameraSyncLed1Y_Click(object sender, EventArgs e) {
			int? inputInt = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (inputInt.HasValue) {
				GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.Y = inputInt.Value;
			}
		}
	}
}
