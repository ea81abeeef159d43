/*
 * A fixed dialog with three buttons. Two of them store the chosen exit mode, hide the dialog and
 * raise EventExitProgram. The third, which CancelButton also binds to the Escape key, hides the
 * dialog and leaves the flag and the event untouched.
 */
using System;
using System.Windows.Forms;
using TubeBase;

namespace TubeScan
{
    /// <summary>
    /// Exit dialog of the turn-off button. Shutdown and exit to the operating system both raise
    /// EventExitProgram; GD.Production.GotoOSOnExit tells the main window which one was chosen.
    /// Cancel only hides the window, so the main window can show it again.
    /// </summary>
    public class ExitWindow : Form
    {
        public event Action EventExitProgram;

        public ExitWindow()
        {
            InitializeComponent();
        }

        private void ExitProgram(bool gotoOSOnExit)
        {
            // The flag is set before the event is raised, so handlers already read the choice just
            // made.
            GD.Production.GotoOSOnExit = gotoOSOnExit;
            // Hiding first takes the dialog off screen before the handlers start shutting the
            // program down.
            Hide();
            // With no subscriber the choice is still stored and the dialog hidden, but nothing
            // else happens.
            if (EventExitProgram != null)
                EventExitProgram();
        }

        private void button_Shutdown_Click(object sender, EventArgs e)
        {
            ExitProgram(false);
        }

        private void button_ExitToOS_Click(object sender, EventArgs e)
        {
            ExitProgram(true);
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label label_Question;
        private Button button_Shutdown;
        private Button button_ExitToOS;
        private Button button_Cancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExitWindow));
            this.label_Question = new System.Windows.Forms.Label();
            this.button_Shutdown = new System.Windows.Forms.Button();
            this.button_ExitToOS = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Question
            // 
            resources.ApplyResources(this.label_Question, "label_Question");
            this.label_Question.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_Question.Name = "label_Question";
            // 
            // button_Shutdown
            // 
            this.button_Shutdown.BackColor = System.Drawing.Color.Transparent;
            this.button_Shutdown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Shutdown.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Shutdown, "button_Shutdown");
            this.button_Shutdown.Image = global::TubeScan.Properties.Resources.but_turnoff;
            this.button_Shutdown.Name = "button_Shutdown";
            this.button_Shutdown.UseVisualStyleBackColor = false;
            this.button_Shutdown.Click += new System.EventHandler(this.button_Shutdown_Click);
            // 
            // button_ExitToOS
            // 
            this.button_ExitToOS.BackColor = System.Drawing.Color.Transparent;
            this.button_ExitToOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ExitToOS.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_ExitToOS, "button_ExitToOS");
            this.button_ExitToOS.Image = global::TubeScan.Properties.Resources.button_170x60;
            this.button_ExitToOS.Name = "button_ExitToOS";
            this.button_ExitToOS.UseVisualStyleBackColor = false;
            this.button_ExitToOS.Click += new System.EventHandler(this.button_ExitToOS_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Cancel.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Image = global::TubeScan.Properties.Resources.butCancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // ExitWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button_Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.label_Question);
            this.Controls.Add(this.button_Shutdown);
            this.Controls.Add(this.button_ExitToOS);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExitWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
