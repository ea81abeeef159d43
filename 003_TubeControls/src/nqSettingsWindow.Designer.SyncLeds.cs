using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
    public partial class nqSettingsWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// LED rows stack upward: LED 3 sits at y=350, LED 0 at y=446.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqSettingsWindow));
            this.label_TraversingCameraCameraSelection.Size = new System.Drawing.Size(135, 20);
            this.label_TraversingCameraCameraSelection.TabIndex = 121;
            this.label_TraversingCameraCameraSelection.Text = "Camera Selection";
            //
            // tabTraversingCamera2
            //
            this.tabTraversingCamera2.BackColor = System.Drawing.Color.White;
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedsCalibrating);
            this.tabTraversingCamera2.Controls.Add(this.nqTextButton_TraversingCameraSyncLedsCalibrate);
            this.tabTraversingCamera2.Controls.Add(this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually);
            this.tabTraversingCamera2.Controls.Add(this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode);
            this.tabTraversingCamera2.Controls.Add(this.panel_TraversingCameraSyncLedsSearchStartAndEnd);
            this.tabTraversingCamera2.Controls.Add(this.panel_TraversingCameraSearchSyncLeds);
            this.tabTraversingCamera2.Controls.Add(this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLedsSearchStart_mm);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedsSearchStart_mm);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedMinOnBrightness);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedMaxOffBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed0MinOnBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed1MinOnBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed2MinOnBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed3MinOnBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed0MaxOffBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed1MaxOffBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed2MaxOffBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed3MaxOffBrightness);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedsSearchBrightnessThreshold);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLed0);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed0Y);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed0X);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLed1);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed1Y);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed1X);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLed2);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed2Y);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed2X);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLed3);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedY);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedX);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed3Y);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLed3X);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLed);
            this.tabTraversingCamera2.Controls.Add(this.textBox_TraversingCameraSyncLedsSearchWidth_mm);
            this.tabTraversingCamera2.Controls.Add(this.label_TraversingCameraSyncLedsSearchWidth_mm);
            this.tabTraversingCamera2.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.tabTraversingCamera2.Location = new System.Drawing.Point(4, 32);
            this.tabTraversingCamera2.Name = "tabTraversingCamera2";
            this.tabTraversingCamera2.Padding = new System.Windows.Forms.Padding(3);
            this.tabTraversingCamera2.Size = new System.Drawing.Size(732, 486);
            this.tabTraversingCamera2.TabIndex = 204;
            this.tabTraversingCamera2.Text = "Traversing Camera 2";
            //
            // label_TraversingCameraSyncLedsCalibrating
            //
            this.label_TraversingCameraSyncLedsCalibrating.AutoSize = true;
            this.label_TraversingCameraSyncLedsCalibrating.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedsCalibrating.ForeColor = System.Drawing.Color.Red;
            this.label_TraversingCameraSyncLedsCalibrating.Location = new System.Drawing.Point(581, 58);
            this.label_TraversingCameraSyncLedsCalibrating.Name = "label_TraversingCameraSyncLedsCalibrating";
            this.label_TraversingCameraSyncLedsCalibrating.Size = new System.Drawing.Size(150, 16);
            this.label_TraversingCameraSyncLedsCalibrating.TabIndex = 226;
            this.label_TraversingCameraSyncLedsCalibrating.Text = "Calibrating. Please wait.";
            //
            // nqTextButton_TraversingCameraSyncLedsCalibrate
            //
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.Location = new System.Drawing.Point(584, 95);
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.Name = "nqTextButton_TraversingCameraSyncLedsCalibrate";
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.Size = new System.Drawing.Size(128, 23);
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.TabIndex = 225;
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.Text = "Calibrate";
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.UseVisualStyleBackColor = true;
            this.nqTextButton_TraversingCameraSyncLedsCalibrate.Click += new System.EventHandler(this.nqTextButton_TraversingCameraSyncLedsCalibrate_Click);
            //
            // nqCheckBox_TraversingCameraSyncLedsSetPositionsManually
            //
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Enabled = false;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.GlobalBinding = null;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Location = new System.Drawing.Point(288, 6);
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Name = "nqCheckBox_TraversingCameraSyncLedsSetPositionsManually";
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Size = new System.Drawing.Size(262, 40);
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.TabIndex = 224;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.TabStop = false;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.Text = "Set Positions Manually";
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.UseVisualStyleBackColor = false;
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually.CheckedChanged += new System.EventHandler(this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually_CheckedChanged);
            //
            // nqCheckBox_TraversingCameraSyncLedsCalibrationMode
            //
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.GlobalBinding = null;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Location = new System.Drawing.Point(13, 6);
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Name = "nqCheckBox_TraversingCameraSyncLedsCalibrationMode";
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Size = new System.Drawing.Size(269, 40);
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.TabIndex = 223;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.TabStop = false;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.Text = "Activate Sync LED Calibration";
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.UseVisualStyleBackColor = false;
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode.CheckedChanged += new System.EventHandler(this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode_CheckedChanged);
            //
            // panel_TraversingCameraSyncLedsSearchStartAndEnd
            //
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.Controls.Add(this.button_TraversingCameraSyncLedsSearchStart);
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.Controls.Add(this.button_TraversingCameraSyncLedsSearchEnd);
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.Enabled = false;
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.Location = new System.Drawing.Point(20, 269);
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.Name = "panel_TraversingCameraSyncLedsSearchStartAndEnd";
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.Size = new System.Drawing.Size(692, 44);
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.TabIndex = 222;
            //
            // button_TraversingCameraSyncLedsSearchStart
            //
            this.button_TraversingCameraSyncLedsSearchStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(172, 177, 181);
            this.button_TraversingCameraSyncLedsSearchStart.FlatAppearance.BorderSize = 0;
            this.button_TraversingCameraSyncLedsSearchStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_TraversingCameraSyncLedsSearchStart.Image = ((System.Drawing.Image)(resources.GetObject("button_TraversingCameraSyncLedsSearchStart.Image")));
            this.button_TraversingCameraSyncLedsSearchStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_TraversingCameraSyncLedsSearchStart.Location = new System.Drawing.Point(0, 0);
            this.button_TraversingCameraSyncLedsSearchStart.Name = "button_TraversingCameraSyncLedsSearchStart";
            this.button_TraversingCameraSyncLedsSearchStart.Size = new System.Drawing.Size(44, 44);
            this.button_TraversingCameraSyncLedsSearchStart.TabIndex = 220;
            this.button_TraversingCameraSyncLedsSearchStart.UseVisualStyleBackColor = true;
            this.button_TraversingCameraSyncLedsSearchStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_TraversingCameraSyncLedsSearchStart_MouseDown);
            this.button_TraversingCameraSyncLedsSearchStart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_TraversingCameraSyncLedsSearchStart_MouseMove);
            this.button_TraversingCameraSyncLedsSearchStart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_TraversingCameraSyncLedsSearchStart_MouseUp);
            //
            // button_TraversingCameraSyncLedsSearchEnd
            //
            this.button_TraversingCameraSyncLedsSearchEnd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(172, 177, 181);
            this.button_TraversingCameraSyncLedsSearchEnd.FlatAppearance.BorderSize = 0;
            this.button_TraversingCameraSyncLedsSearchEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_TraversingCameraSyncLedsSearchEnd.Image = ((System.Drawing.Image)(resources.GetObject("button_TraversingCameraSyncLedsSearchEnd.Image")));
            this.button_TraversingCameraSyncLedsSearchEnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_TraversingCameraSyncLedsSearchEnd.Location = new System.Drawing.Point(116, 0);
            this.button_TraversingCameraSyncLedsSearchEnd.Name = "button_TraversingCameraSyncLedsSearchEnd";
            this.button_TraversingCameraSyncLedsSearchEnd.Size = new System.Drawing.Size(44, 44);
            this.button_TraversingCameraSyncLedsSearchEnd.TabIndex = 221;
            this.button_TraversingCameraSyncLedsSearchEnd.UseVisualStyleBackColor = true;
            this.button_TraversingCameraSyncLedsSearchEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_TraversingCameraSyncLedsSearchEnd_MouseDown);
            this.button_TraversingCameraSyncLedsSearchEnd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_TraversingCameraSyncLedsSearchEnd_MouseMove);
            this.button_TraversingCameraSyncLedsSearchEnd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_TraversingCameraSyncLedsSearchEnd_MouseUp);
            //
            // panel_TraversingCameraSearchSyncLeds
            //
            this.panel_TraversingCameraSearchSyncLeds.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
            this.panel_TraversingCameraSearchSyncLeds.Controls.Add(this.label_TraversingCameraSyncLed0Position);
            this.panel_TraversingCameraSearchSyncLeds.Controls.Add(this.pictureBox_TraversingCameraSearchSyncLeds);
            this.panel_TraversingCameraSearchSyncLeds.Controls.Add(this.label_TraversingCameraSyncLed1Position);
            this.panel_TraversingCameraSearchSyncLeds.Controls.Add(this.label_TraversingCameraSyncLed3Position);
            this.panel_TraversingCameraSearchSyncLeds.Controls.Add(this.label_TraversingCameraSyncLed2Position);
            this.panel_TraversingCameraSearchSyncLeds.Enabled = false;
            this.panel_TraversingCameraSearchSyncLeds.Location = new System.Drawing.Point(20, 135);
            this.panel_TraversingCameraSearchSyncLeds.Name = "panel_TraversingCameraSearchSyncLeds";
            this.panel_TraversingCameraSearchSyncLeds.Size = new System.Drawing.Size(692, 128);
            this.panel_TraversingCameraSearchSyncLeds.TabIndex = 219;
            //
            // label_TraversingCameraSyncLed0Position
            //
            this.label_TraversingCameraSyncLed0Position.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed0Position.ForeColor = System.Drawing.Color.Red;
            this.label_TraversingCameraSyncLed0Position.Location = new System.Drawing.Point(66, 0);
            this.label_TraversingCameraSyncLed0Position.Name = "label_TraversingCameraSyncLed0Position";
            this.label_TraversingCameraSyncLed0Position.Size = new System.Drawing.Size(16, 16);
            this.label_TraversingCameraSyncLed0Position.TabIndex = 225;
            this.label_TraversingCameraSyncLed0Position.Text = "0";
            this.label_TraversingCameraSyncLed0Position.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // pictureBox_TraversingCameraSearchSyncLeds
            //
            this.pictureBox_TraversingCameraSearchSyncLeds.Location = new System.Drawing.Point(0, 16);
            this.pictureBox_TraversingCameraSearchSyncLeds.Name = "pictureBox_TraversingCameraSearchSyncLeds";
            this.pictureBox_TraversingCameraSearchSyncLeds.Size = new System.Drawing.Size(2560, 76);
            this.pictureBox_TraversingCameraSearchSyncLeds.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_TraversingCameraSearchSyncLeds.TabIndex = 218;
            this.pictureBox_TraversingCameraSearchSyncLeds.TabStop = false;
            this.pictureBox_TraversingCameraSearchSyncLeds.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_TraversingCameraSearchSyncLeds_Paint);
            this.pictureBox_TraversingCameraSearchSyncLeds.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_TraversingCameraSearchSyncLeds_MouseDown);
            this.pictureBox_TraversingCameraSearchSyncLeds.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_TraversingCameraSearchSyncLeds_MouseMove);
            this.pictureBox_TraversingCameraSearchSyncLeds.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_TraversingCameraSearchSyncLeds_MouseUp);
            //
            // label_TraversingCameraSyncLed1Position
            //
            this.label_TraversingCameraSyncLed1Position.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed1Position.ForeColor = System.Drawing.Color.Red;
            this.label_TraversingCameraSyncLed1Position.Location = new System.Drawing.Point(44, 0);
            this.label_TraversingCameraSyncLed1Position.Name = "label_TraversingCameraSyncLed1Position";
            this.label_TraversingCameraSyncLed1Position.Size = new System.Drawing.Size(16, 16);
            this.label_TraversingCameraSyncLed1Position.TabIndex = 224;
            this.label_TraversingCameraSyncLed1Position.Text = "1";
            this.label_TraversingCameraSyncLed1Position.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // label_TraversingCameraSyncLed3Position
            //
            this.label_TraversingCameraSyncLed3Position.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed3Position.ForeColor = System.Drawing.Color.Red;
            this.label_TraversingCameraSyncLed3Position.Location = new System.Drawing.Point(0, 0);
            this.label_TraversingCameraSyncLed3Position.Name = "label_TraversingCameraSyncLed3Position";
            this.label_TraversingCameraSyncLed3Position.Size = new System.Drawing.Size(16, 16);
            this.label_TraversingCameraSyncLed3Position.TabIndex = 222;
            this.label_TraversingCameraSyncLed3Position.Text = "3";
            this.label_TraversingCameraSyncLed3Position.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // label_TraversingCameraSyncLed2Position
            //
            this.label_TraversingCameraSyncLed2Position.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed2Position.ForeColor = System.Drawing.Color.Red;
            this.label_TraversingCameraSyncLed2Position.Location = new System.Drawing.Point(22, 0);
            this.label_TraversingCameraSyncLed2Position.Name = "label_TraversingCameraSyncLed2Position";
            this.label_TraversingCameraSyncLed2Position.Size = new System.Drawing.Size(16, 16);
            this.label_TraversingCameraSyncLed2Position.TabIndex = 223;
            this.label_TraversingCameraSyncLed2Position.Text = "2";
            this.label_TraversingCameraSyncLed2Position.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly
            //
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Enabled = false;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.GlobalBinding = null;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Location = new System.Drawing.Point(288, 46);
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Name = "nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly";
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Size = new System.Drawing.Size(262, 40);
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.TabIndex = 217;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.TabStop = false;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.Text = "Refresh Thresholds Only";
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.UseVisualStyleBackColor = false;
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly.CheckedChanged += new System.EventHandler(this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly_CheckedChanged);
            //
            // textBox_TraversingCameraSyncLedsSearchStart_mm
            //
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.Location = new System.Drawing.Point(136, 53);
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.Name = "textBox_TraversingCameraSyncLedsSearchStart_mm";
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.ReadOnly = true;
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.TabIndex = 216;
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.Text = "0";
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_TraversingCameraSyncLedsSearchStart_mm.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLedsSearchStart_mm_Click);
            //
            // label_TraversingCameraSyncLedsSearchStart_mm
            //
            this.label_TraversingCameraSyncLedsSearchStart_mm.AutoSize = true;
            this.label_TraversingCameraSyncLedsSearchStart_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedsSearchStart_mm.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedsSearchStart_mm.Location = new System.Drawing.Point(17, 58);
            this.label_TraversingCameraSyncLedsSearchStart_mm.Name = "label_TraversingCameraSyncLedsSearchStart_mm";
            this.label_TraversingCameraSyncLedsSearchStart_mm.Size = new System.Drawing.Size(114, 16);
            this.label_TraversingCameraSyncLedsSearchStart_mm.TabIndex = 215;
            this.label_TraversingCameraSyncLedsSearchStart_mm.Text = "Search Start [mm]";
            //
            // textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent
            //
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Location = new System.Drawing.Point(516, 350);
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Name = "textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent";
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.ReadOnly = true;
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.TabIndex = 214;
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Text = "50";
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent_Click);
            //
            // label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight
            //
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.AutoSize = true;
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.Location = new System.Drawing.Point(513, 320);
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.Name = "label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight";
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.Size = new System.Drawing.Size(137, 16);
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.TabIndex = 213;
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight.Text = "Threshold Weight [%]";
            //
            // label_TraversingCameraSyncLedMinOnBrightness
            //
            this.label_TraversingCameraSyncLedMinOnBrightness.AutoSize = true;
            this.label_TraversingCameraSyncLedMinOnBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedMinOnBrightness.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedMinOnBrightness.Location = new System.Drawing.Point(285, 320);
            this.label_TraversingCameraSyncLedMinOnBrightness.Name = "label_TraversingCameraSyncLedMinOnBrightness";
            this.label_TraversingCameraSyncLedMinOnBrightness.Size = new System.Drawing.Size(49, 16);
            this.label_TraversingCameraSyncLedMinOnBrightness.TabIndex = 212;
            this.label_TraversingCameraSyncLedMinOnBrightness.Text = "Min On";
            //
            // label_TraversingCameraSyncLedMaxOffBrightness
            //
            this.label_TraversingCameraSyncLedMaxOffBrightness.AutoSize = true;
            this.label_TraversingCameraSyncLedMaxOffBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedMaxOffBrightness.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedMaxOffBrightness.Location = new System.Drawing.Point(209, 320);
            this.label_TraversingCameraSyncLedMaxOffBrightness.Name = "label_TraversingCameraSyncLedMaxOffBrightness";
            this.label_TraversingCameraSyncLedMaxOffBrightness.Size = new System.Drawing.Size(52, 16);
            this.label_TraversingCameraSyncLedMaxOffBrightness.TabIndex = 211;
            this.label_TraversingCameraSyncLedMaxOffBrightness.Text = "Max Off";
            //
            // textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold
            //
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.Location = new System.Drawing.Point(364, 446);
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.Name = "textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold";
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.TabIndex = 210;
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.Text = "127";
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold
            //
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.Location = new System.Drawing.Point(364, 414);
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.Name = "textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold";
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.TabIndex = 209;
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.Text = "127";
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold
            //
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.Location = new System.Drawing.Point(364, 382);
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.Name = "textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold";
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.TabIndex = 208;
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.Text = "127";
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold
            //
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.Location = new System.Drawing.Point(364, 350);
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.Name = "textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold";
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.TabIndex = 207;
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.Text = "127";
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // textBox_TraversingCameraSyncLed0MinOnBrightness
            //
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.Location = new System.Drawing.Point(288, 446);
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.Name = "textBox_TraversingCameraSyncLed0MinOnBrightness";
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.TabIndex = 206;
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.Text = "255";
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed0MinOnBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed0MinOnBrightness_Click);
            //
            // textBox_TraversingCameraSyncLed1MinOnBrightness
            //
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.Location = new System.Drawing.Point(288, 414);
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.Name = "textBox_TraversingCameraSyncLed1MinOnBrightness";
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.TabIndex = 205;
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.Text = "255";
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed1MinOnBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed1MinOnBrightness_Click);
            //
            // textBox_TraversingCameraSyncLed2MinOnBrightness
            //
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.Location = new System.Drawing.Point(288, 382);
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.Name = "textBox_TraversingCameraSyncLed2MinOnBrightness";
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.TabIndex = 204;
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.Text = "255";
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed2MinOnBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed2MinOnBrightness_Click);
            //
            // textBox_TraversingCameraSyncLed3MinOnBrightness
            //
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.Location = new System.Drawing.Point(288, 350);
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.Name = "textBox_TraversingCameraSyncLed3MinOnBrightness";
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.TabIndex = 203;
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.Text = "255";
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed3MinOnBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed3MinOnBrightness_Click);
            //
            // textBox_TraversingCameraSyncLed0MaxOffBrightness
            //
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.Location = new System.Drawing.Point(212, 446);
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.Name = "textBox_TraversingCameraSyncLed0MaxOffBrightness";
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.TabIndex = 202;
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.Text = "0";
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed0MaxOffBrightness_Click);
            //
            // textBox_TraversingCameraSyncLed1MaxOffBrightness
            //
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.Location = new System.Drawing.Point(212, 414);
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.Name = "textBox_TraversingCameraSyncLed1MaxOffBrightness";
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.TabIndex = 201;
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.Text = "0";
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed1MaxOffBrightness_Click);
            //
            // textBox_TraversingCameraSyncLed2MaxOffBrightness
            //
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.Location = new System.Drawing.Point(212, 382);
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.Name = "textBox_TraversingCameraSyncLed2MaxOffBrightness";
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.TabIndex = 200;
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.Text = "0";
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed2MaxOffBrightness_Click);
            //
            // textBox_TraversingCameraSyncLed3MaxOffBrightness
            //
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.Location = new System.Drawing.Point(212, 350);
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.Name = "textBox_TraversingCameraSyncLed3MaxOffBrightness";
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.TabIndex = 199;
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.Text = "0";
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed3MaxOffBrightness_Click);
            //
            // textBox_TraversingCameraSyncLedsSearchBrightnessThreshold
            //
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Location = new System.Drawing.Point(440, 93);
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Name = "textBox_TraversingCameraSyncLedsSearchBrightnessThreshold";
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.ReadOnly = true;
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.TabIndex = 198;
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Text = "128";
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold_Click);
            //
            // label_TraversingCameraSyncLedsSearchBrightnessThreshold
            //
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.AutoSize = true;
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.Location = new System.Drawing.Point(285, 98);
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.Name = "label_TraversingCameraSyncLedsSearchBrightnessThreshold";
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.Size = new System.Drawing.Size(145, 16);
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.TabIndex = 197;
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold.Text = "Auto Search Threshold";
            //
            // label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold
            //
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.AutoSize = true;
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.Location = new System.Drawing.Point(361, 320);
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.Name = "label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold";
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.Size = new System.Drawing.Size(69, 16);
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.TabIndex = 196;
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold.Text = "Threshold";
            //
            // label_TraversingCameraSyncLed0
            //
            this.label_TraversingCameraSyncLed0.AutoSize = true;
            this.label_TraversingCameraSyncLed0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed0.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLed0.Location = new System.Drawing.Point(17, 451);
            this.label_TraversingCameraSyncLed0.Name = "label_TraversingCameraSyncLed0";
            this.label_TraversingCameraSyncLed0.Size = new System.Drawing.Size(15, 16);
            this.label_TraversingCameraSyncLed0.TabIndex = 194;
            this.label_TraversingCameraSyncLed0.Text = "0";
            //
            // textBox_TraversingCameraSyncLed0Y
            //
            this.textBox_TraversingCameraSyncLed0Y.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed0Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed0Y.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed0Y.Location = new System.Drawing.Point(136, 446);
            this.textBox_TraversingCameraSyncLed0Y.Name = "textBox_TraversingCameraSyncLed0Y";
            this.textBox_TraversingCameraSyncLed0Y.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed0Y.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed0Y.TabIndex = 193;
            this.textBox_TraversingCameraSyncLed0Y.Text = "0";
            this.textBox_TraversingCameraSyncLed0Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed0Y.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed0Y_Click);
            //
            // textBox_TraversingCameraSyncLed0X
            //
            this.textBox_TraversingCameraSyncLed0X.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed0X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed0X.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed0X.Location = new System.Drawing.Point(60, 446);
            this.textBox_TraversingCameraSyncLed0X.Name = "textBox_TraversingCameraSyncLed0X";
            this.textBox_TraversingCameraSyncLed0X.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed0X.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed0X.TabIndex = 192;
            this.textBox_TraversingCameraSyncLed0X.Text = "0";
            this.textBox_TraversingCameraSyncLed0X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed0X.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed0X_Click);
            //
            // label_TraversingCameraSyncLed1
            //
            this.label_TraversingCameraSyncLed1.AutoSize = true;
            this.label_TraversingCameraSyncLed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed1.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLed1.Location = new System.Drawing.Point(17, 419);
            this.label_TraversingCameraSyncLed1.Name = "label_TraversingCameraSyncLed1";
            this.label_TraversingCameraSyncLed1.Size = new System.Drawing.Size(15, 16);
            this.label_TraversingCameraSyncLed1.TabIndex = 191;
            this.label_TraversingCameraSyncLed1.Text = "1";
            //
            // textBox_TraversingCameraSyncLed1Y
            //
            this.textBox_TraversingCameraSyncLed1Y.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed1Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed1Y.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed1Y.Location = new System.Drawing.Point(136, 414);
            this.textBox_TraversingCameraSyncLed1Y.Name = "textBox_TraversingCameraSyncLed1Y";
            this.textBox_TraversingCameraSyncLed1Y.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed1Y.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed1Y.TabIndex = 190;
            this.textBox_TraversingCameraSyncLed1Y.Text = "0";
            this.textBox_TraversingCameraSyncLed1Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed1Y.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed1Y_Click);
            //
            // textBox_TraversingCameraSyncLed1X
            //
            this.textBox_TraversingCameraSyncLed1X.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed1X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed1X.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed1X.Location = new System.Drawing.Point(60, 414);
            this.textBox_TraversingCameraSyncLed1X.Name = "textBox_TraversingCameraSyncLed1X";
            this.textBox_TraversingCameraSyncLed1X.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed1X.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed1X.TabIndex = 189;
            this.textBox_TraversingCameraSyncLed1X.Text = "0";
            this.textBox_TraversingCameraSyncLed1X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed1X.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed1X_Click);
            //
            // label_TraversingCameraSyncLed2
            //
            this.label_TraversingCameraSyncLed2.AutoSize = true;
            this.label_TraversingCameraSyncLed2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed2.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLed2.Location = new System.Drawing.Point(17, 387);
            this.label_TraversingCameraSyncLed2.Name = "label_TraversingCameraSyncLed2";
            this.label_TraversingCameraSyncLed2.Size = new System.Drawing.Size(15, 16);
            this.label_TraversingCameraSyncLed2.TabIndex = 188;
            this.label_TraversingCameraSyncLed2.Text = "2";
            //
            // textBox_TraversingCameraSyncLed2Y
            //
            this.textBox_TraversingCameraSyncLed2Y.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed2Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed2Y.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed2Y.Location = new System.Drawing.Point(136, 382);
            this.textBox_TraversingCameraSyncLed2Y.Name = "textBox_TraversingCameraSyncLed2Y";
            this.textBox_TraversingCameraSyncLed2Y.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed2Y.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed2Y.TabIndex = 187;
            this.textBox_TraversingCameraSyncLed2Y.Text = "0";
            this.textBox_TraversingCameraSyncLed2Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed2Y.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed2Y_Click);
            //
            // textBox_TraversingCameraSyncLed2X
            //
            this.textBox_TraversingCameraSyncLed2X.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed2X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed2X.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed2X.Location = new System.Drawing.Point(60, 382);
            this.textBox_TraversingCameraSyncLed2X.Name = "textBox_TraversingCameraSyncLed2X";
            this.textBox_TraversingCameraSyncLed2X.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed2X.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed2X.TabIndex = 186;
            this.textBox_TraversingCameraSyncLed2X.Text = "0";
            this.textBox_TraversingCameraSyncLed2X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed2X.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed2X_Click);
            //
            // label_TraversingCameraSyncLed3
            //
            this.label_TraversingCameraSyncLed3.AutoSize = true;
            this.label_TraversingCameraSyncLed3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLed3.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLed3.Location = new System.Drawing.Point(17, 355);
            this.label_TraversingCameraSyncLed3.Name = "label_TraversingCameraSyncLed3";
            this.label_TraversingCameraSyncLed3.Size = new System.Drawing.Size(15, 16);
            this.label_TraversingCameraSyncLed3.TabIndex = 185;
            this.label_TraversingCameraSyncLed3.Text = "3";
            //
            // label_TraversingCameraSyncLedY
            //
            this.label_TraversingCameraSyncLedY.AutoSize = true;
            this.label_TraversingCameraSyncLedY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedY.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedY.Location = new System.Drawing.Point(133, 320);
            this.label_TraversingCameraSyncLedY.Name = "label_TraversingCameraSyncLedY";
            this.label_TraversingCameraSyncLedY.Size = new System.Drawing.Size(15, 16);
            this.label_TraversingCameraSyncLedY.TabIndex = 184;
            this.label_TraversingCameraSyncLedY.Text = "y";
            //
            // label_TraversingCameraSyncLedX
            //
            this.label_TraversingCameraSyncLedX.AutoSize = true;
            this.label_TraversingCameraSyncLedX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TraversingCameraSyncLedX.ForeColor = System.Drawing.Color.Black;
            this.label_TraversingCameraSyncLedX.Location = new System.Drawing.Point(57, 320);
            this.label_TraversingCameraSyncLedX.Name = "label_TraversingCameraSyncLedX";
            this.label_TraversingCameraSyncLedX.Size = new System.Drawing.Size(14, 16);
            this.label_TraversingCameraSyncLedX.TabIndex = 183;
            this.label_TraversingCameraSyncLedX.Text = "x";
            //
            // textBox_TraversingCameraSyncLed3Y
            //
            this.textBox_TraversingCameraSyncLed3Y.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed3Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TraversingCameraSyncLed3Y.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TraversingCameraSyncLed3Y.Location = new System.Drawing.Point(136, 350);
            this.textBox_TraversingCameraSyncLed3Y.Name = "textBox_TraversingCameraSyncLed3Y";
            this.textBox_TraversingCameraSyncLed3Y.ReadOnly = true;
            this.textBox_TraversingCameraSyncLed3Y.Size = new System.Drawing.Size(70, 26);
            this.textBox_TraversingCameraSyncLed3Y.TabIndex = 182;
            this.textBox_TraversingCameraSyncLed3Y.Text = "0";
            this.textBox_TraversingCameraSyncLed3Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TraversingCameraSyncLed3Y.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed3Y_Click);
            //
            // textBox_TraversingCameraSyncLed3X
            //
            this.textBox_TraversingCameraSyncLed3X.BackColor = System.Drawing.Color.White;
            this.textBox_TraversingCameraSyncLed3X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
