namespace TubeControls
{
    partial class nqJobManagementWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqJobManagementWindow));
            this.label_Job = new System.Windows.Forms.Label();
            this.label_CurrentlyLoadedJobName = new System.Windows.Forms.Label();
            this.label_Filter = new System.Windows.Forms.Label();
            this.textbox_CurrentJobNameFilter = new System.Windows.Forms.TextBox();
            this.label_NumberOfItems = new System.Windows.Forms.Label();
            this.touchScrollListBox_Jobs = new nqCustomListBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_Rename = new System.Windows.Forms.Button();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Load = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Job
            // 
            resources.ApplyResources(this.label_Job, "label_Job");
            this.label_Job.BackColor = System.Drawing.Color.Transparent;
            this.label_Job.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_Job.Name = "label_Job";
            // 
            // label_CurrentlyLoadedJobName
            // 
            resources.ApplyResources(this.label_CurrentlyLoadedJobName, "label_CurrentlyLoadedJobName");
            this.label_CurrentlyLoadedJobName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label_CurrentlyLoadedJobName.Name = "label_CurrentlyLoadedJobName";
            // 
            // label_Filter
            // 
            resources.ApplyResources(this.label_Filter, "label_Filter");
            this.label_Filter.BackColor = System.Drawing.Color.Transparent;
            this.label_Filter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_Filter.Name = "label_Filter";
            // 
            // textbox_CurrentJobNameFilter
            // 
            this.textbox_CurrentJobNameFilter.BackColor = System.Drawing.Color.White;
            this.textbox_CurrentJobNameFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox_CurrentJobNameFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.textbox_CurrentJobNameFilter, "textbox_CurrentJobNameFilter");
            this.textbox_CurrentJobNameFilter.Name = "textbox_CurrentJobNameFilter";
            this.textbox_CurrentJobNameFilter.ReadOnly = true;
            this.textbox_CurrentJobNameFilter.Click += new System.EventHandler(this.textbox_CurrentJobNameFilter_Click);
            // 
            // label_NumberOfItems
            // 
            resources.ApplyResources(this.label_NumberOfItems, "label_NumberOfItems");
            this.label_NumberOfItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label_NumberOfItems.Name = "label_NumberOfItems";
            // 
            // touchScrollListBox_Jobs
            // 
            this.touchScrollListBox_Jobs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.touchScrollListBox_Jobs, "touchScrollListBox_Jobs");
            this.touchScrollListBox_Jobs.FormattingEnabled = true;
            this.touchScrollListBox_Jobs.HorizontalExtent = 0;
            this.touchScrollListBox_Jobs.IntegralHeight = true;
            this.touchScrollListBox_Jobs.ItemHeight = 13;
            this.touchScrollListBox_Jobs.Name = "touchScrollListBox_Jobs";
            this.touchScrollListBox_Jobs.SelectedIndex = -1;
            this.touchScrollListBox_Jobs.SelectedItem = null;
            this.touchScrollListBox_Jobs.TopIndex = 0;
            this.touchScrollListBox_Jobs.SelectedIndexChanged += new System.EventHandler(this.touchScrollListBox_Jobs_SelectedIndexChanged);
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.Transparent;
            this.button_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Close.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Image = global::TubeControls.Properties.Resources.button_ok;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.BackColor = System.Drawing.Color.Transparent;
            this.button_Delete.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.FlatAppearance.BorderSize = 0;
            this.button_Delete.Image = global::TubeControls.Properties.Resources.butDeleteJob;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Rename
            // 
            this.button_Rename.BackColor = System.Drawing.Color.Transparent;
            this.button_Rename.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_Rename, "button_Rename");
            this.button_Rename.FlatAppearance.BorderSize = 0;
            this.button_Rename.Image = global::TubeControls.Properties.Resources.butRenameJob;
            this.button_Rename.Name = "button_Rename";
            this.button_Rename.UseVisualStyleBackColor = false;
            this.button_Rename.Click += new System.EventHandler(this.button_Rename_Click);
            // 
            // button_Save
            // 
            this.button_Save.BackColor = System.Drawing.Color.Transparent;
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Save, "button_Save");
            this.button_Save.Image = global::TubeControls.Properties.Resources.butSaveJob;
            this.button_Save.Name = "button_Save";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Load
            // 
            this.button_Load.BackColor = System.Drawing.Color.Transparent;
            this.button_Load.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_Load, "button_Load");
            this.button_Load.FlatAppearance.BorderSize = 0;
            this.button_Load.Image = global::TubeControls.Properties.Resources.butLoadJob;
            this.button_Load.Name = "button_Load";
            this.button_Load.UseVisualStyleBackColor = false;
            this.button_Load.Click += new System.EventHandler(this.button_Load_Click);
            // 
            // nqJobManagementWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.label_NumberOfItems);
            this.Controls.Add(this.touchScrollListBox_Jobs);
            this.Controls.Add(this.textbox_CurrentJobNameFilter);
            this.Controls.Add(this.label_Filter);
            this.Controls.Add(this.label_CurrentlyLoadedJobName);
            this.Controls.Add(this.label_Job);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Rename);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Load);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "nqJobManagementWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.nqJobManagementWindow_FormClosing);
            this.Load += new System.EventHandler(this.nqJobManagementWindow_Load);
            this.Move += new System.EventHandler(this.nqJobManagementWindow_Move);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_Load;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Rename;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Label label_Job;
        private System.Windows.Forms.Label label_CurrentlyLoadedJobName;
        private System.Windows.Forms.Label label_Filter;
        private System.Windows.Forms.TextBox textbox_CurrentJobNameFilter;
        private nqCustomListBox touchScrollListBox_Jobs;
        private System.Windows.Forms.Label label_NumberOfItems;
    }
}
