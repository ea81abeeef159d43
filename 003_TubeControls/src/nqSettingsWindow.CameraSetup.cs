/*
 * Camera settings for the settings form: license feature display, web separator skew and its
 * preview, white balance, web movement limit, stripe padding, manual relay outputs, camera image
 * options and the traversing camera diagnostics. Most handlers write the new value into the shared
 * settings, then push it on through a recalculation call or by pausing acquisition, applying it
 * and resuming. Load subscribes handlers to traversing camera settings and provider events, and
 * FormClosed removes the same set after leaving sync LED calibration mode. Hiding the form also
 * leaves that mode. Provider callbacks may come from other threads, so they re-enter through
 * Invoke before touching controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TubeBase;
using AuxiliaryFunctions;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Interop;
using System.Windows.Media;
using TubeWpfControls;
using TubeInterop;
using TubeScanProtection;
using Math = AuxiliaryFunctions.Math;
using Color = System.Drawing.Color;

namespace TubeControls
{
	public partial class nqSettingsWindow : System.Windows.Forms.Form
	{
		// Feature Activation
		private void SetLicenseCheckboxAndLabel(nqCheckBox aCheckBox, Label aLabel, int aFeatureNumber)
		{
			// A feature counts as enabled only if the production license enables it and its
			// protection is not VIEW_ONLY. The label then shows "Never expires." for NO_EXPIRY, or
			// a day count or "Expired." for TIME_RESTRICTED. With any other permission value, an
			// enabled feature's label keeps whatever text it already had.
			var enabled = tsProductionLicense.IsLicenseFeatureEnabled(aFeatureNumber);
			if (enabled)
			{
				enabled = tsLicense.FeatureProtection[aFeatureNumber] != (int)tsFeaturePermission.VIEW_ONLY;
			}
			// Read even when the feature is disabled, but used only in the TIME_RESTRICTED branch.
			// A value of 0 or below shows "Expired.", so 1 is the last day that shows a count.
			var daysAvailable = tsProductionLicense.LicenseFeatureDaysAvailable(aFeatureNumber);
			aCheckBox.Checked = enabled;
			if (enabled)
			{
				if (tsLicense.FeatureProtection[aFeatureNumber] == (int)tsFeaturePermission.NO_EXPIRY)
				{
					aLabel.Text = "Never expires.";
				}
				else if (tsLicense.FeatureProtection[aFeatureNumber] == (int)tsFeaturePermission.TIME_RESTRICTED)
				{
					var days = daysAvailable;
					if (days > 0)
					{
						aLabel.Text = string.Format("Expires in {0} days.", days);
					}
					else
					{
						aLabel.Text = "Expired.";
					}
				}
			}
			else
			{
				aLabel.Text = "Not licensed.";
			}
		}

		/// <summary>
		/// The event stores its subscribers in calibrationModeChangedHandler, which is the delegate
		/// the TraversingCameraSyncLedsCalibrationMode setter invokes.
		/// </summary>
		private event Action TraversingCameraSyncLEDsCalibrationModeChanged
		{
			add { calibrationModeChangedHandler += value; }
			remove { calibrationModeChangedHandler -= value; }
		}

		private bool TraversingCameraSyncLedsCalibrationMode
		{
			get { return traversingCameraSyncLEDsCalibrationMode; }
			set
			{
				// Subscribers are notified only on a real change, so assigning the current value
				// again raises nothing.
				if (traversingCameraSyncLEDsCalibrationMode != value)
				{
					traversingCameraSyncLEDsCalibrationMode = value;
					if (calibrationModeChangedHandler != null)
					{
						calibrationModeChangedHandler();
					}
				}
			}
		}

		#region Camera Setup
		#region Webseperator Triangle drawing
		private void pnlSkew_Paint(object sender, PaintEventArgs e)
		{
			// The quadrilateral runs top-left, top-right, bottom-right, bottom-left. A positive
			// skew moves that side's top corner inward and a negative one moves its bottom corner
			// inward. The inset is panel height × percentage / 100, so 100% gives a 45° edge.
			// Example: Height 50 and left skew 20 put the top-left corner at (10,0) and the
			// bottom-left corner at (0,49).
			Point[] Skew = new Point[4];
			int Height = pnlSkew.Height;
			int Width = pnlSkew.Width;

			if (GD.Settings.leftSkewPercentage >= 0)
			{
				Skew[0] = new Point((int)((float)Height * (float)GD.Settings.leftSkewPercentage / 100.0), 0);
				Skew[3] = new Point(0, Height - 1);
			}
			else
			{
				Skew[0] = new Point(0, 0);
				Skew[3] = new Point((int)((float)Height * (float)(-GD.Settings.leftSkewPercentage) / 100.0), Height - 1);
			}
			if (GD.Settings.rightSkewPercentage >= 0)
			{
				// This mirrors the left side, measured back from Width-1. Example: Width 200,
				// Height 50 and right skew -40 leave the top-right corner at (199,0) and put the
				// bottom-right corner at (179,49).
				Skew[1] = new Point((Width - 1) - (int)((float)Height * (float)GD.Settings.rightSkewPercentage / 100.0), 0);
				Skew[2] = new Point(Width - 1, Height - 1);
			}
			else
			{
				Skew[1] = new Point(Width - 1, 0);
				Skew[2] = new Point((Width - 1) - (int)((float)Height * (float)(-GD.Settings.rightSkewPercentage) / 100.0), Height - 1);
			}
			SolidBrush skewBrush = new SolidBrush(Color.FromArgb(172, 177, 181));
			e.Graphics.FillPolygon(skewBrush, Skew);
			e.Graphics.DrawPolygon(Pens.Black, Skew);
		}
		#endregion

		private void tbxRightSkew_Click(object sender, EventArgs e)
		{
			int? number;
			// A null result from the keypad keeps the old value, but the text, skew correction and
			// preview are still refreshed. Input is clamped to -100..100, so entering 150 stores
			// 100.
			number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null) { GD.Settings.rightSkewPercentage = Math.LimitValue<int>((int)number, -100, 100); }

			tbxRightSkew.Text = GD.Settings.rightSkewPercentage.ToString() + "%";
			uEyeCalculateSkewCorr();
			pnlSkew.Refresh();
		}

		private void tbxLeftSkew_Click(object sender, EventArgs e)
		{
			int? number;
			number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null) { GD.Settings.leftSkewPercentage = Math.LimitValue<int>((int)number, -100, 100); }

			tbxLeftSkew.Text = GD.Settings.leftSkewPercentage.ToString() + "%";
			uEyeCalculateSkewCorr();
			pnlSkew.Refresh();
		}

		private void butIncLeftSkew_Click(object sender, EventArgs e)
		{
			// The buttons step by one within the same -100..100 range as the keypad path. Each
			// change reruns the skew correction and repaints the preview so both match the stored
			// value.
			GD.Settings.leftSkewPercentage++;
			if (GD.Settings.leftSkewPercentage > 100) { GD.Settings.leftSkewPercentage = 100; }

			tbxLeftSkew.Text = Convert.ToString(GD.Settings.leftSkewPercentage) + "%";
			uEyeCalculateSkewCorr();
			pnlSkew.Refresh();
		}

		private void butDecLeftSkew_Click(object sender, EventArgs e)
		{
			GD.Settings.leftSkewPercentage--;
			if (GD.Settings.leftSkewPercentage < -100) { GD.Settings.leftSkewPercentage = -100; }

			tbxLeftSkew.Text = Convert.ToString(GD.Settings.leftSkewPercentage) + "%";
			uEyeCalculateSkewCorr();
			pnlSkew.Refresh();
		}

		private void butIncRightSkew_Click(object sender, EventArgs e)
		{
			GD.Settings.rightSkewPercentage++;
			if (GD.Settings.rightSkewPercentage > 100) { GD.Settings.rightSkewPercentage = 100; }

			tbxRightSkew.Text = Convert.ToString(GD.Settings.rightSkewPercentage) + "%";
			uEyeCalculateSkewCorr();
			pnlSkew.Refresh();
		}

		private void butDecRightSkew_Click(object sender, EventArgs e)
		{
			GD.Settings.rightSkewPercentage--;
			if (GD.Settings.rightSkewPercentage < -100) { GD.Settings.rightSkewPercentage = -100; }

			tbxRightSkew.Text = Convert.ToString(GD.Settings.rightSkewPercentage) + "%";
			uEyeCalculateSkewCorr();
			pnlSkew.Refresh();
		}

		private void tbxRedCorr_Click(object sender, EventArgs e)
		{
			int? number;
			// White balance averages are clamped to 0..255 and feed uEyeCalculateColorCorr. The
			// skew preview is not involved.
			number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null) { GD.Settings.WhiteBalRedAverage = Math.LimitValue<int>((int)number, 0, 255); }

			tbxRedCorr.Text = GD.Settings.WhiteBalRedAverage.ToString();
			uEyeCalculateColorCorr();
		}

		private void tbxGreenCorr_Click(object sender, EventArgs e)
		{
			int? number;
			number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null) { GD.Settings.WhiteBalGreenAverage = Math.LimitValue<int>((int)number, 0, 255); }

			tbxGreenCorr.Text = GD.Settings.WhiteBalGreenAverage.ToString();
			uEyeCalculateColorCorr();
		}

		private void tbxBlueCorr_Click(object sender, EventArgs e)
		{
			int? number;
			number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null) { GD.Settings.WhiteBalBlueAverage = Math.LimitValue<int>((int)number, 0, 255); }

			tbxBlueCorr.Text = GD.Settings.WhiteBalBlueAverage.ToString();
			uEyeCalculateColorCorr();
		}
		#endregion

		#region *** web movement analysis ***
		private void butEmpty_Click(object sender, EventArgs e)
		{
			lstDebug.Items.Clear();
		}

		private void butStartLog_Click(object sender, EventArgs e)
		{
		}

		private void butStopLog_Click(object sender, EventArgs e)
		{
		}

		private void butWriteFile_Click(object sender, EventArgs e)
		{
			// Each list item is written as one line of its ToString text. This StreamWriter
			// constructor replaces any existing file of that name in the debug directory.
			StreamWriter sw = new StreamWriter(Path.Combine(nqDirectory.pathDebug, nqFile.DebugLogFileName));
			foreach (Object obj in lstDebug.Items) { sw.WriteLine(obj.ToString()); }
			sw.Close();
		}
		#endregion

		#region webmovement
		private void tbxWebMovement_Click(object sender, EventArgs e)
		{
			double? number;

			number = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
			// The keypad value is in millimetres and is stored in pixels: it is divided by
			// CameraResolution_mm, truncated to int and clamped to 0..WebMovementUILimit. Example:
			// resolution 0.2 and input 5.35 give 26.75, which becomes 26 pixels.
			if (number != null) { GD.Settings.WebMovementXMax = (int)(Math.LimitValue<int>((int)(((double)number) / GD.Settings.CameraResolution_mm), 0, GD.Settings.WebMovementUILimit)); }

			// The value is converted back to millimetres and rounded to one decimal, so the
			// 26-pixel example shows 5.2 rather than the 5.35 that was entered.
			tbxWebMovement.Text = Convert.ToString(System.Math.Round(GD.Settings.WebMovementXMax * GD.Settings.CameraResolution_mm, 1));
		}
		#endregion

		private void SettingsWindow_Load(object sender, EventArgs e)
		{
			// Controls are filled before the subscriptions below, which from then on keep them
			// current as settings or provider state change.
			ReloadData(true);

			// Every subscription here has a matching removal in nqSettingsWindow_FormClosed. A
			// handler added without its removal keeps the form referenced by those objects after
			// it closes.
			TraversingCameraSyncLEDsCalibrationModeChanged += UpdateTraversingCameraSyncLedsCalibrationMode;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm_Changed += UpdateTraversingCameraSyncLedsSearchStart_mm;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm_Changed += UpdateTraversingCameraSyncLedsSearchWidth_mm;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.LedsLocationsChanged += UpdateTraversingCameraSyncLedsLocations;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.BrightnessThresholdChanged += UpdateTraversingCameraSyncLedsCurrentStateDetectionBrightnessThresholds;
			GD.SystemProvider.TraversingCamera.SyncLedsRefreshThresholdsOnlyChanged += SystemProvider_TraversingCamera_SyncLedsRefreshThresholdsOnlyChanged;
			GD.SystemProvider.TraversingCamera.SyncLedsCalibrationCompleteEvent += SystemProvider_TraversingCamera_SyncLedsCalibrationCompleteEvent;
			GD.SystemProvider.TraversingCamera.SyncLedsStateChanged += SystemProvider_TraversingCamera_SyncLedsStateChanged;
			GD.SystemProvider.TraversingCamera.DifferenceBetweenRealAndDesiredTriggerPositionChanged += SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged;
			GD.SystemProvider.TraversingCamera.ImageStabilizationRegistrationYChanged += SystemProvider_TraversingCamera_ImageStabilizationRegistrationYChanged;
			GD.SystemProvider.TraversingCamera.ImageStabilizationRegistrationQualityChanged += SystemProvider_TraversingCamera_ImageStabilizationRegistrationQualityChanged;
		}

		private void nqSettingsWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Calibration mode is left before the handlers are removed.
			if (TraversingCameraSyncLedsCalibrationMode)
			{
				SetTraversingCameraSyncLedsCalibrationMode(false);
			}
			TraversingCameraSyncLEDsCalibrationModeChanged -= UpdateTraversingCameraSyncLedsCalibrationMode;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm_Changed -= UpdateTraversingCameraSyncLedsSearchStart_mm;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm_Changed -= UpdateTraversingCameraSyncLedsSearchWidth_mm;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.LedsLocationsChanged -= UpdateTraversingCameraSyncLedsLocations;
			GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.BrightnessThresholdChanged -= UpdateTraversingCameraSyncLedsCurrentStateDetectionBrightnessThresholds;
			GD.SystemProvider.TraversingCamera.SyncLedsRefreshThresholdsOnlyChanged -= SystemProvider_TraversingCamera_SyncLedsRefreshThresholdsOnlyChanged;
			GD.SystemProvider.TraversingCamera.SyncLedsCalibrationCompleteEvent -= SystemProvider_TraversingCamera_SyncLedsCalibrationCompleteEvent;
			GD.SystemProvider.TraversingCamera.SyncLedsStateChanged -= SystemProvider_TraversingCamera_SyncLedsStateChanged;
			GD.SystemProvider.TraversingCamera.DifferenceBetweenRealAndDesiredTriggerPositionChanged -= SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged;
			GD.SystemProvider.TraversingCamera.ImageStabilizationRegistrationYChanged -= SystemProvider_TraversingCamera_ImageStabilizationRegistrationYChanged;
			GD.SystemProvider.TraversingCamera.ImageStabilizationRegistrationQualityChanged -= SystemProvider_TraversingCamera_ImageStabilizationRegistrationQualityChanged;
		}

		private void nqSettingsWindow_VisibleChanged(object sender, EventArgs e)
		{
			if (!this.Visible)
			{
				// Act like the 'X' button, in order to ensure sure traversing camera goes back to regular settings even if the user changes tab without pressing 'OK'.
				if (TraversingCameraSyncLedsCalibrationMode)
				{
					SetTraversingCameraSyncLedsCalibrationMode(false);
				}
			}
		}

		private void Production_NewMasterCameraStripeEvent(IntPtr newMasterCameraStripe)
		{
			// Throttles the preview: a stripe is shown only if at least
			// masterCameraStripeBitmapMinDisplayTime has passed since the last one shown, and
			// stripes in between are dropped. The timestamp is updated only after a stripe is
			// displayed.
			var now = DateTime.UtcNow;
			if (now - masterCameraStripeBitmapLastDisplayTimeUtc >= masterCameraStripeBitmapMinDisplayTime)
			{
				ShowNewMasterCameraStripe(newMasterCameraStripe);
				masterCameraStripeBitmapLastDisplayTimeUtc = now;
			}
		}

		private void ShowNewMasterCameraStripe(IntPtr newMasterCameraStripe)
		{
			if (InvokeRequired)
			{
				// Invoke is synchronous, so the stripe memory is copied before the raising thread
				// continues.
				Invoke(new Action(() => ShowNewMasterCameraStripe(newMasterCameraStripe)));
				return;
			}

			// The bitmap is rebuilt only when missing or when the stripe size changed. It is 32
			// bits per pixel with a stride of width × 4 bytes. Example: width 1024 and 64 lines
			// give a 4096-byte stride and 262144 bytes to copy. The picture box is sized to the
			// zoom factor times the bitmap.
			if (masterCameraStripeBitmap == null || masterCameraStripeBitmap.Width != GD.Production.StripeWidthPerCamera || masterCameraStripeBitmap.Height != GD.Production.CameraStripeHeight_lines)
			{
				masterCameraStripeBitmap = new Bitmap(GD.Production.StripeWidthPerCamera, GD.Production.CameraStripeHeight_lines, GD.Production.StripeWidthPerCamera * 4, System.Drawing.Imaging.PixelFormat.Format32bppRgb, newMasterCameraStripe);
				masterCameraStripeBitmapRectangle = new Rectangle(0, 0, GD.Production.StripeWidthPerCamera, GD.Production.CameraStripeHeight_lines);
				masterCameraStripeBitmapDataLength = (UInt64)(GD.Production.StripeWidthPerCamera * 4 * GD.Production.CameraStripeHeight_lines);
				pictureBox_TraversingCameraSearchSyncLeds.Width = pictureBox_TraversingCameraSearchSyncLeds_Zoom * masterCameraStripeBitmap.Width;
				pictureBox_TraversingCameraSearchSyncLeds.Height = pictureBox_TraversingCameraSearchSyncLeds_Zoom * masterCameraStripeBitmap.Height;
			}

			// The image is assigned whenever the bitmap is new; later stripes are copied into the
			// same bitmap, and Refresh repaints it.
			if (pictureBox_TraversingCameraSearchSyncLeds.Image != masterCameraStripeBitmap)
			{
				pictureBox_TraversingCameraSearchSyncLeds.Image = masterCameraStripeBitmap;
			}

			// The full stripe is copied into the locked bitmap each time, so the source must hold
			// at least masterCameraStripeBitmapDataLength bytes in the same row layout.
			var bitmapData = masterCameraStripeBitmap.LockBits(masterCameraStripeBitmapRectangle, ImageLockMode.WriteOnly, masterCameraStripeBitmap.PixelFormat);
			MSVCRT.MemCpy(bitmapData.Scan0, newMasterCameraStripe, masterCameraStripeBitmapDataLength);
			masterCameraStripeBitmap.UnlockBits(bitmapData);

			// Flips are applied after the copy. Because each new stripe overwrites every pixel,
			// flips never build up across frames. Rotate180FlipX amounts to a vertical flip, and
			// with both settings on the image is flipped both ways.
			if (GD.Settings.bLeftRightMirror) masterCameraStripeBitmap.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
			if (GD.Settings.bUpDownMirror) masterCameraStripeBitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);

			pictureBox_TraversingCameraSearchSyncLeds.Refresh();
		}

		private void SystemProvider_TraversingCamera_SyncLedsCalibrationCompleteEvent()
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => SystemProvider_TraversingCamera_SyncLedsCalibrationCompleteEvent()));
				return;
			}

			// Clears the in-progress flag before reconfiguring the components, which then reflect
			// the finished calibration, and recomputes the search range.
			traversingCameraSyncLedsAreBeingCalibratedCurrently = false;
			TraversingCameraSyncLedsConfigureComponents();
			ComputeTraversingCameraSyncLedsSearchStartAndSearchEnd();
		}

		private void SystemProvider_TraversingCamera_SyncLedsStateChanged()
		{
			// All diagnostic handlers test DiagnosisUpdateable before marshalling, so while it is
			// false the event costs no UI thread work. The second box keeps the most recent
			// nonzero state after the state returns to 0.
			if (DiagnosisUpdateable)
			{
				if (InvokeRequired)
				{
					Invoke(new Action(() => SystemProvider_TraversingCamera_SyncLedsStateChanged()));
					return;
				}

				textbox_TraversingCameraSyncLedsState.Text = GD.TCProduction.TraversingCameraSyncLedsState.ToString();
				if (GD.TCProduction.TraversingCameraSyncLedsState != 0)
				{
					textbox_LastTraversingCameraSyncLedsStateNot0.Text = GD.TCProduction.TraversingCameraSyncLedsState.ToString();
				}
			}
		}

		private void SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged(double TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm)
		{
			if (DiagnosisUpdateable)
			{
				if (InvokeRequired)
				{
					Invoke(new Action(() => SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged(TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm)));
					return;
				}

				textBox_TriggerDifference.Text = TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm.ToString("0.000");
			}
		}

		private void SystemProvider_TraversingCamera_ImageStabilizationRegistrationYChanged()
		{
			if (DiagnosisUpdateable)
			{
				if (InvokeRequired)
				{
					Invoke(new Action(() => SystemProvider_TraversingCamera_ImageStabilizationRegistrationYChanged()));
					return;
				}

				textBox_TraversingCameraImageStabilizationRegistrationY.Text = GD.TCProduction.TraversingCameraImageStabilizationRegistrationY.ToString();
			}
		}

		private void SystemProvider_TraversingCamera_ImageStabilizationRegistrationQualityChanged()
		{
			if (DiagnosisUpdateable)
			{
				if (InvokeRequired)
				{
					Invoke(new Action(() => SystemProvider_TraversingCamera_ImageStabilizationRegistrationQualityChanged()));
					return;
				}

				textBox_TraversingCameraImageStabilizationRegistrationQuality.Text = GD.TCProduction.TraversingCameraImageStabilizationRegistrationQuality.ToString("0.000000000");
			}
		}

		private bool PauseSystem()
		{
			// The discard-reference-image event is raised whether or not anything is paused. The
			// return value says whether stripe acquisition was running and was paused, and should
			// be passed to ResumeSystem so it resumes only then. A null GD.Vision returns false.
			GD.SystemProvider.RaiseDiscardReferenceImageEvent();
			var pAcqu = (GD.Vision != null) ? GD.Vision.IsSCRunning : false;
			if (pAcqu)
			{ //stop Camera if running
				uEyeRequestPause();
			}
			return pAcqu;
		}

		private void ResumeSystem(bool resumeAcquisition)
		{
			// IO is refreshed on every resume, and acquisition is restarted only if PauseSystem
			// reported that it paused it.
			I2C.RefreshIO(true);
			if (resumeAcquisition)
			{
				uEyeRequestResume();
			}
		}

		private bool PauseTraversingCamera()
		{
			// Works like PauseSystem for the traversing camera but raises no discard event. Pass
			// the result to ResumeTraversingCamera.
			bool resume = (GD.Vision != null) ? GD.Vision.IsTCRunning : false;
			if (resume)
			{ // stop camera
				uEyeRequestTraversingCameraPause();
			}
			return resume;
		}

		private void ResumeTraversingCamera(bool resumeAcquisition)
		{
			if (resumeAcquisition) // resume acquisition if neccessary
			{
				uEyeRequestTraversingCameraResume();
			}
		}

		private void ReloadCompanyLogo()
		{
			// When the logo file is missing, the picture box keeps its current image.
			var companyLogoPath = Path.Combine(nqDirectory.pathRenlatixConfig, nqFile.CompanyLogoFileName);
			if (File.Exists(companyLogoPath))
			{
				FileStream fs = new FileStream(companyLogoPath, FileMode.Open);
				pictureBox_CompanyLogo.Image = Image.FromStream(fs);
				fs.Close();
			}
		}

		private void tbxUpdateInterval_Click(object sender, EventArgs e)
		{
			int? number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null) { 
				// Values below 1 are ignored, as is a cancelled keypad, and neither the setting
				// nor the text changes.
				if (number >= 1)
				{
					GD.Settings.StatisticsGuiUpdateInterval = (int)number;
					tbxUpdateInterval.Text = GD.Settings.StatisticsGuiUpdateInterval.ToString();
				}
			}
		}

		private void butCatchLiveAverageImage_Click(object sender, EventArgs e)
		{
			butCatchLiveAverageImage.BackColor = Color.Red;
			catchLiveAverageImageHandler();
		}

		private void butSetTraversingCameraTriggerOffset_Click(object sender, EventArgs e)
		{
			// When DisableSendTriggerOffsetFromSystem is false, the textbox value is sent with the
			// debug flag set and the button offers "Release". Text that does not parse sends 0.
			// Otherwise 0 is sent with the flag cleared.
			bool useDebugTrigger = !GD.TCProduction.DisableSendTriggerOffsetFromSystem;
			int triggerOffset = 0;
			if (useDebugTrigger)
			{
				int.TryParse(textBox_TraversingCameraTriggerOffset.Text, out triggerOffset);
			}
			GD.TCProduction.TraversingCameraSendTriggerOffsetFromDebug(triggerOffset, useDebugTrigger);
			butSetTraversingCameraTriggerOffset.Text = useDebugTrigger ? "Release" : "Set Trigger Offset";
		}

		private void butLiveAverageImage_Click(object sender, EventArgs e)
		{
			liveAverageImageHandler();
		}

		private void textBox_TraversingCameraTriggerOffset_Click(object sender, EventArgs e)
		{
			int? number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null)
			{
				// Only values of 1 or more reach the textbox, and nothing is sent until the
				// trigger offset button is pressed.
				if (number >= 1)
				{
					var trigger = (int)number;
					textBox_TraversingCameraTriggerOffset.Text = trigger.ToString();
				}
			}
		}

		#region PaddingSelection
		private void tbxLeftPadding_Click(object sender, EventArgs e)
		{
			int? number;

			number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null)
			{
				// The right padding is derived as stripe width − old left padding − used pixels.
				// The new left padding is clamped to 0..width−3.
				int leftPaddingOld = GD.Settings.LeftPaddings[selectedCameraIDMinus1];
				int leftPaddingNew = Math.LimitValue<int>((int)number, 0, GD.Production.StripeWidthPerCamera - 3);
				int numberOfUsefulPixels = GD.Settings.StripeWidthNumberOfUsedPixelsArray[selectedCameraIDMinus1];
				int maxRightPaddingBeforeLeftPaddingChange = GD.Production.StripeWidthPerCamera - leftPaddingOld - numberOfUsefulPixels;
				// The old right padding is kept unless it no longer fits next to the new left
				// padding, and then it shrinks to the remainder. Example: width 100, old left 10
				// and 70 used pixels give right 20. A new left of 50 keeps right 20, while a new
				// left of 90 gives right 10.
				int rightPaddingNew = leftPaddingNew + maxRightPaddingBeforeLeftPaddingChange <= GD.Production.StripeWidthPerCamera ?
					maxRightPaddingBeforeLeftPaddingChange :
					(GD.Production.StripeWidthPerCamera - leftPaddingNew);
				UpdatePaddingValuesLeftRight(selectedCameraIDMinus1, leftPaddingNew, rightPaddingNew);
			}
		}

		private void tbxRightPadding_Click(object sender, EventArgs e)
		{
			int? number;

			number = nqNumKeyboard.GetIntFromNumericalKeyboard();
			if (number != null)
			{
				int leftPaddingOld = GD.Settings.LeftPaddings[selectedCameraIDMinus1];
				// The right padding is clamped to 3..width. The left padding stays unless the sum
				// would exceed the width. Example: width 100, old left 10 and right 95 make the
				// left 5.
				int rightPaddingNew = Math.LimitValue<int>((int)number, 3, GD.Production.StripeWidthPerCamera);
				int leftPaddingNew = rightPaddingNew + leftPaddingOld <= GD.Production.StripeWidthPerCamera ?
					leftPaddingOld :
					(GD.Production.StripeWidthPerCamera - rightPaddingNew);
				UpdatePaddingValuesLeftRight(selectedCameraIDMinus1, leftPaddingNew, rightPaddingNew);
			}
		}
		#endregion

		#region User relays
		private void butSetDefectOutput_Click(object sender, EventArgs e)
		{
			// The bool tracks whether the output is currently set. The caption and colour show the
			// next action, and red means the output is active.
			if (bSetDefectOutput)
			{
				bSetDefectOutput = false;
				butSetDefectOutput.Text = "Set Defect Output";
				butSetDefectOutput.BackColor = Color.LightGray;
				I2C.ResetDefectIO(true);
			}
			else
			{
				bSetDefectOutput = true;
				butSetDefectOutput.Text = "Reset Defect Output";
				butSetDefectOutput.BackColor = Color.Red;

				I2C.SetDefectIO(true);
			}
		}

		private void butSetFinalStopOutput_Click(object sender, EventArgs e)
		{
			if (bSetFinalStopOutput)
			{
				bSetFinalStopOutput = false;
				butSetFinalStopOutput.Text = "Set Final Stop Output";
				butSetFinalStopOutput.BackColor = Color.LightGray;
				I2C.ResetFinalStopIO(true);
			}
			else
			{
				bSetFinalStopOutput = true;
				butSetFinalStopOutput.Text = "Reset Final Stop Output";
				butSetFinalStopOutput.BackColor = Color.Red;

				I2C.TechnicanSetFinalStopIO(true);
			}
		}

		private void butSetSlowDownOutput_Click(object sender, EventArgs e)
		{
			if (bSetSlowDownOutput)
			{
				bSetSlowDownOutput = false;
				butSetSlowDownOutput.Text = "Set Slow Down Output";
				butSetSlowDownOutput.BackColor = Color.LightGray;
				I2C.TechnicanResetSlowDownIO(true);
			}
			else
			{
				bSetSlowDownOutput = true;
				butSetSlowDownOutput.Text = "Reset Slow Down Output";
				butSetSlowDownOutput.BackColor = Color.Red;

				I2C.SetSlowDownIO(true);
			}
		}

		private void cmbxFlashDuration_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo index is stored and sent unchanged, so the order of the list items defines
			// the flash duration values.
			GD.SystemProvider.RaiseDiscardReferenceImageEvent();
			GD.Settings.FlashDurationIndex = cmbxFlashDuration.SelectedIndex;
			I2C.SelectFlashDuration(GD.Settings.FlashDurationIndex);
		}

		private void cmbxBayerFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A sender that is not an nqComboBox does nothing. The setting is stored even without
			// GD.Vision, but it reaches the cameras only when GD.Vision exists, applied between
			// PauseSystem and ResumeSystem.
			var combobox = sender as nqComboBox;
			if (combobox == null)
				return;
			var index = (nqBayerFilter)combobox.SelectedKey;
			GD.SystemSettings.BayerFilter = index;
			if (GD.Vision != null)
			{
				var wasRunning = PauseSystem();
				GD.Vision.SetCurrentColorConverterForStripeCameras(index);
				ResumeSystem(wasRunning);
			}
		}

		private void cmbxTraversingCameraBayerFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combobox = sender as nqComboBox;
			if (combobox == null)
				return;
			var index = (nqBayerFilter)combobox.SelectedKey;
			GD.SystemSettings.TraversingCameraConfiguration.CameraImage.BayerFilter = index;
			if (GD.Vision != null)
			{
				// Unlike the stripe cameras, the traversing camera converter is changed without
				// pausing acquisition.
				GD.Vision.SetCurrentColorConverterForTraversingCamera(index);
			}
		}

		private void cmbxTraversingCameraEdgeEnhancement_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combobox = sender as nqComboBox;
			if (combobox == null)
				return;
			var index = (nqEdgeEnhancement)combobox.SelectedKey;
			GD.SystemSettings.TraversingCameraConfiguration.CameraImage.EdgeEnhancement = index;
			if (GD.Vision != null)
			{
				GD.Vision.SetCurrentEdgeEnhancementForTraversingCamera(index);
			}
		}

		private void cmbxStrobeMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combobox = sender as nqComboBox;
			if (combobox == null)
				return;
			var index = (nqStrobeMode)combobox.SelectedKey;
			GD.SystemSettings.StrobeMode = index;
			if (GD.Vision != null)
			{
				// The shutter mode change is followed by a colour correction recalculation while
				// acquisition is still paused, and acquisition then resumes only if it was
				// running.
				var wasRunning = PauseSystem();
				GD.Vision.SetShutterModeForStripeCameras(index);
				uEyeCalculateColorCorr();
				ResumeSystem(wasRunning);
			}
		}
		#endregion
	}
}
