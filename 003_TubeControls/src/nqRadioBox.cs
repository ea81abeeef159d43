/*
 * Draws a radio button entirely by itself: a 40-pixel checked or unchecked image at the left, with
 * the text to its right, over a fill of the back color. Painting happens only in OnPaint, and
 * OnPaintBackground is left empty, so that fill is the only background. OnPaint draws with
 * brushes, which are rebuilt whenever BackColor or ForeColor is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TubeControls.Properties;

namespace TubeControls
{
    public class nqRadioBox : RadioButton
    {
        public nqRadioBox()
        {
            DoubleBuffered = true;
            // UserPaint hands all drawing to OnPaint. AllPaintingInWmPaint, together with the
            // empty OnPaintBackground, skips a separate erase step.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();

            InitializeComponent();

            mBackBrush = new SolidBrush(BackColor);
            mTextBrush = new SolidBrush(ForeColor);
            Height = 40;
            // mMinSize is set by a field initializer, so it already holds 40x40 when the
            // constructor body runs. That minimum leaves room for the whole image.
            MinimumSize = mMinSize;
            Font = new Font("Microsoft Sans Serif", 12);
        }

        protected override Size DefaultMinimumSize
        {
            get { return mMinSize; }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics gBoard = pe.Graphics;

            // Centres the 40x40 image vertically using integer division. For Height 40 the top is
            // 40/2 - 20 + 1 = 1, and for Height 50 it is 6.
            var rectButton = new RectangleF(0, Height / 2 - 40 / 2 + 1, 40, 40);
            gBoard.FillRectangle(mBackBrush, gBoard.ClipBounds);

            if (Checked)
                gBoard.DrawImage(imgC, rectButton);
            else
                gBoard.DrawImage(imgU, rectButton);

            // The text is measured wrapped to the width right of the image and centred on its
            // measured height. Height 40 and a text height of 20 give a top of 10.
            SizeF txtSize = gBoard.MeasureString(Text, Font, ClientRectangle.Width - 40);
            RectangleF rectText = new RectangleF(40, Height / 2 - txtSize.Height / 2, ClientRectangle.Width - 40, 40);
            gBoard.DrawString(Text, Font, mTextBrush, rectText);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // OnPaint uses the brush, not the color, so the brush is rebuilt before the
                // repaint is requested.
                mBackBrush = new SolidBrush(base.BackColor);
                Invalidate();
            }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                mTextBrush = new SolidBrush(base.ForeColor);
            }
        }

        #region Designer generated code

        private Bitmap imgU = new Bitmap(Resources.butUnchecked);
        private Bitmap imgC = new Bitmap(Resources.butChecked);

        private Brush mBackBrush;
        private Brush mTextBrush;
        private Size mMinSize = new Size(40, 40);
        private System.ComponentModel.IContainer components;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
