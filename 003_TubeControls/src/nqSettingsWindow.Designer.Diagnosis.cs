using System;
using System.Drawing;
using TubeBase;

namespace TubeControls
{
	public partial class nqSettingsWindow : System.Windows.Forms.Form
	{
		private void InitializeComponentPart7()
		{
			this.textBox_TraversingCameraSyncLed3X.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraSyncLed3X.Location = new System.Drawing.Point(60, 350);
			this.textBox_TraversingCameraSyncLed3X.Name = "textBox_TraversingCameraSyncLed3X";
			this.textBox_TraversingCameraSyncLed3X.ReadOnly = true;
			this.textBox_TraversingCameraSyncLed3X.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraSyncLed3X.TabIndex = 181;
			this.textBox_TraversingCameraSyncLed3X.Text = "0";
			this.textBox_TraversingCameraSyncLed3X.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_TraversingCameraSyncLed3X.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLed3X_Click);
			// 
			// label_TraversingCameraSyncLed
			// 
			this.label_TraversingCameraSyncLed.AutoSize = true;
			this.label_TraversingCameraSyncLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraSyncLed.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraSyncLed.Location = new System.Drawing.Point(17, 320);
			this.label_TraversingCameraSyncLed.Name = "label_TraversingCameraSyncLed";
			this.label_TraversingCameraSyncLed.Size = new System.Drawing.Size(34, 16);
			this.label_TraversingCameraSyncLed.TabIndex = 180;
			this.label_TraversingCameraSyncLed.Text = "LED";
			// 
			// textBox_TraversingCameraSyncLedsSearchWidth_mm
			// 
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Location = new System.Drawing.Point(136, 93);
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Name = "textBox_TraversingCameraSyncLedsSearchWidth_mm";
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.ReadOnly = true;
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.TabIndex = 176;
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Text = "16";
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraSyncLedsSearchWidth_mm.Click += new System.EventHandler(this.textBox_TraversingCameraSyncLedsSearchWidth_mm_Click);
			// 
			// label_TraversingCameraSyncLedsSearchWidth_mm
			// 
			this.label_TraversingCameraSyncLedsSearchWidth_mm.AutoSize = true;
			this.label_TraversingCameraSyncLedsSearchWidth_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraSyncLedsSearchWidth_mm.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraSyncLedsSearchWidth_mm.Location = new System.Drawing.Point(17, 98);
			this.label_TraversingCameraSyncLedsSearchWidth_mm.Name = "label_TraversingCameraSyncLedsSearchWidth_mm";
			this.label_TraversingCameraSyncLedsSearchWidth_mm.Size = new System.Drawing.Size(121, 16);
			this.label_TraversingCameraSyncLedsSearchWidth_mm.TabIndex = 174;
			this.label_TraversingCameraSyncLedsSearchWidth_mm.Text = "Search Width [mm]";
			// 
			// tabDiagnosis
			// 
			this.tabDiagnosis.BackColor = System.Drawing.Color.White;
			this.tabDiagnosis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabDiagnosis.Controls.Add(this.textBox_TraversingCameraImageStabilizationRegistrationQuality);
			this.tabDiagnosis.Controls.Add(this.textBox_TraversingCameraImageStabilizationRegistrationY);
			this.tabDiagnosis.Controls.Add(this.textBox_TriggerDifference);
			this.tabDiagnosis.Controls.Add(this.label3);
			this.tabDiagnosis.Controls.Add(this.label_TraversingCameraImageStabilizationRegistrationYAndQuality);
			this.tabDiagnosis.Controls.Add(this.textbox_LastTraversingCameraSyncLedsStateNot0);
			this.tabDiagnosis.Controls.Add(this.textBox_FineRegistrationPrecision);
			this.tabDiagnosis.Controls.Add(this.label_Project2);
			this.tabDiagnosis.Controls.Add(this.label_Project1);
			this.tabDiagnosis.Controls.Add(this.label_SystemSN2);
			this.tabDiagnosis.Controls.Add(this.label_SystemSN1);
			this.tabDiagnosis.Controls.Add(this.label_Customer2);
			this.tabDiagnosis.Controls.Add(this.label_Customer1);
			this.tabDiagnosis.Controls.Add(this.textBox_lineLagAverage);
			this.tabDiagnosis.Controls.Add(this.label_LineLag);
			this.tabDiagnosis.Controls.Add(this.textBox_lineLagMax);
			this.tabDiagnosis.Controls.Add(this.textBox_lineLagMin);
			this.tabDiagnosis.Controls.Add(this.textBox_registrationFineTuningTimeAverage);
			this.tabDiagnosis.Controls.Add(this.label_average);
			this.tabDiagnosis.Controls.Add(this.textBox_InspectionAverage);
			this.tabDiagnosis.Controls.Add(this.textBox_threadFrametimeAverage);
			this.tabDiagnosis.Controls.Add(this.textBox_GUIFrameTimeAverage);
			this.tabDiagnosis.Controls.Add(this.textBox_histogramTimeAverage);
			this.tabDiagnosis.Controls.Add(this.textBox_stripeTimeAverage);
			this.tabDiagnosis.Controls.Add(this.label_RegistrationFineTuning);
			this.tabDiagnosis.Controls.Add(this.textBox_registrationFineTuningTimeMin);
			this.tabDiagnosis.Controls.Add(this.textBox_registrationFineTuningTimeMax);
			this.tabDiagnosis.Controls.Add(this.textBox_RegistrationFineTuningY);
			this.tabDiagnosis.Controls.Add(this.textBox_RegistrationFineTuningX);
			this.tabDiagnosis.Controls.Add(this.lblStripeHeight);
			this.tabDiagnosis.Controls.Add(this.tbxStripeHeight);
			this.tabDiagnosis.Controls.Add(this.lblMax);
			this.tabDiagnosis.Controls.Add(this.lblMin);
			this.tabDiagnosis.Controls.Add(this.butLiveAverageImage);
			this.tabDiagnosis.Controls.Add(this.lblUpdateInterval);
			this.tabDiagnosis.Controls.Add(this.label_InspectionTime);
			this.tabDiagnosis.Controls.Add(this.lblThreadFrametime);
			this.tabDiagnosis.Controls.Add(this.lblGUIFrameTime);
			this.tabDiagnosis.Controls.Add(this.textBox_TraversingCameraTriggerOffset);
			this.tabDiagnosis.Controls.Add(this.tbxUpdateInterval);
			this.tabDiagnosis.Controls.Add(this.textBox_InspectionMax);
			this.tabDiagnosis.Controls.Add(this.tbxThreadFrametimeMax);
			this.tabDiagnosis.Controls.Add(this.tbxGUIFrameTimeMax);
			this.tabDiagnosis.Controls.Add(this.lblPerformanceIndicators);
			this.tabDiagnosis.Controls.Add(this.lblStripeTime);
			this.tabDiagnosis.Controls.Add(this.lblHistogramTime);
			this.tabDiagnosis.Controls.Add(this.label_TraversingCameraSyncLedsStateAndTriggerDifference);
			this.tabDiagnosis.Controls.Add(this.lblRegistration);
			this.tabDiagnosis.Controls.Add(this.lblCameraInfo);
			this.tabDiagnosis.Controls.Add(this.nqCheckBox_RegistrationFineTuning);
			this.tabDiagnosis.Controls.Add(this.lbxCameraInfo);
			this.tabDiagnosis.Controls.Add(this.butSetTraversingCameraTriggerOffset);
			this.tabDiagnosis.Controls.Add(this.butCatchLiveAverageImage);
			this.tabDiagnosis.Controls.Add(this.tbxRegistrationY);
			this.tabDiagnosis.Controls.Add(this.textbox_TraversingCameraSyncLedsState);
			this.tabDiagnosis.Controls.Add(this.textBox_InspectionMin);
			this.tabDiagnosis.Controls.Add(this.tbxRegistrationX);
			this.tabDiagnosis.Controls.Add(this.tbxThreadFrametimeMin);
			this.tabDiagnosis.Controls.Add(this.tbxGUIFrameTimeMin);
			this.tabDiagnosis.Controls.Add(this.tbxHistogramTimeMin);
			this.tabDiagnosis.Controls.Add(this.tbxStripeTimeMin);
			this.tabDiagnosis.Controls.Add(this.tbxStripeTimeMax);
			this.tabDiagnosis.Controls.Add(this.tbxHistogramTimeMax);
			this.tabDiagnosis.Location = new System.Drawing.Point(4, 32);
			this.tabDiagnosis.Name = "tabDiagnosis";
			this.tabDiagnosis.Padding = new System.Windows.Forms.Padding(3);
			this.tabDiagnosis.Size = new System.Drawing.Size(732, 486);
			this.tabDiagnosis.TabIndex = 1;
			this.tabDiagnosis.Text = "Diagnosis";
			// 
			// textBox_TraversingCameraImageStabilizationRegistrationQuality
			// 
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.Location = new System.Drawing.Point(69, 443);
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.Name = "textBox_TraversingCameraImageStabilizationRegistrationQuality";
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.ReadOnly = true;
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.Size = new System.Drawing.Size(162, 26);
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.TabIndex = 151;
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.Text = "0.0000000000";
			this.textBox_TraversingCameraImageStabilizationRegistrationQuality.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_TraversingCameraImageStabilizationRegistrationY
			// 
			this.textBox_TraversingCameraImageStabilizationRegistrationY.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_TraversingCameraImageStabilizationRegistrationY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraImageStabilizationRegistrationY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraImageStabilizationRegistrationY.Location = new System.Drawing.Point(11, 443);
			this.textBox_TraversingCameraImageStabilizationRegistrationY.Name = "textBox_TraversingCameraImageStabilizationRegistrationY";
			this.textBox_TraversingCameraImageStabilizationRegistrationY.ReadOnly = true;
			this.textBox_TraversingCameraImageStabilizationRegistrationY.Size = new System.Drawing.Size(51, 26);
			this.textBox_TraversingCameraImageStabilizationRegistrationY.TabIndex = 150;
			this.textBox_TraversingCameraImageStabilizationRegistrationY.Text = "0";
			this.textBox_TraversingCameraImageStabilizationRegistrationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_TriggerDifference
			// 
			this.textBox_TriggerDifference.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_TriggerDifference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TriggerDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TriggerDifference.Location = new System.Drawing.Point(137, 384);
			this.textBox_TriggerDifference.Name = "textBox_TriggerDifference";
			this.textBox_TriggerDifference.ReadOnly = true;
			this.textBox_TriggerDifference.Size = new System.Drawing.Size(94, 26);
			this.textBox_TriggerDifference.TabIndex = 149;
			this.textBox_TriggerDifference.Text = "0.000";
			this.textBox_TriggerDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.label3.Location = new System.Drawing.Point(297, 420);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(243, 20);
			this.label3.TabIndex = 148;
			this.label3.Text = "Traversing Camera Trigger Offset";
			// 
			// label_TraversingCameraImageStabilizationRegistrationYAndQuality
			// 
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.AutoSize = true;
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.Location = new System.Drawing.Point(7, 420);
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.Name = "label_TraversingCameraImageStabilizationRegistrationYAndQuality";
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.Size = new System.Drawing.Size(281, 20);
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.TabIndex = 148;
			this.label_TraversingCameraImageStabilizationRegistrationYAndQuality.Text = "Traversing Camera Image Stabilization";
			// 
			// textbox_LastTraversingCameraSyncLedsStateNot0
			// 
			this.textbox_LastTraversingCameraSyncLedsStateNot0.BackColor = System.Drawing.Color.White;
			this.textbox_LastTraversingCameraSyncLedsStateNot0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textbox_LastTraversingCameraSyncLedsStateNot0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_LastTraversingCameraSyncLedsStateNot0.Location = new System.Drawing.Point(68, 384);
			this.textbox_LastTraversingCameraSyncLedsStateNot0.Name = "textbox_LastTraversingCameraSyncLedsStateNot0";
			this.textbox_LastTraversingCameraSyncLedsStateNot0.ReadOnly = true;
			this.textbox_LastTraversingCameraSyncLedsStateNot0.Size = new System.Drawing.Size(51, 26);
			this.textbox_LastTraversingCameraSyncLedsStateNot0.TabIndex = 146;
			this.textbox_LastTraversingCameraSyncLedsStateNot0.Text = "n. a.";
			this.textbox_LastTraversingCameraSyncLedsStateNot0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textbox_LastTraversingCameraSyncLedsStateNot0.Click += new System.EventHandler(this.textbox_LastTraversingCameraSyncLedsStateNot0_Click);
			// 
			// textBox_FineRegistrationPrecision
			// 
			this.textBox_FineRegistrationPrecision.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_FineRegistrationPrecision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_FineRegistrationPrecision.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_FineRegistrationPrecision.Location = new System.Drawing.Point(137, 332);
			this.textBox_FineRegistrationPrecision.Name = "textBox_FineRegistrationPrecision";
			this.textBox_FineRegistrationPrecision.ReadOnly = true;
			this.textBox_FineRegistrationPrecision.Size = new System.Drawing.Size(94, 26);
			this.textBox_FineRegistrationPrecision.TabIndex = 145;
			this.textBox_FineRegistrationPrecision.Text = "0.000";
			this.textBox_FineRegistrationPrecision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label_Project2
			// 
			this.label_Project2.AutoSize = true;
			this.label_Project2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_Project2.ForeColor = System.Drawing.Color.Black;
			this.label_Project2.Location = new System.Drawing.Point(100, 60);
			this.label_Project2.Name = "label_Project2";
			this.label_Project2.Size = new System.Drawing.Size(63, 16);
			this.label_Project2.TabIndex = 144;
			this.label_Project2.Text = "Unknown";
			// 
			// label_Project1
			// 
			this.label_Project1.AutoSize = true;
			this.label_Project1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_Project1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.label_Project1.Location = new System.Drawing.Point(6, 57);
			this.label_Project1.Name = "label_Project1";
			this.label_Project1.Size = new System.Drawing.Size(58, 20);
			this.label_Project1.TabIndex = 143;
			this.label_Project1.Text = "Project";
			// 
			// label_SystemSN2
			// 
			this.label_SystemSN2.AutoSize = true;
			this.label_SystemSN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SystemSN2.ForeColor = System.Drawing.Color.Black;
			this.label_SystemSN2.Location = new System.Drawing.Point(100, 40);
			this.label_SystemSN2.Name = "label_SystemSN2";
			this.label_SystemSN2.Size = new System.Drawing.Size(63, 16);
			this.label_SystemSN2.TabIndex = 142;
			this.label_SystemSN2.Text = "Unknown";
			// 
			// label_SystemSN1
			// 
			this.label_SystemSN1.AutoSize = true;
			this.label_SystemSN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SystemSN1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.label_SystemSN1.Location = new System.Drawing.Point(6, 37);
			this.label_SystemSN1.Name = "label_SystemSN1";
			this.label_SystemSN1.Size = new System.Drawing.Size(88, 20);
			this.label_SystemSN1.TabIndex = 141;
			this.label_SystemSN1.Text = "System SN";
			// 
			// label_Customer2
			// 
			this.label_Customer2.AutoSize = true;
			this.label_Customer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_Customer2.ForeColor = System.Drawing.Color.Black;
			this.label_Customer2.Location = new System.Drawing.Point(100, 20);
			this.label_Customer2.Name = "label_Customer2";
			this.label_Customer2.Size = new System.Drawing.Size(63, 16);
			this.label_Customer2.TabIndex = 140;
			this.label_Customer2.Text = "Unknown";
			// 
			// label_Customer1
			// 
			this.label_Customer1.AutoSize = true;
			this.label_Customer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_Customer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.label_Customer1.Location = new System.Drawing.Point(6, 17);
			this.label_Customer1.Name = "label_Customer1";
			this.label_Customer1.Size = new System.Drawing.Size(78, 20);
			this.label_Customer1.TabIndex = 139;
			this.label_Customer1.Text = "Customer";
			// 
			// textBox_lineLagAverage
			// 
			this.textBox_lineLagAverage.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_lineLagAverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_lineLagAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_lineLagAverage.Location = new System.Drawing.Point(554, 232);
			this.textBox_lineLagAverage.Name = "textBox_lineLagAverage";
			this.textBox_lineLagAverage.ReadOnly = true;
			this.textBox_lineLagAverage.Size = new System.Drawing.Size(67, 26);
			this.textBox_lineLagAverage.TabIndex = 138;
			this.textBox_lineLagAverage.Text = "0";
			this.textBox_lineLagAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label_LineLag
			// 
			this.label_LineLag.AutoSize = true;
			this.label_LineLag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_LineLag.ForeColor = System.Drawing.Color.Black;
			this.label_LineLag.Location = new System.Drawing.Point(297, 237);
			this.label_LineLag.Name = "label_LineLag";
			this.label_LineLag.Size = new System.Drawing.Size(92, 16);
			this.label_LineLag.TabIndex = 137;
			this.label_LineLag.Text = "Line Lag [mm]";
			// 
			// textBox_lineLagMax
			// 
			this.textBox_lineLagMax.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_lineLagMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_lineLagMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_lineLagMax.Location = new System.Drawing.Point(627, 232);
			this.textBox_lineLagMax.Name = "textBox_lineLagMax";
			this.textBox_lineLagMax.ReadOnly = true;
			this.textBox_lineLagMax.Size = new System.Drawing.Size(67, 26);
			this.textBox_lineLagMax.TabIndex = 136;
			this.textBox_lineLagMax.Text = "0";
			this.textBox_lineLagMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_lineLagMin
			// 
			this.textBox_lineLagMin.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_lineLagMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_lineLagMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_lineLagMin.Location = new System.Drawing.Point(481, 232);
			this.textBox_lineLagMin.Name = "textBox_lineLagMin";
			this.textBox_lineLagMin.ReadOnly = true;
			this.textBox_lineLagMin.Size = new System.Drawing.Size(67, 26);
			this.textBox_lineLagMin.TabIndex = 135;
			this.textBox_lineLagMin.Text = "0";
			this.textBox_lineLagMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_registrationFineTuningTimeAverage
			// 
			this.textBox_registrationFineTuningTimeAverage.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_registrationFineTuningTimeAverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_registrationFineTuningTimeAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_registrationFineTuningTimeAverage.Location = new System.Drawing.Point(554, 136);
			this.textBox_registrationFineTuningTimeAverage.Name = "textBox_registrationFineTuningTimeAverage";
			this.textBox_registrationFineTuningTimeAverage.ReadOnly = true;
			this.textBox_registrationFineTuningTimeAverage.Size = new System.Drawing.Size(67, 26);
			this.textBox_registrationFineTuningTimeAverage.TabIndex = 134;
			this.textBox_registrationFineTuningTimeAverage.Text = "0";
			this.textBox_registrationFineTuningTimeAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label_average
			// 
			this.label_average.AutoSize = true;
			this.label_average.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_average.Location = new System.Drawing.Point(575, 24);
			this.label_average.Name = "label_average";
			this.label_average.Size = new System.Drawing.Size(46, 13);
			this.label_average.TabIndex = 133;
			this.label_average.Text = "average";
			// 
			// textBox_InspectionAverage
			// 
			this.textBox_InspectionAverage.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_InspectionAverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_InspectionAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_InspectionAverage.Location = new System.Drawing.Point(554, 168);
			this.textBox_InspectionAverage.Name = "textBox_InspectionAverage";
			this.textBox_InspectionAverage.ReadOnly = true;
			this.textBox_InspectionAverage.Size = new System.Drawing.Size(67, 26);
			this.textBox_InspectionAverage.TabIndex = 127;
			this.textBox_InspectionAverage.Text = "0";
			this.textBox_InspectionAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_threadFrametimeAverage
			// 
			this.textBox_threadFrametimeAverage.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_threadFrametimeAverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_threadFrametimeAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_threadFrametimeAverage.Location = new System.Drawing.Point(554, 200);
			this.textBox_threadFrametimeAverage.Name = "textBox_threadFrametimeAverage";
			this.textBox_threadFrametimeAverage.ReadOnly = true;
			this.textBox_threadFrametimeAverage.Size = new System.Drawing.Size(67, 26);
			this.textBox_threadFrametimeAverage.TabIndex = 129;
			this.textBox_threadFrametimeAverage.Text = "0";
			this.textBox_threadFrametimeAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_GUIFrameTimeAverage
			// 
			this.textBox_GUIFrameTimeAverage.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_GUIFrameTimeAverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_GUIFrameTimeAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_GUIFrameTimeAverage.Location = new System.Drawing.Point(554, 72);
			this.textBox_GUIFrameTimeAverage.Name = "textBox_GUIFrameTimeAverage";
			this.textBox_GUIFrameTimeAverage.ReadOnly = true;
			this.textBox_GUIFrameTimeAverage.Size = new System.Drawing.Size(67, 26);
			this.textBox_GUIFrameTimeAverage.TabIndex = 130;
			this.textBox_GUIFrameTimeAverage.Text = "0";
			this.textBox_GUIFrameTimeAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_histogramTimeAverage
			// 
			this.textBox_histogramTimeAverage.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_histogramTimeAverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_histogramTimeAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_histogramTimeAverage.Location = new System.Drawing.Point(554, 104);
			this.textBox_histogramTimeAverage.Name = "textBox_histogramTimeAverage";
			this.textBox_histogramTimeAverage.ReadOnly = true;
			this.textBox_histogramTimeAverage.Size = new System.Drawing.Size(67, 26);
			this.textBox_histogramTimeAverage.TabIndex = 131;
			this.textBox_histogramTimeAverage.Text = "0";
			this.textBox_histogramTimeAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_stripeTimeAverage
			// 
			this.textBox_stripeTimeAverage.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_stripeTimeAverage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_stripeTimeAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_stripeTimeAverage.Location = new System.Drawing.Point(554, 40);
			this.textBox_stripeTimeAverage.Name = "textBox_stripeTimeAverage";
			this.textBox_stripeTimeAverage.ReadOnly = true;
			this.textBox_stripeTimeAverage.Size = new System.Drawing.Size(67, 26);
			this.textBox_stripeTimeAverage.TabIndex = 132;
			this.textBox_stripeTimeAverage.Text = "0";
			this.textBox_stripeTimeAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label_RegistrationFineTuning
			// 
			this.label_RegistrationFineTuning.AutoSize = true;
			this.label_RegistrationFineTuning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_RegistrationFineTuning.ForeColor = System.Drawing.Color.Black;
			this.label_RegistrationFineTuning.Location = new System.Drawing.Point(297, 141);
			this.label_RegistrationFineTuning.Name = "label_RegistrationFineTuning";
			this.label_RegistrationFineTuning.Size = new System.Drawing.Size(178, 16);
			this.label_RegistrationFineTuning.TabIndex = 126;
			this.label_RegistrationFineTuning.Text = "Registration Fine Tuning [µs]";
			// 
			// textBox_registrationFineTuningTimeMin
			// 
			this.textBox_registrationFineTuningTimeMin.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_registrationFineTuningTimeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_registrationFineTuningTimeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_registrationFineTuningTimeMin.Location = new System.Drawing.Point(481, 136);
			this.textBox_registrationFineTuningTimeMin.Name = "textBox_registrationFineTuningTimeMin";
			this.textBox_registrationFineTuningTimeMin.ReadOnly = true;
			this.textBox_registrationFineTuningTimeMin.Size = new System.Drawing.Size(67, 26);
			this.textBox_registrationFineTuningTimeMin.TabIndex = 124;
			this.textBox_registrationFineTuningTimeMin.Text = "0";
			this.textBox_registrationFineTuningTimeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_registrationFineTuningTimeMax
			// 
			this.textBox_registrationFineTuningTimeMax.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_registrationFineTuningTimeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_registrationFineTuningTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_registrationFineTuningTimeMax.Location = new System.Drawing.Point(627, 136);
			this.textBox_registrationFineTuningTimeMax.Name = "textBox_registrationFineTuningTimeMax";
			this.textBox_registrationFineTuningTimeMax.ReadOnly = true;
			this.textBox_registrationFineTuningTimeMax.Size = new System.Drawing.Size(67, 26);
			this.textBox_registrationFineTuningTimeMax.TabIndex = 125;
			this.textBox_registrationFineTuningTimeMax.Text = "0";
			this.textBox_registrationFineTuningTimeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox_RegistrationFineTuningY
			// 
			this.textBox_RegistrationFineTuningY.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_RegistrationFineTuningY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_RegistrationFineTuningY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_RegistrationFineTuningY.Location = new System.Drawing.Point(68, 332);
			this.textBox_RegistrationFineTuningY.Name = "textBox_RegistrationFineTuningY";
			this.textBox_RegistrationFineTuningY.ReadOnly = true;
			this.textBox_RegistrationFineTuningY.Size = new System.Drawing.Size(51, 26);
			this.textBox_RegistrationFineTuningY.TabIndex = 122;
			this.textBox_RegistrationFineTuningY.Text = "0";
			this.textBox_RegistrationFineTuningY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_RegistrationFineTuningX
			// 
			this.textBox_RegistrationFineTuningX.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_RegistrationFineTuningX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_RegistrationFineTuningX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_RegistrationFineTuningX.Location = new System.Drawing.Point(11, 332);
			this.textBox_RegistrationFineTuningX.Name = "textBox_RegistrationFineTuningX";
			this.textBox_RegistrationFineTuningX.ReadOnly = true;
			this.textBox_RegistrationFineTuningX.Size = new System.Drawing.Size(51, 26);
			this.textBox_RegistrationFineTuningX.TabIndex = 123;
			this.textBox_RegistrationFineTuningX.Text = "0";
			this.textBox_RegistrationFineTuningX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblStripeHeight
			// 
			this.lblStripeHeight.AutoSize = true;
			this.lblStripeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStripeHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.lblStripeHeight.Location = new System.Drawing.Point(133, 231);
			this.lblStripeHeight.Name = "lblStripeHeight";
			this.lblStripeHeight.Size = new System.Drawing.Size(102, 20);
			this.lblStripeHeight.TabIndex = 102;
			this.lblStripeHeight.Text = "Stripe Height";
			// 
			// tbxStripeHeight
			// 
			this.tbxStripeHeight.BackColor = System.Drawing.SystemColors.Control;
			this.tbxStripeHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxStripeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxStripeHeight.Location = new System.Drawing.Point(137, 254);
			this.tbxStripeHeight.Name = "tbxStripeHeight";
			this.tbxStripeHeight.ReadOnly = true;
			this.tbxStripeHeight.Size = new System.Drawing.Size(94, 26);
			this.tbxStripeHeight.TabIndex = 101;
			this.tbxStripeHeight.Text = "0";
			this.tbxStripeHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMax
			// 
			this.lblMax.AutoSize = true;
			this.lblMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMax.Location = new System.Drawing.Point(671, 24);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(26, 13);
			this.lblMax.TabIndex = 98;
			this.lblMax.Text = "max";
			// 
			// lblMin
			// 
			this.lblMin.AutoSize = true;
			this.lblMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMin.Location = new System.Drawing.Point(525, 24);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(23, 13);
			this.lblMin.TabIndex = 98;
			this.lblMin.Text = "min";
			// 
			// butLiveAverageImage
			// 
			this.butLiveAverageImage.BackColor = System.Drawing.Color.LightGray;
			this.butLiveAverageImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butLiveAverageImage.Location = new System.Drawing.Point(300, 337);
			this.butLiveAverageImage.Name = "butLiveAverageImage";
			this.butLiveAverageImage.Size = new System.Drawing.Size(394, 26);
			this.butLiveAverageImage.TabIndex = 97;
			this.butLiveAverageImage.Text = "Show Live Average";
			this.butLiveAverageImage.UseVisualStyleBackColor = false;
			this.butLiveAverageImage.Click += new System.EventHandler(this.butLiveAverageImage_Click);
			// 
			// lblUpdateInterval
			// 
			this.lblUpdateInterval.AutoSize = true;
			this.lblUpdateInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdateInterval.ForeColor = System.Drawing.Color.Black;
			this.lblUpdateInterval.Location = new System.Drawing.Point(297, 269);
			this.lblUpdateInterval.Name = "lblUpdateInterval";
			this.lblUpdateInterval.Size = new System.Drawing.Size(151, 16);
			this.lblUpdateInterval.TabIndex = 96;
			this.lblUpdateInterval.Text = "Update Interval [frames]";
			// 
			// label_InspectionTime
			// 
			this.label_InspectionTime.AutoSize = true;
			this.label_InspectionTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_InspectionTime.ForeColor = System.Drawing.Color.Black;
			this.label_InspectionTime.Location = new System.Drawing.Point(297, 173);
			this.label_InspectionTime.Name = "label_InspectionTime";
			this.label_InspectionTime.Size = new System.Drawing.Size(94, 16);
			this.label_InspectionTime.TabIndex = 96;
			this.label_InspectionTime.Text = "Inspection [µs]";
			// 
			// lblThreadFrametime
			// 
			this.lblThreadFrametime.AutoSize = true;
			this.lblThreadFrametime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblThreadFrametime.ForeColor = System.Drawing.Color.Black;
			this.lblThreadFrametime.Location = new System.Drawing.Point(297, 205);
			this.lblThreadFrametime.Name = "lblThreadFrametime";
			this.lblThreadFrametime.Size = new System.Drawing.Size(153, 16);
			this.lblThreadFrametime.TabIndex = 96;
			this.lblThreadFrametime.Text = "Thread Frame Time [µs]";
			// 
			// lblGUIFrameTime
			// 
			this.lblGUIFrameTime.AutoSize = true;
			this.lblGUIFrameTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGUIFrameTime.ForeColor = System.Drawing.Color.Black;
			this.lblGUIFrameTime.Location = new System.Drawing.Point(297, 77);
			this.lblGUIFrameTime.Name = "lblGUIFrameTime";
			this.lblGUIFrameTime.Size = new System.Drawing.Size(136, 16);
			this.lblGUIFrameTime.TabIndex = 96;
			this.lblGUIFrameTime.Text = "GUI Frame Time [ms]";
			// 
			// textBox_TraversingCameraTriggerOffset
			// 
			this.textBox_TraversingCameraTriggerOffset.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraTriggerOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraTriggerOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraTriggerOffset.Location = new System.Drawing.Point(481, 443);
			this.textBox_TraversingCameraTriggerOffset.Name = "textBox_TraversingCameraTriggerOffset";
			this.textBox_TraversingCameraTriggerOffset.ReadOnly = true;
			this.textBox_TraversingCameraTriggerOffset.Size = new System.Drawing.Size(67, 26);
			this.textBox_TraversingCameraTriggerOffset.TabIndex = 95;
			this.textBox_TraversingCameraTriggerOffset.Text = "0";
			this.textBox_TraversingCameraTriggerOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBox_TraversingCameraTriggerOffset.Click += new System.EventHandler(this.textBox_TraversingCameraTriggerOffset_Click);
			// 
			// tbxUpdateInterval
			// 
			this.tbxUpdateInterval.BackColor = System.Drawing.Color.White;
			this.tbxUpdateInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxUpdateInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxUpdateInterval.Location = new System.Drawing.Point(481, 264);
			this.tbxUpdateInterval.Name = "tbxUpdateInterval";
			this.tbxUpdateInterval.ReadOnly = true;
			this.tbxUpdateInterval.Size = new System.Drawing.Size(67, 26);
			this.tbxUpdateInterval.TabIndex = 95;
			this.tbxUpdateInterval.Text = "0";
			this.tbxUpdateInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbxUpdateInterval.Click += new System.EventHandler(this.tbxUpdateInterval_Click);
			// 
			// textBox_InspectionMax
			// 
			this.textBox_InspectionMax.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_InspectionMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_InspectionMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_InspectionMax.Location = new System.Drawing.Point(627, 168);
			this.textBox_InspectionMax.Name = "textBox_InspectionMax";
			this.textBox_InspectionMax.ReadOnly = true;
			this.textBox_InspectionMax.Size = new System.Drawing.Size(67, 26);
			this.textBox_InspectionMax.TabIndex = 95;
			this.textBox_InspectionMax.Text = "0";
			this.textBox_InspectionMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxThreadFrametimeMax
			// 
			this.tbxThreadFrametimeMax.BackColor = System.Drawing.SystemColors.Control;
			this.tbxThreadFrametimeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxThreadFrametimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxThreadFrametimeMax.Location = new System.Drawing.Point(627, 200);
			this.tbxThreadFrametimeMax.Name = "tbxThreadFrametimeMax";
			this.tbxThreadFrametimeMax.ReadOnly = true;
			this.tbxThreadFrametimeMax.Size = new System.Drawing.Size(67, 26);
			this.tbxThreadFrametimeMax.TabIndex = 95;
			this.tbxThreadFrametimeMax.Text = "0";
			this.tbxThreadFrametimeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxGUIFrameTimeMax
			// 
			this.tbxGUIFrameTimeMax.BackColor = System.Drawing.SystemColors.Control;
			this.tbxGUIFrameTimeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxGUIFrameTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxGUIFrameTimeMax.Location = new System.Drawing.Point(627, 72);
			this.tbxGUIFrameTimeMax.Name = "tbxGUIFrameTimeMax";
			this.tbxGUIFrameTimeMax.ReadOnly = true;
			this.tbxGUIFrameTimeMax.Size = new System.Drawing.Size(67, 26);
			this.tbxGUIFrameTimeMax.TabIndex = 95;
			this.tbxGUIFrameTimeMax.Text = "0";
			this.tbxGUIFrameTimeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPerformanceIndicators
			// 
			this.lblPerformanceIndicators.AutoSize = true;
			this.lblPerformanceIndicators.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPerformanceIndicators.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.lblPerformanceIndicators.Location = new System.Drawing.Point(296, 17);
			this.lblPerformanceIndicators.Name = "lblPerformanceIndicators";
			this.lblPerformanceIndicators.Size = new System.Drawing.Size(174, 20);
			this.lblPerformanceIndicators.TabIndex = 94;
			this.lblPerformanceIndicators.Text = "Performance Indicators";
			// 
			// lblStripeTime
			// 
			this.lblStripeTime.AutoSize = true;
			this.lblStripeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStripeTime.ForeColor = System.Drawing.Color.Black;
			this.lblStripeTime.Location = new System.Drawing.Point(297, 45);
			this.lblStripeTime.Name = "lblStripeTime";
			this.lblStripeTime.Size = new System.Drawing.Size(129, 16);
			this.lblStripeTime.TabIndex = 94;
			this.lblStripeTime.Text = "Stripe Execution [µs]";
			// 
			// lblHistogramTime
			// 
			this.lblHistogramTime.AutoSize = true;
			this.lblHistogramTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHistogramTime.ForeColor = System.Drawing.Color.Black;
			this.lblHistogramTime.Location = new System.Drawing.Point(297, 109);
			this.lblHistogramTime.Name = "lblHistogramTime";
			this.lblHistogramTime.Size = new System.Drawing.Size(156, 16);
			this.lblHistogramTime.TabIndex = 94;
			this.lblHistogramTime.Text = "Histogram Execution [µs]";
			// 
			// label_TraversingCameraSyncLedsStateAndTriggerDifference
			// 
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.AutoSize = true;
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.Location = new System.Drawing.Point(7, 361);
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.Name = "label_TraversingCameraSyncLedsStateAndTriggerDifference";
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.Size = new System.Drawing.Size(270, 20);
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.TabIndex = 94;
			this.label_TraversingCameraSyncLedsStateAndTriggerDifference.Text = "Sync LEDs State / Trigger Difference";
			// 
			// lblRegistration
			// 
			this.lblRegistration.AutoSize = true;
			this.lblRegistration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRegistration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.lblRegistration.Location = new System.Drawing.Point(7, 231);
			this.lblRegistration.Name = "lblRegistration";
			this.lblRegistration.Size = new System.Drawing.Size(95, 20);
			this.lblRegistration.TabIndex = 94;
			this.lblRegistration.Text = "Registration";
			// 
			// lblCameraInfo
			// 
			this.lblCameraInfo.AutoSize = true;
			this.lblCameraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCameraInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
			this.lblCameraInfo.Location = new System.Drawing.Point(6, 77);
			this.lblCameraInfo.Name = "lblCameraInfo";
			this.lblCameraInfo.Size = new System.Drawing.Size(97, 20);
			this.lblCameraInfo.TabIndex = 94;
			this.lblCameraInfo.Text = "Camera Info";
			// 
			// nqCheckBox_RegistrationFineTuning
			// 
			this.nqCheckBox_RegistrationFineTuning.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_RegistrationFineTuning.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_RegistrationFineTuning.GlobalBinding = null;
			this.nqCheckBox_RegistrationFineTuning.Location = new System.Drawing.Point(11, 286);
			this.nqCheckBox_RegistrationFineTuning.Name = "nqCheckBox_RegistrationFineTuning";
			this.nqCheckBox_RegistrationFineTuning.Size = new System.Drawing.Size(230, 40);
			this.nqCheckBox_RegistrationFineTuning.SystemEvents = TubeBase.SystemEvents.AllAccess;
			this.nqCheckBox_RegistrationFineTuning.TabIndex = 121;
			this.nqCheckBox_RegistrationFineTuning.Text = "Registration Fine Tuning";
			this.nqCheckBox_RegistrationFineTuning.UseVisualStyleBackColor = false;
			this.nqCheckBox_RegistrationFineTuning.CheckedChanged += new System.EventHandler(this.nqCheckBox_RegistrationFineTuning_CheckedChanged);
			// 
			// lbxCameraInfo
			// 
			this.lbxCameraInfo.BackColor = System.Drawing.SystemColors.Control;
			this.lbxCameraInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbxCameraInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxCameraInfo.ItemHeight = 15;
			this.lbxCameraInfo.Location = new System.Drawing.Point(11, 100);
			this.lbxCameraInfo.Name = "lbxCameraInfo";
			this.lbxCameraInfo.Size = new System.Drawing.Size(220, 122);
			this.lbxCameraInfo.TabIndex = 71;
			// 
			// butSetTraversingCameraTriggerOffset
			// 
			this.butSetTraversingCameraTriggerOffset.BackColor = System.Drawing.Color.LightGray;
			this.butSetTraversingCameraTriggerOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butSetTraversingCameraTriggerOffset.Location = new System.Drawing.Point(300, 443);
			this.butSetTraversingCameraTriggerOffset.Name = "butSetTraversingCameraTriggerOffset";
			this.butSetTraversingCameraTriggerOffset.Size = new System.Drawing.Size(155, 26);
			this.butSetTraversingCameraTriggerOffset.TabIndex = 71;
			this.butSetTraversingCameraTriggerOffset.Text = "Set Trigger Offset";
			this.butSetTraversingCameraTriggerOffset.UseVisualStyleBackColor = false;
			this.butSetTraversingCameraTriggerOffset.Click += new System.EventHandler(this.butSetTraversingCameraTriggerOffset_Click);
			// 
			// butCatchLiveAverageImage
			// 
			this.butCatchLiveAverageImage.BackColor = System.Drawing.Color.LightGray;
			this.butCatchLiveAverageImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butCatchLiveAverageImage.Location = new System.Drawing.Point(300, 299);
			this.butCatchLiveAverageImage.Name = "butCatchLiveAverageImage";
			this.butCatchLiveAverageImage.Size = new System.Drawing.Size(394, 26);
			this.butCatchLiveAverageImage.TabIndex = 71;
			this.butCatchLiveAverageImage.Text = "Catch Live Average Image";
			this.butCatchLiveAverageImage.UseVisualStyleBackColor = false;
			this.butCatchLiveAverageImage.Click += new System.EventHandler(this.butCatchLiveAverageImage_Click);
			// 
			// tbxRegistrationY
			// 
			this.tbxRegistrationY.BackColor = System.Drawing.SystemColors.Control;
			this.tbxRegistrationY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxRegistrationY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxRegistrationY.Location = new System.Drawing.Point(68, 254);
			this.tbxRegistrationY.Name = "tbxRegistrationY";
			this.tbxRegistrationY.ReadOnly = true;
			this.tbxRegistrationY.Size = new System.Drawing.Size(51, 26);
			this.tbxRegistrationY.TabIndex = 69;
			this.tbxRegistrationY.Text = "0";
			this.tbxRegistrationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textbox_TraversingCameraSyncLedsState
			// 
			this.textbox_TraversingCameraSyncLedsState.BackColor = System.Drawing.SystemColors.Control;
			this.textbox_TraversingCameraSyncLedsState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textbox_TraversingCameraSyncLedsState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_TraversingCameraSyncLedsState.Location = new System.Drawing.Point(10, 384);
			this.textbox_TraversingCameraSyncLedsState.Name = "textbox_TraversingCameraSyncLedsState";
			this.textbox_TraversingCameraSyncLedsState.ReadOnly = true;
			this.textbox_TraversingCameraSyncLedsState.Size = new System.Drawing.Size(51, 26);
			this.textbox_TraversingCameraSyncLedsState.TabIndex = 69;
			this.textbox_TraversingCameraSyncLedsState.Text = "0";
			this.textbox_TraversingCameraSyncLedsState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_InspectionMin
			// 
			this.textBox_InspectionMin.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_InspectionMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_InspectionMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_InspectionMin.Location = new System.Drawing.Point(481, 168);
			this.textBox_InspectionMin.Name = "textBox_InspectionMin";
			this.textBox_InspectionMin.ReadOnly = true;
			this.textBox_InspectionMin.Size = new System.Drawing.Size(67, 26);
			this.textBox_InspectionMin.TabIndex = 69;
			this.textBox_InspectionMin.Text = "0";
			this.textBox_InspectionMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxRegistrationX
			// 
			this.tbxRegistrationX.BackColor = System.Drawing.SystemColors.Control;
			this.tbxRegistrationX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxRegistrationX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxRegistrationX.Location = new System.Drawing.Point(11, 254);
			this.tbxRegistrationX.Name = "tbxRegistrationX";
			this.tbxRegistrationX.ReadOnly = true;
			this.tbxRegistrationX.Size = new System.Drawing.Size(51, 26);
			this.tbxRegistrationX.TabIndex = 69;
			this.tbxRegistrationX.Text = "0";
			this.tbxRegistrationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxThreadFrametimeMin
			// 
			this.tbxThreadFrametimeMin.BackColor = System.Drawing.SystemColors.Control;
			this.tbxThreadFrametimeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxThreadFrametimeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxThreadFrametimeMin.Location = new System.Drawing.Point(481, 200);
			this.tbxThreadFrametimeMin.Name = "tbxThreadFrametimeMin";
			this.tbxThreadFrametimeMin.ReadOnly = true;
			this.tbxThreadFrametimeMin.Size = new System.Drawing.Size(67, 26);
			this.tbxThreadFrametimeMin.TabIndex = 69;
			this.tbxThreadFrametimeMin.Text = "0";
			this.tbxThreadFrametimeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxGUIFrameTimeMin
			// 
			this.tbxGUIFrameTimeMin.BackColor = System.Drawing.SystemColors.Control;
			this.tbxGUIFrameTimeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxGUIFrameTimeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxGUIFrameTimeMin.Location = new System.Drawing.Point(481, 72);
			this.tbxGUIFrameTimeMin.Name = "tbxGUIFrameTimeMin";
			this.tbxGUIFrameTimeMin.ReadOnly = true;
			this.tbxGUIFrameTimeMin.Size = new System.Drawing.Size(67, 26);
			this.tbxGUIFrameTimeMin.TabIndex = 69;
			this.tbxGUIFrameTimeMin.Text = "0";
			this.tbxGUIFrameTimeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxHistogramTimeMin
			// 
			this.tbxHistogramTimeMin.BackColor = System.Drawing.SystemColors.Control;
			this.tbxHistogramTimeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxHistogramTimeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxHistogramTimeMin.Location = new System.Drawing.Point(481, 104);
			this.tbxHistogramTimeMin.Name = "tbxHistogramTimeMin";
			this.tbxHistogramTimeMin.ReadOnly = true;
			this.tbxHistogramTimeMin.Size = new System.Drawing.Size(67, 26);
			this.tbxHistogramTimeMin.TabIndex = 69;
			this.tbxHistogramTimeMin.Text = "0";
			this.tbxHistogramTimeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxStripeTimeMin
			// 
			this.tbxStripeTimeMin.BackColor = System.Drawing.SystemColors.Control;
			this.tbxStripeTimeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxStripeTimeMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxStripeTimeMin.Location = new System.Drawing.Point(481, 40);
			this.tbxStripeTimeMin.Name = "tbxStripeTimeMin";
			this.tbxStripeTimeMin.ReadOnly = true;
			this.tbxStripeTimeMin.Size = new System.Drawing.Size(67, 26);
			this.tbxStripeTimeMin.TabIndex = 69;
			this.tbxStripeTimeMin.Text = "0";
			this.tbxStripeTimeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxStripeTimeMax
			// 
			this.tbxStripeTimeMax.BackColor = System.Drawing.SystemColors.Control;
			this.tbxStripeTimeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxStripeTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxStripeTimeMax.Location = new System.Drawing.Point(627, 40);
			this.tbxStripeTimeMax.Name = "tbxStripeTimeMax";
			this.tbxStripeTimeMax.ReadOnly = true;
			this.tbxStripeTimeMax.Size = new System.Drawing.Size(67, 26);
			this.tbxStripeTimeMax.TabIndex = 69;
			this.tbxStripeTimeMax.Text = "0";
			this.tbxStripeTimeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbxHistogramTimeMax
			// 
			this.tbxHistogramTimeMax.BackColor = System.Drawing.SystemColors.Control;
			this.tbxHistogramTimeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxHistogramTimeMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxHistogramTimeMax.Location = new System.Drawing.Point(627, 104);
			this.tbxHistogramTimeMax.Name = "tbxHistogramTimeMax";
			this.tbxHistogramTimeMax.ReadOnly = true;
			this.tbxHistogramTimeMax.Size = new System.Drawing.Size(67, 26);
			this.tbxHistogramTimeMax.TabIndex = 69;
			this.tbxHistogramTimeMax.Text = "0";
			this.tbxHistogramTimeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tabFIDebug
			// 
			this.tabFIDebug.BackColor = System.Drawing.Color.White;
			this.tabFIDebug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabFIDebug.Controls.Add(this.nqCheckBox_UseAvx2);
			this.tabFIDebug.Controls.Add(this.lblAvailableInstructions1);
			this.tabFIDebug.Controls.Add(this.lblAvailableInstructions2);
			this.tabFIDebug.Controls.Add(this.lblInstructions);
			this.tabFIDebug.Controls.Add(this.panel_FITimingSeparator2);
			this.tabFIDebug.Controls.Add(this.panel_FITimingSeparator1);
			this.tabFIDebug.Controls.Add(this.cbxNumberOfFeeds);
			this.tabFIDebug.Controls.Add(this.label8);
			this.tabFIDebug.Controls.Add(this.lblFIAvg);
			this.tabFIDebug.Controls.Add(this.tbxFiMMErodeTimeAvg);
			this.tabFIDebug.Controls.Add(this.tbxFiDDErrorAssignTimeAvg);
			this.tabFIDebug.Controls.Add(this.tbxFiDDBlobFilterTimeAvg);
		}
	}
}
