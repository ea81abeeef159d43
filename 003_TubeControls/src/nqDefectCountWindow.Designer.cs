using System;
using System.Drawing;
using System.Windows.Forms;
using TubeControls.Properties;
using AuxiliaryFunctions;
namespace TubeControls
{
    partial class nqDefectCountWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqDefectCountWindow));
            this.butRetMain = new System.Windows.Forms.Button();
            this.nqCheckBox_UseDynamicRollMap = new TubeControls.nqCheckBox();
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff = new nqCheckBox();
            this.nqCheckBox_ShowGoodCounter = new TubeControls.nqCheckBox();
            this.nqCheckBox_EnableOutputSignals = new TubeControls.nqCheckBox();
            this.nqCheckBox_UseSnapshotRecording = new nqCheckBox();
            this.SuspendLayout();
            // 
            // butRetMain
            // 
            resources.ApplyResources(this.butRetMain, "butRetMain");
            this.butRetMain.FlatAppearance.BorderSize = 0;
            this.butRetMain.Image = global::TubeControls.Properties.Resources.button_ok;
            this.butRetMain.Name = "butRetMain";
            this.butRetMain.UseVisualStyleBackColor = true;
            this.butRetMain.Click += new System.EventHandler(this.butRetMain_Click);
            // 
            // nqCheckBox_UseDynamicRollMap
            // 
            this.nqCheckBox_UseDynamicRollMap.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_UseDynamicRollMap.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_UseDynamicRollMap, "nqCheckBox_UseDynamicRollMap");
            this.nqCheckBox_UseDynamicRollMap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_UseDynamicRollMap.GlobalBinding = "UseDynamicRollMap";
            this.nqCheckBox_UseDynamicRollMap.Name = "nqCheckBox_UseDynamicRollMap";
            this.nqCheckBox_UseDynamicRollMap.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_UseDynamicRollMap.TabStop = false;
            this.nqCheckBox_UseDynamicRollMap.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_CountLabelsAsBadWhenInspectionIsOff
            // 
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff, "nqCheckBox_CountLabelsAsBadWhenInspectionIsOff");
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.GlobalBinding = "CountLabelsAsBadWhenInspectionIsOff";
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.Name = "nqCheckBox_CountLabelsAsBadWhenInspectionIsOff";
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.TabStop = false;
            this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_ShowGoodCounter
            // 
            this.nqCheckBox_ShowGoodCounter.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_ShowGoodCounter.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_ShowGoodCounter, "nqCheckBox_ShowGoodCounter");
            this.nqCheckBox_ShowGoodCounter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_ShowGoodCounter.GlobalBinding = "ShowGoodCounterInsteadOfDefectiveCounter";
            this.nqCheckBox_ShowGoodCounter.Name = "nqCheckBox_ShowGoodCounter";
            this.nqCheckBox_ShowGoodCounter.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_ShowGoodCounter.TabStop = false;
            this.nqCheckBox_ShowGoodCounter.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_EnableOutputSignals
            // 
            this.nqCheckBox_EnableOutputSignals.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_EnableOutputSignals.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_EnableOutputSignals, "nqCheckBox_EnableOutputSignals");
            this.nqCheckBox_EnableOutputSignals.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_EnableOutputSignals.GlobalBinding = "DefectStopEnabled";
            this.nqCheckBox_EnableOutputSignals.Name = "nqCheckBox_EnableOutputSignals";
            this.nqCheckBox_EnableOutputSignals.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_EnableOutputSignals.TabStop = false;
            this.nqCheckBox_EnableOutputSignals.UseVisualStyleBackColor = false;
            // 
            // nqCheckBox_UseSnapshotRecording
            // 
            this.nqCheckBox_UseSnapshotRecording.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_UseSnapshotRecording.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_UseSnapshotRecording, "nqCheckBox_UseSnapshotRecording");
            this.nqCheckBox_UseSnapshotRecording.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_UseSnapshotRecording.GlobalBinding = "";
            this.nqCheckBox_UseSnapshotRecording.Name = "nqCheckBox_UseSnapshotRecording";
            this.nqCheckBox_UseSnapshotRecording.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_UseSnapshotRecording.TabStop = false;
            this.nqCheckBox_UseSnapshotRecording.UseVisualStyleBackColor = false;
            this.nqCheckBox_UseSnapshotRecording.CheckedChanged += new System.EventHandler(this.nqCheckBox_UseSnapshotRecording_CheckedChanged);
            // 
            // nqDefectCountWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.nqCheckBox_UseSnapshotRecording);
            this.Controls.Add(this.nqCheckBox_UseDynamicRollMap);
            this.Controls.Add(this.nqCheckBox_CountLabelsAsBadWhenInspectionIsOff);
            this.Controls.Add(this.nqCheckBox_ShowGoodCounter);
            this.Controls.Add(this.butRetMain);
            this.Controls.Add(this.nqCheckBox_EnableOutputSignals);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "nqDefectCountWindow";
            this.Load += new System.EventHandler(this.nqDefectCountWindow_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button butRetMain;

        private nqCheckBox nqCheckBox_UseDynamicRollMap;
        private nqCheckBox nqCheckBox_EnableOutputSignals;
        private nqCheckBox nqCheckBox_ShowGoodCounter;
        private nqCheckBox nqCheckBox_CountLabelsAsBadWhenInspectionIsOff;
        private nqCheckBox nqCheckBox_UseSnapshotRecording;

    }
}
