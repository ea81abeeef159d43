/*
 * Sets layout, fonts, default texts, setting bindings and event handlers for the tolerance,
 * placement, report and roll map controls of the settings window.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Markup;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.Serialization.Formatters.Binary;

using TubeBase;

namespace TubeControls
{
	public partial class nqSettingsWindow : Form
	{
        #region Windows Form Designer generated code
        /// <summary>
        /// Assigns properties to existing control fields, so it needs them created first; the
        /// resource manager supplies both placement images.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(nqSettingsWindow));
            this.tbxHRDefectMinHeight.BackColor = System.Drawing.Color.White;
            this.tbxHRDefectMinHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRDefectMinHeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRDefectMinHeight.FloatingPointFormat = "0.000";
            this.tbxHRDefectMinHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHRDefectMinHeight.GlobalBinding = "HRDefectInspectionSetting.MinHeight";
            this.tbxHRDefectMinHeight.Location = new System.Drawing.Point(130, 107);
            this.tbxHRDefectMinHeight.MaximumValue = "0";
            this.tbxHRDefectMinHeight.MinimumValue = "0";
            this.tbxHRDefectMinHeight.Name = "tbxHRDefectMinHeight";
            this.tbxHRDefectMinHeight.ReadOnly = true;
            this.tbxHRDefectMinHeight.Size = new System.Drawing.Size(70, 26);
            this.tbxHRDefectMinHeight.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRDefectMinHeight.TabIndex = 125;
            this.tbxHRDefectMinHeight.Text = "8";
            this.tbxHRDefectMinHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHRDefectMinHeight
            // 
            this.lblHRDefectMinHeight.AutoSize = true;
            this.lblHRDefectMinHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRDefectMinHeight.ForeColor = System.Drawing.Color.Black;
            this.lblHRDefectMinHeight.Location = new System.Drawing.Point(10, 112);
            this.lblHRDefectMinHeight.Name = "lblHRDefectMinHeight";
            this.lblHRDefectMinHeight.Size = new System.Drawing.Size(103, 16);
            this.lblHRDefectMinHeight.TabIndex = 120;
            this.lblHRDefectMinHeight.Text = "Minimum Height";
            // 
            // lblHRDefectMinWidth
            // 
            this.lblHRDefectMinWidth.AutoSize = true;
            this.lblHRDefectMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRDefectMinWidth.ForeColor = System.Drawing.Color.Black;
            this.lblHRDefectMinWidth.Location = new System.Drawing.Point(10, 80);
            this.lblHRDefectMinWidth.Name = "lblHRDefectMinWidth";
            this.lblHRDefectMinWidth.Size = new System.Drawing.Size(98, 16);
            this.lblHRDefectMinWidth.TabIndex = 121;
            this.lblHRDefectMinWidth.Text = "Minimum Width";
            // 
            // gbxHRColorTolerance
            // 
            this.gbxHRColorTolerance.Controls.Add(this.cmbxHRInspectionColor);
            this.gbxHRColorTolerance.Controls.Add(this.tbxHRColorTolRed);
            this.gbxHRColorTolerance.Controls.Add(this.tbxHRColorTolGreen);
            this.gbxHRColorTolerance.Controls.Add(this.tbxHRColorTolBlue);
            this.gbxHRColorTolerance.Controls.Add(this.lblHRRedCol);
            this.gbxHRColorTolerance.Controls.Add(this.lblHRGreenCol);
            this.gbxHRColorTolerance.Controls.Add(this.lblHRBlueCol);
            this.gbxHRColorTolerance.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbxHRColorTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbxHRColorTolerance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.gbxHRColorTolerance.Location = new System.Drawing.Point(480, 20);
            this.gbxHRColorTolerance.Name = "gbxHRColorTolerance";
            this.gbxHRColorTolerance.Size = new System.Drawing.Size(210, 175);
            this.gbxHRColorTolerance.TabIndex = 1;
            this.gbxHRColorTolerance.TabStop = false;
            this.gbxHRColorTolerance.Text = "Color Sensitivity";
            // 
            // cmbxHRInspectionColor
            // 
            this.cmbxHRInspectionColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.cmbxHRInspectionColor)).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxHRInspectionColor.FormattingEnabled = true;
            this.cmbxHRInspectionColor.Localizable = true;
            this.cmbxHRInspectionColor.Location = new System.Drawing.Point(10, 30);
            this.cmbxHRInspectionColor.Name = "cmbxHRInspectionColor";
            this.cmbxHRInspectionColor.Size = new System.Drawing.Size(190, 28);
            this.cmbxHRInspectionColor.SystemEvents = TubeBase.SystemEvents.OneOrMoreOrNone_OnTextChanged;
            this.cmbxHRInspectionColor.TabIndex = 125;
            this.cmbxHRInspectionColor.SelectedIndexChanged += new System.EventHandler(this.cmbxHRInspectionColor_SelectedIndexChanged);
            // 
            // tbxHRColorTolRed
            // 
            this.tbxHRColorTolRed.BackColor = System.Drawing.Color.White;
            this.tbxHRColorTolRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRColorTolRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRColorTolRed.FloatingPointFormat = "0.000";
            this.tbxHRColorTolRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHRColorTolRed.ForeColor = System.Drawing.Color.Red;
            this.tbxHRColorTolRed.GlobalBinding = "HRColorInspectionSetting.ColorToleranceRed";
            this.tbxHRColorTolRed.Location = new System.Drawing.Point(131, 75);
            this.tbxHRColorTolRed.MaximumValue = "0";
            this.tbxHRColorTolRed.MinimumValue = "0";
            this.tbxHRColorTolRed.Name = "tbxHRColorTolRed";
            this.tbxHRColorTolRed.ReadOnly = true;
            this.tbxHRColorTolRed.Size = new System.Drawing.Size(70, 26);
            this.tbxHRColorTolRed.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRColorTolRed.TabIndex = 121;
            this.tbxHRColorTolRed.Text = "0.05";
            this.tbxHRColorTolRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxHRColorTolRed.ValueType = nqValueType.FloatPoint;
            // 
            // tbxHRColorTolGreen
            // 
            this.tbxHRColorTolGreen.BackColor = System.Drawing.Color.White;
            this.tbxHRColorTolGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRColorTolGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRColorTolGreen.FloatingPointFormat = "0.000";
            this.tbxHRColorTolGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHRColorTolGreen.ForeColor = System.Drawing.Color.Green;
            this.tbxHRColorTolGreen.GlobalBinding = "HRColorInspectionSetting.ColorToleranceGreen";
            this.tbxHRColorTolGreen.Location = new System.Drawing.Point(131, 107);
            this.tbxHRColorTolGreen.MaximumValue = "0";
            this.tbxHRColorTolGreen.MinimumValue = "0";
            this.tbxHRColorTolGreen.Name = "tbxHRColorTolGreen";
            this.tbxHRColorTolGreen.ReadOnly = true;
            this.tbxHRColorTolGreen.Size = new System.Drawing.Size(70, 26);
            this.tbxHRColorTolGreen.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRColorTolGreen.TabIndex = 122;
            this.tbxHRColorTolGreen.Text = "0.05";
            this.tbxHRColorTolGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxHRColorTolGreen.ValueType = nqValueType.FloatPoint;
            // 
            // tbxHRColorTolBlue
            // 
            this.tbxHRColorTolBlue.BackColor = System.Drawing.Color.White;
            this.tbxHRColorTolBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRColorTolBlue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRColorTolBlue.FloatingPointFormat = "0.000";
            this.tbxHRColorTolBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHRColorTolBlue.ForeColor = System.Drawing.Color.Blue;
            this.tbxHRColorTolBlue.GlobalBinding = "HRColorInspectionSetting.ColorToleranceBlue";
            this.tbxHRColorTolBlue.Location = new System.Drawing.Point(131, 139);
            this.tbxHRColorTolBlue.MaximumValue = "0";
            this.tbxHRColorTolBlue.MinimumValue = "0";
            this.tbxHRColorTolBlue.Name = "tbxHRColorTolBlue";
            this.tbxHRColorTolBlue.ReadOnly = true;
            this.tbxHRColorTolBlue.Size = new System.Drawing.Size(70, 26);
            this.tbxHRColorTolBlue.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRColorTolBlue.TabIndex = 123;
            this.tbxHRColorTolBlue.Text = "0.05";
            this.tbxHRColorTolBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxHRColorTolBlue.ValueType = nqValueType.FloatPoint;
            // 
            // lblHRRedCol
            // 
            this.lblHRRedCol.AutoSize = true;
            this.lblHRRedCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRRedCol.ForeColor = System.Drawing.Color.Black;
            this.lblHRRedCol.Location = new System.Drawing.Point(10, 80);
            this.lblHRRedCol.Name = "lblHRRedCol";
            this.lblHRRedCol.Size = new System.Drawing.Size(86, 16);
            this.lblHRRedCol.TabIndex = 118;
            this.lblHRRedCol.Text = "Red Channel";
            // 
            // lblHRGreenCol
            // 
            this.lblHRGreenCol.AutoSize = true;
            this.lblHRGreenCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRGreenCol.ForeColor = System.Drawing.Color.Black;
            this.lblHRGreenCol.Location = new System.Drawing.Point(10, 112);
            this.lblHRGreenCol.Name = "lblHRGreenCol";
            this.lblHRGreenCol.Size = new System.Drawing.Size(97, 16);
            this.lblHRGreenCol.TabIndex = 119;
            this.lblHRGreenCol.Text = "Green Channel";
            // 
            // lblHRBlueCol
            // 
            this.lblHRBlueCol.AutoSize = true;
            this.lblHRBlueCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRBlueCol.ForeColor = System.Drawing.Color.Black;
            this.lblHRBlueCol.Location = new System.Drawing.Point(10, 144);
            this.lblHRBlueCol.Name = "lblHRBlueCol";
            this.lblHRBlueCol.Size = new System.Drawing.Size(87, 16);
            this.lblHRBlueCol.TabIndex = 120;
            this.lblHRBlueCol.Text = "Blue Channel";
            // 
            // gbxHRLightTolerance
            // 
            this.gbxHRLightTolerance.Controls.Add(this.cmbxHRInspectionLight);
            this.gbxHRLightTolerance.Controls.Add(this.tbxHRLightTolRed);
            this.gbxHRLightTolerance.Controls.Add(this.tbxHRLightTolGreen);
            this.gbxHRLightTolerance.Controls.Add(this.tbxHRLightTolBlue);
            this.gbxHRLightTolerance.Controls.Add(this.lblHRRedTol);
            this.gbxHRLightTolerance.Controls.Add(this.lblHRGreenTol);
            this.gbxHRLightTolerance.Controls.Add(this.lblHRBlueTol);
            this.gbxHRLightTolerance.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbxHRLightTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbxHRLightTolerance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.gbxHRLightTolerance.Location = new System.Drawing.Point(250, 20);
            this.gbxHRLightTolerance.Name = "gbxHRLightTolerance";
            this.gbxHRLightTolerance.Size = new System.Drawing.Size(210, 175);
            this.gbxHRLightTolerance.TabIndex = 0;
            this.gbxHRLightTolerance.TabStop = false;
            this.gbxHRLightTolerance.Text = "Brightness";
            // 
            // cmbxHRInspectionLight
            // 
            this.cmbxHRInspectionLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.cmbxHRInspectionLight)).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxHRInspectionLight.FormattingEnabled = true;
            this.cmbxHRInspectionLight.Localizable = true;
            this.cmbxHRInspectionLight.Location = new System.Drawing.Point(10, 30);
            this.cmbxHRInspectionLight.Name = "cmbxHRInspectionLight";
            this.cmbxHRInspectionLight.Size = new System.Drawing.Size(190, 28);
            this.cmbxHRInspectionLight.SystemEvents = TubeBase.SystemEvents.OneOrMoreOrNone_OnTextChanged;
            this.cmbxHRInspectionLight.TabIndex = 124;
            this.cmbxHRInspectionLight.SelectedIndexChanged += new System.EventHandler(this.cmbxHRInspectionLight_SelectedIndexChanged);
            // 
            // tbxHRLightTolRed
            // 
            this.tbxHRLightTolRed.BackColor = System.Drawing.Color.White;
            this.tbxHRLightTolRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRLightTolRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRLightTolRed.FloatingPointFormat = "0.000";
            this.tbxHRLightTolRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHRLightTolRed.GlobalBinding = "HRLightInspectionSetting.LightToleranceRed";
            this.tbxHRLightTolRed.Location = new System.Drawing.Point(131, 75);
            this.tbxHRLightTolRed.MaximumValue = "0";
            this.tbxHRLightTolRed.MinimumValue = "0";
            this.tbxHRLightTolRed.Name = "tbxHRLightTolRed";
            this.tbxHRLightTolRed.ReadOnly = true;
            this.tbxHRLightTolRed.Size = new System.Drawing.Size(70, 26);
            this.tbxHRLightTolRed.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRLightTolRed.TabIndex = 121;
            this.tbxHRLightTolRed.Text = "0.05";
            this.tbxHRLightTolRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxHRLightTolRed.ValueType = nqValueType.FloatPoint;
            // 
            // tbxHRLightTolGreen
            // 
            this.tbxHRLightTolGreen.BackColor = System.Drawing.Color.White;
            this.tbxHRLightTolGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRLightTolGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRLightTolGreen.FloatingPointFormat = "0.000";
            this.tbxHRLightTolGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHRLightTolGreen.GlobalBinding = "HRLightInspectionSetting.LightToleranceGreen";
            this.tbxHRLightTolGreen.Location = new System.Drawing.Point(131, 107);
            this.tbxHRLightTolGreen.MaximumValue = "0";
            this.tbxHRLightTolGreen.MinimumValue = "0";
            this.tbxHRLightTolGreen.Name = "tbxHRLightTolGreen";
            this.tbxHRLightTolGreen.ReadOnly = true;
            this.tbxHRLightTolGreen.Size = new System.Drawing.Size(70, 26);
            this.tbxHRLightTolGreen.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRLightTolGreen.TabIndex = 122;
            this.tbxHRLightTolGreen.Text = "0.05";
            this.tbxHRLightTolGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxHRLightTolGreen.ValueType = nqValueType.FloatPoint;
            // 
            // tbxHRLightTolBlue
            // 
            this.tbxHRLightTolBlue.BackColor = System.Drawing.Color.White;
            this.tbxHRLightTolBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRLightTolBlue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRLightTolBlue.FloatingPointFormat = "0.000";
            this.tbxHRLightTolBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHRLightTolBlue.GlobalBinding = "HRLightInspectionSetting.LightToleranceBlue";
            this.tbxHRLightTolBlue.Location = new System.Drawing.Point(131, 139);
            this.tbxHRLightTolBlue.MaximumValue = "0";
            this.tbxHRLightTolBlue.MinimumValue = "0";
            this.tbxHRLightTolBlue.Name = "tbxHRLightTolBlue";
            this.tbxHRLightTolBlue.ReadOnly = true;
            this.tbxHRLightTolBlue.Size = new System.Drawing.Size(70, 26);
            this.tbxHRLightTolBlue.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRLightTolBlue.TabIndex = 123;
            this.tbxHRLightTolBlue.Text = "0.05";
            this.tbxHRLightTolBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxHRLightTolBlue.ValueType = nqValueType.FloatPoint;
            // 
            // lblHRRedTol
            // 
            this.lblHRRedTol.AutoSize = true;
            this.lblHRRedTol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRRedTol.ForeColor = System.Drawing.Color.Black;
            this.lblHRRedTol.Location = new System.Drawing.Point(10, 80);
            this.lblHRRedTol.Name = "lblHRRedTol";
            this.lblHRRedTol.Size = new System.Drawing.Size(86, 16);
            this.lblHRRedTol.TabIndex = 118;
            this.lblHRRedTol.Text = "Red Channel";
            // 
            // lblHRGreenTol
            // 
            this.lblHRGreenTol.AutoSize = true;
            this.lblHRGreenTol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRGreenTol.ForeColor = System.Drawing.Color.Black;
            this.lblHRGreenTol.Location = new System.Drawing.Point(10, 112);
            this.lblHRGreenTol.Name = "lblHRGreenTol";
            this.lblHRGreenTol.Size = new System.Drawing.Size(97, 16);
            this.lblHRGreenTol.TabIndex = 119;
            this.lblHRGreenTol.Text = "Green Channel";
            // 
            // lblHRBlueTol
            // 
            this.lblHRBlueTol.AutoSize = true;
            this.lblHRBlueTol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHRBlueTol.ForeColor = System.Drawing.Color.Black;
            this.lblHRBlueTol.Location = new System.Drawing.Point(10, 144);
            this.lblHRBlueTol.Name = "lblHRBlueTol";
            this.lblHRBlueTol.Size = new System.Drawing.Size(87, 16);
            this.lblHRBlueTol.TabIndex = 120;
            this.lblHRBlueTol.Text = "Blue Channel";
            // 
            // tabPlacement
            // 
            this.tabPlacement.BackColor = System.Drawing.Color.White;
            this.tabPlacement.Controls.Add(this.panel_UseDefectSignalForAlarm);
            this.tabPlacement.Controls.Add(this.nqCheckBox_UseDefectSignalForAlarm);
            this.tabPlacement.Controls.Add(this.label_PlacementQueueFeatureIsNotLicensed);
            this.tabPlacement.Controls.Add(this.panel_DefectSignalAndRewinderControl);
            this.tabPlacement.Controls.Add(this.butSetFinalStopOutput);
            this.tabPlacement.Controls.Add(this.butSetSlowDownOutput);
            this.tabPlacement.Controls.Add(this.butSetDefectOutput);
            this.tabPlacement.Controls.Add(this.lblDefectAccumulation);
            this.tabPlacement.Controls.Add(this.lblHoldBeforeStop);
            this.tabPlacement.Controls.Add(this.lblNoInspectionAfterStart);
            this.tabPlacement.Controls.Add(this.lblSignalLength);
            this.tabPlacement.Controls.Add(this.lblBinarySignals);
            this.tabPlacement.Controls.Add(this.tbxDefectAccumulation);
            this.tabPlacement.Controls.Add(this.lblPlacementSettings);
            this.tabPlacement.Controls.Add(this.tbxHoldBeforeStop);
            this.tabPlacement.Controls.Add(this.tbxResumeAfterStart);
            this.tabPlacement.Controls.Add(this.tbxSignalLength);
            this.tabPlacement.Location = new System.Drawing.Point(4, 32);
            this.tabPlacement.Name = "tabPlacement";
            this.tabPlacement.Size = new System.Drawing.Size(732, 486);
            this.tabPlacement.TabIndex = 5;
            this.tabPlacement.Text = "Placement";
            // 
            // panel_UseDefectSignalForAlarm
            // 
            this.panel_UseDefectSignalForAlarm.Controls.Add(this.pictureBox__UseDefectSignalForAlarm);
            this.panel_UseDefectSignalForAlarm.Controls.Add(this.nqNumericTextBox_AlarmSignalDuration);
            this.panel_UseDefectSignalForAlarm.Controls.Add(this.label_AlarmSignalDuration_s);
            this.panel_UseDefectSignalForAlarm.Enabled = false;
            this.panel_UseDefectSignalForAlarm.Location = new System.Drawing.Point(351, 31);
            this.panel_UseDefectSignalForAlarm.Name = "panel_UseDefectSignalForAlarm";
            this.panel_UseDefectSignalForAlarm.Size = new System.Drawing.Size(176, 116);
            this.panel_UseDefectSignalForAlarm.TabIndex = 135;
            // 
            // pictureBox__UseDefectSignalForAlarm
            // 
            this.pictureBox__UseDefectSignalForAlarm.Image = TubeControls.Properties.Resources.DenunciatorGray;
            this.pictureBox__UseDefectSignalForAlarm.Location = new System.Drawing.Point(3, 3);
            this.pictureBox__UseDefectSignalForAlarm.Name = "pictureBox__UseDefectSignalForAlarm";
            this.pictureBox__UseDefectSignalForAlarm.Size = new System.Drawing.Size(64, 110);
            this.pictureBox__UseDefectSignalForAlarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox__UseDefectSignalForAlarm.TabIndex = 135;
            this.pictureBox__UseDefectSignalForAlarm.TabStop = false;
            // 
            // nqNumericTextBox_AlarmSignalDuration
            // 
            this.nqNumericTextBox_AlarmSignalDuration.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_AlarmSignalDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_AlarmSignalDuration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_AlarmSignalDuration.FloatingPointFormat = "0.000";
            this.nqNumericTextBox_AlarmSignalDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nqNumericTextBox_AlarmSignalDuration.GlobalBinding = "int_AlarmSignalDuration_s";
            this.nqNumericTextBox_AlarmSignalDuration.Location = new System.Drawing.Point(73, 3);
            this.nqNumericTextBox_AlarmSignalDuration.MaximumValue = "0";
            this.nqNumericTextBox_AlarmSignalDuration.MinimumValue = "0";
            this.nqNumericTextBox_AlarmSignalDuration.Name = "nqNumericTextBox_AlarmSignalDuration";
            this.nqNumericTextBox_AlarmSignalDuration.ReadOnly = true;
            this.nqNumericTextBox_AlarmSignalDuration.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_AlarmSignalDuration.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_AlarmSignalDuration.TabIndex = 133;
            this.nqNumericTextBox_AlarmSignalDuration.Text = "5";
            this.nqNumericTextBox_AlarmSignalDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_AlarmSignalDuration_s
            // 
            this.label_AlarmSignalDuration_s.AutoSize = true;
            this.label_AlarmSignalDuration_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_AlarmSignalDuration_s.Location = new System.Drawing.Point(149, 5);
            this.label_AlarmSignalDuration_s.Name = "label_AlarmSignalDuration_s";
            this.label_AlarmSignalDuration_s.Size = new System.Drawing.Size(17, 20);
            this.label_AlarmSignalDuration_s.TabIndex = 134;
            this.label_AlarmSignalDuration_s.Text = "s";
            // 
            // nqCheckBox_UseDefectSignalForAlarm
            // 
            this.nqCheckBox_UseDefectSignalForAlarm.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_UseDefectSignalForAlarm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_UseDefectSignalForAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_UseDefectSignalForAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_UseDefectSignalForAlarm.GlobalBinding = null;
            this.nqCheckBox_UseDefectSignalForAlarm.Image = TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_UseDefectSignalForAlarm.Location = new System.Drawing.Point(309, 27);
            this.nqCheckBox_UseDefectSignalForAlarm.Name = "nqCheckBox_UseDefectSignalForAlarm";
            this.nqCheckBox_UseDefectSignalForAlarm.Size = new System.Drawing.Size(40, 40);
            this.nqCheckBox_UseDefectSignalForAlarm.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqCheckBox_UseDefectSignalForAlarm.TabIndex = 132;
            this.nqCheckBox_UseDefectSignalForAlarm.TabStop = false;
            this.nqCheckBox_UseDefectSignalForAlarm.UseVisualStyleBackColor = false;
            this.nqCheckBox_UseDefectSignalForAlarm.CheckedChanged += new System.EventHandler(this.nqCheckBox_UseDefectSignalForAlarm_CheckedChanged);
            // 
            // label_PlacementQueueFeatureIsNotLicensed
            // 
            this.label_PlacementQueueFeatureIsNotLicensed.AutoSize = true;
            this.label_PlacementQueueFeatureIsNotLicensed.Location = new System.Drawing.Point(11, 207);
            this.label_PlacementQueueFeatureIsNotLicensed.Name = "label_PlacementQueueFeatureIsNotLicensed";
            this.label_PlacementQueueFeatureIsNotLicensed.Size = new System.Drawing.Size(336, 20);
            this.label_PlacementQueueFeatureIsNotLicensed.TabIndex = 131;
            this.label_PlacementQueueFeatureIsNotLicensed.Text = "Placement queue feature is not licensed.";
            // 
            // panel_DefectSignalAndRewinderControl
            // 
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.gbxPlacementControl);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.lblCameraToTarget);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.tbxCameraToDefect);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.lblDecelTime);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.tbxMaxSpeed);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.lblMaxSpeed);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.tbxDecelTime);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.lblCameraToDefect);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.tbxCameraToTarget);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.pbxPlacementSettings);
            this.panel_DefectSignalAndRewinderControl.Controls.Add(this.pictureBox_PlacementControlGray);
            this.panel_DefectSignalAndRewinderControl.Location = new System.Drawing.Point(8, 230);
            this.panel_DefectSignalAndRewinderControl.Name = "panel_DefectSignalAndRewinderControl";
            this.panel_DefectSignalAndRewinderControl.Size = new System.Drawing.Size(703, 226);
            this.panel_DefectSignalAndRewinderControl.TabIndex = 130;
            // 
            // gbxPlacementControl
            // 
            this.gbxPlacementControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.gbxPlacementControl.Controls.Add(this.ckbxDefectSignalControl);
            this.gbxPlacementControl.Controls.Add(this.ckbxRewinderControl);
            this.gbxPlacementControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.gbxPlacementControl.Location = new System.Drawing.Point(7, 3);
            this.gbxPlacementControl.Name = "gbxPlacementControl";
            this.gbxPlacementControl.Size = new System.Drawing.Size(624, 50);
            this.gbxPlacementControl.TabIndex = 129;
            this.gbxPlacementControl.TabStop = false;
            this.gbxPlacementControl.Paint += new System.Windows.Forms.PaintEventHandler(this.gbxPlacementControl_Paint);
            // 
            // ckbxDefectSignalControl
            // 
            this.ckbxDefectSignalControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.ckbxDefectSignalControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ckbxDefectSignalControl.GlobalBinding = null;
            this.ckbxDefectSignalControl.Location = new System.Drawing.Point(7, 13);
            this.ckbxDefectSignalControl.Name = "ckbxDefectSignalControl";
            this.ckbxDefectSignalControl.Size = new System.Drawing.Size(204, 40);
            this.ckbxDefectSignalControl.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.ckbxDefectSignalControl.TabIndex = 127;
            this.ckbxDefectSignalControl.Text = "Defect Signal Control";
            this.ckbxDefectSignalControl.UseVisualStyleBackColor = false;
            this.ckbxDefectSignalControl.CheckedChanged += new System.EventHandler(this.ckbxDefectSignalControl_CheckedChanged);
            // 
            // ckbxRewinderControl
            // 
            this.ckbxRewinderControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.ckbxRewinderControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ckbxRewinderControl.GlobalBinding = null;
            this.ckbxRewinderControl.Location = new System.Drawing.Point(350, 13);
            this.ckbxRewinderControl.Name = "ckbxRewinderControl";
            this.ckbxRewinderControl.Size = new System.Drawing.Size(204, 40);
            this.ckbxRewinderControl.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.ckbxRewinderControl.TabIndex = 128;
            this.ckbxRewinderControl.Text = "Rewinder Control";
            this.ckbxRewinderControl.UseVisualStyleBackColor = false;
            this.ckbxRewinderControl.CheckedChanged += new System.EventHandler(this.ckbxRewinderControl_CheckedChanged);
            // 
            // lblCameraToTarget
            // 
            this.lblCameraToTarget.AutoSize = true;
            this.lblCameraToTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblCameraToTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCameraToTarget.ForeColor = System.Drawing.Color.Black;
            this.lblCameraToTarget.Location = new System.Drawing.Point(478, 144);
            this.lblCameraToTarget.Name = "lblCameraToTarget";
            this.lblCameraToTarget.Size = new System.Drawing.Size(149, 16);
            this.lblCameraToTarget.TabIndex = 123;
            this.lblCameraToTarget.Text = "Camera ToTarget [mm]";
            // 
            // tbxCameraToDefect
            // 
            this.tbxCameraToDefect.BackColor = System.Drawing.Color.White;
            this.tbxCameraToDefect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxCameraToDefect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxCameraToDefect.FloatingPointFormat = "0.000";
            this.tbxCameraToDefect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxCameraToDefect.GlobalBinding = "CameraToDefect_mm";
            this.tbxCameraToDefect.Location = new System.Drawing.Point(259, 147);
            this.tbxCameraToDefect.MaximumValue = "0";
            this.tbxCameraToDefect.MinimumValue = "0";
            this.tbxCameraToDefect.Name = "tbxCameraToDefect";
            this.tbxCameraToDefect.ReadOnly = true;
            this.tbxCameraToDefect.Size = new System.Drawing.Size(70, 26);
            this.tbxCameraToDefect.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxCameraToDefect.TabIndex = 118;
            this.tbxCameraToDefect.Text = "1000";
            this.tbxCameraToDefect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDecelTime
            // 
            this.lblDecelTime.AutoSize = true;
            this.lblDecelTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblDecelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDecelTime.ForeColor = System.Drawing.Color.Black;
            this.lblDecelTime.Location = new System.Drawing.Point(468, 120);
            this.lblDecelTime.Name = "lblDecelTime";
            this.lblDecelTime.Size = new System.Drawing.Size(96, 16);
            this.lblDecelTime.TabIndex = 122;
            this.lblDecelTime.Text = "Decel Time [s]";
            // 
            // tbxMaxSpeed
            // 
            this.tbxMaxSpeed.BackColor = System.Drawing.Color.White;
            this.tbxMaxSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxMaxSpeed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxMaxSpeed.FloatingPointFormat = "0.000";
            this.tbxMaxSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxMaxSpeed.GlobalBinding = "MaxSpeed_mpmin";
            this.tbxMaxSpeed.Location = new System.Drawing.Point(504, 80);
            this.tbxMaxSpeed.MaximumValue = "0";
            this.tbxMaxSpeed.MinimumValue = "0";
            this.tbxMaxSpeed.Name = "tbxMaxSpeed";
            this.tbxMaxSpeed.ReadOnly = true;
            this.tbxMaxSpeed.Size = new System.Drawing.Size(60, 26);
            this.tbxMaxSpeed.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxMaxSpeed.TabIndex = 124;
            this.tbxMaxSpeed.Text = "240";
            this.tbxMaxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMaxSpeed
            // 
            this.lblMaxSpeed.AutoSize = true;
            this.lblMaxSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblMaxSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxSpeed.ForeColor = System.Drawing.Color.Black;
            this.lblMaxSpeed.Location = new System.Drawing.Point(447, 62);
            this.lblMaxSpeed.Name = "lblMaxSpeed";
            this.lblMaxSpeed.Size = new System.Drawing.Size(124, 16);
            this.lblMaxSpeed.TabIndex = 121;
            this.lblMaxSpeed.Text = "Max Speed [m/min]";
            // 
            // tbxDecelTime
            // 
            this.tbxDecelTime.BackColor = System.Drawing.Color.White;
            this.tbxDecelTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxDecelTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxDecelTime.FloatingPointFormat = "0.000";
            this.tbxDecelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxDecelTime.GlobalBinding = "DecelTime_s";
            this.tbxDecelTime.Location = new System.Drawing.Point(573, 115);
            this.tbxDecelTime.MaximumValue = "0";
            this.tbxDecelTime.MinimumValue = "0";
            this.tbxDecelTime.Name = "tbxDecelTime";
            this.tbxDecelTime.ReadOnly = true;
            this.tbxDecelTime.Size = new System.Drawing.Size(60, 26);
            this.tbxDecelTime.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxDecelTime.TabIndex = 125;
            this.tbxDecelTime.Text = "4";
            this.tbxDecelTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCameraToDefect
            // 
            this.lblCameraToDefect.AutoSize = true;
            this.lblCameraToDefect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.lblCameraToDefect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCameraToDefect.ForeColor = System.Drawing.Color.Black;
            this.lblCameraToDefect.Location = new System.Drawing.Point(108, 138);
            this.lblCameraToDefect.Name = "lblCameraToDefect";
            this.lblCameraToDefect.Size = new System.Drawing.Size(145, 16);
            this.lblCameraToDefect.TabIndex = 117;
            this.lblCameraToDefect.Text = "Camera to Defect [mm]";
            // 
            // tbxCameraToTarget
            // 
            this.tbxCameraToTarget.BackColor = System.Drawing.Color.White;
            this.tbxCameraToTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxCameraToTarget.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxCameraToTarget.FloatingPointFormat = "0.000";
            this.tbxCameraToTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxCameraToTarget.GlobalBinding = "CameraToTarget_mm";
            this.tbxCameraToTarget.Location = new System.Drawing.Point(633, 147);
            this.tbxCameraToTarget.MaximumValue = "0";
            this.tbxCameraToTarget.MinimumValue = "0";
            this.tbxCameraToTarget.Name = "tbxCameraToTarget";
            this.tbxCameraToTarget.ReadOnly = true;
            this.tbxCameraToTarget.Size = new System.Drawing.Size(60, 26);
            this.tbxCameraToTarget.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxCameraToTarget.TabIndex = 126;
            this.tbxCameraToTarget.Text = "4000";
            this.tbxCameraToTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pbxPlacementSettings
            // 
            this.pbxPlacementSettings.Image = ((System.Drawing.Image)(resources.GetObject("pbxPlacementSettings.Image")));
            this.pbxPlacementSettings.Location = new System.Drawing.Point(0, 0);
            this.pbxPlacementSettings.Name = "pbxPlacementSettings";
            this.pbxPlacementSettings.Size = new System.Drawing.Size(703, 226);
            this.pbxPlacementSettings.TabIndex = 120;
            this.pbxPlacementSettings.TabStop = false;
            this.pbxPlacementSettings.Visible = false;
            // 
            // pictureBox_PlacementControlGray
            // 
            this.pictureBox_PlacementControlGray.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_PlacementControlGray.Image")));
            this.pictureBox_PlacementControlGray.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_PlacementControlGray.Name = "pictureBox_PlacementControlGray";
            this.pictureBox_PlacementControlGray.Size = new System.Drawing.Size(703, 226);
            this.pictureBox_PlacementControlGray.TabIndex = 131;
            this.pictureBox_PlacementControlGray.TabStop = false;
            // 
            // butSetFinalStopOutput
            // 
            this.butSetFinalStopOutput.BackColor = System.Drawing.Color.LightGray;
            this.butSetFinalStopOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butSetFinalStopOutput.Location = new System.Drawing.Point(563, 121);
            this.butSetFinalStopOutput.Name = "butSetFinalStopOutput";
            this.butSetFinalStopOutput.Size = new System.Drawing.Size(148, 26);
            this.butSetFinalStopOutput.TabIndex = 119;
            this.butSetFinalStopOutput.Text = "Set Final Stop Output";
            this.butSetFinalStopOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSetFinalStopOutput.UseVisualStyleBackColor = false;
            this.butSetFinalStopOutput.Click += new System.EventHandler(this.butSetFinalStopOutput_Click);
            // 
            // butSetSlowDownOutput
            // 
            this.butSetSlowDownOutput.BackColor = System.Drawing.Color.LightGray;
            this.butSetSlowDownOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butSetSlowDownOutput.Location = new System.Drawing.Point(563, 79);
            this.butSetSlowDownOutput.Name = "butSetSlowDownOutput";
            this.butSetSlowDownOutput.Size = new System.Drawing.Size(148, 26);
            this.butSetSlowDownOutput.TabIndex = 119;
            this.butSetSlowDownOutput.Text = "Set Slow Down Output";
            this.butSetSlowDownOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSetSlowDownOutput.UseVisualStyleBackColor = false;
            this.butSetSlowDownOutput.Click += new System.EventHandler(this.butSetSlowDownOutput_Click);
            // 
            // butSetDefectOutput
            // 
            this.butSetDefectOutput.BackColor = System.Drawing.Color.LightGray;
            this.butSetDefectOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butSetDefectOutput.Location = new System.Drawing.Point(563, 39);
            this.butSetDefectOutput.Name = "butSetDefectOutput";
            this.butSetDefectOutput.Size = new System.Drawing.Size(148, 26);
            this.butSetDefectOutput.TabIndex = 119;
            this.butSetDefectOutput.Text = "Set Defect Output";
            this.butSetDefectOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSetDefectOutput.UseVisualStyleBackColor = false;
            this.butSetDefectOutput.Click += new System.EventHandler(this.butSetDefectOutput_Click);
            // 
            // lblHoldBeforeStop
            // 
            this.lblHoldBeforeStop.AutoSize = true;
            this.lblHoldBeforeStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoldBeforeStop.Location = new System.Drawing.Point(10, 125);
            this.lblHoldBeforeStop.Name = "lblHoldBeforeStop";
            this.lblHoldBeforeStop.Size = new System.Drawing.Size(144, 16);
            this.lblHoldBeforeStop.TabIndex = 117;
            this.lblHoldBeforeStop.Text = "Hold Before Stop [mm]";
            // 
            // lblNoInspectionAfterStart
            // 
            this.lblNoInspectionAfterStart.AutoSize = true;
            this.lblNoInspectionAfterStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoInspectionAfterStart.Location = new System.Drawing.Point(10, 85);
            this.lblNoInspectionAfterStart.Name = "lblNoInspectionAfterStart";
            this.lblNoInspectionAfterStart.Size = new System.Drawing.Size(152, 16);
            this.lblNoInspectionAfterStart.TabIndex = 117;
            this.lblNoInspectionAfterStart.Text = "Resume After Start [mm]";
            // 
            // lblSignalLength
            // 
            this.lblSignalLength.AutoSize = true;
            this.lblSignalLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignalLength.Location = new System.Drawing.Point(10, 45);
            this.lblSignalLength.Name = "lblSignalLength";
            this.lblSignalLength.Size = new System.Drawing.Size(140, 16);
            this.lblSignalLength.TabIndex = 117;
            this.lblSignalLength.Text = "Signal Length [stripes]";
            // 
            // lblBinarySignals
            // 
            this.lblBinarySignals.AutoSize = true;
            this.lblBinarySignals.BackColor = System.Drawing.Color.Transparent;
            this.lblBinarySignals.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBinarySignals.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.lblBinarySignals.Location = new System.Drawing.Point(559, 13);
            this.lblBinarySignals.Name = "lblBinarySignals";
            this.lblBinarySignals.Size = new System.Drawing.Size(152, 20);
            this.lblBinarySignals.TabIndex = 90;
            this.lblBinarySignals.Text = "Binary Signal Status";
            // 
            // tbxDefectAccumulation
            // 
            this.tbxDefectAccumulation.BackColor = System.Drawing.Color.White;
            this.tbxDefectAccumulation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxDefectAccumulation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxDefectAccumulation.FloatingPointFormat = "0.000";
            this.tbxDefectAccumulation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxDefectAccumulation.GlobalBinding = "DefectSignalAccumulation_stripes";
            this.tbxDefectAccumulation.Location = new System.Drawing.Point(202, 160);
            this.tbxDefectAccumulation.MaximumValue = "0";
            this.tbxDefectAccumulation.MinimumValue = "0";
            this.tbxDefectAccumulation.Name = "tbxDefectAccumulation";
            this.tbxDefectAccumulation.ReadOnly = true;
            this.tbxDefectAccumulation.Size = new System.Drawing.Size(70, 26);
            this.tbxDefectAccumulation.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxDefectAccumulation.TabIndex = 123;
            this.tbxDefectAccumulation.Text = "1";
            this.tbxDefectAccumulation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPlacementSettings
            // 
            this.lblPlacementSettings.AutoSize = true;
            this.lblPlacementSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblPlacementSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlacementSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.lblPlacementSettings.Location = new System.Drawing.Point(8, 13);
            this.lblPlacementSettings.Name = "lblPlacementSettings";
            this.lblPlacementSettings.Size = new System.Drawing.Size(147, 20);
            this.lblPlacementSettings.TabIndex = 90;
            this.lblPlacementSettings.Text = "Placement Settings";
            // 
            // tbxHoldBeforeStop
            // 
            this.tbxHoldBeforeStop.BackColor = System.Drawing.Color.White;
            this.tbxHoldBeforeStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHoldBeforeStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHoldBeforeStop.FloatingPointFormat = "0.000";
            this.tbxHoldBeforeStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxHoldBeforeStop.GlobalBinding = "HoldBeforeStop_mm";
            this.tbxHoldBeforeStop.Location = new System.Drawing.Point(202, 120);
            this.tbxHoldBeforeStop.MaximumValue = "0";
            this.tbxHoldBeforeStop.MinimumValue = "0";
            this.tbxHoldBeforeStop.Name = "tbxHoldBeforeStop";
            this.tbxHoldBeforeStop.ReadOnly = true;
            this.tbxHoldBeforeStop.Size = new System.Drawing.Size(70, 26);
            this.tbxHoldBeforeStop.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHoldBeforeStop.TabIndex = 118;
            this.tbxHoldBeforeStop.Text = "0";
            this.tbxHoldBeforeStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxResumeAfterStart
            // 
            this.tbxResumeAfterStart.BackColor = System.Drawing.Color.White;
            this.tbxResumeAfterStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxResumeAfterStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxResumeAfterStart.FloatingPointFormat = "0.000";
            this.tbxResumeAfterStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxResumeAfterStart.GlobalBinding = "ResumeAfterStart_mm";
            this.tbxResumeAfterStart.Location = new System.Drawing.Point(202, 80);
            this.tbxResumeAfterStart.MaximumValue = "0";
            this.tbxResumeAfterStart.MinimumValue = "0";
            this.tbxResumeAfterStart.Name = "tbxResumeAfterStart";
            this.tbxResumeAfterStart.ReadOnly = true;
            this.tbxResumeAfterStart.Size = new System.Drawing.Size(70, 26);
            this.tbxResumeAfterStart.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxResumeAfterStart.TabIndex = 118;
            this.tbxResumeAfterStart.Text = "100";
            this.tbxResumeAfterStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxSignalLength
            // 
            this.tbxSignalLength.BackColor = System.Drawing.Color.White;
            this.tbxSignalLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxSignalLength.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxSignalLength.FloatingPointFormat = "0.000";
            this.tbxSignalLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxSignalLength.GlobalBinding = "DefectSignalDuration_stripes";
            this.tbxSignalLength.Location = new System.Drawing.Point(202, 40);
            this.tbxSignalLength.MaximumValue = "0";
            this.tbxSignalLength.MinimumValue = "0";
            this.tbxSignalLength.Name = "tbxSignalLength";
            this.tbxSignalLength.ReadOnly = true;
            this.tbxSignalLength.Size = new System.Drawing.Size(70, 26);
            this.tbxSignalLength.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxSignalLength.TabIndex = 118;
            this.tbxSignalLength.Text = "8";
            this.tbxSignalLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabReport
            // 
            this.tabReport.BackColor = System.Drawing.Color.White;
            this.tabReport.Controls.Add(this.pictureBox_CompanyLogo);
            this.tabReport.Controls.Add(this.label_LastOperator2);
            this.tabReport.Controls.Add(this.label_LastOperator);
            this.tabReport.Controls.Add(this.textBox_MachineNumber);
            this.tabReport.Controls.Add(this.label_MachineNumber);
            this.tabReport.Controls.Add(this.label_CompanyLogo);
            this.tabReport.Controls.Add(this.textBox_AddressLine3);
            this.tabReport.Controls.Add(this.label_AddressLine3);
            this.tabReport.Controls.Add(this.textBox_AddressLine2);
            this.tabReport.Controls.Add(this.label_AddressLine2);
            this.tabReport.Controls.Add(this.textBox_AddressLine1);
            this.tabReport.Controls.Add(this.label_AddressLine1);
            this.tabReport.Controls.Add(this.textBox_CompanyName);
            this.tabReport.Controls.Add(this.label_CompanyName);
            this.tabReport.Controls.Add(this.nqTextButton_CompanyLogoFilePathBrowse);
            this.tabReport.Location = new System.Drawing.Point(4, 32);
            this.tabReport.Name = "tabReport";
            this.tabReport.Size = new System.Drawing.Size(732, 486);
            this.tabReport.TabIndex = 11;
            this.tabReport.Text = "Report";
            // 
            // pictureBox_CompanyLogo
            // 
            this.pictureBox_CompanyLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_CompanyLogo.Location = new System.Drawing.Point(470, 11);
            this.pictureBox_CompanyLogo.Name = "pictureBox_CompanyLogo";
            this.pictureBox_CompanyLogo.Size = new System.Drawing.Size(256, 128);
            this.pictureBox_CompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_CompanyLogo.TabIndex = 142;
            this.pictureBox_CompanyLogo.TabStop = false;
            // 
            // label_LastOperator2
            // 
            this.label_LastOperator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LastOperator2.ForeColor = System.Drawing.Color.Black;
            this.label_LastOperator2.Location = new System.Drawing.Point(160, 359);
            this.label_LastOperator2.Name = "label_LastOperator2";
            this.label_LastOperator2.Size = new System.Drawing.Size(566, 16);
            this.label_LastOperator2.TabIndex = 141;
            // 
            // label_LastOperator
            // 
            this.label_LastOperator.AutoSize = true;
            this.label_LastOperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LastOperator.ForeColor = System.Drawing.Color.Black;
            this.label_LastOperator.Location = new System.Drawing.Point(8, 359);
            this.label_LastOperator.Name = "label_LastOperator";
            this.label_LastOperator.Size = new System.Drawing.Size(89, 16);
            this.label_LastOperator.TabIndex = 138;
            this.label_LastOperator.Text = "Last Operator";
            // 
            // textBox_MachineNumber
            // 
            this.textBox_MachineNumber.Location = new System.Drawing.Point(160, 313);
            this.textBox_MachineNumber.Name = "textBox_MachineNumber";
            this.textBox_MachineNumber.Size = new System.Drawing.Size(566, 26);
            this.textBox_MachineNumber.TabIndex = 137;
            this.textBox_MachineNumber.Click += new System.EventHandler(this.textBox_MachineNumber_Click);
            // 
            // label_MachineNumber
            // 
            this.label_MachineNumber.AutoSize = true;
            this.label_MachineNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MachineNumber.ForeColor = System.Drawing.Color.Black;
            this.label_MachineNumber.Location = new System.Drawing.Point(8, 319);
            this.label_MachineNumber.Name = "label_MachineNumber";
            this.label_MachineNumber.Size = new System.Drawing.Size(110, 16);
            this.label_MachineNumber.TabIndex = 136;
            this.label_MachineNumber.Text = "Machine Number";
            // 
            // label_CompanyLogo
            // 
            this.label_CompanyLogo.AutoSize = true;
            this.label_CompanyLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CompanyLogo.ForeColor = System.Drawing.Color.Black;
            this.label_CompanyLogo.Location = new System.Drawing.Point(8, 22);
            this.label_CompanyLogo.Name = "label_CompanyLogo";
            this.label_CompanyLogo.Size = new System.Drawing.Size(100, 16);
            this.label_CompanyLogo.TabIndex = 133;
            this.label_CompanyLogo.Text = "Company Logo";
            // 
            // textBox_AddressLine3
            // 
            this.textBox_AddressLine3.Location = new System.Drawing.Point(160, 273);
            this.textBox_AddressLine3.Name = "textBox_AddressLine3";
            this.textBox_AddressLine3.Size = new System.Drawing.Size(566, 26);
            this.textBox_AddressLine3.TabIndex = 132;
            this.textBox_AddressLine3.Click += new System.EventHandler(this.textBox_AddressLine3_Click);
            // 
            // label_AddressLine3
            // 
            this.label_AddressLine3.AutoSize = true;
            this.label_AddressLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AddressLine3.ForeColor = System.Drawing.Color.Black;
            this.label_AddressLine3.Location = new System.Drawing.Point(8, 279);
            this.label_AddressLine3.Name = "label_AddressLine3";
            this.label_AddressLine3.Size = new System.Drawing.Size(97, 16);
            this.label_AddressLine3.TabIndex = 131;
            this.label_AddressLine3.Text = "Address Line 3";
            // 
            // textBox_AddressLine2
            // 
            this.textBox_AddressLine2.Location = new System.Drawing.Point(160, 233);
            this.textBox_AddressLine2.Name = "textBox_AddressLine2";
            this.textBox_AddressLine2.Size = new System.Drawing.Size(566, 26);
            this.textBox_AddressLine2.TabIndex = 130;
            this.textBox_AddressLine2.Click += new System.EventHandler(this.textBox_AddressLine2_Click);
            // 
            // label_AddressLine2
            // 
            this.label_AddressLine2.AutoSize = true;
            this.label_AddressLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AddressLine2.ForeColor = System.Drawing.Color.Black;
            this.label_AddressLine2.Location = new System.Drawing.Point(8, 239);
            this.label_AddressLine2.Name = "label_AddressLine2";
            this.label_AddressLine2.Size = new System.Drawing.Size(97, 16);
            this.label_AddressLine2.TabIndex = 129;
            this.label_AddressLine2.Text = "Address Line 2";
            // 
            // textBox_AddressLine1
            // 
            this.textBox_AddressLine1.Location = new System.Drawing.Point(160, 193);
            this.textBox_AddressLine1.Name = "textBox_AddressLine1";
            this.textBox_AddressLine1.Size = new System.Drawing.Size(566, 26);
            this.textBox_AddressLine1.TabIndex = 128;
            this.textBox_AddressLine1.Click += new System.EventHandler(this.textBox_AddressLine1_Click);
            // 
            // label_AddressLine1
            // 
            this.label_AddressLine1.AutoSize = true;
            this.label_AddressLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AddressLine1.ForeColor = System.Drawing.Color.Black;
            this.label_AddressLine1.Location = new System.Drawing.Point(8, 199);
            this.label_AddressLine1.Name = "label_AddressLine1";
            this.label_AddressLine1.Size = new System.Drawing.Size(97, 16);
            this.label_AddressLine1.TabIndex = 127;
            this.label_AddressLine1.Text = "Address Line 1";
            // 
            // textBox_CompanyName
            // 
            this.textBox_CompanyName.Location = new System.Drawing.Point(160, 153);
            this.textBox_CompanyName.Name = "textBox_CompanyName";
            this.textBox_CompanyName.Size = new System.Drawing.Size(566, 26);
            this.textBox_CompanyName.TabIndex = 126;
            this.textBox_CompanyName.Click += new System.EventHandler(this.textBox_CompanyName_Click);
            // 
            // label_CompanyName
            // 
            this.label_CompanyName.AutoSize = true;
            this.label_CompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CompanyName.ForeColor = System.Drawing.Color.Black;
            this.label_CompanyName.Location = new System.Drawing.Point(8, 159);
            this.label_CompanyName.Name = "label_CompanyName";
            this.label_CompanyName.Size = new System.Drawing.Size(106, 16);
            this.label_CompanyName.TabIndex = 125;
            this.label_CompanyName.Text = "Company Name";
            // 
            // nqTextButton_CompanyLogoFilePathBrowse
            // 
            this.nqTextButton_CompanyLogoFilePathBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.nqTextButton_CompanyLogoFilePathBrowse.Location = new System.Drawing.Point(368, 19);
            this.nqTextButton_CompanyLogoFilePathBrowse.Name = "nqTextButton_CompanyLogoFilePathBrowse";
            this.nqTextButton_CompanyLogoFilePathBrowse.Size = new System.Drawing.Size(96, 23);
            this.nqTextButton_CompanyLogoFilePathBrowse.TabIndex = 135;
            this.nqTextButton_CompanyLogoFilePathBrowse.Text = "Browse ...";
            this.nqTextButton_CompanyLogoFilePathBrowse.UseVisualStyleBackColor = true;
            this.nqTextButton_CompanyLogoFilePathBrowse.Click += new System.EventHandler(this.nqTextButton_CompanyLogoFilePathBrowse_Click);
            // 
            // tabRollMapConfiguration
            // 
            this.tabRollMapConfiguration.BackColor = System.Drawing.Color.White;
            this.tabRollMapConfiguration.Controls.Add(this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels);
            this.tabRollMapConfiguration.Controls.Add(this.nqNumericTextBox_RollMap_MinimumVisualDefectSize);
            this.tabRollMapConfiguration.Controls.Add(this.nqCheckBox_RollMap_HideWebDisplacement);
            this.tabRollMapConfiguration.Controls.Add(this.nqCheckBox_RollMap_BookmarksOnRollMap);
            this.tabRollMapConfiguration.Controls.Add(this.nqCheckBox_RollMap_BookmarksInLiveView);
            this.tabRollMapConfiguration.Controls.Add(this.cmbxRollMapLaneArrangement);
            this.tabRollMapConfiguration.Controls.Add(this.cmbxRollMapDirection);
            this.tabRollMapConfiguration.Controls.Add(this.label_RollMap_MinimumRegistrationQualityForLivePixels);
            this.tabRollMapConfiguration.Controls.Add(this.label_RollMap_MinimumVisualDefectSize);
            this.tabRollMapConfiguration.Controls.Add(this.label_RollMap_LaneArrangement);
            this.tabRollMapConfiguration.Controls.Add(this.label_RollMap_Direction);
            this.tabRollMapConfiguration.Controls.Add(this.label_RollMapConfiguration);
            this.tabRollMapConfiguration.Location = new System.Drawing.Point(4, 32);
            this.tabRollMapConfiguration.Name = "tabRollMapConfiguration";
            this.tabRollMapConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tabRollMapConfiguration.Size = new System.Drawing.Size(732, 486);
            this.tabRollMapConfiguration.TabIndex = 202;
            this.tabRollMapConfiguration.Text = "Rollmap";
            // 
            // nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels
            // 
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.FloatingPointFormat = "0.000";
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.GlobalBinding = "";
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.Location = new System.Drawing.Point(331, 335);
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.MaximumValue = "100";
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.MinimumValue = "0";
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.Name = "nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels";
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.ReadOnly = true;
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.Size = new System.Drawing.Size(57, 26);
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.TabIndex = 137;
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.Text = "1";
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels.ValueChanged += new TubeControls.ValueEventHandler(this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels_ValueChanged);
            // 
            // nqNumericTextBox_RollMap_MinimumVisualDefectSize
            // 
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.FloatingPointFormat = "0.000";
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.GlobalBinding = "";
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.Location = new System.Drawing.Point(331, 294);
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.MaximumValue = "15";
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize.MinimumValue = "1";
        }
        #endregion
	}
}
