/*
 * Connects the settings window to the global settings object for three areas: the traversing
 * camera's sync LEDs, roll-map display options and snapshot recording. Click and change handlers
 * take values from the numeric keyboard, combo boxes, check boxes, numeric text boxes and a folder
 * dialog, and write them straight into TubeBase.GD.SystemSettings. The Update methods can be
 * called from any thread: they re-enter themselves on the UI thread through Invoke, then refresh
 * text boxes and move labels and buttons over the search picture box, scaling pixel values by the
 * zoom factor. Switching calibration mode on saves the stripe-camera trigger and padding settings
 * of camera 0, overrides them and subscribes to master-camera stripes. Switching it off restores
 * the saved values, and both directions end by updating which controls are enabled and sending the
 * special modes. Manual LED positions are computed from the search range, and the search range can
 * be computed back from valid LED positions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TubeWpfControls.RollMap;

namespace TubeControls
{
    public partial class nqSettingsWindow : Form
    {
        /// <summary>
        /// Asks the numeric keyboard for a whole number and stores it as the X coordinate of LED 0.
        /// A null result leaves the setting unchanged. The X and Y handlers store the value as it
        /// is, with no range check.
        /// </summary>
        private void textBox_TraversingCameraSyncLed0X_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.X = content.Value;
        }

        private void textBox_TraversingCameraSyncLed0Y_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.Y = content.Value;
        }

        /// <summary>
        /// Brightness handlers cast the entered int to byte. In C#'s default unchecked context only
        /// the low 8 bits are kept, so an entry of 300 is stored as 44 and -1 as 255. Each LED has
        /// its own maximum-off and minimum-on values.
        /// </summary>
        private void textBox_TraversingCameraSyncLed3MaxOffBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.MaxOffBrightness = (byte)content.Value;
        }

        private void textBox_TraversingCameraSyncLed3MinOnBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.MinOnBrightness = (byte)content.Value;
        }

        private void textBox_TraversingCameraSyncLed2MaxOffBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.MaxOffBrightness = (byte)content.Value;
        }

        private void textBox_TraversingCameraSyncLed2MinOnBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.MinOnBrightness = (byte)content.Value;
        }

        private void textBox_TraversingCameraSyncLed1MaxOffBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.MaxOffBrightness = (byte)content.Value;
        }

        private void textBox_TraversingCameraSyncLed1MinOnBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.MinOnBrightness = (byte)content.Value;
        }

        private void textBox_TraversingCameraSyncLed0MaxOffBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.MaxOffBrightness = (byte)content.Value;
        }

        private void textBox_TraversingCameraSyncLed0MinOnBrightness_Click(object sender, EventArgs e)
        {
            int? content = nqNumKeyboard.GetIntFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.MinOnBrightness = (byte)content.Value;
        }

        /// <summary>
        /// The weight is entered and shown as a percentage but stored as a fraction. An entry of 45
        /// is stored as 0.45.
        /// </summary>
        private void textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent_Click(object sender, EventArgs e)
        {
            double? content = nqNumKeyboard.GetDoubleFromNumericalKeyboard();
            if (content.HasValue)
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.MaxOffVsMinOnBrightnessWeight = content.Value / 100.0;
        }

        /// <summary>
        /// Sets which calibration controls are enabled or visible, from two flags: calibration mode
        /// and manual positioning. Call it after either flag changes.
        /// </summary>
        private void TraversingCameraSyncLedsConfigureComponents()
        {
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Enabled = this.TraversingCameraSyncLedsCalibrationMode;
            // Refreshing only the thresholds is offered only for automatic calibration, so this
            // checkbox is disabled while positions are set by hand.
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Enabled = this.TraversingCameraSyncLedsCalibrationMode && !this.setTraversingCameraSyncLedsPositionsManually;

            this.panel_TraversingCameraSearchSyncLeds.Enabled = this.TraversingCameraSyncLedsCalibrationMode;

            this.label_TraversingCameraSyncLed3Position.Visible = this.label_TraversingCameraSyncLed2Position.Visible = this.label_TraversingCameraSyncLed1Position.Visible = this.label_TraversingCameraSyncLed0Position.Visible = this.TraversingCameraSyncLedsCalibrationMode;

            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.Enabled = this.TraversingCameraSyncLedsCalibrationMode;

            this.label_TraversingCameraSyncLedsCalibrating.Visible = this.traversingCameraSyncLedsAreBeingCalibratedCurrently;
            // The calibrate button is disabled while a calibration is running, so a second run
            // cannot start on top of the first.
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.Enabled = this.TraversingCameraSyncLedsCalibrationMode && !this.traversingCameraSyncLedsAreBeingCalibratedCurrently;

            // The LED coordinate boxes can be edited only in calibration mode with manual
            // positioning. In every other state the positions come from calibration or from the
            // search range.
            this.textBox_TraversingCameraSyncLed3X.Enabled = this.textBox_TraversingCameraSyncLed3Y.Enabled = this.textBox_TraversingCameraSyncLed2X.Enabled = this.textBox_TraversingCameraSyncLed2Y.Enabled = this.textBox_TraversingCameraSyncLed1X.Enabled = this.textBox_TraversingCameraSyncLed1Y.Enabled = this.textBox_TraversingCameraSyncLed0X.Enabled = this.textBox_TraversingCameraSyncLed0Y.Enabled = this.TraversingCameraSyncLedsCalibrationMode && this.setTraversingCameraSyncLedsPositionsManually;
        }

        /// <summary>
        /// Mirrors the calibration-mode flag into its checkbox.
        /// </summary>
        private void UpdateTraversingCameraSyncLedsCalibrationMode()
        {
            // Invoke runs the same method again on the UI thread and blocks the caller until it
            // finishes. The early return keeps the controls from being touched off the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { UpdateTraversingCameraSyncLedsCalibrationMode(); }));
                return;
            }

            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Checked = this.TraversingCameraSyncLedsCalibrationMode;
        }

        /// <summary>
        /// Mirrors the production object's threshold-only flag into its checkbox on the UI thread.
        /// </summary>
        private void SystemProvider_TraversingCamera_SyncLedsRefreshThresholdsOnlyChanged()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { SystemProvider_TraversingCamera_SyncLedsRefreshThresholdsOnlyChanged(); }));
                return;
            }

            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Checked = TubeBase.GD.TCProduction.TraversingCameraSyncLedsRefreshThresholdsOnly;
        }

        /// <summary>
        /// Shows the search start in millimetres and moves the start button to match.
        /// </summary>
        private void UpdateTraversingCameraSyncLedsSearchStart_mm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { UpdateTraversingCameraSyncLedsSearchStart_mm(); }));
                return;
            }

       	    // The "0.#" format keeps at most one decimal and drops a trailing zero. 12.34 is shown
       	    // as "12.3" and 12.0 as "12".
       	    this.textBox_TraversingCameraSyncLedsSearchStart_mm.Text = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm.ToString("0.#");
            // Moving the start button also moves the end button, since the layout method for the
            // start calls the one for the end.
            Layout_button_TraversingCameraSyncLedsSearchStart();
            
            // With manual positioning the LED X coordinates depend on the search range, so they
            // are recomputed whenever the range changes.
            if (this.setTraversingCameraSyncLedsPositionsManually)
                SetTraversingCameraSyncLedsPositionsManually();
       }

        /// <summary>
        /// Shows the search width and moves only the end button. Like the start update, it
        /// recomputes manual LED positions.
        /// </summary>
        private void UpdateTraversingCameraSyncLedsSearchWidth_mm()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Action(() => { UpdateTraversingCameraSyncLedsSearchWidth_mm(); }));
                return;
            }

            this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Text = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm.ToString("0.#");
            Layout_button_TraversingCameraSyncLedsSearchEnd();

            if (this.setTraversingCameraSyncLedsPositionsManually)
                SetTraversingCameraSyncLedsPositionsManually();
        }

        /// <summary>
        /// Centres each position label horizontally over its LED in the zoomed picture box. Every
        /// label uses half of LED 3's label width. With Led3.X = 40, zoom 2 and a label 30 wide,
        /// the label's Left is pictureBox.Left + 80 - 15.
        /// </summary>
        private void Layout_label_TraversingCameraSyncLed_Position()
        {
            int labelCenter = this.label_TraversingCameraSyncLed3Position.Width / 2;
            int ledPositionOnScreen = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
            this.label_TraversingCameraSyncLed3Position.Left = this.pictureBox_TraversingCameraSearchSyncLeds.Left
                + ledPositionOnScreen
                - labelCenter;

            ledPositionOnScreen = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
            this.label_TraversingCameraSyncLed2Position.Left = this.pictureBox_TraversingCameraSearchSyncLeds.Left
                + ledPositionOnScreen
                - labelCenter;

            ledPositionOnScreen = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
            this.label_TraversingCameraSyncLed1Position.Left = this.pictureBox_TraversingCameraSearchSyncLeds.Left
                + ledPositionOnScreen
                - labelCenter;

            ledPositionOnScreen = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.X * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
            this.label_TraversingCameraSyncLed0Position.Left = this.pictureBox_TraversingCameraSearchSyncLeds.Left
                + ledPositionOnScreen
                - labelCenter;
        }

        /// <summary>
        /// The start button's left edge sits at the search start, scaled by the zoom. The end
        /// button is laid out again afterwards.
        /// </summary>
        private void Layout_button_TraversingCameraSyncLedsSearchStart()
        {
            int searchStartOnScreen = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
            this.button_TraversingCameraSyncLedsSearchStart.Left = this.pictureBox_TraversingCameraSearchSyncLeds.Left
                + searchStartOnScreen;
            Layout_button_TraversingCameraSyncLedsSearchEnd();
        }

        /// <summary>
        /// Subtracting the button width puts the end button's right edge on the search end. The two
        /// buttons therefore frame the search range from inside.
        /// </summary>
        private void Layout_button_TraversingCameraSyncLedsSearchEnd()
        {
            int searchEndOnScreen = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchEnd * pictureBox_TraversingCameraSearchSyncLeds_Zoom;
            this.button_TraversingCameraSyncLedsSearchEnd.Left = this.pictureBox_TraversingCameraSearchSyncLeds.Left
                + searchEndOnScreen
                - this.button_TraversingCameraSyncLedsSearchEnd.Width;
        }

        /// <summary>
        /// Writes all four LEDs' pixel coordinates into the text boxes and moves the position
        /// labels. It uses the passed object, not the global settings, for the text.
        /// </summary>
        private void UpdateTraversingCameraSyncLedsLocations(TubeBase.nqSystemSettingTraversingCamera.nqSyncLeds aSyncLeds)
        {
            if (this.InvokeRequired)
            {
                // The lambda captures aSyncLeds, so the UI-thread call works on the same object
                // the caller passed.
                this.Invoke(new Action(() => { UpdateTraversingCameraSyncLedsLocations(aSyncLeds);; }));
                return;
            }

            textBox_TraversingCameraSyncLed3X.Text = aSyncLeds.Led3.X.ToString();
            textBox_TraversingCameraSyncLed3Y.Text = aSyncLeds.Led3.Y.ToString();

            textBox_TraversingCameraSyncLed2X.Text = aSyncLeds.Led2.X.ToString();
            textBox_TraversingCameraSyncLed2Y.Text = aSyncLeds.Led2.Y.ToString();

            textBox_TraversingCameraSyncLed1X.Text = aSyncLeds.Led1.X.ToString();
            textBox_TraversingCameraSyncLed1Y.Text = aSyncLeds.Led1.Y.ToString();

            textBox_TraversingCameraSyncLed0X.Text = aSyncLeds.Led0.X.ToString();
            textBox_TraversingCameraSyncLed0Y.Text = aSyncLeds.Led0.Y.ToString();

            // An X of 0 turns the box red and any other value turns it green. Only X is coloured,
            // so a Y of 0 does not count as unset here.
            textBox_TraversingCameraSyncLed3X.BackColor = aSyncLeds.Led3.X == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Green;
            textBox_TraversingCameraSyncLed2X.BackColor = aSyncLeds.Led2.X == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Green;
            textBox_TraversingCameraSyncLed1X.BackColor = aSyncLeds.Led1.X == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Green;
            textBox_TraversingCameraSyncLed0X.BackColor = aSyncLeds.Led0.X == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Green;

            // The labels are positioned from the global settings, not from aSyncLeds. They match
            // the text only when the caller passes the global SyncLeds object.
            Layout_label_TraversingCameraSyncLed_Position();
        }

        /// <summary>
        /// Shows the brightness values the LED on/off detection uses, for all four LEDs, on the UI
        /// thread.
        /// </summary>
        private void UpdateTraversingCameraSyncLedsCurrentStateDetectionBrightnessThresholds(TubeBase.nqSystemSettingTraversingCamera.nqSyncLeds aSyncLeds)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { UpdateTraversingCameraSyncLedsCurrentStateDetectionBrightnessThresholds(aSyncLeds);; }));
                return;
            }

            // The fractional weight is shown as a whole percentage, truncated. 0.456 is shown as
            // 45, and entering 45 stores 0.45.
            textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Text = ((int)(100.0 * aSyncLeds.MaxOffVsMinOnBrightnessWeight)).ToString();

            textBox_TraversingCameraSyncLed3MaxOffBrightness.Text = aSyncLeds.Led3.MaxOffBrightness.ToString();
            textBox_TraversingCameraSyncLed3MinOnBrightness.Text = aSyncLeds.Led3.MinOnBrightness.ToString();
            textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.Text = aSyncLeds.Led3.BrightnessThreshold.ToString();

            textBox_TraversingCameraSyncLed2MaxOffBrightness.Text = aSyncLeds.Led2.MaxOffBrightness.ToString();
            textBox_TraversingCameraSyncLed2MinOnBrightness.Text = aSyncLeds.Led2.MinOnBrightness.ToString();
            textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.Text = aSyncLeds.Led2.BrightnessThreshold.ToString();

            textBox_TraversingCameraSyncLed1MaxOffBrightness.Text = aSyncLeds.Led1.MaxOffBrightness.ToString();
            textBox_TraversingCameraSyncLed1MinOnBrightness.Text = aSyncLeds.Led1.MinOnBrightness.ToString();
            textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.Text = aSyncLeds.Led1.BrightnessThreshold.ToString();

            textBox_TraversingCameraSyncLed0MaxOffBrightness.Text = aSyncLeds.Led0.MaxOffBrightness.ToString();
            textBox_TraversingCameraSyncLed0MinOnBrightness.Text = aSyncLeds.Led0.MinOnBrightness.ToString();
            textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.Text = aSyncLeds.Led0.BrightnessThreshold.ToString();
        }

        /// <summary>
        /// Switches calibration mode on or off. The steps in the off branch undo the on branch in
        /// reverse order.
        /// </summary>
        private void SetTraversingCameraSyncLedsCalibrationMode(bool enableCalibrationMode)
        {
            if (enableCalibrationMode)
            {
                // The flag is set first, so that later steps and
                // TraversingCameraConfigureComponents already see calibration mode.
                this.TraversingCameraSyncLedsCalibrationMode = true;

                // Stores the current stripe-camera trigger state so it can be restored on exit.
                // The software trigger is then forced on with the argument 50000.
                this.softwareTriggerForStripeCamerasWasEnabled = TubeBase.GD.Production.SoftwareTriggerForStripeCamerasEnabled;
                SetSoftwareTriggerForStripeCameras(true, 50000);

                // Saves camera 0's left padding and its number of used stripe pixels, then sets
                // padding 0 and a width of StripeWidthPerCamera - 3 for the calibration.
                this.oldLeftPadding = TubeBase.GD.Settings.LeftPaddings[0];
                this.oldStripeWidthNumberOfUsedPixels = TubeBase.GD.Settings.StripeWidthNumberOfUsedPixelsArray[0];
                UpdatePaddingValues(0, 0, TubeBase.GD.Production.StripeWidthPerCamera - 3);

                // Turns the LEDs on in test mode and off in live mode, then starts receiving
                // master-camera stripes through Production_NewMasterCameraStripeEvent.
                TubeBase.GD.TCProduction.TraversingCameraSyncLedsOnInTestMode = true;
                TubeBase.GD.TCProduction.TraversingCameraSyncLedsLive = false;
                TubeBase.GD.Production.NewMasterCameraStripeEvent += new TubeBase.tsProductionData.NewMasterCameraStripeEventHandler(Production_NewMasterCameraStripeEvent);
            }
            else
            {
                // Removing a new delegate instance works because C# delegates compare equal when
                // they have the same target and method. Clearing the image removes the last
                // calibration picture.
                TubeBase.GD.Production.NewMasterCameraStripeEvent -= new TubeBase.tsProductionData.NewMasterCameraStripeEventHandler(Production_NewMasterCameraStripeEvent);
                this.pictureBox_TraversingCameraSearchSyncLeds.Image = null;

                TubeBase.GD.TCProduction.TraversingCameraSyncLedsOnInTestMode = false;
                TubeBase.GD.TCProduction.TraversingCameraSyncLedsLive = true;

                // Restores the padding and stripe width saved when calibration mode was entered.
                // If the mode was never entered, the default field values are used.
                UpdatePaddingValues(0, this.oldLeftPadding, this.oldStripeWidthNumberOfUsedPixels);

                // Puts the software trigger back as it was before calibration. The flag is cleared
                // last, after the hardware state has been restored.
                SetSoftwareTriggerForStripeCameras(this.softwareTriggerForStripeCamerasWasEnabled, 0);

                this.TraversingCameraSyncLedsCalibrationMode = false;
            }

            TraversingCameraSyncLedsConfigureComponents();
            // Runs in both branches, after the test-mode and live flags change, so the traversing
            // camera gets the new special-mode state.
            TubeBase.GD.TCProduction.TraversingCameraSendSpecialModes();
        }

        /// <summary>
        /// Spaces the four LEDs evenly inside the search range. The width is split into five equal
        /// gaps, with LED 3 one gap from the start and LED 0 four gaps from the start. For example,
        /// SearchStart_mm 10, SearchWidth_mm 50 and resolution 0.5 mm give a gap of 10 mm, so X is
        /// 40, 60, 80 and 100 for LEDs 3, 2, 1 and 0. The int cast truncates toward zero.
        /// </summary>
        private void SetTraversingCameraSyncLedsPositionsManually()
        {
            double ledDistance = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm / 5.0;
            
            TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.X = (int)((TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm + 1 * ledDistance) / TubeBase.GD.Settings.CameraResolution_mm);
            TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led2.X = (int)((TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm + 2 * ledDistance) / TubeBase.GD.Settings.CameraResolution_mm);
            TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led1.X = (int)((TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm + 3 * ledDistance) / TubeBase.GD.Settings.CameraResolution_mm);
            TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.X = (int)((TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm + 4 * ledDistance) / TubeBase.GD.Settings.CameraResolution_mm);
        }

        /// <summary>
        /// Does the reverse of manual placement: it fits the search range around the calibrated
        /// LEDs, with one average LED width of margin on each side. It does nothing unless the
        /// positions are valid.
        /// </summary>
        private void ComputeTraversingCameraSyncLedsSearchStartAndSearchEnd()
        {
            if (TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.PositionsValid)
            {
                // Example: with LED 3 at 20 mm, LED 0 at 50 mm and an average width of 2 mm, the
                // search starts at 18 mm and is 50 - 20 + 4 = 34 mm wide.
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchStart_mm = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.X_mm - TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.LedAverageWidth_mm;
                TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.SearchWidth_mm = TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led0.X_mm - TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.Led3.X_mm + 2 * TubeBase.GD.SystemSettings.TraversingCameraConfiguration.SyncLeds.LedAverageWidth_mm;
            }
        }

        /// <summary>
        /// Clicking the box resets its text to "n. a.". No setting is changed.
        /// </summary>
        private void textbox_LastTraversingCameraSyncLedsStateNot0_Click(object sender, EventArgs e)
        {
            textbox_LastTraversingCameraSyncLedsStateNot0.Text = "n. a.";
        }


        /// <summary>
        /// The selected key is cast to RollDirection and then converted to a string through that
        /// type's explicit conversion, which is what the settings store. A sender that is not an
        /// nqComboBox is ignored.
        /// </summary>
        private void cmbxRollMapDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = sender as nqComboBox;
            if (cmb == null) return;

            // If SelectedKey is not a RollDirection, this cast throws InvalidCastException.
            RollDirection d = (RollDirection)cmb.SelectedKey;
            TubeBase.GD.SystemSettings.RollmapConfiguration.RollmapDirection = (string)d;
        }

        private void cmbxRollMapLaneArrangement_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = sender as nqComboBox;
            if (cmb == null) return;

            // The lane arrangement follows the same pattern: the key is cast to the type and
            // converted explicitly to the stored string.
            LaneArrangement la = (LaneArrangement)cmb.SelectedKey;
            TubeBase.GD.SystemSettings.RollmapConfiguration.LaneArrangement = (string)la;
        }

        /// <summary>
        /// Each bookmark and displacement checkbox writes its Checked state straight into the
        /// roll-map configuration. Senders of another type are ignored.
        /// </summary>
        private void nqCheckBox_BookmarksInLiveView_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as nqCheckBox;
            if (checkBox == null) return;

            TubeBase.GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnLiveViewScreen = checkBox.Checked;
        }

        private void nqCheckBox_BookmarksOnRollMap_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as nqCheckBox;
            if (checkBox == null) return;
            TubeBase.GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnRollMapScrollbar = checkBox.Checked;
        }

        private void nqCheckBox_HideWebDisplacement_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as nqCheckBox;
            if (checkBox == null) return;
            TubeBase.GD.SystemSettings.RollmapConfiguration.HideWebDisplacementIndicator = checkBox.Checked;
        }

        /// <summary>
        /// Unboxing to int throws if the boxed value is not exactly an int, for example a double or
        /// a long.
        /// </summary>
        private void nqNumericTextBox_RollMap_MinimumVisualDefectSize_ValueChanged(object sender, object value)
        {         
            TubeBase.GD.SystemSettings.RollmapConfiguration.MinimumVisualDefectSize = (int)value;
        }

        private void nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels_ValueChanged(object sender, object value)
        {
            TubeBase.GD.SystemSettings.RollmapConfiguration.MinimumRegistrationQualityForLivePixelsShow = (int)value;
        }

        /// <summary>
        /// Opens the folder dialog on the current path. Only Yes or OK updates the text box and the
        /// stored destination, so cancelling keeps both as they were.
        /// </summary>
        private void textBox_SnapshotRecording_Destination_MouseClick(object sender, MouseEventArgs e)
        {
            this.folderBrowserDialog_RecordingDestination.SelectedPath = this.textBox_SnapshotRecording_Destination.Text;
            var res = this.folderBrowserDialog_RecordingDestination.ShowDialog();
            if (res == DialogResult.Yes || res == DialogResult.OK)
            {
                this.textBox_SnapshotRecording_Destination.Text = this.folderBrowserDialog_RecordingDestination.SelectedPath;
                TubeBase.GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotDestination = this.folderBrowserDialog_RecordingDestination.SelectedPath;
            }
        }

        /// <summary>
        /// The stored minimum distance is the entered length in metres multiplied by 1000. In
        /// metric mode 2.5 becomes 2500. In imperial mode the feet are converted to metres first,
        /// so 10 ft becomes 3.048 m and is stored as 3048.
        /// </summary>
        private void nqNTB_SnapshotRecording_Distance_ValueChanged(object sender, object value)
        {
            // The cast unboxes the value, so it throws if the value is not a boxed double.
            var doubleVal = (double)value;
            if (TubeBase.GD.Settings.bMetric)
            {
                TubeBase.GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotMinimumDistance = doubleVal * 1000;
            }
            else
            {
                // we are in feet
                double valMeter = AuxiliaryFunctions.Convert.Length.From_ft_To_m(doubleVal) * 1000;
                TubeBase.GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotMinimumDistance = valMeter;
            }

        }

        private void nqComboBox_SnapshotRecording_ImageFileFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = sender as nqComboBox;
            if (cmb == null) return;
            // The selected key must be a TubeBase.ImageFileFormat, and the cast throws
            // InvalidCastException otherwise.
            TubeBase.ImageFileFormat fileformat = (TubeBase.ImageFileFormat)cmb.SelectedKey;
            TubeBase.GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotImageFileFormat = fileformat;
        }

        /// <summary>
        /// Clean up any resources being used. 
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when designer components were added. Managed
            // resources are released only on an explicit Dispose, not from the finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base Form disposal always runs, whatever the value of disposing.
            base.Dispose(disposing);
        }
    }
}
