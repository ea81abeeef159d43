namespace TubeControls
{
    partial class nqJobsWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqJobsWindow));
            this.butExit = new TubeControls.nqJobSelectionButton();
            this.butChange = new TubeControls.nqJobSelectionButton();
            this.nqJobButton12 = new TubeControls.nqJobButton();
            this.butRemove = new TubeControls.nqJobSelectionButton();
            this.nqJobButton11 = new TubeControls.nqJobButton();
            this.nqJobButton8 = new TubeControls.nqJobButton();
            this.nqJobButton4 = new TubeControls.nqJobButton();
            this.nqJobButton7 = new TubeControls.nqJobButton();
            this.nqJobButton3 = new TubeControls.nqJobButton();
            this.butSave = new TubeControls.nqJobSelectionButton();
            this.nqJobButton10 = new TubeControls.nqJobButton();
            this.nqJobButton6 = new TubeControls.nqJobButton();
            this.butLoad = new TubeControls.nqJobSelectionButton();
            this.nqJobButton9 = new TubeControls.nqJobButton();
            this.nqJobButton2 = new TubeControls.nqJobButton();
            this.nqJobButton5 = new TubeControls.nqJobButton();
            this.nqJobButton1 = new TubeControls.nqJobButton();
            this.SuspendLayout();
            // 
            // butExit
            // 
            this.butExit.Location = new System.Drawing.Point(667, 384);
            this.butExit.Name = "butExit";
            this.butExit.TabIndex = 2;
            this.butExit.Text = "Exit";
            this.butExit.CheckedChanged += new System.EventHandler(this.butExit_CheckedChanged);
            // 
            // butChange
            // 
            this.butChange.Location = new System.Drawing.Point(502, 384);
            this.butChange.Name = "butChange";
            this.butChange.TabIndex = 2;
            this.butChange.Text = "Change";
            this.butChange.CheckedChanged += new System.EventHandler(this.butChange_CheckedChanged);
            // 
            // nqJobButton12
            // 
            this.nqJobButton12.Location = new System.Drawing.Point(625, 258);
            this.nqJobButton12.Name = "nqJobButton12";
            this.nqJobButton12.TabIndex = 2;
            // 
            // butRemove
            // 
            this.butRemove.Location = new System.Drawing.Point(337, 384);
            this.butRemove.Name = "butRemove";
            this.butRemove.TabIndex = 2;
            this.butRemove.Text = "Remove";
            this.butRemove.CheckedChanged += new System.EventHandler(this.butRemove_CheckedChanged);
            // 
            // nqJobButton11
            // 
            this.nqJobButton11.Location = new System.Drawing.Point(419, 258);
            this.nqJobButton11.Name = "nqJobButton11";
            this.nqJobButton11.TabIndex = 2;
            // 
            // nqJobButton8
            // 
            this.nqJobButton8.Location = new System.Drawing.Point(625, 132);
            this.nqJobButton8.Name = "nqJobButton8";
            this.nqJobButton8.TabIndex = 2;
            // 
            // nqJobButton4
            // 
            this.nqJobButton4.Location = new System.Drawing.Point(625, 6);
            this.nqJobButton4.Name = "nqJobButton4";
            this.nqJobButton4.TabIndex = 2;
            // 
            // nqJobButton7
            // 
            this.nqJobButton7.Location = new System.Drawing.Point(419, 132);
            this.nqJobButton7.Name = "nqJobButton7";
            this.nqJobButton7.TabIndex = 2;
            // 
            // nqJobButton3
            // 
            this.nqJobButton3.Location = new System.Drawing.Point(419, 6);
            this.nqJobButton3.Name = "nqJobButton3";
            this.nqJobButton3.TabIndex = 2;
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(173, 384);
            this.butSave.Name = "butSave";
            this.butSave.TabIndex = 2;
            this.butSave.Tag = "";
            this.butSave.Text = "Save";
            this.butSave.CheckedChanged += new System.EventHandler(this.butSave_CheckedChanged);
            // 
            // nqJobButton10
            // 
            this.nqJobButton10.Location = new System.Drawing.Point(213, 258);
            this.nqJobButton10.Name = "nqJobButton10";
            this.nqJobButton10.TabIndex = 2;
            // 
            // nqJobButton6
            // 
            this.nqJobButton6.Location = new System.Drawing.Point(213, 132);
            this.nqJobButton6.Name = "nqJobButton6";
            this.nqJobButton6.TabIndex = 2;
            // 
            // butLoad
            // 
            this.butLoad.Location = new System.Drawing.Point(8, 384);
            this.butLoad.Name = "butLoad";
            this.butLoad.TabIndex = 0;
            this.butLoad.Tag = "";
            this.butLoad.Text = "Load";
            this.butLoad.CheckedChanged += new System.EventHandler(this.butLoad_CheckedChanged);
            // 
            // nqJobButton9
            // 
            this.nqJobButton9.Location = new System.Drawing.Point(7, 258);
            this.nqJobButton9.Name = "nqJobButton9";
            this.nqJobButton9.TabIndex = 0;
            // 
            // nqJobButton2
            // 
            this.nqJobButton2.Location = new System.Drawing.Point(213, 6);
            this.nqJobButton2.Name = "nqJobButton2";
            this.nqJobButton2.TabIndex = 2;
            // 
            // nqJobButton5
            // 
            this.nqJobButton5.Location = new System.Drawing.Point(7, 132);
            this.nqJobButton5.Name = "nqJobButton5";
            this.nqJobButton5.TabIndex = 0;
            // 
            // nqJobButton1
            // 
            this.nqJobButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("nqJobButton1.BackgroundImage")));
            this.nqJobButton1.Location = new System.Drawing.Point(7, 6);
            this.nqJobButton1.Name = "nqJobButton1";
            this.nqJobButton1.TabIndex = 0;
            // 
            // nqJobsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 510);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butChange);
            this.Controls.Add(this.nqJobButton12);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.nqJobButton11);
            this.Controls.Add(this.nqJobButton8);
            this.Controls.Add(this.nqJobButton4);
            this.Controls.Add(this.nqJobButton7);
            this.Controls.Add(this.nqJobButton3);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.nqJobButton10);
            this.Controls.Add(this.nqJobButton6);
            this.Controls.Add(this.butLoad);
            this.Controls.Add(this.nqJobButton9);
            this.Controls.Add(this.nqJobButton2);
            this.Controls.Add(this.nqJobButton5);
            this.Controls.Add(this.nqJobButton1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "nqJobsWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Jobs";
            this.Load += new System.EventHandler(this.nqJobsWindow_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private nqJobButton nqJobButton1;
        private nqJobButton nqJobButton2;
        private nqJobButton nqJobButton3;
        private nqJobButton nqJobButton5;
        private nqJobButton nqJobButton6;
        private nqJobButton nqJobButton7;
        private nqJobButton nqJobButton9;
        private nqJobButton nqJobButton10;
        private nqJobButton nqJobButton11;
        private nqJobButton nqJobButton4;
        private nqJobButton nqJobButton8;
        private nqJobButton nqJobButton12;
        private nqJobSelectionButton butLoad;
        private nqJobSelectionButton butSave;
        private nqJobSelectionButton butRemove;
        private nqJobSelectionButton butChange;
        private nqJobSelectionButton butExit;
    }
}
