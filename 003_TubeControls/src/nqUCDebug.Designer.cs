namespace TubeControls
{
    partial class nqUCDebug
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbxBestMatch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxRegistration = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnStopStart = new System.Windows.Forms.Button();
            this.pnlBlink = new System.Windows.Forms.Panel();
            this.pnlInspCount = new System.Windows.Forms.Panel();
            this.lblInspCount = new System.Windows.Forms.Label();
            this.tbxEventTimeSpan = new System.Windows.Forms.TextBox();
            this.pnlShadowControl = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSaveSimStream = new System.Windows.Forms.Button();
            this.btnSkipStripes = new System.Windows.Forms.Button();
            this.tbxSkipStripes = new System.Windows.Forms.TextBox();
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView = new nqCheckBox();
            this.nqCheckBox_ShowFullHeightDefectQueue = new nqCheckBox();
            this.nqCheckBox_ShowFullHeightLive = new nqCheckBox();
            this.cbxDefectImage = new nqCheckBox();
            this.cbxShowLiveImage = new nqCheckBox();
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent = new nqCheckBox();
            this.nqCheckBox_DisableLiveImageLayout = new nqCheckBox();
            this.butShowDebugButtons = new System.Windows.Forms.Button();
            this.pnlInspCount.SuspendLayout();
            this.pnlShadowControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxBestMatch
            // 
            this.tbxBestMatch.Location = new System.Drawing.Point(12, 29);
            this.tbxBestMatch.Multiline = true;
            this.tbxBestMatch.Name = "tbxBestMatch";
            this.tbxBestMatch.Size = new System.Drawing.Size(120, 173);
            this.tbxBestMatch.TabIndex = 96;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 97;
            this.label1.Text = "Line diff:";
            // 
            // tbxRegistration
            // 
            this.tbxRegistration.Location = new System.Drawing.Point(138, 29);
            this.tbxRegistration.Multiline = true;
            this.tbxRegistration.Name = "tbxRegistration";
            this.tbxRegistration.Size = new System.Drawing.Size(120, 173);
            this.tbxRegistration.TabIndex = 98;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(159, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Registration:";
            // 
            // btnStopStart
            // 
            this.btnStopStart.Location = new System.Drawing.Point(12, 217);
            this.btnStopStart.Name = "btnStopStart";
            this.btnStopStart.Size = new System.Drawing.Size(75, 23);
            this.btnStopStart.TabIndex = 100;
            this.btnStopStart.Text = "Stop /Start";
            this.btnStopStart.UseVisualStyleBackColor = true;
            this.btnStopStart.Click += new System.EventHandler(this.btnStopStart_Click);
            // 
            // pnlBlink
            // 
            this.pnlBlink.Location = new System.Drawing.Point(401, 29);
            this.pnlBlink.Name = "pnlBlink";
            this.pnlBlink.Size = new System.Drawing.Size(71, 62);
            this.pnlBlink.TabIndex = 101;
            // 
            // pnlInspCount
            // 
            this.pnlInspCount.Controls.Add(this.lblInspCount);
            this.pnlInspCount.Location = new System.Drawing.Point(401, 97);
            this.pnlInspCount.Name = "pnlInspCount";
            this.pnlInspCount.Size = new System.Drawing.Size(71, 62);
            this.pnlInspCount.TabIndex = 102;
            // 
            // lblInspCount
            // 
            this.lblInspCount.AutoSize = true;
            this.lblInspCount.Location = new System.Drawing.Point(18, 24);
            this.lblInspCount.Name = "lblInspCount";
            this.lblInspCount.Size = new System.Drawing.Size(35, 13);
            this.lblInspCount.TabIndex = 0;
            this.lblInspCount.Text = "label3";
            // 
            // tbxEventTimeSpan
            // 
            this.tbxEventTimeSpan.Location = new System.Drawing.Point(264, 29);
            this.tbxEventTimeSpan.Multiline = true;
            this.tbxEventTimeSpan.Name = "tbxEventTimeSpan";
            this.tbxEventTimeSpan.Size = new System.Drawing.Size(120, 173);
            this.tbxEventTimeSpan.TabIndex = 103;
            // 
            // pnlShadowControl
            // 
            this.pnlShadowControl.Controls.Add(this.label3);
            this.pnlShadowControl.Location = new System.Drawing.Point(401, 165);
            this.pnlShadowControl.Name = "pnlShadowControl";
            this.pnlShadowControl.Size = new System.Drawing.Size(71, 62);
            this.pnlShadowControl.TabIndex = 102;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "label3";
            // 
            // btnSaveSimStream
            // 
            this.btnSaveSimStream.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveSimStream.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSaveSimStream.Location = new System.Drawing.Point(15, 392);
            this.btnSaveSimStream.Name = "btnSaveSimStream";
            this.btnSaveSimStream.Size = new System.Drawing.Size(264, 29);
            this.btnSaveSimStream.TabIndex = 105;
            this.btnSaveSimStream.Text = "Record simulation stream";
            this.btnSaveSimStream.UseVisualStyleBackColor = true;
            this.btnSaveSimStream.Click += new System.EventHandler(this.btnSaveSimStream_Click);
            // 
            // btnSkipStripes
            // 
            this.btnSkipStripes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSkipStripes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSkipStripes.Location = new System.Drawing.Point(15, 427);
            this.btnSkipStripes.Name = "btnSkipStripes";
            this.btnSkipStripes.Size = new System.Drawing.Size(202, 29);
            this.btnSkipStripes.TabIndex = 105;
            this.btnSkipStripes.Text = "Skip stripes";
            this.btnSkipStripes.UseVisualStyleBackColor = true;
            this.btnSkipStripes.Click += new System.EventHandler(this.btnSkipStripes_Click);
            // 
            // tbxSkipStripes
            // 
            this.tbxSkipStripes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbxSkipStripes.Location = new System.Drawing.Point(223, 433);
            this.tbxSkipStripes.Name = "tbxSkipStripes";
            this.tbxSkipStripes.Size = new System.Drawing.Size(56, 20);
            this.tbxSkipStripes.TabIndex = 109;
            this.tbxSkipStripes.Text = "1";
            // 
            // nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView
            // 
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.GlobalBinding = null;
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.Location = new System.Drawing.Point(12, 254);
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.Name = "nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView";
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.Size = new System.Drawing.Size(317, 40);
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.TabIndex = 108;
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.Text = "Show Inspection Foreground Map instead of Defect Image in Live View";
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.UseVisualStyleBackColor = true;
            this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.CheckedChanged += new System.EventHandler(this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView_CheckedChanged);
            // 
            // nqCheckBox_ShowFullHeightDefectQueue
            // 
            this.nqCheckBox_ShowFullHeightDefectQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_ShowFullHeightDefectQueue.GlobalBinding = null;
            this.nqCheckBox_ShowFullHeightDefectQueue.Location = new System.Drawing.Point(235, 300);
            this.nqCheckBox_ShowFullHeightDefectQueue.Name = "nqCheckBox_ShowFullHeightDefectQueue";
            this.nqCheckBox_ShowFullHeightDefectQueue.Size = new System.Drawing.Size(175, 40);
            this.nqCheckBox_ShowFullHeightDefectQueue.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_ShowFullHeightDefectQueue.TabIndex = 107;
            this.nqCheckBox_ShowFullHeightDefectQueue.Text = "Show Full Height Defect Queue";
            this.nqCheckBox_ShowFullHeightDefectQueue.UseVisualStyleBackColor = true;
            this.nqCheckBox_ShowFullHeightDefectQueue.CheckedChanged += new System.EventHandler(this.nqCheckBox_ShowFullHeightDefectQueue_CheckedChanged);
            // 
            // nqCheckBox_ShowFullHeightLive
            // 
            this.nqCheckBox_ShowFullHeightLive.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_ShowFullHeightLive.GlobalBinding = null;
            this.nqCheckBox_ShowFullHeightLive.Location = new System.Drawing.Point(12, 300);
            this.nqCheckBox_ShowFullHeightLive.Name = "nqCheckBox_ShowFullHeightLive";
            this.nqCheckBox_ShowFullHeightLive.Size = new System.Drawing.Size(180, 40);
            this.nqCheckBox_ShowFullHeightLive.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_ShowFullHeightLive.TabIndex = 106;
            this.nqCheckBox_ShowFullHeightLive.Text = "Show Full Height Live";
            this.nqCheckBox_ShowFullHeightLive.UseVisualStyleBackColor = true;
            this.nqCheckBox_ShowFullHeightLive.CheckedChanged += new System.EventHandler(this.nqCheckBox_ShowFullHeightLive_CheckedChanged);
            // 
            // cbxDefectImage
            // 
            this.cbxDefectImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbxDefectImage.GlobalBinding = null;
            this.cbxDefectImage.Location = new System.Drawing.Point(235, 208);
            this.cbxDefectImage.Name = "cbxDefectImage";
            this.cbxDefectImage.Size = new System.Drawing.Size(140, 40);
            this.cbxDefectImage.SystemEvents = default(TubeBase.SystemEvents);
            this.cbxDefectImage.TabIndex = 104;
            this.cbxDefectImage.Text = "Show Defect Image";
            this.cbxDefectImage.UseVisualStyleBackColor = true;
            this.cbxDefectImage.CheckedChanged += new System.EventHandler(this.cbxDefectImage_CheckedChanged);
            // 
            // cbxShowLiveImage
            // 
            this.cbxShowLiveImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbxShowLiveImage.GlobalBinding = null;
            this.cbxShowLiveImage.Location = new System.Drawing.Point(93, 208);
            this.cbxShowLiveImage.Name = "cbxShowLiveImage";
            this.cbxShowLiveImage.Size = new System.Drawing.Size(132, 40);
            this.cbxShowLiveImage.SystemEvents = default(TubeBase.SystemEvents);
            this.cbxShowLiveImage.TabIndex = 104;
            this.cbxShowLiveImage.Text = "Show Live Image";
            this.cbxShowLiveImage.UseVisualStyleBackColor = true;
            this.cbxShowLiveImage.CheckedChanged += new System.EventHandler(this.cbxShowLiveImage_CheckedChanged);
            // 
            // nqCheckBox_RaiseNewTraversingCameraImageEvent
            // 
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.GlobalBinding = null;
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.Location = new System.Drawing.Point(12, 346);
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.Name = "nqCheckBox_RaiseNewTraversingCameraImageEvent";
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.Size = new System.Drawing.Size(208, 40);
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.TabIndex = 110;
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.Text = "Raise New Traversing Camera Image Event";
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.UseVisualStyleBackColor = true;
            this.nqCheckBox_RaiseNewTraversingCameraImageEvent.CheckedChanged += new System.EventHandler(this.nqCheckBox_RaiseNewTraversingCameraImageEvent_CheckedChanged);
            // 
            // nqCheckBox_DisableLiveImageLayout
            // 
            this.nqCheckBox_DisableLiveImageLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_DisableLiveImageLayout.GlobalBinding = null;
            this.nqCheckBox_DisableLiveImageLayout.Location = new System.Drawing.Point(235, 346);
            this.nqCheckBox_DisableLiveImageLayout.Name = "nqCheckBox_DisableLiveImageLayout";
            this.nqCheckBox_DisableLiveImageLayout.Size = new System.Drawing.Size(175, 40);
            this.nqCheckBox_DisableLiveImageLayout.SystemEvents = default(TubeBase.SystemEvents);
            this.nqCheckBox_DisableLiveImageLayout.TabIndex = 110;
            this.nqCheckBox_DisableLiveImageLayout.Text = "Disable Live Image Layout";
            this.nqCheckBox_DisableLiveImageLayout.UseVisualStyleBackColor = true;
            this.nqCheckBox_DisableLiveImageLayout.CheckedChanged += new System.EventHandler(this.nqCheckBox_DisableLiveImageLayout_CheckedChanged);
            // 
            // butShowDebugButtons
            // 
            this.butShowDebugButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butShowDebugButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.butShowDebugButtons.Location = new System.Drawing.Point(285, 392);
            this.butShowDebugButtons.Name = "butShowDebugButtons";
            this.butShowDebugButtons.Size = new System.Drawing.Size(187, 29);
            this.butShowDebugButtons.TabIndex = 105;
            this.butShowDebugButtons.Text = "Show debug buttons";
            this.butShowDebugButtons.UseVisualStyleBackColor = true;
            this.butShowDebugButtons.Click += new System.EventHandler(this.btnShowDebugButtons_Click);
            // 
            // nqUCDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nqCheckBox_DisableLiveImageLayout);
            this.Controls.Add(this.nqCheckBox_RaiseNewTraversingCameraImageEvent);
            this.Controls.Add(this.tbxSkipStripes);
            this.Controls.Add(this.nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView);
            this.Controls.Add(this.nqCheckBox_ShowFullHeightDefectQueue);
            this.Controls.Add(this.nqCheckBox_ShowFullHeightLive);
            this.Controls.Add(this.butShowDebugButtons);
            this.Controls.Add(this.btnSkipStripes);
            this.Controls.Add(this.btnSaveSimStream);
            this.Controls.Add(this.cbxDefectImage);
            this.Controls.Add(this.cbxShowLiveImage);
            this.Controls.Add(this.tbxEventTimeSpan);
            this.Controls.Add(this.pnlShadowControl);
            this.Controls.Add(this.pnlInspCount);
            this.Controls.Add(this.pnlBlink);
            this.Controls.Add(this.btnStopStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxRegistration);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxBestMatch);
            this.Name = "nqUCDebug";
            this.Size = new System.Drawing.Size(497, 464);
            this.pnlInspCount.ResumeLayout(false);
            this.pnlInspCount.PerformLayout();
            this.pnlShadowControl.ResumeLayout(false);
            this.pnlShadowControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.TextBox tbxBestMatch;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxRegistration;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnStopStart;
        private System.Windows.Forms.Panel pnlBlink;
        private System.Windows.Forms.Panel pnlInspCount;
        private System.Windows.Forms.Label lblInspCount;
        public System.Windows.Forms.TextBox tbxEventTimeSpan;
        private System.Windows.Forms.Panel pnlShadowControl;
        private System.Windows.Forms.Label label3;
        private nqCheckBox cbxShowLiveImage;
        private nqCheckBox cbxDefectImage;
        private System.Windows.Forms.Button btnSaveSimStream;
        private nqCheckBox nqCheckBox_ShowFullHeightLive;
        private nqCheckBox nqCheckBox_ShowFullHeightDefectQueue;
        private nqCheckBox nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView;
        private System.Windows.Forms.Button btnSkipStripes;
        private System.Windows.Forms.TextBox tbxSkipStripes;
        private nqCheckBox nqCheckBox_RaiseNewTraversingCameraImageEvent;
        private nqCheckBox nqCheckBox_DisableLiveImageLayout;
        private System.Windows.Forms.Button butShowDebugButtons;
    }
}
