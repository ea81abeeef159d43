/*
 * Fixed-size keyboard-style button painted entirely by hand: a gray bitmap is stretched over the
 * face, the caption is drawn many times in translucent white to form a glow, and then once in the
 * text color. Colors, font and size come from shared static values, and the public setters of
 * these properties discard assignments. Only OverrideFont and OverrideSize change the statics,
 * which later instances and later layouts pick up. SetBoundsCore forces every resize back to the
 * shared default size.
 */
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Text;
using System.Drawing.Imaging;
using TubeControls.Properties;


namespace TubeControls
{
     public class nqKeyButton : Button
    {
         /// <summary>
         /// About half of 255, so each glow copy of the text is roughly half-transparent white.
         /// </summary>
         protected const int Alpha = 128;
        /// <summary>
        /// The glow is drawn (BlurAmt + 1)^2 times, at offsets 0 to BlurAmt on each axis: 4 gives
        /// 25 copies.
        /// </summary>
        public int BlurAmt = 4;

        /// <summary>
        /// Shift the text centre away from the button centre, in pixels.
        /// </summary>
        public int XOffset = 0;
        public int YOffset =0;
        protected static StringFormat mStringCenteredFormat = new StringFormat {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center
        };
        /// <summary>
        /// Shared by all instances and read by SetBoundsCore on every bounds change, so
        /// OverrideSize also affects later layouts of existing buttons.
        /// </summary>
        private static Size _defaultSize = new Size(50, 50);
        private static Color _backColor = Color.Silver;
        private static Font _textFont = new Font("Arial black", 20, FontStyle.Bold);
        private static Color _textColor = nqVisualConst.DarkKeyTextColor;
        protected string OutStr = "A";

        public nqKeyButton()
        {
            // Values go to base members because this class's own Font, ForeColor, FlatStyle and
            // FlatAppearance setters ignore assignments.
            base.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            base.FlatAppearance.BorderSize = 2;
            base.FlatAppearance.BorderColor = Color.Goldenrod;

            base.Font = _textFont;
            base.ForeColor = _textColor;
            BackgroundImageLayout = ImageLayout.Zoom;
            InitializeComponent();
        }


        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            // Just paint the entire surface
            g.Clear(base.BackColor);
            PaintOnGraphics(g);
        }

        /// <summary>
        /// Public so the same face can be drawn on any Graphics; it covers the whole Width x Height
        /// without clearing first.
        /// </summary>
        public void PaintOnGraphics(Graphics g)
        {

            Brush whiteBeamBrush = new SolidBrush(Color.FromArgb(Alpha, Color.White));
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            //draw button
            g.DrawImage(Resources.butGray200x200, 0, 0, Width, Height);
            //draw text            
            float x = Width / 2f + XOffset;
            // With the centred StringFormat these points mark the text's centre: Width 50 and
            // XOffset 0 give x 25.
            float y = Height / 2f + YOffset;
            
            for (int xOffset = 0; xOffset <= BlurAmt; xOffset++)
            {
                for (int yOffset = 0; yOffset <= BlurAmt; yOffset++)
                {
                    g.DrawString(
                      Text,
                      base.Font,
                      whiteBeamBrush ,
                      new PointF(xOffset + x, yOffset + y),
                      mStringCenteredFormat);
                }
            }

            // The solid text sits BlurAmt / 2 past the centre, in the middle of the glow spread:
            // BlurAmt 4 puts it 2 px right and 2 px down.
            g.DrawString(
                      Text,
                      base.Font,
                      new SolidBrush(base.ForeColor),
                      new PointF(((float)BlurAmt) / 2f + x, ((float)BlurAmt) / 2f + y),
                      mStringCenteredFormat);
        }
        //
        // The button always keeps its default size.
        //
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // The requested width and height are dropped: a request for 80 x 30 still yields the
            // shared default, which is 50 x 50 unless OverrideSize changed it.
            base.SetBoundsCore(x, y, _defaultSize.Width, _defaultSize.Height, specified);
        }



        //
        // Overridden properties that we don't want serialized due to their always having the same value.
        //
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor
        {
            get
            {
                return _textColor;
            }
            set
            {
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override Font Font
        {
            get
            {
                return _textFont;
            }
            set
            {
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            set
            {
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public FlatButtonAppearance FlatAppearance
        {
            get
            {
                return base.FlatAppearance;
            }
            set
            {
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public Size Size
        {
            get
            {
                return _defaultSize;
            }
            set
            {
            }
        }

        /// <summary>
        /// Changes the static font that later constructors apply, as well as this instance's base
        /// font; other existing buttons keep painting with their own base.Font.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public Font OverrideFont {

            get
            {
                return base.Font;
            }
            set
            {
                _textFont = value;
                base.Font=value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public Size OverrideSize {

            get
            {
                return base.Size;
            }
            set
            {
                // The static must change before base.Size is set, because the base setter goes
                // through SetBoundsCore, which would otherwise clamp the size back to the old
                // default.
                _defaultSize = value;
                base.Size=value;
            }
        }

        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
