/*
 * Base dialog for the touch windows: a fixed tool window without a control box, centered on its
 * parent, with an OK button and a Cancel button that is hidden by default. Both buttons set
 * DialogResult and then call Close, or Hide if a subclass overrides CanClose to return false.
 * OnShown moves both buttons to the bottom-right corner of the final client area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    public class nqForm : System.Windows.Forms.Form
    {
        #region events

        public nqForm()
        {
            InitializeComponent();

            // These are set after InitializeComponent, so they override designer values in every
            // subclass.
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// shows the cancel button (in addition to the ok button)
        /// </summary>
        public void ShowCancelButton()
        {
            // Cancel starts hidden in InitializeComponent; a subclass must call this to offer it.
            btnCancelClose.Visible = true;
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            
            // Placed after the form is shown so the final, scaled client size is used. With the
            // 284x262 client and 71-pixel buttons, OK lands at (203,181) and Cancel at (127,181).
            // Cancel uses OK's size for its offsets.
            btnOkClose.Location = new System.Drawing.Point(this.ClientSize.Width - btnOkClose.Width - 10, this.ClientSize.Height - btnOkClose.Height - 10);
            btnCancelClose.Location = new System.Drawing.Point(this.ClientSize.Width - 76 - btnOkClose.Width - 10, this.ClientSize.Height - btnOkClose.Height - 10);

        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void btnOkClose_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            // When the form was opened with ShowDialog, setting DialogResult already ends the
            // dialog; Close or Hide matter for modeless use.
            if (this.CanClose()) { this.Close(); } else { this.Hide(); }
        }

        private void btnCancelClose_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            if (this.CanClose()) { this.Close(); } else { this.Hide(); }
        }

        /// <summary>
        /// required to be overriden by childs which only want to hide themselves instead of closing
        /// </summary>
        protected virtual bool CanClose()
        {
            // By default the buttons really close the form.
            return true;
        }

        #endregion
#region Vom Windows Form Designer generierter Code

		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.Button btnOkClose;
		internal System.Windows.Forms.Button btnCancelClose;

		///<summary>
		/// Bereinigen der verwendeten Ressourcen
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		///<summary>
		/// Verwenden Sie die folgende Prozedur, um den Designer zu starten.
		/// Ändern Sie sie nicht mit dem Code-Editor.
		///</summary>
		private void InitializeComponent()
		{
            this.btnOkClose = new System.Windows.Forms.Button();
            this.btnCancelClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //btnOkClose
            //
            this.btnOkClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOkClose.FlatAppearance.BorderSize = 0;
            this.btnOkClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkClose.Image = global::TubeControls.Properties.Resources.button_ok;
            this.btnOkClose.Location = new System.Drawing.Point(185, 165);
            this.btnOkClose.Name = "btnOkClose";
            this.btnOkClose.Size = new System.Drawing.Size(71, 71);
            this.btnOkClose.TabIndex = 71;
            this.btnOkClose.UseVisualStyleBackColor = true;
            this.btnOkClose.Click += new System.EventHandler(this.btnOkClose_Click);
            //
            //btnCancelClose
            //
            this.btnCancelClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelClose.FlatAppearance.BorderSize = 0;
            this.btnCancelClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelClose.Image = global::TubeControls.Properties.Resources.butCancel;
            this.btnCancelClose.Location = new System.Drawing.Point(109, 165);
            this.btnCancelClose.Name = "btnCancelClose";
            this.btnCancelClose.Size = new System.Drawing.Size(71, 71);
            this.btnCancelClose.TabIndex = 71;
            this.btnCancelClose.UseVisualStyleBackColor = true;
            this.btnCancelClose.Visible = false;
            this.btnCancelClose.Click += new System.EventHandler(this.btnCancelClose_Click);
            //
            //nqForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.btnCancelClose);
            this.Controls.Add(this.btnOkClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "nqForm";
            this.ResumeLayout(false);
		}
		#endregion
    }
}
