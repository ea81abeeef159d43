using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Threading;    // for TASK
using System.Threading.Tasks;  // for Task Factory

using TubeBase;
using static TubeBase.GD;

namespace TubeControls
{
    partial class nqAddDrumWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TextBox textBox_Drum;
        private System.Windows.Forms.Label label_Drum;
        private System.Windows.Forms.TextBox textBox_UserEnteredLength;
        private System.Windows.Forms.Label label_UserEnteredLength;
        private System.Windows.Forms.Label label_mm;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Button button_Delete;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqAddDrumWindow));
            this.textBox_Drum = new System.Windows.Forms.TextBox();
            this.label_Drum = new System.Windows.Forms.Label();
            this.textBox_UserEnteredLength = new System.Windows.Forms.TextBox();
            this.label_UserEnteredLength = new System.Windows.Forms.Label();
            this.label_mm = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Drum
            // 
            resources.ApplyResources(this.textBox_Drum, "textBox_Drum");
            this.textBox_Drum.BackColor = System.Drawing.Color.White;
            this.textBox_Drum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Drum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox_Drum.Name = "textBox_Drum";
            this.textBox_Drum.ReadOnly = true;
            this.textBox_Drum.Click += new System.EventHandler(this.textBox_Drum_Click);
            // 
            // label_Drum
            // 
            resources.ApplyResources(this.label_Drum, "label_Drum");
            this.label_Drum.BackColor = System.Drawing.Color.Transparent;
            this.label_Drum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_Drum.Name = "label_Drum";
            // 
            // textBox_UserEnteredLength
            // 
            resources.ApplyResources(this.textBox_UserEnteredLength, "textBox_UserEnteredLength");
            this.textBox_UserEnteredLength.BackColor = System.Drawing.Color.White;
            this.textBox_UserEnteredLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_UserEnteredLength.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox_UserEnteredLength.Name = "textBox_UserEnteredLength";
            this.textBox_UserEnteredLength.ReadOnly = true;
            this.textBox_UserEnteredLength.Click += new System.EventHandler(this.textBox_UserEnteredLength_Click);
            // 
            // label_UserEnteredLength
            // 
            resources.ApplyResources(this.label_UserEnteredLength, "label_UserEnteredLength");
            this.label_UserEnteredLength.BackColor = System.Drawing.Color.Transparent;
            this.label_UserEnteredLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_UserEnteredLength.Name = "label_UserEnteredLength";
            // 
            // label_mm
            // 
            resources.ApplyResources(this.label_mm, "label_mm");
            this.label_mm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label_mm.Name = "label_mm";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.FlatAppearance.BorderSize = 0;
            this.button_Cancel.Image = global::TubeControls.Properties.Resources.butCancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            // 
            // button_Delete
            // 
            resources.ApplyResources(this.button_Delete, "button_Delete");
            this.button_Delete.BackColor = System.Drawing.Color.Transparent;
            this.button_Delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Delete.FlatAppearance.BorderSize = 0;
            this.button_Delete.Image = global::TubeControls.Properties.Resources.butDelCylinder;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.UseVisualStyleBackColor = false;
            // 
            // button_Add
            // 
            resources.ApplyResources(this.button_Add, "button_Add");
            this.button_Add.BackColor = System.Drawing.Color.Transparent;
            this.button_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Add.FlatAppearance.BorderSize = 0;
            this.button_Add.Image = global::TubeControls.Properties.Resources.butAddCylinder;
            this.button_Add.Name = "button_Add";
            this.button_Add.UseVisualStyleBackColor = false;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackColor = System.Drawing.Color.Transparent;
            this.button_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_OK.FlatAppearance.BorderSize = 0;
            this.button_OK.Image = global::TubeControls.Properties.Resources.button_ok;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // nqAddDrumWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.label_mm);
            this.Controls.Add(this.textBox_UserEnteredLength);
            this.Controls.Add(this.label_UserEnteredLength);
            this.Controls.Add(this.textBox_Drum);
            this.Controls.Add(this.label_Drum);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "nqAddDrumWindow";
            this.Load += new System.EventHandler(this.nqAddDrumWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
