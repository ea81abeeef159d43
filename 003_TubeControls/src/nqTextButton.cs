/*
 * Provides a flat WinForms button that paints itself entirely. The button clears to a fixed
 * silver, stretches an embedded button image over its bounds and draws its text centred on top.
 * When Blur is on, the text gets a soft white halo, made by stamping it many times at small
 * offsets in half-transparent white before the real text is drawn. BackColor, ForeColor, Font,
 * FlatStyle and FlatAppearance are overridden with setters that do nothing and hidden from the
 * designer and property grid. As a result the look always comes from the static defaults set in
 * the constructor.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using System.ComponentModel;

namespace TubeControls
{
    /// <summary>
    /// Flat button drawn over a background image with centered text that can optionally be blurred.
    /// </summary>
    public class nqTextButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// Halo spread in pixels. The text is stamped at offsets 0 through this value on each axis.
        /// </summary>
        protected const int BlurAmt = 4;
        /// <summary>
        /// Alpha of each halo stamp. The overlapping stamps build up toward opaque near the centre
        /// of the text.
        /// </summary>
        protected const int Alpha = 128;

        protected static StringFormat mStringCenteredFormat = new StringFormat()
        { 
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center,
        };

        protected bool mBlur = false;

        //Appearance defaults
        protected string OutStr = "A";
        static Size _defaultSize = new Size(50, 50);
        static Color _backColor = Color.Silver;
        static Font _textFont = nqVisualConst.DarkKeyTextFont;
        static Color _textColor = nqVisualConst.DarkKeyTextColor;

        public nqTextButton()
        {
            base.FlatStyle = FlatStyle.Flat;
            base.FlatAppearance.BorderSize = 2;
            base.FlatAppearance.BorderColor = Color.Goldenrod;
            base.Font = _textFont;
            base.ForeColor = _textColor;
            #pragma warning disable
            base.BackgroundImageLayout = ImageLayout.Zoom;
            #pragma warning restore
            InitializeComponent();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            // BackColor always returns the static silver, so this clear ignores any colour that
            // was assigned.
            g.Clear(base.BackColor);
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            g.DrawImage(TubeControls.Properties.Resources.button_170x60, 0, 0, Width, Height);

            //Blur
            if (mBlur)
            {
                //Draw blur
                Brush blurBrush = new SolidBrush(Color.FromArgb(Alpha, Color.White));
                // Both loops include BlurAmt, so with 4 the text is stamped 5 × 5 = 25 times.
                for (int i = 0; i <= BlurAmt; i++)
                {
                    for (int j = 0; j <= BlurAmt; j++)
                    {
                        g.DrawString(Text, Font, blurBrush, new PointF(i + Width / 2f, j + Height / 2f), mStringCenteredFormat);
                    }
                }

                Brush textBrush = new SolidBrush(ForeColor);
                // BlurAmt / 2 is integer division, giving 2, which places the sharp text in the
                // middle of the 0 to 4 halo grid.
                g.DrawString(Text, Font, textBrush, new PointF(BlurAmt / 2 + Width / 2f, BlurAmt / 2 + Height / 2f), mStringCenteredFormat);
            }
            //No blur
            else
            {
                Brush textBrush = new SolidBrush(ForeColor);
                // The +1 nudges the unblurred text down by one pixel.
                g.DrawString(Text, Font, textBrush, new PointF(Width / 2f, Height / 2f + 1), mStringCenteredFormat);
            }
        }

        [DefaultValue(false)]
        public bool Blur
        {
            get { return mBlur; }
            // Repaints only when the value actually changes.
            set { if (mBlur != value)
                {
                    mBlur = value;
                    Invalidate();
                }}
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // Always returns the shared silver default. The empty setter silently drops
            // assignments from code or the designer.
            get { return _backColor; }
            set { }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get { return _textColor; }
            set { }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get { return _textFont; }
            set { }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatStyle FlatStyle
        {
            // Hides the base property so callers cannot change the style set in the constructor.
            // The base value stays readable.
            get { return base.FlatStyle; }
            set { }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatButtonAppearance FlatAppearance
        {
            get { return base.FlatAppearance; }
            set { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Disposes the container created in InitializeComponent.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
