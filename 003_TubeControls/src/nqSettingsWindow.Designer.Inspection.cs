using System.Windows.Forms;

namespace TubeControls
{
    public partial class nqSettingsWindow : Form
    {
        /// <summary>
        /// Part 3 of InitializeComponent(): the contents of the Coarse (LR) inspection group boxes
        /// and the Fine (HR) inspection tab.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.nqNumericTextBox_DefectColorBlue.Text = "0";
            this.nqNumericTextBox_DefectColorBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nqNumericTextBox_DefectColorBlue.Enabled = false;
            this.nqNumericTextBox_DefectColorBlue.ValueChanged += new ValueEventHandler(this.nqNumericTextBox_DefectColorBlue_Click);
            // nqNumericTextBox_DefectColorGreen
            this.nqNumericTextBox_DefectColorGreen.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_DefectColorGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_DefectColorGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_DefectColorGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_DefectColorGreen.ForeColor = System.Drawing.Color.Green;
            this.nqNumericTextBox_DefectColorGreen.Location = new System.Drawing.Point(284, 290);
            this.nqNumericTextBox_DefectColorGreen.Name = "nqNumericTextBox_DefectColorGreen";
            this.nqNumericTextBox_DefectColorGreen.ReadOnly = true;
            this.nqNumericTextBox_DefectColorGreen.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_DefectColorGreen.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_DefectColorGreen.Text = "0";
            this.nqNumericTextBox_DefectColorGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nqNumericTextBox_DefectColorGreen.Enabled = false;
            this.nqNumericTextBox_DefectColorGreen.ValueChanged += new ValueEventHandler(this.nqNumericTextBox_DefectColorGreen_Click);
            // nqNumericTextBox_DefectColorRed
            this.nqNumericTextBox_DefectColorRed.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_DefectColorRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_DefectColorRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_DefectColorRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_DefectColorRed.ForeColor = System.Drawing.Color.Red;
            this.nqNumericTextBox_DefectColorRed.Location = new System.Drawing.Point(204, 290);
            this.nqNumericTextBox_DefectColorRed.Name = "nqNumericTextBox_DefectColorRed";
            this.nqNumericTextBox_DefectColorRed.ReadOnly = true;
            this.nqNumericTextBox_DefectColorRed.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_DefectColorRed.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_DefectColorRed.Text = "0";
            this.nqNumericTextBox_DefectColorRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nqNumericTextBox_DefectColorRed.Enabled = false;
            this.nqNumericTextBox_DefectColorRed.ValueChanged += new ValueEventHandler(this.nqNumericTextBox_DefectColorRed_Click);
            // checkbox_DefectColor
            this.checkbox_DefectColor.BackColor = System.Drawing.Color.White;
            this.checkbox_DefectColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkbox_DefectColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkbox_DefectColor.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.checkbox_DefectColor.Image = global::TubeControls.Properties.Resources.butChecked;
            this.checkbox_DefectColor.Location = new System.Drawing.Point(20, 283);
            this.checkbox_DefectColor.Name = "checkbox_DefectColor";
            this.checkbox_DefectColor.Size = new System.Drawing.Size(180, 40);
            this.checkbox_DefectColor.TabStop = false;
            this.checkbox_DefectColor.Text = "Defect Color";
            this.checkbox_DefectColor.UseVisualStyleBackColor = false;
            this.checkbox_DefectColor.CheckedChanged += new System.EventHandler(this.checkbox_DefectColor_CheckedChanged);
            // label_ReferenceImageOpacity
            this.label_ReferenceImageOpacity.AutoSize = true;
            this.label_ReferenceImageOpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_ReferenceImageOpacity.ForeColor = System.Drawing.Color.Black;
            this.label_ReferenceImageOpacity.Location = new System.Drawing.Point(20, 345);
            this.label_ReferenceImageOpacity.Name = "label_ReferenceImageOpacity";
            this.label_ReferenceImageOpacity.Text = "Reference Image Opacity";
            // nqNumericTextBox_ReferenceImageOpacity
            this.nqNumericTextBox_ReferenceImageOpacity.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_ReferenceImageOpacity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_ReferenceImageOpacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_ReferenceImageOpacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_ReferenceImageOpacity.Location = new System.Drawing.Point(204, 340);
            this.nqNumericTextBox_ReferenceImageOpacity.MaximumValue = "100";
            this.nqNumericTextBox_ReferenceImageOpacity.Name = "nqNumericTextBox_ReferenceImageOpacity";
            this.nqNumericTextBox_ReferenceImageOpacity.ReadOnly = true;
            this.nqNumericTextBox_ReferenceImageOpacity.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_ReferenceImageOpacity.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_ReferenceImageOpacity.Text = "50";
            this.nqNumericTextBox_ReferenceImageOpacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label_ReferenceImageOpacityPercent
            this.label_ReferenceImageOpacityPercent.AutoSize = true;
            this.label_ReferenceImageOpacityPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_ReferenceImageOpacityPercent.ForeColor = System.Drawing.Color.Black;
            this.label_ReferenceImageOpacityPercent.Location = new System.Drawing.Point(280, 345);
            this.label_ReferenceImageOpacityPercent.Name = "label_ReferenceImageOpacityPercent";
            this.label_ReferenceImageOpacityPercent.Text = "%";
            // gbxLRDefectSize
            this.gbxLRDefectSize.Controls.Add(this.cmbxLRInspectionDefect);
            this.gbxLRDefectSize.Controls.Add(this.tbxGridX);
            this.gbxLRDefectSize.Controls.Add(this.tbxGridY);
            this.gbxLRDefectSize.Controls.Add(this.tbxSearchRadius);
            this.gbxLRDefectSize.Controls.Add(this.tbxDefectsInRadius);
            this.gbxLRDefectSize.Controls.Add(this.lblGridX);
            this.gbxLRDefectSize.Controls.Add(this.lblGridY);
            this.gbxLRDefectSize.Controls.Add(this.lblSearchRadius);
            this.gbxLRDefectSize.Controls.Add(this.lblDefectsInRadius);
            this.gbxLRDefectSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbxLRDefectSize.ForeColor = System.Drawing.Color.FromArgb(6, 109, 183);
            this.gbxLRDefectSize.Location = new System.Drawing.Point(20, 20);
            this.gbxLRDefectSize.Name = "gbxLRDefectSize";
            this.gbxLRDefectSize.Size = new System.Drawing.Size(210, 207);
            this.gbxLRDefectSize.TabStop = false;
            this.gbxLRDefectSize.Text = "Defect Size";
            // cmbxLRInspectionDefect
            this.cmbxLRInspectionDefect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.cmbxLRInspectionDefect)).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxLRInspectionDefect.FormattingEnabled = true;
            this.cmbxLRInspectionDefect.Localizable = true;
            this.cmbxLRInspectionDefect.Location = new System.Drawing.Point(10, 30);
            this.cmbxLRInspectionDefect.Name = "cmbxLRInspectionDefect";
            this.cmbxLRInspectionDefect.Size = new System.Drawing.Size(190, 28);
            this.cmbxLRInspectionDefect.SystemEvents = TubeBase.SystemEvents.OneOrMoreOrNone_OnTextChanged;
            this.cmbxLRInspectionDefect.SelectedIndexChanged += new System.EventHandler(this.cmbxLRInspectionDefect_SelectedIndexChanged);
            // lblGridX
            this.lblGridX.AutoSize = true;
            this.lblGridX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblGridX.ForeColor = System.Drawing.Color.Black;
            this.lblGridX.Location = new System.Drawing.Point(10, 80);
            this.lblGridX.Name = "lblGridX";
            this.lblGridX.Text = "Grid X";
            // tbxGridX
            this.tbxGridX.BackColor = System.Drawing.Color.White;
            this.tbxGridX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxGridX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxGridX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxGridX.GlobalBinding = "DefectInspectionSetting.GridX";
            this.tbxGridX.Location = new System.Drawing.Point(130, 75);
            this.tbxGridX.Name = "tbxGridX";
            this.tbxGridX.ReadOnly = true;
            this.tbxGridX.Size = new System.Drawing.Size(70, 26);
            this.tbxGridX.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxGridX.Text = "0";
            this.tbxGridX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblGridY
            this.lblGridY.AutoSize = true;
            this.lblGridY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblGridY.ForeColor = System.Drawing.Color.Black;
            this.lblGridY.Location = new System.Drawing.Point(10, 112);
            this.lblGridY.Name = "lblGridY";
            this.lblGridY.Text = "Grid Y";
            // tbxGridY
            this.tbxGridY.BackColor = System.Drawing.Color.White;
            this.tbxGridY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxGridY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxGridY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxGridY.GlobalBinding = "DefectInspectionSetting.GridY";
            this.tbxGridY.Location = new System.Drawing.Point(130, 107);
            this.tbxGridY.Name = "tbxGridY";
            this.tbxGridY.ReadOnly = true;
            this.tbxGridY.Size = new System.Drawing.Size(70, 26);
            this.tbxGridY.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxGridY.Text = "0";
            this.tbxGridY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblSearchRadius
            this.lblSearchRadius.AutoSize = true;
            this.lblSearchRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblSearchRadius.ForeColor = System.Drawing.Color.Black;
            this.lblSearchRadius.Location = new System.Drawing.Point(10, 144);
            this.lblSearchRadius.Name = "lblSearchRadius";
            this.lblSearchRadius.Text = "Search Radius";
            // tbxSearchRadius
            this.tbxSearchRadius.BackColor = System.Drawing.Color.White;
            this.tbxSearchRadius.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxSearchRadius.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxSearchRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxSearchRadius.GlobalBinding = "DefectInspectionSetting.SearchRadius";
            this.tbxSearchRadius.Location = new System.Drawing.Point(130, 139);
            this.tbxSearchRadius.Name = "tbxSearchRadius";
            this.tbxSearchRadius.ReadOnly = true;
            this.tbxSearchRadius.Size = new System.Drawing.Size(70, 26);
            this.tbxSearchRadius.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxSearchRadius.Text = "0";
            this.tbxSearchRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblDefectsInRadius
            this.lblDefectsInRadius.AutoSize = true;
            this.lblDefectsInRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblDefectsInRadius.ForeColor = System.Drawing.Color.Black;
            this.lblDefectsInRadius.Location = new System.Drawing.Point(10, 176);
            this.lblDefectsInRadius.Name = "lblDefectsInRadius";
            this.lblDefectsInRadius.Text = "Defects in Radius";
            // tbxDefectsInRadius
            this.tbxDefectsInRadius.BackColor = System.Drawing.Color.White;
            this.tbxDefectsInRadius.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxDefectsInRadius.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxDefectsInRadius.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxDefectsInRadius.GlobalBinding = "DefectInspectionSetting.DefectsInRadius";
            this.tbxDefectsInRadius.Location = new System.Drawing.Point(130, 171);
            this.tbxDefectsInRadius.Name = "tbxDefectsInRadius";
            this.tbxDefectsInRadius.ReadOnly = true;
            this.tbxDefectsInRadius.Size = new System.Drawing.Size(70, 26);
            this.tbxDefectsInRadius.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxDefectsInRadius.Text = "0";
            this.tbxDefectsInRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // gbxLRLightTolerance
            this.gbxLRLightTolerance.Controls.Add(this.cmbxLRInspectionLight);
            this.gbxLRLightTolerance.Controls.Add(this.tbxLightTolRed);
            this.gbxLRLightTolerance.Controls.Add(this.tbxLightTolGreen);
            this.gbxLRLightTolerance.Controls.Add(this.tbxLightTolBlue);
            this.gbxLRLightTolerance.Controls.Add(this.lblRedTol);
            this.gbxLRLightTolerance.Controls.Add(this.lblGreenTol);
            this.gbxLRLightTolerance.Controls.Add(this.lblBlueTol);
            this.gbxLRLightTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbxLRLightTolerance.ForeColor = System.Drawing.Color.FromArgb(6, 109, 183);
            this.gbxLRLightTolerance.Location = new System.Drawing.Point(250, 20);
            this.gbxLRLightTolerance.Name = "gbxLRLightTolerance";
            this.gbxLRLightTolerance.Size = new System.Drawing.Size(210, 175);
            this.gbxLRLightTolerance.TabStop = false;
            this.gbxLRLightTolerance.Text = "Brightness";
            // cmbxLRInspectionLight
            this.cmbxLRInspectionLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.cmbxLRInspectionLight)).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxLRInspectionLight.FormattingEnabled = true;
            this.cmbxLRInspectionLight.Localizable = true;
            this.cmbxLRInspectionLight.Location = new System.Drawing.Point(10, 30);
            this.cmbxLRInspectionLight.Name = "cmbxLRInspectionLight";
            this.cmbxLRInspectionLight.Size = new System.Drawing.Size(190, 28);
            this.cmbxLRInspectionLight.SystemEvents = TubeBase.SystemEvents.OneOrMoreOrNone_OnTextChanged;
            this.cmbxLRInspectionLight.SelectedIndexChanged += new System.EventHandler(this.cmbxLRInspectionLight_SelectedIndexChanged);
            // lblRedTol
            this.lblRedTol.AutoSize = true;
            this.lblRedTol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblRedTol.ForeColor = System.Drawing.Color.Black;
            this.lblRedTol.Location = new System.Drawing.Point(10, 80);
            this.lblRedTol.Name = "lblRedTol";
            this.lblRedTol.Text = "Red Channel";
            // tbxLightTolRed
            this.tbxLightTolRed.BackColor = System.Drawing.Color.White;
            this.tbxLightTolRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxLightTolRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxLightTolRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxLightTolRed.ForeColor = System.Drawing.Color.Red;
            this.tbxLightTolRed.GlobalBinding = "LightInspectionSetting.LightToleranceRed";
            this.tbxLightTolRed.Location = new System.Drawing.Point(130, 75);
            this.tbxLightTolRed.Name = "tbxLightTolRed";
            this.tbxLightTolRed.ReadOnly = true;
            this.tbxLightTolRed.Size = new System.Drawing.Size(70, 26);
            this.tbxLightTolRed.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxLightTolRed.Text = "0.050";
            this.tbxLightTolRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxLightTolRed.ValueType = nqValueType.FloatPoint;
            // lblGreenTol
            this.lblGreenTol.AutoSize = true;
            this.lblGreenTol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblGreenTol.ForeColor = System.Drawing.Color.Black;
            this.lblGreenTol.Location = new System.Drawing.Point(10, 112);
            this.lblGreenTol.Name = "lblGreenTol";
            this.lblGreenTol.Text = "Green Channel";
            // tbxLightTolGreen
            this.tbxLightTolGreen.BackColor = System.Drawing.Color.White;
            this.tbxLightTolGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxLightTolGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxLightTolGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxLightTolGreen.ForeColor = System.Drawing.Color.Green;
            this.tbxLightTolGreen.GlobalBinding = "LightInspectionSetting.LightToleranceGreen";
            this.tbxLightTolGreen.Location = new System.Drawing.Point(130, 107);
            this.tbxLightTolGreen.Name = "tbxLightTolGreen";
            this.tbxLightTolGreen.ReadOnly = true;
            this.tbxLightTolGreen.Size = new System.Drawing.Size(70, 26);
            this.tbxLightTolGreen.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxLightTolGreen.Text = "0.050";
            this.tbxLightTolGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxLightTolGreen.ValueType = nqValueType.FloatPoint;
            // lblBlueTol
            this.lblBlueTol.AutoSize = true;
            this.lblBlueTol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblBlueTol.ForeColor = System.Drawing.Color.Black;
            this.lblBlueTol.Location = new System.Drawing.Point(10, 144);
            this.lblBlueTol.Name = "lblBlueTol";
            this.lblBlueTol.Text = "Blue Channel";
            // tbxLightTolBlue
            this.tbxLightTolBlue.BackColor = System.Drawing.Color.White;
            this.tbxLightTolBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxLightTolBlue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxLightTolBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxLightTolBlue.ForeColor = System.Drawing.Color.Blue;
            this.tbxLightTolBlue.GlobalBinding = "LightInspectionSetting.LightToleranceBlue";
            this.tbxLightTolBlue.Location = new System.Drawing.Point(130, 139);
            this.tbxLightTolBlue.Name = "tbxLightTolBlue";
            this.tbxLightTolBlue.ReadOnly = true;
            this.tbxLightTolBlue.Size = new System.Drawing.Size(70, 26);
            this.tbxLightTolBlue.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxLightTolBlue.Text = "0.050";
            this.tbxLightTolBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxLightTolBlue.ValueType = nqValueType.FloatPoint;
            // gbxLRColorTolerance
            this.gbxLRColorTolerance.Controls.Add(this.cmbxLRInspectionColor);
            this.gbxLRColorTolerance.Controls.Add(this.tbxColorTolRed);
            this.gbxLRColorTolerance.Controls.Add(this.tbxColorTolGreen);
            this.gbxLRColorTolerance.Controls.Add(this.tbxColorTolBlue);
            this.gbxLRColorTolerance.Controls.Add(this.lblRedCol);
            this.gbxLRColorTolerance.Controls.Add(this.lblGreenCol);
            this.gbxLRColorTolerance.Controls.Add(this.lblBlueCol);
            this.gbxLRColorTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbxLRColorTolerance.ForeColor = System.Drawing.Color.FromArgb(6, 109, 183);
            this.gbxLRColorTolerance.Location = new System.Drawing.Point(480, 20);
            this.gbxLRColorTolerance.Name = "gbxLRColorTolerance";
            this.gbxLRColorTolerance.Size = new System.Drawing.Size(210, 175);
            this.gbxLRColorTolerance.TabStop = false;
            this.gbxLRColorTolerance.Text = "Color Sensitivity";
            // cmbxLRInspectionColor
            this.cmbxLRInspectionColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.cmbxLRInspectionColor)).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxLRInspectionColor.FormattingEnabled = true;
            this.cmbxLRInspectionColor.Localizable = true;
            this.cmbxLRInspectionColor.Location = new System.Drawing.Point(10, 30);
            this.cmbxLRInspectionColor.Name = "cmbxLRInspectionColor";
            this.cmbxLRInspectionColor.Size = new System.Drawing.Size(190, 28);
            this.cmbxLRInspectionColor.SystemEvents = TubeBase.SystemEvents.OneOrMoreOrNone_OnTextChanged;
            this.cmbxLRInspectionColor.SelectedIndexChanged += new System.EventHandler(this.cmbxLRInspectionColor_SelectedIndexChanged);
            // lblRedCol
            this.lblRedCol.AutoSize = true;
            this.lblRedCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblRedCol.ForeColor = System.Drawing.Color.Black;
            this.lblRedCol.Location = new System.Drawing.Point(10, 80);
            this.lblRedCol.Name = "lblRedCol";
            this.lblRedCol.Text = "Red Channel";
            // tbxColorTolRed
            this.tbxColorTolRed.BackColor = System.Drawing.Color.White;
            this.tbxColorTolRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxColorTolRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxColorTolRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxColorTolRed.ForeColor = System.Drawing.Color.Red;
            this.tbxColorTolRed.GlobalBinding = "ColorInspectionSetting.ColorToleranceRed";
            this.tbxColorTolRed.Location = new System.Drawing.Point(130, 75);
            this.tbxColorTolRed.Name = "tbxColorTolRed";
            this.tbxColorTolRed.ReadOnly = true;
            this.tbxColorTolRed.Size = new System.Drawing.Size(70, 26);
            this.tbxColorTolRed.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxColorTolRed.Text = "0.050";
            this.tbxColorTolRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxColorTolRed.ValueType = nqValueType.FloatPoint;
            // lblGreenCol
            this.lblGreenCol.AutoSize = true;
            this.lblGreenCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblGreenCol.ForeColor = System.Drawing.Color.Black;
            this.lblGreenCol.Location = new System.Drawing.Point(10, 112);
            this.lblGreenCol.Name = "lblGreenCol";
            this.lblGreenCol.Text = "Green Channel";
            // tbxColorTolGreen
            this.tbxColorTolGreen.BackColor = System.Drawing.Color.White;
            this.tbxColorTolGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxColorTolGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxColorTolGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxColorTolGreen.ForeColor = System.Drawing.Color.Green;
            this.tbxColorTolGreen.GlobalBinding = "ColorInspectionSetting.ColorToleranceGreen";
            this.tbxColorTolGreen.Location = new System.Drawing.Point(130, 107);
            this.tbxColorTolGreen.Name = "tbxColorTolGreen";
            this.tbxColorTolGreen.ReadOnly = true;
            this.tbxColorTolGreen.Size = new System.Drawing.Size(70, 26);
            this.tbxColorTolGreen.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxColorTolGreen.Text = "0.050";
            this.tbxColorTolGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxColorTolGreen.ValueType = nqValueType.FloatPoint;
            // lblBlueCol
            this.lblBlueCol.AutoSize = true;
            this.lblBlueCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblBlueCol.ForeColor = System.Drawing.Color.Black;
            this.lblBlueCol.Location = new System.Drawing.Point(10, 144);
            this.lblBlueCol.Name = "lblBlueCol";
            this.lblBlueCol.Text = "Blue Channel";
            // tbxColorTolBlue
            this.tbxColorTolBlue.BackColor = System.Drawing.Color.White;
            this.tbxColorTolBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxColorTolBlue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxColorTolBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxColorTolBlue.ForeColor = System.Drawing.Color.Blue;
            this.tbxColorTolBlue.GlobalBinding = "ColorInspectionSetting.ColorToleranceBlue";
            this.tbxColorTolBlue.Location = new System.Drawing.Point(130, 139);
            this.tbxColorTolBlue.Name = "tbxColorTolBlue";
            this.tbxColorTolBlue.ReadOnly = true;
            this.tbxColorTolBlue.Size = new System.Drawing.Size(70, 26);
            this.tbxColorTolBlue.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxColorTolBlue.Text = "0.050";
            this.tbxColorTolBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxColorTolBlue.ValueType = nqValueType.FloatPoint;
            // tabHRInspection
            this.tabHRInspection.BackColor = System.Drawing.Color.White;
            this.tabHRInspection.Controls.Add(this.gbxHRDefectSize);
            this.tabHRInspection.Controls.Add(this.gbxHRLightTolerance);
            this.tabHRInspection.Controls.Add(this.gbxHRColorTolerance);
            this.tabHRInspection.Controls.Add(this.nqCheckBox_FineInspectionEdgeTolerantMode);
            this.tabHRInspection.Controls.Add(this.gbxHRDefectProcessing);
            this.tabHRInspection.Controls.Add(this.groupBox_ErosionAndDilation);
            this.tabHRInspection.Location = new System.Drawing.Point(4, 32);
            this.tabHRInspection.Name = "tabHRInspection";
            this.tabHRInspection.Padding = new System.Windows.Forms.Padding(3);
            this.tabHRInspection.Size = new System.Drawing.Size(732, 486);
            this.tabHRInspection.TabIndex = 5;
            this.tabHRInspection.Text = "Fine Inspection";
            // gbxHRDefectSize
            this.gbxHRDefectSize.Controls.Add(this.cmbxHRInspectionDefect);
            this.gbxHRDefectSize.Controls.Add(this.tbxHRDefectMinWidth);
            this.gbxHRDefectSize.Controls.Add(this.tbxHRDefectMinHeight);
            this.gbxHRDefectSize.Controls.Add(this.textbox_HRDefectSplashLength);
            this.gbxHRDefectSize.Controls.Add(this.nqNumericTextBox_MinimumDensityInPercent);
            this.gbxHRDefectSize.Controls.Add(this.lblHRDefectMinWidth);
            this.gbxHRDefectSize.Controls.Add(this.lblHRDefectMinHeight);
            this.gbxHRDefectSize.Controls.Add(this.label_HRDefectSplashLength);
            this.gbxHRDefectSize.Controls.Add(this.label_MinimumDensityInPercent);
            this.gbxHRDefectSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbxHRDefectSize.ForeColor = System.Drawing.Color.FromArgb(6, 109, 183);
            this.gbxHRDefectSize.Location = new System.Drawing.Point(20, 20);
            this.gbxHRDefectSize.Name = "gbxHRDefectSize";
            this.gbxHRDefectSize.Size = new System.Drawing.Size(210, 207);
            this.gbxHRDefectSize.TabStop = false;
            this.gbxHRDefectSize.Text = "Defect Size";
            // cmbxHRInspectionDefect
            this.cmbxHRInspectionDefect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.Control)(this.cmbxHRInspectionDefect)).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxHRInspectionDefect.FormattingEnabled = true;
            this.cmbxHRInspectionDefect.Localizable = true;
            this.cmbxHRInspectionDefect.Location = new System.Drawing.Point(10, 30);
            this.cmbxHRInspectionDefect.Name = "cmbxHRInspectionDefect";
            this.cmbxHRInspectionDefect.Size = new System.Drawing.Size(190, 28);
            this.cmbxHRInspectionDefect.SystemEvents = TubeBase.SystemEvents.OneOrMoreOrNone_OnTextChanged;
            this.cmbxHRInspectionDefect.SelectedIndexChanged += new System.EventHandler(this.cmbxHRInspectionDefect_SelectedIndexChanged);
            // tbxHRDefectMinWidth
            this.tbxHRDefectMinWidth.BackColor = System.Drawing.Color.White;
            this.tbxHRDefectMinWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRDefectMinWidth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRDefectMinWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxHRDefectMinWidth.GlobalBinding = "HRDefectInspectionSetting.MinWidth";
            this.tbxHRDefectMinWidth.Location = new System.Drawing.Point(130, 75);
            this.tbxHRDefectMinWidth.Name = "tbxHRDefectMinWidth";
            this.tbxHRDefectMinWidth.ReadOnly = true;
            this.tbxHRDefectMinWidth.Size = new System.Drawing.Size(70, 26);
            this.tbxHRDefectMinWidth.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRDefectMinWidth.Text = "8";
            this.tbxHRDefectMinWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label_HRDefectSplashLength
            this.label_HRDefectSplashLength.AutoSize = true;
            this.label_HRDefectSplashLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_HRDefectSplashLength.ForeColor = System.Drawing.Color.Black;
            this.label_HRDefectSplashLength.Location = new System.Drawing.Point(10, 144);
            this.label_HRDefectSplashLength.Name = "label_HRDefectSplashLength";
            this.label_HRDefectSplashLength.Text = "Splash Length";
            // textbox_HRDefectSplashLength
            this.textbox_HRDefectSplashLength.BackColor = System.Drawing.Color.White;
            this.textbox_HRDefectSplashLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox_HRDefectSplashLength.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textbox_HRDefectSplashLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textbox_HRDefectSplashLength.GlobalBinding = "HRDefectInspectionSetting.SplashLength";
            this.textbox_HRDefectSplashLength.Location = new System.Drawing.Point(130, 139);
            this.textbox_HRDefectSplashLength.Name = "textbox_HRDefectSplashLength";
            this.textbox_HRDefectSplashLength.ReadOnly = true;
            this.textbox_HRDefectSplashLength.Size = new System.Drawing.Size(70, 26);
            this.textbox_HRDefectSplashLength.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.textbox_HRDefectSplashLength.Text = "0";
            this.textbox_HRDefectSplashLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label_MinimumDensityInPercent
            this.label_MinimumDensityInPercent.AutoSize = true;
            this.label_MinimumDensityInPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_MinimumDensityInPercent.ForeColor = System.Drawing.Color.Black;
            this.label_MinimumDensityInPercent.Location = new System.Drawing.Point(10, 176);
            this.label_MinimumDensityInPercent.Name = "label_MinimumDensityInPercent";
            this.label_MinimumDensityInPercent.Text = "Min. Density [%]";
            // nqNumericTextBox_MinimumDensityInPercent
            this.nqNumericTextBox_MinimumDensityInPercent.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_MinimumDensityInPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_MinimumDensityInPercent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_MinimumDensityInPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_MinimumDensityInPercent.GlobalBinding = "HRDefectInspectionSetting.MinDensityInPercent";
            this.nqNumericTextBox_MinimumDensityInPercent.Location = new System.Drawing.Point(130, 171);
            this.nqNumericTextBox_MinimumDensityInPercent.MaximumValue = "100";
            this.nqNumericTextBox_MinimumDensityInPercent.Name = "nqNumericTextBox_MinimumDensityInPercent";
            this.nqNumericTextBox_MinimumDensityInPercent.ReadOnly = true;
            this.nqNumericTextBox_MinimumDensityInPercent.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_MinimumDensityInPercent.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_MinimumDensityInPercent.Text = "0";
            this.nqNumericTextBox_MinimumDensityInPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // nqCheckBox_FineInspectionEdgeTolerantMode
            this.nqCheckBox_FineInspectionEdgeTolerantMode.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_FineInspectionEdgeTolerantMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_FineInspectionEdgeTolerantMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_FineInspectionEdgeTolerantMode.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.nqCheckBox_FineInspectionEdgeTolerantMode.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_FineInspectionEdgeTolerantMode.Location = new System.Drawing.Point(250, 201);
            this.nqCheckBox_FineInspectionEdgeTolerantMode.Name = "nqCheckBox_FineInspectionEdgeTolerantMode";
            this.nqCheckBox_FineInspectionEdgeTolerantMode.Size = new System.Drawing.Size(210, 40);
            this.nqCheckBox_FineInspectionEdgeTolerantMode.TabStop = false;
            this.nqCheckBox_FineInspectionEdgeTolerantMode.Text = "Edge Tolerant";
            this.nqCheckBox_FineInspectionEdgeTolerantMode.UseVisualStyleBackColor = false;
            this.nqCheckBox_FineInspectionEdgeTolerantMode.CheckedChanged += new System.EventHandler(this.nqCheckBox_FineInspectionEdgeTolerantMode_CheckedChanged);
            // gbxHRDefectProcessing
            this.gbxHRDefectProcessing.Controls.Add(this.tbxHROpenLoops);
            this.gbxHRDefectProcessing.Controls.Add(this.tbxHROpenNeighbourhood);
            this.gbxHRDefectProcessing.Controls.Add(this.tbxHRSnowLoops);
            this.gbxHRDefectProcessing.Controls.Add(this.tbxHRSnowNeighbourhood);
            this.gbxHRDefectProcessing.Controls.Add(this.lblHROpenLoops);
            this.gbxHRDefectProcessing.Controls.Add(this.lblHROpenNeighborhood);
            this.gbxHRDefectProcessing.Controls.Add(this.lblHRSnowLoops);
            this.gbxHRDefectProcessing.Controls.Add(this.lblHRSnowNeighborhood);
            this.gbxHRDefectProcessing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.gbxHRDefectProcessing.ForeColor = System.Drawing.Color.FromArgb(6, 109, 183);
            this.gbxHRDefectProcessing.Location = new System.Drawing.Point(20, 240);
            this.gbxHRDefectProcessing.Name = "gbxHRDefectProcessing";
            this.gbxHRDefectProcessing.Size = new System.Drawing.Size(210, 175);
            this.gbxHRDefectProcessing.TabStop = false;
            this.gbxHRDefectProcessing.Text = "Defect Processing";
            // lblHROpenLoops
            this.lblHROpenLoops.AutoSize = true;
            this.lblHROpenLoops.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblHROpenLoops.ForeColor = System.Drawing.Color.Black;
            this.lblHROpenLoops.Location = new System.Drawing.Point(10, 48);
            this.lblHROpenLoops.Name = "lblHROpenLoops";
            this.lblHROpenLoops.Text = "Open Loops";
            // tbxHROpenLoops
            this.tbxHROpenLoops.BackColor = System.Drawing.Color.White;
            this.tbxHROpenLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHROpenLoops.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHROpenLoops.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxHROpenLoops.GlobalBinding = "HRDefectInspectionSetting.OpenLoops";
            this.tbxHROpenLoops.Location = new System.Drawing.Point(130, 43);
            this.tbxHROpenLoops.Name = "tbxHROpenLoops";
            this.tbxHROpenLoops.ReadOnly = true;
            this.tbxHROpenLoops.Size = new System.Drawing.Size(70, 26);
            this.tbxHROpenLoops.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHROpenLoops.Text = "0";
            this.tbxHROpenLoops.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblHROpenNeighborhood
            this.lblHROpenNeighborhood.AutoSize = true;
            this.lblHROpenNeighborhood.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblHROpenNeighborhood.ForeColor = System.Drawing.Color.Black;
            this.lblHROpenNeighborhood.Location = new System.Drawing.Point(10, 80);
            this.lblHROpenNeighborhood.Name = "lblHROpenNeighborhood";
            this.lblHROpenNeighborhood.Text = "Open Neighborhood";
            // tbxHROpenNeighbourhood
            this.tbxHROpenNeighbourhood.BackColor = System.Drawing.Color.White;
            this.tbxHROpenNeighbourhood.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHROpenNeighbourhood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHROpenNeighbourhood.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxHROpenNeighbourhood.GlobalBinding = "HRDefectInspectionSetting.OpenNeighbourhood";
            this.tbxHROpenNeighbourhood.Location = new System.Drawing.Point(130, 75);
            this.tbxHROpenNeighbourhood.Name = "tbxHROpenNeighbourhood";
            this.tbxHROpenNeighbourhood.ReadOnly = true;
            this.tbxHROpenNeighbourhood.Size = new System.Drawing.Size(70, 26);
            this.tbxHROpenNeighbourhood.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHROpenNeighbourhood.Text = "0";
            this.tbxHROpenNeighbourhood.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblHRSnowLoops
            this.lblHRSnowLoops.AutoSize = true;
            this.lblHRSnowLoops.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblHRSnowLoops.ForeColor = System.Drawing.Color.Black;
            this.lblHRSnowLoops.Location = new System.Drawing.Point(10, 112);
            this.lblHRSnowLoops.Name = "lblHRSnowLoops";
            this.lblHRSnowLoops.Text = "Snow Loops";
            // tbxHRSnowLoops
            this.tbxHRSnowLoops.BackColor = System.Drawing.Color.White;
            this.tbxHRSnowLoops.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRSnowLoops.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRSnowLoops.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxHRSnowLoops.GlobalBinding = "HRDefectInspectionSetting.SnowLoops";
            this.tbxHRSnowLoops.Location = new System.Drawing.Point(130, 107);
            this.tbxHRSnowLoops.Name = "tbxHRSnowLoops";
            this.tbxHRSnowLoops.ReadOnly = true;
            this.tbxHRSnowLoops.Size = new System.Drawing.Size(70, 26);
            this.tbxHRSnowLoops.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRSnowLoops.Text = "0";
            this.tbxHRSnowLoops.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblHRSnowNeighborhood
            this.lblHRSnowNeighborhood.AutoSize = true;
            this.lblHRSnowNeighborhood.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblHRSnowNeighborhood.ForeColor = System.Drawing.Color.Black;
            this.lblHRSnowNeighborhood.Location = new System.Drawing.Point(10, 144);
            this.lblHRSnowNeighborhood.Name = "lblHRSnowNeighborhood";
            this.lblHRSnowNeighborhood.Text = "Snow Neighborhood";
            // tbxHRSnowNeighbourhood
            this.tbxHRSnowNeighbourhood.BackColor = System.Drawing.Color.White;
            this.tbxHRSnowNeighbourhood.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHRSnowNeighbourhood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxHRSnowNeighbourhood.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxHRSnowNeighbourhood.GlobalBinding = "HRDefectInspectionSetting.SnowNeighbourhood";
            this.tbxHRSnowNeighbourhood.Location = new System.Drawing.Point(130, 139);
            this.tbxHRSnowNeighbourhood.Name = "tbxHRSnowNeighbourhood";
            this.tbxHRSnowNeighbourhood.ReadOnly = true;
            this.tbxHRSnowNeighbourhood.Size = new System.Drawing.Size(70, 26);
            this.tbxHRSnowNeighbourhood.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.tbxHRSnowNeighbourhood.Text = "0";
            this.tbxHRSnowNeighbourhood.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // groupBox_ErosionAndDilation
            this.groupBox_ErosionAndDilation.Controls.Add(this.nqNumericTextBox_ReferenceImageErosion);
            this.groupBox_ErosionAndDilation.Controls.Add(this.nqNumericTextBox_ReferenceImageDilation);
            this.groupBox_ErosionAndDilation.Controls.Add(this.nqNumericTextBox_LiveImageErosion);
            this.groupBox_ErosionAndDilation.Controls.Add(this.nqNumericTextBox_LiveImageDilation);
            this.groupBox_ErosionAndDilation.Controls.Add(this.label_ReferenceImageErosion);
            this.groupBox_ErosionAndDilation.Controls.Add(this.label_ReferenceImageDilation);
            this.groupBox_ErosionAndDilation.Controls.Add(this.label_LiveImageErosion);
            this.groupBox_ErosionAndDilation.Controls.Add(this.label_LiveImageDilation);
            this.groupBox_ErosionAndDilation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.groupBox_ErosionAndDilation.ForeColor = System.Drawing.Color.FromArgb(6, 109, 183);
            this.groupBox_ErosionAndDilation.Location = new System.Drawing.Point(250, 250);
            this.groupBox_ErosionAndDilation.Name = "groupBox_ErosionAndDilation";
            this.groupBox_ErosionAndDilation.Size = new System.Drawing.Size(440, 110);
            this.groupBox_ErosionAndDilation.TabStop = false;
            this.groupBox_ErosionAndDilation.Text = "Erosion and Dilation";
            // label_ReferenceImageErosion
            this.label_ReferenceImageErosion.AutoSize = true;
            this.label_ReferenceImageErosion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_ReferenceImageErosion.ForeColor = System.Drawing.Color.Black;
            this.label_ReferenceImageErosion.Location = new System.Drawing.Point(10, 35);
            this.label_ReferenceImageErosion.Name = "label_ReferenceImageErosion";
            this.label_ReferenceImageErosion.Text = "Reference Erosion";
            // nqNumericTextBox_ReferenceImageErosion
            this.nqNumericTextBox_ReferenceImageErosion.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_ReferenceImageErosion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_ReferenceImageErosion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_ReferenceImageErosion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_ReferenceImageErosion.GlobalBinding = "HRDefectInspectionSetting.ReferenceImageErosion";
            this.nqNumericTextBox_ReferenceImageErosion.Location = new System.Drawing.Point(140, 30);
            this.nqNumericTextBox_ReferenceImageErosion.Name = "nqNumericTextBox_ReferenceImageErosion";
            this.nqNumericTextBox_ReferenceImageErosion.ReadOnly = true;
            this.nqNumericTextBox_ReferenceImageErosion.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_ReferenceImageErosion.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_ReferenceImageErosion.Text = "0";
            this.nqNumericTextBox_ReferenceImageErosion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label_ReferenceImageDilation
            this.label_ReferenceImageDilation.AutoSize = true;
            this.label_ReferenceImageDilation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_ReferenceImageDilation.ForeColor = System.Drawing.Color.Black;
            this.label_ReferenceImageDilation.Location = new System.Drawing.Point(10, 67);
            this.label_ReferenceImageDilation.Name = "label_ReferenceImageDilation";
            this.label_ReferenceImageDilation.Text = "Reference Dilation";
            // nqNumericTextBox_ReferenceImageDilation
            this.nqNumericTextBox_ReferenceImageDilation.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_ReferenceImageDilation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_ReferenceImageDilation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_ReferenceImageDilation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_ReferenceImageDilation.GlobalBinding = "HRDefectInspectionSetting.ReferenceImageDilation";
            this.nqNumericTextBox_ReferenceImageDilation.Location = new System.Drawing.Point(140, 62);
            this.nqNumericTextBox_ReferenceImageDilation.Name = "nqNumericTextBox_ReferenceImageDilation";
            this.nqNumericTextBox_ReferenceImageDilation.ReadOnly = true;
            this.nqNumericTextBox_ReferenceImageDilation.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_ReferenceImageDilation.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_ReferenceImageDilation.Text = "0";
            this.nqNumericTextBox_ReferenceImageDilation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label_LiveImageErosion
            this.label_LiveImageErosion.AutoSize = true;
            this.label_LiveImageErosion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_LiveImageErosion.ForeColor = System.Drawing.Color.Black;
            this.label_LiveImageErosion.Location = new System.Drawing.Point(230, 35);
            this.label_LiveImageErosion.Name = "label_LiveImageErosion";
            this.label_LiveImageErosion.Text = "Live Erosion";
            // nqNumericTextBox_LiveImageErosion
            this.nqNumericTextBox_LiveImageErosion.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_LiveImageErosion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_LiveImageErosion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_LiveImageErosion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_LiveImageErosion.GlobalBinding = "HRDefectInspectionSetting.LiveImageErosion";
            this.nqNumericTextBox_LiveImageErosion.Location = new System.Drawing.Point(360, 30);
            this.nqNumericTextBox_LiveImageErosion.Name = "nqNumericTextBox_LiveImageErosion";
            this.nqNumericTextBox_LiveImageErosion.ReadOnly = true;
            this.nqNumericTextBox_LiveImageErosion.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_LiveImageErosion.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_LiveImageErosion.Text = "0";
            this.nqNumericTextBox_LiveImageErosion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // label_LiveImageDilation
            this.label_LiveImageDilation.AutoSize = true;
            this.label_LiveImageDilation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_LiveImageDilation.ForeColor = System.Drawing.Color.Black;
            this.label_LiveImageDilation.Location = new System.Drawing.Point(230, 67);
            this.label_LiveImageDilation.Name = "label_LiveImageDilation";
            this.label_LiveImageDilation.Text = "Live Dilation";
            // nqNumericTextBox_LiveImageDilation
            this.nqNumericTextBox_LiveImageDilation.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_LiveImageDilation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_LiveImageDilation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_LiveImageDilation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqNumericTextBox_LiveImageDilation.GlobalBinding = "HRDefectInspectionSetting.LiveImageDilation";
            this.nqNumericTextBox_LiveImageDilation.Location = new System.Drawing.Point(360, 62);
            this.nqNumericTextBox_LiveImageDilation.Name = "nqNumericTextBox_LiveImageDilation";
            this.nqNumericTextBox_LiveImageDilation.ReadOnly = true;
            this.nqNumericTextBox_LiveImageDilation.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_LiveImageDilation.SystemEvents = TubeBase.SystemEvents.ExactlyOne_OnChanged;
            this.nqNumericTextBox_LiveImageDilation.Text = "0";
            this.nqNumericTextBox_LiveImageDilation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        }
    }
}
