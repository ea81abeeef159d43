/*
 * Shows a modal on-screen number pad and returns what was entered as a nullable int or double. A
 * caller uses one of the two static methods. Each method builds the form, runs it with ShowDialog,
 * parses the text box if the dialog ended with OK, and then disposes the form. The digit, point,
 * delete and minus handlers only edit the text of txbTextDisplay, which is the state the parse
 * reads. OK and ESC close the dialog through their DialogResult values, and Enter and Escape
 * trigger them as AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TubeControls
{
    //Класс нового числового клавиатора
    public class nqNumKeyboard : Form
    {
        #region Поля и свойства
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button butMinus;
        internal System.Windows.Forms.Button butESC;
        internal System.Windows.Forms.Button butOK;
        internal System.Windows.Forms.Button butDecPoint;
        internal System.Windows.Forms.Button butLet0;
        internal System.Windows.Forms.Button butLet9;
        internal System.Windows.Forms.Button butLet8;
        internal System.Windows.Forms.Button butLet7;
        internal System.Windows.Forms.Button butLet6;
        internal System.Windows.Forms.Button butLetDel;
        internal System.Windows.Forms.Button butLet5;
        internal System.Windows.Forms.Button butLet4;
        internal System.Windows.Forms.Button butLet3;
        internal System.Windows.Forms.Button butLet2;
        internal System.Windows.Forms.Button butLet1;
        /// <summary>
        /// The static methods read this field after the dialog has closed. Both the buttons and
        /// direct typing edit it, so its text is not limited to what the buttons produce.
        /// </summary>
        public System.Windows.Forms.TextBox txbTextDisplay;
        #endregion
        #region Public methods
        /// <summary>
        /// Метод, возвращающий запрошенный с клавиатуры Nullable(Int) (null - нет ввода или ввода не удалось)
        /// </summary>
        /// <returns>Int from numerical keyboard</returns> 
        public static int? GetIntFromNumericalKeyboard()
        {
            int? result = null;

            var numKeyboard = new nqNumKeyboard();
            // Only OK leads to parsing, and ESC or Escape gives null. For example, '12' gives 12,
            // while '12.5', '-' and '99999999999' fail the integer parse and give null; the last
            // one overflows Int32.
            if (numKeyboard.ShowDialog() == DialogResult.OK)
            {
                int temp;
                if (Int32.TryParse(numKeyboard.txbTextDisplay.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out temp))
                    result = temp;
            }
            // ShowDialog does not dispose a form when it closes, so the form is disposed here,
            // after its text has been read.
            numKeyboard.Dispose();
            return result;
        }

        /// <summary>
        /// Метод, возвращающий запрошенный с клавиатуры Nullable(Double) (null - нет ввода или ввода не удалось)
        /// </summary>
        /// <returns>Double from numerical keyboard</returns> 
        public static double? GetDoubleFromNumericalKeyboard()
        {
            double? result = null;

            var numkeyboard = new nqNumKeyboard();
            if (numkeyboard.ShowDialog() == DialogResult.OK)
            {
                double temp;
                // Invariant culture makes '.' the decimal separator, which matches the point
                // button whatever the system culture is. For example, '-.5' gives -0.5, and an
                // empty string gives null.
                if (double.TryParse(numkeyboard.txbTextDisplay.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out temp))
                    result = temp;
            }
            numkeyboard.Dispose();
            return result;
        }
        #endregion
        #region Конструктор и обработчики событий
        /// <summary>
        /// The constructor is private, so instances come only from the two static methods. Making
        /// the text box the active control lets a hardware keyboard type into it at once.
        /// </summary>
        private nqNumKeyboard()
        {
            InitializeComponent();
            this.ActiveControl = txbTextDisplay;
        }

        #region Обработчики клавиатуры
        /// <summary>
        /// Each digit handler appends its digit to the end of the text, with no limit on length or
        /// leading zeros. For example, pressing 0, 0, 7 gives '007', which still parses to 7.
        /// </summary>
        private void butLet1_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text+="1";
        }
        private void butLet2_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "2";
        }
        private void butLet3_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "3";
        }
        private void butLet4_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "4";
        }
        private void butLet5_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "5";
        }
        private void butLet6_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "6";
        }
        private void butLet7_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "7";
        }
        private void butLet8_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "8";
        }
        private void butLet9_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "9";
        }
        private void butLet0_Click(object sender, EventArgs e)
        {
            txbTextDisplay.Text += "0";
        }
        private void butDecPoint_Click(object sender, EventArgs e)
        {
            // Adds a point only if the text has none, so repeated presses add at most one point.
            if(!txbTextDisplay.Text.Contains('.'))
                txbTextDisplay.Text += ".";
        }
        private void butLetDel_Click(object sender, EventArgs e)
        {
            // Removes the last character. On empty text it does nothing, so Substring never gets a
            // length of -1.
            if(txbTextDisplay.Text.Length>0)
                txbTextDisplay.Text = txbTextDisplay.Text.Substring(0, txbTextDisplay.Text.Length-1);
        }
        private void butMinus_Click(object sender, EventArgs e)
        {
            // Toggles a leading minus sign no matter where the cursor is: '12' becomes '-12' and
            // then '12' again. On empty text it leaves just '-', which both parses reject, so OK
            // returns null unless digits follow.
            if (txbTextDisplay.Text.StartsWith("-"))
                txbTextDisplay.Text = txbTextDisplay.Text.Substring(1);
            else
                txbTextDisplay.Text = "-" + txbTextDisplay.Text;
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Disposes the designer container if there is one, then lets the base class dispose the
        /// form and its child controls.
        /// </summary>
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
            this.butMinus = new System.Windows.Forms.Button();
            this.butESC = new System.Windows.Forms.Button();
            this.txbTextDisplay = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butDecPoint = new System.Windows.Forms.Button();
            this.butLet0 = new System.Windows.Forms.Button();
            this.butLet9 = new System.Windows.Forms.Button();
            this.butLet8 = new System.Windows.Forms.Button();
            this.butLet7 = new System.Windows.Forms.Button();
            this.butLet6 = new System.Windows.Forms.Button();
            this.butLetDel = new System.Windows.Forms.Button();
            this.butLet5 = new System.Windows.Forms.Button();
            this.butLet4 = new System.Windows.Forms.Button();
            this.butLet3 = new System.Windows.Forms.Button();
            this.butLet2 = new System.Windows.Forms.Button();
            this.butLet1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butMinus
            // 
            this.butMinus.BackColor = System.Drawing.Color.Transparent;
            this.butMinus.Image = global::TubeControls.Properties.Resources.but_minus;
            this.butMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butMinus.FlatAppearance.BorderSize = 0;
            this.butMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butMinus.Location = new System.Drawing.Point(110, 200);
            this.butMinus.Name = "butMinus";
            this.butMinus.Size = new System.Drawing.Size(41, 41);
            this.butMinus.TabIndex = 78;
            this.butMinus.UseVisualStyleBackColor = false;
            this.butMinus.Click += new System.EventHandler(this.butMinus_Click);
            // 
            // butESC
            // 
            this.butESC.BackColor = System.Drawing.Color.Transparent;
            this.butESC.Image = global::TubeControls.Properties.Resources.butCancel;
            this.butESC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butESC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butESC.FlatAppearance.BorderSize = 0;
            this.butESC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butESC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butESC.Location = new System.Drawing.Point(170, 94);
            this.butESC.Name = "butESC";
            this.butESC.Size = new System.Drawing.Size(71, 71);
            this.butESC.TabIndex = 76;
            this.butESC.UseVisualStyleBackColor = false;
            // 
            // txbTextDisplay
            // 
            this.txbTextDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbTextDisplay.Location = new System.Drawing.Point(10, 10);
            this.txbTextDisplay.Name = "txbTextDisplay";
            this.txbTextDisplay.Size = new System.Drawing.Size(140, 24);
            this.txbTextDisplay.TabIndex = 68;
            this.txbTextDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // butOK
            // 
            this.butOK.BackColor = System.Drawing.Color.Transparent;
            this.butOK.Image = global::TubeControls.Properties.Resources.button_ok;
            this.butOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.FlatAppearance.BorderSize = 0;
            this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butOK.Location = new System.Drawing.Point(170, 170);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(71, 71);
            this.butOK.TabIndex = 77;
            this.butOK.UseVisualStyleBackColor = false;
            // 
            // butDecPoint
            // 
            this.butDecPoint.BackColor = System.Drawing.Color.Transparent;
            this.butDecPoint.Image = global::TubeControls.Properties.Resources.butLetPoint;
            this.butDecPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butDecPoint.FlatAppearance.BorderSize = 0;
            this.butDecPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butDecPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDecPoint.Location = new System.Drawing.Point(60, 200);
            this.butDecPoint.Name = "butDecPoint";
            this.butDecPoint.Size = new System.Drawing.Size(41, 41);
            this.butDecPoint.TabIndex = 75;
            this.butDecPoint.UseVisualStyleBackColor = false;
            this.butDecPoint.Click += new System.EventHandler(this.butDecPoint_Click);
            // 
            // butLet0
            // 
            this.butLet0.BackColor = System.Drawing.Color.Transparent;
            this.butLet0.Image = global::TubeControls.Properties.Resources.but0;
            this.butLet0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet0.FlatAppearance.BorderSize = 0;
            this.butLet0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet0.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet0.Location = new System.Drawing.Point(10, 200);
            this.butLet0.Name = "butLet0";
            this.butLet0.Size = new System.Drawing.Size(41, 41);
            this.butLet0.TabIndex = 74;
            this.butLet0.UseVisualStyleBackColor = false;
            this.butLet0.Click += new System.EventHandler(this.butLet0_Click);
            // 
            // butLet9
            // 
            this.butLet9.BackColor = System.Drawing.Color.Transparent;
            this.butLet9.Image = global::TubeControls.Properties.Resources.but9;
            this.butLet9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet9.FlatAppearance.BorderSize = 0;
            this.butLet9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet9.Location = new System.Drawing.Point(110, 150);
            this.butLet9.Name = "butLet9";
            this.butLet9.Size = new System.Drawing.Size(41, 41);
            this.butLet9.TabIndex = 73;
            this.butLet9.UseVisualStyleBackColor = false;
            this.butLet9.Click += new System.EventHandler(this.butLet9_Click);
            // 
            // butLet8
            // 
            this.butLet8.BackColor = System.Drawing.Color.Transparent;
            this.butLet8.Image = global::TubeControls.Properties.Resources.but8;
            this.butLet8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet8.FlatAppearance.BorderSize = 0;
            this.butLet8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet8.Location = new System.Drawing.Point(60, 150);
            this.butLet8.Name = "butLet8";
            this.butLet8.Size = new System.Drawing.Size(41, 41);
            this.butLet8.TabIndex = 72;
            this.butLet8.UseVisualStyleBackColor = false;
            this.butLet8.Click += new System.EventHandler(this.butLet8_Click);
            // 
            // butLet7
            // 
            this.butLet7.BackColor = System.Drawing.Color.Transparent;
            this.butLet7.Image = global::TubeControls.Properties.Resources.but7;
            this.butLet7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet7.FlatAppearance.BorderSize = 0;
            this.butLet7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet7.Location = new System.Drawing.Point(10, 150);
            this.butLet7.Name = "butLet7";
            this.butLet7.Size = new System.Drawing.Size(41, 41);
            this.butLet7.TabIndex = 71;
            this.butLet7.UseVisualStyleBackColor = false;
            this.butLet7.Click += new System.EventHandler(this.butLet7_Click);
            // 
            // butLet6
            // 
            this.butLet6.BackColor = System.Drawing.Color.Transparent;
            this.butLet6.Image = global::TubeControls.Properties.Resources.but6;
            this.butLet6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet6.FlatAppearance.BorderSize = 0;
            this.butLet6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet6.Location = new System.Drawing.Point(110, 100);
            this.butLet6.Name = "butLet6";
            this.butLet6.Size = new System.Drawing.Size(41, 41);
            this.butLet6.TabIndex = 70;
            this.butLet6.UseVisualStyleBackColor = false;
            this.butLet6.Click += new System.EventHandler(this.butLet6_Click);
            // 
            // butLetDel
            // 
            this.butLetDel.BackColor = System.Drawing.Color.Transparent;
            this.butLetDel.Image = global::TubeControls.Properties.Resources.butLetDel;
            this.butLetDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLetDel.FlatAppearance.BorderSize = 0;
            this.butLetDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLetDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLetDel.Location = new System.Drawing.Point(170, 10);
            this.butLetDel.Name = "butLetDel";
            this.butLetDel.Size = new System.Drawing.Size(41, 26);
            this.butLetDel.TabIndex = 69;
            this.butLetDel.UseVisualStyleBackColor = false;
            this.butLetDel.Click += new System.EventHandler(this.butLetDel_Click);
            // 
            // butLet5
            // 
            this.butLet5.BackColor = System.Drawing.Color.Transparent;
            this.butLet5.Image = global::TubeControls.Properties.Resources.but5;
            this.butLet5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet5.FlatAppearance.BorderSize = 0;
            this.butLet5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet5.Location = new System.Drawing.Point(60, 100);
            this.butLet5.Name = "butLet5";
            this.butLet5.Size = new System.Drawing.Size(41, 41);
            this.butLet5.TabIndex = 67;
            this.butLet5.UseVisualStyleBackColor = false;
            this.butLet5.Click += new System.EventHandler(this.butLet5_Click);
            // 
            // butLet4
            // 
            this.butLet4.BackColor = System.Drawing.Color.Transparent;
            this.butLet4.Image = global::TubeControls.Properties.Resources.but4;
            this.butLet4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet4.FlatAppearance.BorderSize = 0;
            this.butLet4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet4.Location = new System.Drawing.Point(10, 100);
            this.butLet4.Name = "butLet4";
            this.butLet4.Size = new System.Drawing.Size(41, 41);
            this.butLet4.TabIndex = 66;
            this.butLet4.UseVisualStyleBackColor = false;
            this.butLet4.Click += new System.EventHandler(this.butLet4_Click);
            // 
            // butLet3
            // 
            this.butLet3.BackColor = System.Drawing.Color.Transparent;
            this.butLet3.Image = global::TubeControls.Properties.Resources.but3;
            this.butLet3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet3.FlatAppearance.BorderSize = 0;
            this.butLet3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet3.Location = new System.Drawing.Point(110, 50);
            this.butLet3.Name = "butLet3";
            this.butLet3.Size = new System.Drawing.Size(41, 41);
            this.butLet3.TabIndex = 65;
            this.butLet3.UseVisualStyleBackColor = false;
            this.butLet3.Click += new System.EventHandler(this.butLet3_Click);
            // 
            // butLet2
            // 
            this.butLet2.BackColor = System.Drawing.Color.Transparent;
            this.butLet2.Image = global::TubeControls.Properties.Resources.but2;
            this.butLet2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet2.FlatAppearance.BorderSize = 0;
            this.butLet2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet2.Location = new System.Drawing.Point(60, 50);
            this.butLet2.Name = "butLet2";
            this.butLet2.Size = new System.Drawing.Size(41, 41);
            this.butLet2.TabIndex = 64;
            this.butLet2.UseVisualStyleBackColor = false;
            this.butLet2.Click += new System.EventHandler(this.butLet2_Click);
            // 
            // butLet1
            // 
            this.butLet1.BackColor = System.Drawing.Color.Transparent;
            this.butLet1.Image = global::TubeControls.Properties.Resources.but1;
            this.butLet1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butLet1.FlatAppearance.BorderSize = 0;
            this.butLet1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLet1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLet1.Location = new System.Drawing.Point(10, 50);
            this.butLet1.Name = "butLet1";
            this.butLet1.Size = new System.Drawing.Size(41, 41);
            this.butLet1.TabIndex = 63;
            this.butLet1.UseVisualStyleBackColor = false;
            this.butLet1.Click += new System.EventHandler(this.butLet1_Click);
            // 
            // nqNumKeyboard
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(222)))), ((int)(((byte)(227)))));
            this.CancelButton = this.butESC;
            this.ClientSize = new System.Drawing.Size(255, 255);
            this.Controls.Add(this.txbTextDisplay);
            this.Controls.Add(this.butMinus);
            this.Controls.Add(this.butESC);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butDecPoint);
            this.Controls.Add(this.butLet0);
            this.Controls.Add(this.butLet9);
            this.Controls.Add(this.butLet8);
            this.Controls.Add(this.butLet7);
            this.Controls.Add(this.butLet6);
            this.Controls.Add(this.butLetDel);
            this.Controls.Add(this.butLet5);
            this.Controls.Add(this.butLet4);
            this.Controls.Add(this.butLet3);
            this.Controls.Add(this.butLet2);
            this.Controls.Add(this.butLet1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "nqNumKeyboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NumKeyboard";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
