/*
 * Lays out the settings form's log tab, debug tab and bottom controls, hooks their event handlers,
 * then resumes layout on every container.
 */
#pragma warning disable 612, 618, 1587
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using AuxiliaryFunctions;
using TubeBase;
using TubeWpfControls;

#endregion Using Directives

namespace TubeControls
{
    public partial class nqSettingsWindow : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Child containers resume layout before the form's own final PerformLayout.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager
                    resources =
                        new System.ComponentModel.ComponentResourceManager(
                            typeof(nqSettingsWindow));
            //
            // tbxFiMMDilateTimeMax
            //
            this.tbxFiMMDilateTimeMax.Font =
                    new System.Drawing.Font("Microsoft Sans Serif", 12F,
                            System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point,
                            ((byte)(0)));
            this.tbxFiMMDilateTimeMax.Location =
                    new System.Drawing.Point(288, 153);
            this.tbxFiMMDilateTimeMax.Name = "tbxFiMMDilateTimeMax";
            this.tbxFiMMDilateTimeMax.ReadOnly = true;
            this.tbxFiMMDilateTimeMax.Size = new System.Drawing.Size(67, 26);
            this.tbxFiMMDilateTimeMax.TabIndex = 138;
            this.tbxFiMMDilateTimeMax.Text = "0";
            this.tbxFiMMDilateTimeMax.TextAlign =
                    System.Windows.Forms.HorizontalAlignment.Right;
            //
            // tabLog
            //
            this.tabLog.Controls.Add(this.butWriteFile);
            this.tabLog.Controls.Add(this.butStopLog);
            this.tabLog.Controls.Add(this.butStartLog);
            this.tabLog.Controls.Add(this.butEmpty);
            this.tabLog.Controls.Add(this.lstDebug);
            this.tabLog.Location = new System.Drawing.Point(4, 32);
            this.tabLog.Name = "tabLog";
            this.tabLog.Size = new System.Drawing.Size(732, 486);
            this.tabLog.TabIndex = 3;
            this.tabLog.Text = "Log";
            this.tabLog.UseVisualStyleBackColor = true;
            //
            // butWriteFile
            //
            this.butWriteFile.Location = new System.Drawing.Point(560, 169);
            this.butWriteFile.Name = "butWriteFile";
            this.butWriteFile.Size = new System.Drawing.Size(125, 41);
            this.butWriteFile.TabIndex = 3;
            this.butWriteFile.Text = "Write to File";
            this.butWriteFile.UseVisualStyleBackColor = true;
            this.butWriteFile.Click += new System.EventHandler(this.butWriteFile_Click);
            //
            // butStopLog
            //
            this.butStopLog.Location = new System.Drawing.Point(560, 122);
            this.butStopLog.Name = "butStopLog";
            this.butStopLog.Size = new System.Drawing.Size(125, 41);
            this.butStopLog.TabIndex = 3;
            this.butStopLog.Text = "Stop Log";
            this.butStopLog.UseVisualStyleBackColor = true;
            this.butStopLog.Click += new System.EventHandler(this.butStopLog_Click);
            //
            // butStartLog
            //
            this.butStartLog.Location = new System.Drawing.Point(560, 75);
            this.butStartLog.Name = "butStartLog";
            this.butStartLog.Size = new System.Drawing.Size(125, 41);
            this.butStartLog.TabIndex = 5;
            this.butStartLog.Text = "Start Log";
            this.butStartLog.UseVisualStyleBackColor = true;
            this.butStartLog.Click += new System.EventHandler(this.butStartLog_Click);
            //
            // butEmpty
            //
            this.butEmpty.Location = new System.Drawing.Point(560, 15);
            this.butEmpty.Name = "butEmpty";
            this.butEmpty.Size = new System.Drawing.Size(125, 41);
            this.butEmpty.TabIndex = 4;
            this.butEmpty.Text = "Empty";
            this.butEmpty.UseVisualStyleBackColor = true;
            this.butEmpty.Click += new System.EventHandler(this.butEmpty_Click);
            //
            // lstDebug
            //
            this.lstDebug.FormattingEnabled = true;
            this.lstDebug.ItemHeight = 20;
            this.lstDebug.Location = new System.Drawing.Point(8, 15);
            this.lstDebug.Name = "lstDebug";
            this.lstDebug.Size = new System.Drawing.Size(546, 284);
            this.lstDebug.TabIndex = 2;
            //
            // tabDebug
            //
            this.tabDebug.Controls.Add(this.UCDebug);
            this.tabDebug.Location = new System.Drawing.Point(4, 32);
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.Size = new System.Drawing.Size(732, 486);
            this.tabDebug.TabIndex = 9;
            this.tabDebug.Text = "Debug";
            this.tabDebug.UseVisualStyleBackColor = true;
            //
            // UCDebug
            //
            this.UCDebug.Font =
                    new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                            System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCDebug.Location = new System.Drawing.Point(5, 5);
            this.UCDebug.Margin = new System.Windows.Forms.Padding(5);
            this.UCDebug.Name = "UCDebug";
            this.UCDebug.Size = new System.Drawing.Size(722, 476);
            this.UCDebug.TabIndex = 0;
            //
            // lblLanguage
            //
            this.lblLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.Font =
                    new System.Drawing.Font("Microsoft Sans Serif", 12F,
                            System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point,
                            ((byte)(0)));
            this.lblLanguage.ForeColor =
                    System.Drawing.Color.FromArgb(((int)(((byte)(36)))),
                            ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.lblLanguage.Location = new System.Drawing.Point(14, 543);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(81, 20);
            this.lblLanguage.TabIndex = 103;
            this.lblLanguage.Text = "Language";
            //
            // lblFactoryDefaults
            //
            this.lblFactoryDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFactoryDefaults.AutoSize = true;
            this.lblFactoryDefaults.Font =
                    new System.Drawing.Font("Microsoft Sans Serif", 12F,
                            System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point,
                            ((byte)(0)));
            this.lblFactoryDefaults.ForeColor =
                    System.Drawing.Color.FromArgb(((int)(((byte)(36)))),
                            ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.lblFactoryDefaults.Location = new System.Drawing.Point(173, 543);
            this.lblFactoryDefaults.Name = "lblFactoryDefaults";
            this.lblFactoryDefaults.Size = new System.Drawing.Size(197, 20);
            this.lblFactoryDefaults.TabIndex = 93;
            this.lblFactoryDefaults.Text = "Inspection settings archive";
            //
            // butRetMain
            //
            this.butRetMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butRetMain.FlatAppearance.BorderSize = 0;
            this.butRetMain.FlatStyle =
                    System.Windows.Forms.FlatStyle.Flat;
            this.butRetMain.Image =
                    global::TubeControls.Properties.Resources.button_ok;
            this.butRetMain.Location = new System.Drawing.Point(635, 528);
            this.butRetMain.Name = "butRetMain";
            this.butRetMain.Size = new System.Drawing.Size(71, 71);
            this.butRetMain.TabIndex = 70;
            this.butRetMain.UseVisualStyleBackColor = true;
            this.butRetMain.Click += new System.EventHandler(this.butRetMain_Click);
            //
            // openFileDialog_ReportCompanyLogo
            //
            this.openFileDialog_ReportCompanyLogo.DefaultExt = "jpg";
            this.openFileDialog_ReportCompanyLogo.Filter = "JPG Files|*.jpg";
            //
            // cmbxLanguage
            //
            this.cmbxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbxLanguage.DropDownStyle =
                    System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxLanguage.Font =
                    new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxLanguage.FormattingEnabled = true;
            this.cmbxLanguage.ItemHeight = 20;
            this.cmbxLanguage.Items.AddRange(new object[]
                    {
                        "German",
                        "English",
                        "French",
                        "Italian",
                        "Spanish"
                    });
            this.cmbxLanguage.Location = new System.Drawing.Point(17, 566);
            this.cmbxLanguage.MaxDropDownItems = 4;
            this.cmbxLanguage.Name = "cmbxLanguage";
            this.cmbxLanguage.Size = new System.Drawing.Size(140, 28);
            this.cmbxLanguage.SystemEvents = TubeBase.SystemEvents.LoggedOff;
            this.cmbxLanguage.TabIndex = 111;
            this.cmbxLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbxLanguage_SelectedIndexChanged);
            //
            // butFactoryDefaultsSave
            //
            this.butFactoryDefaultsSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butFactoryDefaultsSave.BackgroundImageLayout =
                    System.Windows.Forms.ImageLayout.Zoom;
            this.butFactoryDefaultsSave.Location = new System.Drawing.Point(281, 566);
            this.butFactoryDefaultsSave.Name = "butFactoryDefaultsSave";
            this.butFactoryDefaultsSave.Size = new System.Drawing.Size(98, 28);
            this.butFactoryDefaultsSave.TabIndex = 70;
            this.butFactoryDefaultsSave.Text = "SAVE";
            this.butFactoryDefaultsSave.UseVisualStyleBackColor = true;
            this.butFactoryDefaultsSave.Click += new System.EventHandler(this.butFactoryDefaultsSave_Click);
            //
            // butFactoryDefaultsLoad
            //
            this.butFactoryDefaultsLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butFactoryDefaultsLoad.BackgroundImageLayout =
                    System.Windows.Forms.ImageLayout.Zoom;
            this.butFactoryDefaultsLoad.Location = new System.Drawing.Point(177, 566);
            this.butFactoryDefaultsLoad.Name = "butFactoryDefaultsLoad";
            this.butFactoryDefaultsLoad.Size = new System.Drawing.Size(98, 28);
            this.butFactoryDefaultsLoad.TabIndex = 70;
            this.butFactoryDefaultsLoad.Text = "LOAD";
            this.butFactoryDefaultsLoad.UseVisualStyleBackColor = true;
            this.butFactoryDefaultsLoad.Click += new System.EventHandler(this.butFactoryDefaultsLoad_Click);
            //
            // tbxDefectAccumulation
            //
            this.tbxDefectAccumulation.BackColor = System.Drawing.Color.White;
            this.tbxDefectAccumulation.BorderStyle =
                    System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxDefectAccumulation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxDefectAccumulation.FloatingPointFormat = "0.000";
            this.tbxDefectAccumulation.Font =
                    new System.Drawing.Font("Microsoft Sans Serif", 12F,
                            System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point,
                            ((byte)(0)));
            this.tbxDefectAccumulation.GlobalBinding =
                    "DefectRepeatAccumulation";
            this.tbxDefectAccumulation.Location =
                    new System.Drawing.Point(202, 160);
            this.tbxDefectAccumulation.MaximumValue = "100000";
            this.tbxDefectAccumulation.MinimumValue = "0";
            this.tbxDefectAccumulation.Name = "tbxDefectAccumulation";
            this.tbxDefectAccumulation.ReadOnly = true;
            this.tbxDefectAccumulation.Size = new System.Drawing.Size(70, 26);
            this.tbxDefectAccumulation.SystemEvents = TubeBase.SystemEvents.LoggedOff;
            this.tbxDefectAccumulation.TabIndex = 118;
            this.tbxDefectAccumulation.Text = "0";
            this.tbxDefectAccumulation.TextAlign =
                    System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblDefectAccumulation
            //
            this.lblDefectAccumulation.AutoSize = true;
            this.lblDefectAccumulation.Font =
                    new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                            System.Drawing.FontStyle.Regular,
                            System.Drawing.GraphicsUnit.Point,
                            ((byte)(0)));
            this.lblDefectAccumulation.Location = new System.Drawing.Point(10, 165);
            this.lblDefectAccumulation.Name = "lblDefectAccumulation";
            this.lblDefectAccumulation.Size = new System.Drawing.Size(130, 16);
            this.lblDefectAccumulation.TabIndex = 117;
            this.lblDefectAccumulation.Text = "Defect Accumulation";
            //
            // nqSettingsWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))),
                    ((int)(((byte)(177)))), ((int)(((byte)(181)))));
            this.ClientSize = new System.Drawing.Size(742, 606);
            this.ControlBox = false;
            this.Controls.Add(this.butRetMain);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.cmbxLanguage);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.lblFactoryDefaults);
            this.Controls.Add(this.butFactoryDefaultsSave);
            this.Controls.Add(this.butFactoryDefaultsLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon =
                    ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "nqSettingsWindow";
            this.StartPosition =
                    System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.nqSettingsWindow_FormClosed);
            this.Load += new System.EventHandler(this.SettingsWindow_Load);
            this.VisibleChanged += new System.EventHandler(this.nqSettingsWindow_VisibleChanged);
            this.tabSettings.ResumeLayout(false);
            this.tabConfiguration1.ResumeLayout(false);
            this.tabConfiguration1.PerformLayout();
            this.tabConfiguration2.ResumeLayout(false);
            this.tabConfiguration2.PerformLayout();
            this.pnlSkew.ResumeLayout(false);
            this.pnlSkew.PerformLayout();
            this.tabLicense.ResumeLayout(false);
            this.tabLicense.PerformLayout();
            this.tabLRInspection.ResumeLayout(false);
            this.tabLRInspection.PerformLayout();
            this.gbxLRColorTolerance.ResumeLayout(false);
            this.gbxLRColorTolerance.PerformLayout();
            this.gbxLRLightTolerance.ResumeLayout(false);
            this.gbxLRLightTolerance.PerformLayout();
            this.gbxLRDefectSize.ResumeLayout(false);
            this.gbxLRDefectSize.PerformLayout();
            this.tabHRInspection.ResumeLayout(false);
            this.groupBox_ErosionAndDilation.ResumeLayout(false);
            this.groupBox_ErosionAndDilation.PerformLayout();
            this.gbxHRDefectProcessing.ResumeLayout(false);
            this.gbxHRDefectProcessing.PerformLayout();
            this.gbxHRDefectSize.ResumeLayout(false);
            this.gbxHRDefectSize.PerformLayout();
            this.gbxHRColorTolerance.ResumeLayout(false);
            this.gbxHRColorTolerance.PerformLayout();
            this.gbxHRLightTolerance.ResumeLayout(false);
            this.gbxHRLightTolerance.PerformLayout();
            this.tabPlacement.ResumeLayout(false);
            this.tabPlacement.PerformLayout();
            this.panel_UseDefectSignalForAlarm.ResumeLayout(false);
            this.panel_UseDefectSignalForAlarm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox__UseDefectSignalForAlarm)).EndInit();
            this.panel_DefectSignalAndRewinderControl.ResumeLayout(false);
            this.panel_DefectSignalAndRewinderControl.PerformLayout();
            this.gbxPlacementControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxPlacementSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PlacementControlGray)).EndInit();
            this.tabReport.ResumeLayout(false);
            this.tabReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CompanyLogo)).EndInit();
            this.tabRollMapConfiguration.ResumeLayout(false);
            this.tabRollMapConfiguration.PerformLayout();
            this.tabSnapshotRecording.ResumeLayout(false);
            this.tabSnapshotRecording.PerformLayout();
            this.tabTraversingCamera1.ResumeLayout(false);
            this.tabTraversingCamera1.PerformLayout();
            this.tabTraversingCamera2.ResumeLayout(false);
            this.tabTraversingCamera2.PerformLayout();
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.ResumeLayout(false);
            this.panel_TraversingCameraSearchSyncLeds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TraversingCameraSearchSyncLeds)).EndInit();
            this.tabDiagnosis.ResumeLayout(false);
            this.tabDiagnosis.PerformLayout();
            this.tabFIDebug.ResumeLayout(false);
            this.tabFIDebug.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.tabDebug.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
