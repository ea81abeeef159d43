using System.Drawing;

namespace TubeControls
{
    public partial class nqSettingsWindow
    {

        private void InitializeComponentPart2() {
            this.cmbxFlashDuration.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxFlashDuration.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.cmbxFlashDuration.FormattingEnabled = true;
            this.cmbxFlashDuration.ItemHeight = 20;
            this.cmbxFlashDuration.Items.AddRange(new object[] {
                "Software",
                "30 us",
                "20 us",
                "10 us" });
            this.cmbxFlashDuration.Location = new System.Drawing.Point(444, 
                41);
            this.cmbxFlashDuration.MaxDropDownItems = 4;
            this.cmbxFlashDuration.Name = "cmbxFlashDuration";
            this.cmbxFlashDuration.Size = new System.Drawing.Size(140, 28);
            this.cmbxFlashDuration.SystemEvents = default(TubeBase.SystemEvents);
            this.cmbxFlashDuration.TabIndex = 111;
            this.cmbxFlashDuration.SelectedIndexChanged +=
                new System.EventHandler(
                   this.cmbxFlashDuration_SelectedIndexChanged);
            // 
            // tbxWidth
            // 
            this.tbxWidth.BackColor = System.Drawing.SystemColors.Control;
            this.tbxWidth.BorderStyle = 
                System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxWidth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxWidth.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.tbxWidth.Location = new System.Drawing.Point(84, 448);
            this.tbxWidth.Name = "tbxWidth";
            this.tbxWidth.ReadOnly = true;
            this.tbxWidth.Size = new System.Drawing.Size(139, 26);
            this.tbxWidth.TabIndex = 109;
            this.tbxWidth.Text = "1280";
            this.tbxWidth.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // tbxHeightCompensationFactor
            // 
            this.tbxHeightCompensationFactor.BackColor = System.Drawing.Color.White;
            this.tbxHeightCompensationFactor.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxHeightCompensationFactor.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxHeightCompensationFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxHeightCompensationFactor.Location = new System.Drawing.Point(218, 205);
            this.tbxHeightCompensationFactor.Name = "tbxHeightCompensationFactor";
            this.tbxHeightCompensationFactor.ReadOnly = true;
            this.tbxHeightCompensationFactor.Size = new System.Drawing.Size(70, 26);
            this.tbxHeightCompensationFactor.TabIndex = 108;
            this.tbxHeightCompensationFactor.Text = "12.000";
            this.tbxHeightCompensationFactor.TextAlign =System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxHeightCompensationFactor.Click +=new System.EventHandler(this.tbxHeightCompensationFactor_Click);
            // 
            // tbxRightPadding
            // 
            this.tbxRightPadding.BackColor = System.Drawing.Color.White;
            this.tbxRightPadding.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxRightPadding.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxRightPadding.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxRightPadding.Location = new System.Drawing.Point(238, 448);
            this.tbxRightPadding.Name = "tbxRightPadding";
            this.tbxRightPadding.ReadOnly = true;
            this.tbxRightPadding.Size = new System.Drawing.Size(50, 26);
            this.tbxRightPadding.TabIndex = 109;
            this.tbxRightPadding.Text = "0";
            this.tbxRightPadding.TextAlign =System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxRightPadding.Click +=new System.EventHandler(this.tbxRightPadding_Click);
            // 
            // tbxPhysicalStripeHeight
            // 
            this.tbxPhysicalStripeHeight.BackColor = System.Drawing.Color.White;
            this.tbxPhysicalStripeHeight.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxPhysicalStripeHeight.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxPhysicalStripeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxPhysicalStripeHeight.Location = new System.Drawing.Point(218, 165);
            this.tbxPhysicalStripeHeight.Name = "tbxPhysicalStripeHeight";
            this.tbxPhysicalStripeHeight.ReadOnly = true;
            this.tbxPhysicalStripeHeight.Size = new System.Drawing.Size(70, 26);
            this.tbxPhysicalStripeHeight.TabIndex = 108;
            this.tbxPhysicalStripeHeight.Text = "12.000";
            this.tbxPhysicalStripeHeight.TextAlign =System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPhysicalStripeHeight.Click +=new System.EventHandler(this.tbxPhysicalStripeHeight_Click);

            // 
            // lblFlashDuration
            // 
            this.lblFlashDuration.AutoSize = true;
            this.lblFlashDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblFlashDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.lblFlashDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.lblFlashDuration.Location = new System.Drawing.Point(442, 13);
            this.lblFlashDuration.Name = "lblFlashDuration";
            this.lblFlashDuration.Size = new System.Drawing.Size(142, 20);
            this.lblFlashDuration.TabIndex = 103;
            this.lblFlashDuration.Text = "Flash Duration [us]";

            // 
            // label_StripeParameters
            // 
            this.label_StripeParameters.AutoSize = true;
            this.label_StripeParameters.BackColor = System.Drawing.Color.Transparent;
            this.label_StripeParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.label_StripeParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.label_StripeParameters.Location = new System.Drawing.Point(16, 94);
            this.label_StripeParameters.Name = "label_StripeParameters";
            this.label_StripeParameters.Size = new System.Drawing.Size(137, 20);
            this.label_StripeParameters.TabIndex = 103;
            this.label_StripeParameters.Text = "Stripe Parameters";
            // 
            // tbxEncoderOffset
            // 
            this.tbxEncoderOffset.BackColor = System.Drawing.Color.White;
            this.tbxEncoderOffset.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxEncoderOffset.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxEncoderOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxEncoderOffset.Location = new System.Drawing.Point(218, 
                365);
            this.tbxEncoderOffset.Name = "tbxEncoderOffset";
            this.tbxEncoderOffset.ReadOnly = true;
            this.tbxEncoderOffset.Size = new System.Drawing.Size(70, 26);
            this.tbxEncoderOffset.TabIndex = 95;
            this.tbxEncoderOffset.Text = "0";
            this.tbxEncoderOffset.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxEncoderOffset.Click += 
                new System.EventHandler(this.tbxEncoderOffset_Click);

                          // 
            // tbxLeftPadding
            // 
            this.tbxLeftPadding.BackColor = System.Drawing.Color.White;
            this.tbxLeftPadding.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxLeftPadding.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxLeftPadding.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxLeftPadding.Location = new System.Drawing.Point(20, 448);
            this.tbxLeftPadding.Name = "tbxLeftPadding";
            this.tbxLeftPadding.ReadOnly = true;
            this.tbxLeftPadding.Size = new System.Drawing.Size(50, 26);
            this.tbxLeftPadding.TabIndex = 95;
            this.tbxLeftPadding.Text = "0";
            this.tbxLeftPadding.TextAlign =System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxLeftPadding.Click +=new System.EventHandler(this.tbxLeftPadding_Click);
            // 
            // tbxStripeOffset
            // 
            this.tbxStripeOffset.BackColor = System.Drawing.Color.White;
            this.tbxStripeOffset.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxStripeOffset.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxStripeOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxStripeOffset.Location = new System.Drawing.Point(218, 285);
            this.tbxStripeOffset.Name = "tbxStripeOffset";
            this.tbxStripeOffset.ReadOnly = true;
            this.tbxStripeOffset.Size = new System.Drawing.Size(70, 26);
            this.tbxStripeOffset.TabIndex = 95;
            this.tbxStripeOffset.Text = "0";
            this.tbxStripeOffset.TextAlign =System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxStripeOffset.Click +=new System.EventHandler(this.tbxStripeOffset_Click);
            // 
            // tbxCameraResolution
            // 
            this.tbxCameraResolution.BackColor = System.Drawing.Color.White;
            this.tbxCameraResolution.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxCameraResolution.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxCameraResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxCameraResolution.Location = new System.Drawing.Point(218, 245);
            this.tbxCameraResolution.Name = "tbxCameraResolution";
            this.tbxCameraResolution.ReadOnly = true;
            this.tbxCameraResolution.Size = new System.Drawing.Size(70, 26);
            this.tbxCameraResolution.TabIndex = 95;
            this.tbxCameraResolution.Text = "0.3125";
            this.tbxCameraResolution.TextAlign =System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxCameraResolution.Click +=new System.EventHandler(this.tbxCameraResolution_Click);
            // 
            // lblBoundaries
            // 
            this.lblBoundaries.AutoSize = true;
            this.lblBoundaries.BackColor = System.Drawing.Color.Transparent;
            this.lblBoundaries.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.lblBoundaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.lblBoundaries.Location = new System.Drawing.Point(16, 417);
            this.lblBoundaries.Name = "lblBoundaries";
            this.lblBoundaries.Size = new System.Drawing.Size(215, 20);
            this.lblBoundaries.TabIndex = 89;
            this.lblBoundaries.Text = "Left and right padding [pixels]";

            // 
            // tabConfiguration2
            // 
            this.tabConfiguration2.BackColor = System.Drawing.Color.White;
            this.tabConfiguration2.Controls.Add(
                this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled);
            this.tabConfiguration2.Controls.Add(this.label6);
            this.tabConfiguration2.Controls.Add(this.label2);
            this.tabConfiguration2.Controls.Add(this.label5);
            this.tabConfiguration2.Controls.Add(this.lblGammaCorrection);
            this.tabConfiguration2.Controls.Add(this.label4);
            this.tabConfiguration2.Controls.Add(this.lblEdgeEnhancement);
            this.tabConfiguration2.Controls.Add(this.butDecRightSkew);
            this.tabConfiguration2.Controls.Add(this.butIncLeftSkew);
            this.tabConfiguration2.Controls.Add(this.butDecLeftSkew);
            this.tabConfiguration2.Controls.Add(this.butIncRightSkew);
            this.tabConfiguration2.Controls.Add(this.pnlSkew);
            this.tabConfiguration2.Controls.Add(this.tbxBlueCorr);
            this.tabConfiguration2.Controls.Add(this.tbxGreenCorr);
            this.tabConfiguration2.Controls.Add(this.tbxRedCorr);
            this.tabConfiguration2.Controls.Add(this.cmbxEdgeEnhancement);
            this.tabConfiguration2.Controls.Add(
                this.cbxGammaCorrection);
            this.tabConfiguration2.Controls.Add(
                this.ckbxEnableDeskewing);
            this.tabConfiguration2.Controls.Add(
                this.ckbxEnableWhiteBalance);
            this.tabConfiguration2.Controls.Add(
                this.ckbxRotateLiveImage);
            this.tabConfiguration2.Controls.Add(
                this.ckbxInvertEncoderDirection);
            this.tabConfiguration2.Controls.Add(
                this.ckbxEnableUpDownMirror);
            this.tabConfiguration2.Controls.Add(
                this.ckbxEnableLeftRightMirror);
            this.tabConfiguration2.Controls.Add(this.tbxColorSaturationV);
            this.tabConfiguration2.Controls.Add(this.tbxSoftwareTriggerMaxFPS);
            this.tabConfiguration2.Controls.Add(this.tbxColorSaturationU);
            this.tabConfiguration2.Location = new System.Drawing.Point(4, 32);
            this.tabConfiguration2.Name = "tabConfiguration2";
            this.tabConfiguration2.Size = new System.Drawing.Size(732, 486);
            this.tabConfiguration2.TabIndex = 2;
            this.tabConfiguration2.Text = "Config 2";
            // 
            // nqCheckBox_SoftwareTriggerForStripeCamerasEnabled
            // 
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Cursor =System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.GlobalBinding = null;
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Location = new System.Drawing.Point(20, 118);
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Name = "nqCheckBox_SoftwareTriggerForStripeCamerasEnabled";
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Size = new System.Drawing.Size(230, 40);
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.TabIndex = 96;
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.TabStop = false;
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.Text = "Software Trigger";
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.UseVisualStyleBackColor = false;
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled.CheckedChanged +=new System.EventHandler(this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(580, 290);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 20);
            this.label6.TabIndex = 119;
            this.label6.Text = "V:";

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 
                12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(83, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(238, 20);
            this.label2.TabIndex = 119;
            this.label2.Text = "Max. Stripes per Second [1..100]";

            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(496, 290);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 20);
            this.label5.TabIndex = 119;
            this.label5.Text = "U:";
            // 
            // lblGammaCorrection
            // 
            this.lblGammaCorrection.AutoSize = true;
            this.lblGammaCorrection.BackColor = System.Drawing.Color.Transparent;
            this.lblGammaCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.lblGammaCorrection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.lblGammaCorrection.Location = new System.Drawing.Point(325, 312);
            this.lblGammaCorrection.Name = "lblGammaCorrection";
            this.lblGammaCorrection.Size = new System.Drawing.Size(143, 20);
            this.lblGammaCorrection.TabIndex = 117;
            this.lblGammaCorrection.Text = "Gamma Correction";
            this.lblGammaCorrection.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.label4.Location = new System.Drawing.Point(496, 265);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(180, 20);
            this.label4.TabIndex = 116;
            this.label4.Text = "Color Saturation [0..200]";
            // 
            // lblEdgeEnhancement
            // 
            this.lblEdgeEnhancement.AutoSize = true;
            this.lblEdgeEnhancement.BackColor = System.Drawing.Color.Transparent;
            this.lblEdgeEnhancement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.lblEdgeEnhancement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.lblEdgeEnhancement.Location = new System.Drawing.Point(496, 190);
            this.lblEdgeEnhancement.Name = "lblEdgeEnhancement";
            this.lblEdgeEnhancement.Size = new System.Drawing.Size(151, 20);
            this.lblEdgeEnhancement.TabIndex = 116;
            this.lblEdgeEnhancement.Text = "Edge Enhancement";
            // 
            // butDecRightSkew
            // 
            this.butDecRightSkew.BackColor = System.Drawing.Color.Transparent;
            this.butDecRightSkew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butDecRightSkew.FlatAppearance.BorderSize = 0;
            this.butDecRightSkew.FlatStyle = 
                System.Windows.Forms.FlatStyle.Flat;
            this.butDecRightSkew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.butDecRightSkew.Image = global::TubeControls.Properties.Resources.butLeftSlow;
            this.butDecRightSkew.Location = new System.Drawing.Point(400, 106);
            this.butDecRightSkew.Name = "butDecRightSkew";
            this.butDecRightSkew.Size = new System.Drawing.Size(41, 41);
            this.butDecRightSkew.TabIndex = 113;
            this.butDecRightSkew.UseVisualStyleBackColor = false;
            this.butDecRightSkew.Click += 
                new System.EventHandler(this.butDecRightSkew_Click);
            // 
            // butIncLeftSkew
            // 
            this.butIncLeftSkew.BackColor = System.Drawing.Color.Transparent;
            this.butIncLeftSkew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butIncLeftSkew.FlatAppearance.BorderSize = 0;
            this.butIncLeftSkew.FlatStyle = 
                System.Windows.Forms.FlatStyle.Flat;
            this.butIncLeftSkew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.butIncLeftSkew.Image = global::TubeControls.Properties.Resources.butRightSlow;
            this.butIncLeftSkew.Location = new System.Drawing.Point(352, 106);
            this.butIncLeftSkew.Name = "butIncLeftSkew";
            this.butIncLeftSkew.Size = new System.Drawing.Size(41, 41);
            this.butIncLeftSkew.TabIndex = 112;
            this.butIncLeftSkew.UseVisualStyleBackColor = false;
            this.butIncLeftSkew.Click += 
                new System.EventHandler(this.butIncLeftSkew_Click);
            // 
            // butDecLeftSkew
            // 
            this.butDecLeftSkew.BackColor = System.Drawing.Color.Transparent;
            this.butDecLeftSkew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butDecLeftSkew.FlatAppearance.BorderSize = 0;
            this.butDecLeftSkew.FlatStyle = 
                System.Windows.Forms.FlatStyle.Flat;
            this.butDecLeftSkew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.butDecLeftSkew.Image = global::TubeControls.Properties.Resources.butLeftSlow;
            this.butDecLeftSkew.Location = new System.Drawing.Point(302, 106);
            this.butDecLeftSkew.Name = "butDecLeftSkew";
            this.butDecLeftSkew.Size = new System.Drawing.Size(41, 41);
            this.butDecLeftSkew.TabIndex = 111;
            this.butDecLeftSkew.UseVisualStyleBackColor = false;
            this.butDecLeftSkew.Click += 
                new System.EventHandler(this.butDecLeftSkew_Click);
            // 
            // butIncRightSkew
            // 
            this.butIncRightSkew.BackColor = System.Drawing.Color.Transparent;
            this.butIncRightSkew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butIncRightSkew.FlatAppearance.BorderSize = 0;
            this.butIncRightSkew.FlatStyle = 
                System.Windows.Forms.FlatStyle.Flat;
            this.butIncRightSkew.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.butIncRightSkew.Image = global::TubeControls.Properties.Resources.butRightSlow;
            this.butIncRightSkew.Location = new System.Drawing.Point(450, 106);
            this.butIncRightSkew.Name = "butIncRightSkew";
            this.butIncRightSkew.Size = new System.Drawing.Size(41, 41);
            this.butIncRightSkew.TabIndex = 111;
            this.butIncRightSkew.UseVisualStyleBackColor = false;
            this.butIncRightSkew.Click += 
                new System.EventHandler(this.butIncRightSkew_Click);
            // 
            // pnlSkew
            // 
            this.pnlSkew.BackColor = Color.White;
            this.pnlSkew.Controls.Add(this.tbxRightSkew);
            this.pnlSkew.Controls.Add(this.tbxLeftSkew);
            this.pnlSkew.Location = new System.Drawing.Point(273, 61);
            this.pnlSkew.Name = "pnlSkew";
            this.pnlSkew.Size = new System.Drawing.Size(230, 40);
            this.pnlSkew.TabIndex = 110;
            this.pnlSkew.Paint += 
                new System.Windows.Forms.PaintEventHandler(this.pnlSkew_Paint);
            // 
            // tbxRightSkew
            // 
            this.tbxRightSkew.BackColor = 
                Color.FromArgb(172, 177, 181);
            this.tbxRightSkew.BorderStyle = 
                System.Windows.Forms.BorderStyle.None;
            this.tbxRightSkew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxRightSkew.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 10F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxRightSkew.Location = new System.Drawing.Point(155, 12);
            this.tbxRightSkew.Name = "tbxRightSkew";
            this.tbxRightSkew.ReadOnly = true;
            this.tbxRightSkew.Size = new System.Drawing.Size(35, 16);
            this.tbxRightSkew.TabIndex = 0;
            this.tbxRightSkew.Text = "20 %";
            this.tbxRightSkew.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxRightSkew.Click += 
                new System.EventHandler(this.tbxRightSkew_Click);
            // 
            // tbxLeftSkew
            // 
            this.tbxLeftSkew.BackColor = 
                System.Drawing.Color.FromArgb(172, 177, 181);
            this.tbxLeftSkew.BorderStyle = 
                System.Windows.Forms.BorderStyle.None;
            this.tbxLeftSkew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxLeftSkew.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 10F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxLeftSkew.Location = new System.Drawing.Point(40, 12);
            this.tbxLeftSkew.Name = "tbxLeftSkew";
            this.tbxLeftSkew.ReadOnly = true;
            this.tbxLeftSkew.Size = new System.Drawing.Size(35, 16);
            this.tbxLeftSkew.TabIndex = 0;
            this.tbxLeftSkew.Text = "20 %";
            this.tbxLeftSkew.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxLeftSkew.Click += 
                new System.EventHandler(this.tbxLeftSkew_Click);
            // 
            // tbxBlueCorr
            // 
            this.tbxBlueCorr.BackColor = System.Drawing.Color.Blue;
            this.tbxBlueCorr.BorderStyle = 
                System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxBlueCorr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxBlueCorr.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxBlueCorr.ForeColor =
                System.Drawing.SystemColors.Window;
            this.tbxBlueCorr.Location = new System.Drawing.Point(180, 60);
            this.tbxBlueCorr.Name = "tbxBlueCorr";
            this.tbxBlueCorr.ReadOnly = true;
            this.tbxBlueCorr.Size = new System.Drawing.Size(70, 26);
            this.tbxBlueCorr.TabIndex = 105;
            this.tbxBlueCorr.Text = "240";
            this.tbxBlueCorr.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxBlueCorr.Click += 
                new System.EventHandler(this.tbxBlueCorr_Click);
            // 
            // tbxGreenCorr
            // 
            this.tbxGreenCorr.BackColor = 
                System.Drawing.Color.Green;
            this.tbxGreenCorr.BorderStyle = 
                System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxGreenCorr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxGreenCorr.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxGreenCorr.ForeColor =
                System.Drawing.SystemColors.Window;
            this.tbxGreenCorr.Location = new System.Drawing.Point(100, 60);
            this.tbxGreenCorr.Name = "tbxGreenCorr";
            this.tbxGreenCorr.ReadOnly = true;
            this.tbxGreenCorr.Size = new System.Drawing.Size(70, 26);
            this.tbxGreenCorr.TabIndex = 106;
            this.tbxGreenCorr.Text = "240";
            this.tbxGreenCorr.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxGreenCorr.Click += 
                new System.EventHandler(this.tbxGreenCorr_Click);
            // 
            // tbxRedCorr
            // 
            this.tbxRedCorr.BackColor = 
                System.Drawing.Color.Red;
            this.tbxRedCorr.BorderStyle = 
                System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxRedCorr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxRedCorr.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxRedCorr.ForeColor =
                System.Drawing.SystemColors.Window;
            this.tbxRedCorr.Location = new System.Drawing.Point(20, 60);
            this.tbxRedCorr.Name = "tbxRedCorr";
            this.tbxRedCorr.ReadOnly = true;
            this.tbxRedCorr.Size = new System.Drawing.Size(70, 26);
            this.tbxRedCorr.TabIndex = 107;
            this.tbxRedCorr.Text = "240";
            this.tbxRedCorr.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxRedCorr.Click += 
                new System.EventHandler(this.tbxRedCorr_Click);
            // 
            // cmbxEdgeEnhancement
            // 
            this.cmbxEdgeEnhancement.DropDownStyle =
                System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxEdgeEnhancement.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.cmbxEdgeEnhancement.FormattingEnabled = true;
            this.cmbxEdgeEnhancement.ItemHeight = 20;
            this.cmbxEdgeEnhancement.Location = 
                new System.Drawing.Point(500, 220);
            this.cmbxEdgeEnhancement.MaxDropDownItems = 4;
            this.cmbxEdgeEnhancement.Name = "cmbxEdgeEnhancement";
            this.cmbxEdgeEnhancement.Size = new System.Drawing.Size(180, 28);
            this.cmbxEdgeEnhancement.SystemEvents = default(TubeBase.SystemEvents);
            this.cmbxEdgeEnhancement.TabIndex = 113;
            this.cmbxEdgeEnhancement.SelectedIndexChanged +=
                new System.EventHandler(
                   this.cmbxEdgeEnhancement_SelectedIndexChanged);
            // 
            // cbxGammaCorrection
            // 
            this.cbxGammaCorrection.BackColor = 
                System.Drawing.Color.White;
            this.cbxGammaCorrection.Font = 
                new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbxGammaCorrection.GlobalBinding = null;
            this.cbxGammaCorrection.Location = 
                new System.Drawing.Point(329, 335);
            this.cbxGammaCorrection.Name = "cbxGammaCorrection";
            this.cbxGammaCorrection.Size = new System.Drawing.Size(139, 40);
            this.cbxGammaCorrection.SystemEvents = default(TubeBase.SystemEvents);
            this.cbxGammaCorrection.TabIndex = 115;
            this.cbxGammaCorrection.Text = "Enable";
            this.cbxGammaCorrection.UseVisualStyleBackColor = false;
            this.cbxGammaCorrection.Visible = false;
            this.cbxGammaCorrection.CheckedChanged += 
                new System.EventHandler(this.cbxGammaCorrection_CheckedChanged);
            // 
            // ckbxEnableDeskewing
            // 
            this.ckbxEnableDeskewing.BackColor = System.Drawing.Color.White;
            this.ckbxEnableDeskewing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbxEnableDeskewing.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.ckbxEnableDeskewing.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.ckbxEnableDeskewing.GlobalBinding = null;
            this.ckbxEnableDeskewing.Image = global::TubeControls.Properties.Resources.butChecked;
            this.ckbxEnableDeskewing.Location = new System.Drawing.Point(273, 
                11);
            this.ckbxEnableDeskewing.Name = "ckbxEnableDeskewing";
            this.ckbxEnableDeskewing.Size = new System.Drawing.Size(167, 40);
            this.ckbxEnableDeskewing.SystemEvents = default(TubeBase.SystemEvents);
            this.ckbxEnableDeskewing.TabIndex = 108;
            this.ckbxEnableDeskewing.TabStop = false;
            this.ckbxEnableDeskewing.Text = "Skew Correction";
            this.ckbxEnableDeskewing.UseVisualStyleBackColor = false;
            this.ckbxEnableDeskewing.CheckedChanged += 
                new System.EventHandler(this.ckbxEnableDeskewing_CheckedChanged);
            // 
            // ckbxEnableWhiteBalance
            // 
            this.ckbxEnableWhiteBalance.BackColor = System.Drawing.Color.White;
            this.ckbxEnableWhiteBalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbxEnableWhiteBalance.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.ckbxEnableWhiteBalance.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.ckbxEnableWhiteBalance.GlobalBinding = null;
            this.ckbxEnableWhiteBalance.Image = global::TubeControls.Properties.Resources.butChecked;
            this.ckbxEnableWhiteBalance.Location = 
                new System.Drawing.Point(20, 10);
            this.ckbxEnableWhiteBalance.Name = "ckbxEnableWhiteBalance";
            this.ckbxEnableWhiteBalance.Size = new System.Drawing.Size(236, 40);
            this.ckbxEnableWhiteBalance.SystemEvents = default(TubeBase.SystemEvents);
            this.ckbxEnableWhiteBalance.TabIndex = 103;
            this.ckbxEnableWhiteBalance.TabStop = false;
            this.ckbxEnableWhiteBalance.Text = "White Balance Correction";
            this.ckbxEnableWhiteBalance.UseVisualStyleBackColor = false;
            ckbxEnableWhiteBalance.CheckedChanged += new System.EventHandler(this.ckbxEnableWhiteBalance_CheckedChanged);
            // 
            // ckbxRotateLiveImage
            // 
            this.ckbxRotateLiveImage.BackColor = System.Drawing.Color.White;
            this.ckbxRotateLiveImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbxRotateLiveImage.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.ckbxRotateLiveImage.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.ckbxRotateLiveImage.GlobalBinding = null;
            this.ckbxRotateLiveImage.Image = global::TubeControls.Properties.Resources.butUnchecked;
            this.ckbxRotateLiveImage.Location = new System.Drawing.Point(500, 
                100);
            this.ckbxRotateLiveImage.Name = "ckbxRotateLiveImage";
            this.ckbxRotateLiveImage.Size = new System.Drawing.Size(196, 40);
            this.ckbxRotateLiveImage.SystemEvents = default(TubeBase.SystemEvents);
            this.ckbxRotateLiveImage.TabIndex = 94;
            this.ckbxRotateLiveImage.TabStop = false;
            this.ckbxRotateLiveImage.Text = "Rotate Live Image";
            this.ckbxRotateLiveImage.UseVisualStyleBackColor = false;
            this.ckbxRotateLiveImage.CheckedChanged += 
                new System.EventHandler(this.ckbxRotateLiveImage_CheckedChanged);
            // 
            // ckbxInvertEncoderDirection
            // 
            this.ckbxInvertEncoderDirection.BackColor = System.Drawing.Color.White;
            this.ckbxInvertEncoderDirection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbxInvertEncoderDirection.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.ckbxInvertEncoderDirection.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.ckbxInvertEncoderDirection.GlobalBinding = null;
            this.ckbxInvertEncoderDirection.Image = global::TubeControls.Properties.Resources.butUnchecked;
            this.ckbxInvertEncoderDirection.Location = new System.Drawing.Point(500, 
                145);
            this.ckbxInvertEncoderDirection.Name = "ckbxInvertEncoderDirection";
            this.ckbxInvertEncoderDirection.Size = new System.Drawing.Size(196, 40);
            this.ckbxInvertEncoderDirection.SystemEvents = default(TubeBase.SystemEvents);
            this.ckbxInvertEncoderDirection.TabIndex = 94;
            this.ckbxInvertEncoderDirection.TabStop = false;
            this.ckbxInvertEncoderDirection.Text = "Invert Encoder Dir.";
            this.ckbxInvertEncoderDirection.UseVisualStyleBackColor = false;
            this.ckbxInvertEncoderDirection.CheckedChanged += 
                new System.EventHandler(this.ckbxInvertEncoderDirection_CheckedChanged);
            // 
            // ckbxEnableUpDownMirror
            // 
            this.ckbxEnableUpDownMirror.BackColor = System.Drawing.Color.White;
            this.ckbxEnableUpDownMirror.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbxEnableUpDownMirror.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.ckbxEnableUpDownMirror.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.ckbxEnableUpDownMirror.GlobalBinding = null;
            this.ckbxEnableUpDownMirror.Image = global::TubeControls.Properties.Resources.butUnchecked;
            this.ckbxEnableUpDownMirror.Location = new System.Drawing.Point(500, 
                55);
            this.ckbxEnableUpDownMirror.Name = "ckbxEnableUpDownMirror";
            this.ckbxEnableUpDownMirror.Size = new System.Drawing.Size(196, 40);
            this.ckbxEnableUpDownMirror.SystemEvents = default(TubeBase.SystemEvents);
            this.ckbxEnableUpDownMirror.TabIndex = 94;
            this.ckbxEnableUpDownMirror.TabStop = false;
            this.ckbxEnableUpDownMirror.Text = "Mirror Up <-> Down";
            this.ckbxEnableUpDownMirror.UseVisualStyleBackColor = false;
            this.ckbxEnableUpDownMirror.CheckedChanged += 
                new System.EventHandler(this.ckbxEnableUpDownMirror_CheckedChanged);
            // 
            // ckbxEnableLeftRightMirror
            // 
            this.ckbxEnableLeftRightMirror.BackColor = System.Drawing.Color.White;
            this.ckbxEnableLeftRightMirror.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ckbxEnableLeftRightMirror.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F);
            this.ckbxEnableLeftRightMirror.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.ckbxEnableLeftRightMirror.GlobalBinding = null;
            this.ckbxEnableLeftRightMirror.Image = global::TubeControls.Properties.Resources.butUnchecked;
            this.ckbxEnableLeftRightMirror.Location = new System.Drawing.Point(500, 
                10);
            this.ckbxEnableLeftRightMirror.Name = "ckbxEnableLeftRightMirror";
            this.ckbxEnableLeftRightMirror.Size = new System.Drawing.Size(196, 40);
            this.ckbxEnableLeftRightMirror.SystemEvents = default(TubeBase.SystemEvents);
            this.ckbxEnableLeftRightMirror.TabIndex = 94;
            this.ckbxEnableLeftRightMirror.TabStop = false;
            this.ckbxEnableLeftRightMirror.Text = "Mirror Left <-> Right";
            this.ckbxEnableLeftRightMirror.UseVisualStyleBackColor = false;
            this.ckbxEnableLeftRightMirror.CheckedChanged += 
                new System.EventHandler(this.ckbxEnableLeftRightMirror_CheckedChanged);
            // 
            // tbxColorSaturationV
            // 
            this.tbxColorSaturationV.BackColor = 
                System.Drawing.Color.White;
            this.tbxColorSaturationV.BorderStyle = 
                System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxColorSaturationV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxColorSaturationV.FloatingPointFormat = "0.000";
            this.tbxColorSaturationV.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F, 
                System.Drawing.FontStyle.Regular, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxColorSaturationV.GlobalBinding = "ColorSaturationV";
            this.tbxColorSaturationV.Location = new System.Drawing.Point(605, 
                288);
            this.tbxColorSaturationV.MaximumValue = "0";
            this.tbxColorSaturationV.MinimumValue = "0";
            this.tbxColorSaturationV.Name = "tbxColorSaturationV";
            this.tbxColorSaturationV.ReadOnly = true;
            this.tbxColorSaturationV.Size = new System.Drawing.Size(57, 26);
            this.tbxColorSaturationV.SystemEvents = default(TubeBase.SystemEvents);
            this.tbxColorSaturationV.TabIndex = 118;
            this.tbxColorSaturationV.Text = "130";
            this.tbxColorSaturationV.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxColorSaturationV.ValueChanged += 
                new ValueEventHandler(this.tbxColorSaturationV_ValueChanged);
            // 
            // tbxSoftwareTriggerMaxFPS
            // 
            this.tbxSoftwareTriggerMaxFPS.BackColor = System.Drawing.Color.White;
            this.tbxSoftwareTriggerMaxFPS.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxSoftwareTriggerMaxFPS.Cursor =System.Windows.Forms.Cursors.Hand;
            this.tbxSoftwareTriggerMaxFPS.FloatingPointFormat = "0.000";
            this.tbxSoftwareTriggerMaxFPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.tbxSoftwareTriggerMaxFPS.GlobalBinding = "";
            this.tbxSoftwareTriggerMaxFPS.Location = new System.Drawing.Point(20, 164);
            this.tbxSoftwareTriggerMaxFPS.MaximumValue = "100";
            this.tbxSoftwareTriggerMaxFPS.MinimumValue = "1";
            this.tbxSoftwareTriggerMaxFPS.Name = "tbxSoftwareTriggerMaxFPS";
            this.tbxSoftwareTriggerMaxFPS.ReadOnly = true;
            this.tbxSoftwareTriggerMaxFPS.Size = new System.Drawing.Size(57, 26);
            this.tbxSoftwareTriggerMaxFPS.SystemEvents = default(TubeBase.SystemEvents);
            this.tbxSoftwareTriggerMaxFPS.TabIndex = 118;
            this.tbxSoftwareTriggerMaxFPS.Text = "100";
            this.tbxSoftwareTriggerMaxFPS.TextAlign =System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxSoftwareTriggerMaxFPS.ValueChanged += new ValueEventHandler(this.tbxSoftwareTriggerMaxFPS_ValueChanged);
            // 
            // tbxColorSaturationU
            // 
            this.tbxColorSaturationU.BackColor = 
                System.Drawing.Color.White;
            this.tbxColorSaturationU.BorderStyle = 
                System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxColorSaturationU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxColorSaturationU.FloatingPointFormat = "0.000";
            this.tbxColorSaturationU.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 12F, 
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxColorSaturationU.GlobalBinding = "ColorSaturationU";
            this.tbxColorSaturationU.Location = new System.Drawing.Point(521, 
                288);
            this.tbxColorSaturationU.MaximumValue = "0";
            this.tbxColorSaturationU.MinimumValue = "0";
            this.tbxColorSaturationU.Name = "tbxColorSaturationU";
            this.tbxColorSaturationU.ReadOnly = true;
            this.tbxColorSaturationU.Size = new System.Drawing.Size(57, 26);
            this.tbxColorSaturationU.SystemEvents = default(TubeBase.SystemEvents);
            this.tbxColorSaturationU.TabIndex = 118;
            this.tbxColorSaturationU.Text = "100";
            this.tbxColorSaturationU.TextAlign = 
                System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxColorSaturationU.ValueChanged += 
                new ValueEventHandler(this.tbxColorSaturationU_ValueChanged);

            // ---
            // tabLicense
            // ---
            this.tabLicense.BackColor = Color.White;
            this.tabLicense.Controls.Add(this.label_SnapshotRecording);
            this.tabLicense.Controls.Add(this.label_SpeedStrobe);
            this.tabLicense.Controls.Add(this.label_DynamicRollMap);
            this.tabLicense.Controls.Add(this.nqCheckBox_SnapshotRecording);
            this.tabLicense.Controls.Add(this.nqCheckBox_SpeedStrobe);
            this.tabLicense.Controls.Add(this.nqCheckBox_DynamicRollMap);
            this.tabLicense.Controls.Add(this.label_ReportManagement);
            this.tabLicense.Controls.Add(this.label_JobManagement);
            this.tabLicense.Controls.Add(this.label_PlacementQueueInfo);
            this.tabLicense.Controls.Add(this.label_FineInspectionInfo);
            this.tabLicense.Controls.Add(this.label_CoarseInspectionInfo);
            this.tabLicense.Controls.Add(this.label_WebMonitoringInfo);
            this.tabLicense.Controls.Add(this.nqCheckBox_ReportManagement);
            this.tabLicense.Controls.Add(this.nqCheckBox_JobManagement);
            this.tabLicense.Controls.Add(this.nqCheckBox_WebMonitoring);
            this.tabLicense.Controls.Add(this.nqCheckBox_PlacementQueue);
            this.tabLicense.Controls.Add(this.nqCheckBox_FineInspection);
            this.tabLicense.Controls.Add(this.nqCheckBox_CoarseInspection);
            this.tabLicense.Location = new System.Drawing.Point(4, 32);
            this.tabLicense.Name = "tabLicense";
            this.tabLicense.Padding = 
                new System.Windows.Forms.Padding(3);
            this.tabLicense.Size = new System.Drawing.Size(732, 486);
            this.tabLicense.TabIndex = 7;
            this.tabLicense.Text = "License";
            // ---
            // label_SnapshotRecording
            // ---
            this.label_SnapshotRecording.AutoSize = true;
            this.label_SnapshotRecording.Font = 
                new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_SnapshotRecording.Location = new System.Drawing.Point(
                268, 383);
            this.label_SnapshotRecording.Name = "label_SnapshotRecording";
            this.label_SnapshotRecording.Size = new System.Drawing.Size(100, 20);
            this.label_SnapshotRecording.TabIndex = 148;
            this.label_SnapshotRecording.Text = "Not licensed.";
            // ---
            // label_SpeedStrobe
            // ---
            this.label_SpeedStrobe.AutoSize = true;
            this.label_SpeedStrobe.Font = 
                new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_SpeedStrobe.Location = new System.Drawing.Point(
                268, 337);
            this.label_SpeedStrobe.Name = "label_SpeedStrobe";
            this.label_SpeedStrobe.Size = new System.Drawing.Size(100, 20);
            this.label_SpeedStrobe.TabIndex = 148;
            this.label_SpeedStrobe.Text = "Not licensed.";
            // ---
            // label_DynamicRollMap
            // ---
            this.label_DynamicRollMap.AutoSize = true;
            this.label_DynamicRollMap.Font = 
                new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_DynamicRollMap.Location = new System.Drawing.Point(
                268, 291);
            this.label_DynamicRollMap.Name = "label_DynamicRollMap";
            this.label_DynamicRollMap.Size = new System.Drawing.Size(100, 20);
            this.label_DynamicRollMap.TabIndex = 148;
            this.label_DynamicRollMap.Text = "Not licensed.";
            // ---
            // nqCheckBox_SnapshotRecording
            // ---
            this.nqCheckBox_SnapshotRecording.BackColor = Color.White;
            this.nqCheckBox_SnapshotRecording.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_SnapshotRecording.Enabled = false;
            this.nqCheckBox_SnapshotRecording.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_SnapshotRecording.GlobalBinding = null;
            this.nqCheckBox_SnapshotRecording.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_SnapshotRecording.Location = new System.Drawing.Point(6, 374);
            this.nqCheckBox_SnapshotRecording.Name = "nqCheckBox_SnapshotRecording";
            this.nqCheckBox_SnapshotRecording.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_SnapshotRecording.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_SnapshotRecording.TabIndex = 147;
            this.nqCheckBox_SnapshotRecording.TabStop = false;
            this.nqCheckBox_SnapshotRecording.Text = "Snapshot Recording";
            this.nqCheckBox_SnapshotRecording.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_SpeedStrobe
            // 
            this.nqCheckBox_SpeedStrobe.BackColor = Color.White;
            this.nqCheckBox_SpeedStrobe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_SpeedStrobe.Enabled = false;
            this.nqCheckBox_SpeedStrobe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_SpeedStrobe.GlobalBinding = null;
            this.nqCheckBox_SpeedStrobe.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_SpeedStrobe.Location = new System.Drawing.Point(6, 328);
            this.nqCheckBox_SpeedStrobe.Name = "nqCheckBox_SpeedStrobe";
            this.nqCheckBox_SpeedStrobe.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_SpeedStrobe.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_SpeedStrobe.TabIndex = 147;
            this.nqCheckBox_SpeedStrobe.TabStop = false;
            this.nqCheckBox_SpeedStrobe.Text = "Speed Strobe";
            this.nqCheckBox_SpeedStrobe.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_DynamicRollMap
            // 
            this.nqCheckBox_DynamicRollMap.BackColor = Color.White;
            this.nqCheckBox_DynamicRollMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_DynamicRollMap.Enabled = false;
            this.nqCheckBox_DynamicRollMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_DynamicRollMap.GlobalBinding = null;
            this.nqCheckBox_DynamicRollMap.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_DynamicRollMap.Location = new System.Drawing.Point(6, 282);
            this.nqCheckBox_DynamicRollMap.Name = "nqCheckBox_DynamicRollMap";
            this.nqCheckBox_DynamicRollMap.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_DynamicRollMap.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_DynamicRollMap.TabIndex = 147;
            this.nqCheckBox_DynamicRollMap.TabStop = false;
            this.nqCheckBox_DynamicRollMap.Text = "Dynamic Roll Map";
            this.nqCheckBox_DynamicRollMap.UseVisualStyleBackColor = false;
            // 
            // label_ReportManagement
            // 
            this.label_ReportManagement.AutoSize = true;
            this.label_ReportManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ReportManagement.Location = new System.Drawing.Point(268, 245);
            this.label_ReportManagement.Name = "label_ReportManagement";
            this.label_ReportManagement.Size = new System.Drawing.Size(100, 20);
            this.label_ReportManagement.TabIndex = 146;
            this.label_ReportManagement.Text = "Not licensed.";
            // 
            // label_JobManagement
            // 
            this.label_JobManagement.AutoSize = true;
            this.label_JobManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_JobManagement.Location = new System.Drawing.Point(268, 199);
            this.label_JobManagement.Name = "label_JobManagement";
            this.label_JobManagement.Size = new System.Drawing.Size(100, 20);
            this.label_JobManagement.TabIndex = 144;
            this.label_JobManagement.Text = "Not licensed.";
            // 
            // label_PlacementQueueInfo
            // 
            this.label_PlacementQueueInfo.AutoSize = true;
            this.label_PlacementQueueInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_PlacementQueueInfo.Location = new System.Drawing.Point(268, 153);
            this.label_PlacementQueueInfo.Name = "label_PlacementQueueInfo";
            this.label_PlacementQueueInfo.Size = new System.Drawing.Size(100, 20);
            this.label_PlacementQueueInfo.TabIndex = 143;
            this.label_PlacementQueueInfo.Text = "Not licensed.";
            // 
            // label_FineInspectionInfo
            // 
            this.label_FineInspectionInfo.AutoSize = true;
            this.label_FineInspectionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_FineInspectionInfo.Location = new System.Drawing.Point(268, 107);
            this.label_FineInspectionInfo.Name = "label_FineInspectionInfo";
            this.label_FineInspectionInfo.Size = new System.Drawing.Size(100, 20);
            this.label_FineInspectionInfo.TabIndex = 142;
            this.label_FineInspectionInfo.Text = "Not licensed.";            
            // 
            // label_CoarseInspectionInfo
            // 
            this.label_CoarseInspectionInfo.AutoSize = true;
            this.label_CoarseInspectionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_CoarseInspectionInfo.Location = new System.Drawing.Point(268, 61);
            this.label_CoarseInspectionInfo.Name = "label_CoarseInspectionInfo";
            this.label_CoarseInspectionInfo.Size = new System.Drawing.Size(100, 20);
            this.label_CoarseInspectionInfo.TabIndex = 141;
            this.label_CoarseInspectionInfo.Text = "Not licensed.";
            // 
            // label_WebMonitoringInfo
            // 
            this.label_WebMonitoringInfo.AutoSize = true;
            this.label_WebMonitoringInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_WebMonitoringInfo.Location = new System.Drawing.Point(268, 15);
            this.label_WebMonitoringInfo.Name = "label_WebMonitoringInfo";
            this.label_WebMonitoringInfo.Size = new System.Drawing.Size(100, 20);
            this.label_WebMonitoringInfo.TabIndex = 140;
            this.label_WebMonitoringInfo.Text = "Not licensed.";
            // 
            // nqCheckBox_ReportManagement
            // 
            this.nqCheckBox_ReportManagement.BackColor = Color.White;
            this.nqCheckBox_ReportManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_ReportManagement.Enabled = false;
            this.nqCheckBox_ReportManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_ReportManagement.GlobalBinding = null;
            this.nqCheckBox_ReportManagement.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_ReportManagement.Location = new System.Drawing.Point(6, 236);
            this.nqCheckBox_ReportManagement.Name = "nqCheckBox_ReportManagement";
            this.nqCheckBox_ReportManagement.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_ReportManagement.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_ReportManagement.TabIndex = 145;
            this.nqCheckBox_ReportManagement.TabStop = false;
            this.nqCheckBox_ReportManagement.Text = "Report Management";
            this.nqCheckBox_ReportManagement.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_JobManagement
            // 
            this.nqCheckBox_JobManagement.BackColor = Color.White;
            this.nqCheckBox_JobManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_JobManagement.Enabled = false;
            this.nqCheckBox_JobManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_JobManagement.GlobalBinding = null;
            this.nqCheckBox_JobManagement.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_JobManagement.Location = new System.Drawing.Point(6, 190);
            this.nqCheckBox_JobManagement.Name = "nqCheckBox_JobManagement";
            this.nqCheckBox_JobManagement.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_JobManagement.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_JobManagement.TabIndex = 139;
            this.nqCheckBox_JobManagement.TabStop = false;
            this.nqCheckBox_JobManagement.Text = "Job Management";
            this.nqCheckBox_JobManagement.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_WebMonitoring
            // 
            this.nqCheckBox_WebMonitoring.BackColor = Color.White;
            this.nqCheckBox_WebMonitoring.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_WebMonitoring.Enabled = false;
            this.nqCheckBox_WebMonitoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_WebMonitoring.GlobalBinding = null;
            this.nqCheckBox_WebMonitoring.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_WebMonitoring.Location = new System.Drawing.Point(6, 6);
            this.nqCheckBox_WebMonitoring.Name = "nqCheckBox_WebMonitoring";
            this.nqCheckBox_WebMonitoring.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_WebMonitoring.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_WebMonitoring.TabIndex = 138;
            this.nqCheckBox_WebMonitoring.TabStop = false;
            this.nqCheckBox_WebMonitoring.Text = "Web Monitoring";
            this.nqCheckBox_WebMonitoring.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_PlacementQueue
            // 
            this.nqCheckBox_PlacementQueue.BackColor = Color.White;
            this.nqCheckBox_PlacementQueue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_PlacementQueue.Enabled = false;
            this.nqCheckBox_PlacementQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_PlacementQueue.GlobalBinding = null;
            this.nqCheckBox_PlacementQueue.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_PlacementQueue.Location = new System.Drawing.Point(6, 144);
            this.nqCheckBox_PlacementQueue.Name = "nqCheckBox_PlacementQueue";
            this.nqCheckBox_PlacementQueue.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_PlacementQueue.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_PlacementQueue.TabIndex = 137;
            this.nqCheckBox_PlacementQueue.TabStop = false;
            this.nqCheckBox_PlacementQueue.Text = "Placement Queue";
            this.nqCheckBox_PlacementQueue.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_FineInspection
            // 
            this.nqCheckBox_FineInspection.BackColor = Color.White;
            this.nqCheckBox_FineInspection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_FineInspection.Enabled = false;
            this.nqCheckBox_FineInspection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_FineInspection.GlobalBinding = null;
            this.nqCheckBox_FineInspection.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_FineInspection.Location = new System.Drawing.Point(6, 98);
            this.nqCheckBox_FineInspection.Name = "nqCheckBox_FineInspection";
            this.nqCheckBox_FineInspection.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_FineInspection.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_FineInspection.TabIndex = 136;
            this.nqCheckBox_FineInspection.TabStop = false;
            this.nqCheckBox_FineInspection.Text = "Fine Inspection";
            this.nqCheckBox_FineInspection.UseVisualStyleBackColor = false;
            this.nqCheckBox_FineInspection.CheckedChanged += new System.EventHandler(this.nqCheckBox_FineInspection_CheckedChanged);
            // 
            // nqCheckBox_CoarseInspection
            // 
            this.nqCheckBox_CoarseInspection.BackColor = Color.White;
            this.nqCheckBox_CoarseInspection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_CoarseInspection.Enabled = false;
            this.nqCheckBox_CoarseInspection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_CoarseInspection.GlobalBinding = null;
            this.nqCheckBox_CoarseInspection.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_CoarseInspection.Location = new System.Drawing.Point(6, 52);
            this.nqCheckBox_CoarseInspection.Name = "nqCheckBox_CoarseInspection";
            this.nqCheckBox_CoarseInspection.Size = new System.Drawing.Size(256, 40);
            this.nqCheckBox_CoarseInspection.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_CoarseInspection.TabIndex = 135;
            this.nqCheckBox_CoarseInspection.TabStop = false;
            this.nqCheckBox_CoarseInspection.Text = "Coarse Inspection";
            this.nqCheckBox_CoarseInspection.UseVisualStyleBackColor = false;
            this.nqCheckBox_CoarseInspection.CheckedChanged += new System.EventHandler(this.nqCheckBox_CoarseInspection_CheckedChanged);

            // 
            // tabLRInspection
            // 
            this.tabLRInspection.BackColor = System.Drawing.Color.White;
            this.tabLRInspection.Controls.Add(
                this.nqCheckBox_CoarseInspectionEdgeTolerantMode);
            this.tabLRInspection.Controls.Add(this.nqNumericTextBox_DefectColorBlue);
            this.tabLRInspection.Controls.Add(this.nqNumericTextBox_DefectColorGreen);
            this.tabLRInspection.Controls.Add(this.nqNumericTextBox_DefectColorRed);
            this.tabLRInspection.Controls.Add(this.checkbox_DefectColor);
            this.tabLRInspection.Controls.Add(this.label_ReferenceImageOpacityPercent);
            this.tabLRInspection.Controls.Add(this.label_ReferenceImageOpacity);
            this.tabLRInspection.Controls.Add(this.gbxLRColorTolerance);
            this.tabLRInspection.Controls.Add(this.gbxLRLightTolerance);
            this.tabLRInspection.Controls.Add(this.gbxLRDefectSize);
            this.tabLRInspection.Controls.Add(this.nqNumericTextBox_ReferenceImageOpacity);
            this.tabLRInspection.Location = new System.Drawing.Point(4, 32);
            this.tabLRInspection.Name = "tabLRInspection";
            this.tabLRInspection.Padding = 
                new System.Windows.Forms.Padding(3);
            this.tabLRInspection.Size = new System.Drawing.Size(732, 486);
            this.tabLRInspection.TabIndex = 4;
            this.tabLRInspection.Text = "Coarse Inspection";
            // 
            // nqCheckBox_CoarseInspectionEdgeTolerantMode
            // 
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Cursor =System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183))))
                        );
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.GlobalBinding = null;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Location = new System.Drawing.Point(250, 201);
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Name = "nqCheckBox_CoarseInspectionEdgeTolerantMode";
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Size = new System.Drawing.Size(210, 40);
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.TabIndex = 135;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.TabStop = false;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Text = "Edge Tolerant";
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.UseVisualStyleBackColor = false;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.Visible = false;
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode.CheckedChanged += new System.EventHandler(this.nqCheckBox_CoarseInspectionEdgeTolerantMode_CheckedChanged);
            // 
            // nqNumericTextBox_DefectColorBlue
            // 
            this.nqNumericTextBox_DefectColorBlue.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_DefectColorBlue.BorderStyle =System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_DefectColorBlue.Cursor =System.Windows.Forms.Cursors.Hand;
            this.nqNumericTextBox_DefectColorBlue.FloatingPointFormat = "";
            this.nqNumericTextBox_DefectColorBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((
                        byte)(0)));
            this.nqNumericTextBox_DefectColorBlue.ForeColor = System.Drawing.Color.Blue;
            this.nqNumericTextBox_DefectColorBlue.GlobalBinding = null;
            this.nqNumericTextBox_DefectColorBlue.Location = new System.Drawing.Point(364, 290);
            this.nqNumericTextBox_DefectColorBlue.MaximumValue = "0";
            this.nqNumericTextBox_DefectColorBlue.MinimumValue = "0";
            this.nqNumericTextBox_DefectColorBlue.Name = "nqNumericTextBox_DefectColorBlue";
            this.nqNumericTextBox_DefectColorBlue.Size = new System.Drawing.Size(70, 26);
            this.nqNumericTextBox_DefectColorBlue.SystemEvents = default(TubeBase.SystemEvents);
        }
    }
}
