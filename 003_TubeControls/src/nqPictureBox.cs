/*
 * Shows an unscaled source image magnified by a whole-number factor with nearest-neighbor scaling,
 * and can add a dotted grid and a label that follows the pointer. StartImage keeps the source, and
 * the StartImage and ScaleValue setters build the scaled bitmap that is displayed. The right-click
 * menu sets scale and grid together and copies images to the clipboard. OnMouseMove stores the
 * pointer position and sampled color in fields that DrawText reads during OnPaint. An instance can
 * also host a child instance that draws only a red frame, can be dragged inside its parent, and
 * reports its bounds through SmartAreaChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace TubeControls
{
  public class nqPictureBox : PictureBox
  {
    public nqPictureBox()
    {
      InitializeComponent();

      // A grid of 1 draws no lines, because DrawRaster needs both values above 3.
      this.GridX = 1;
      this.GridY = 1;

      this.SmartRaster = true;

      // The menu is built per instance, and its item texts are what mCTM_ItemClicked parses.
      mCTM = CreateContextMenuStrip(null);
      mCTM.ItemClicked += new ToolStripItemClickedEventHandler(mCTM_ItemClicked);
    }
    
    void mCTM_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      if (!(e.ClickedItem is ToolStripSeparator))
      {
        // Items ending in '%' give the scale by dropping the last three characters: "400%" gives 4
        // and "1200%" gives 12. Grid and scale get the same value, so each grid cell covers one
        // source pixel.
        int L = e.ClickedItem.Text.Length;
        bool b1 = e.ClickedItem.Text[L - 1] == '%';
        if (b1)
        {
          int s = int.Parse(e.ClickedItem.Text.Substring(0, L - 1));
          int r = int.Parse(e.ClickedItem.Text.Substring(0, L - 3));
          this.GridX = r;
          this.GridY = r;
          this.ScaleValue = r;
        }
        else
        {
          bool b2 = e.ClickedItem.Text.Contains("unscaled");
          bool raster = e.ClickedItem.Text.Contains("raster");
          if (b2)
          {
            // The unscaled source is copied, not the magnified bitmap.
            Clipboard.SetDataObject(this.StartImage);
          }
          else if (raster)
          {
            // Grid lines are drawn into a copy of the displayed bitmap, so the shown image stays
            // without them.
            Bitmap rasterImage = new Bitmap(this.Image);
            using (Graphics gr = Graphics.FromImage(rasterImage))
            {
              DrawRaster(gr);
            }
            Clipboard.SetDataObject(rasterImage);
          }
          else
          {
            Clipboard.SetDataObject(this.Image);
          }
        }
      }
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

    nqPictureBox mSmartPicture;
    private SmartAreaChanged smartAreaChangedHandler;

    public event SmartAreaChanged SmartAreaChanged
    {
      add
      {
        // Lock-free subscribe: the combined delegate is written only if the field still holds the
        // value that was read, and otherwise the loop reads it again and retries.
        SmartAreaChanged original;
        SmartAreaChanged copy;
        do
        {
          original = smartAreaChangedHandler;
          SmartAreaChanged dst = (SmartAreaChanged)System.Delegate.Combine(original, value);
          copy = System.Threading.Interlocked.CompareExchange<SmartAreaChanged>(ref smartAreaChangedHandler, dst, original);
        }
        while (copy != original);
      }
      remove
      {
        SmartAreaChanged original;
        SmartAreaChanged copy;
        do
        {
          original = smartAreaChangedHandler;
          SmartAreaChanged dst = (SmartAreaChanged)System.Delegate.Remove(original, value);
          copy = System.Threading.Interlocked.CompareExchange<SmartAreaChanged>(ref smartAreaChangedHandler, dst, original);
        }
        while (copy != original);
      }
    }

    /// <summary>
    /// Grid cell width in displayed pixels. OnMouseMove also divides by it to map the pointer back
    /// to a source pixel.
    /// </summary>
    private int _mGridX = 1;

    [Category("Smart")]
    [DefaultValue(1)]
    public int GridX
    {
      get
      {
        return _mGridX;
      }
      set
      {
        _mGridX = value;
      }
    }
    private int _mGridY = 1;

    [Category("Smart")]
    [DefaultValue(1)]
    public int GridY
    {
      get
      {
        return _mGridY;
      }
      set
      {
        _mGridY = value;
      }
    }

    private bool _mSmartRaster;

    [Category("Smart")]
    [DefaultValue(false)]
    public bool SmartRaster
    {
      get
      {
        return _mSmartRaster;
      }
      set
      {
        _mSmartRaster = value;
      }
    }

    private bool _mSmartMove;

    [Category("Smart")]
    [DefaultValue(false)]
    [Description("Enables move with mouse by dragging inside client area.")]
    public bool SmartMove
    {
      get
      {
        return _mSmartMove;
      }
      set
      {
        _mSmartMove = value;
      }
    }

    private bool _mSmartRect;

    [Category("Smart")]
    [DefaultValue(false)]
    [Description("Enables to draw only red rectangel inside client area with transparent background and no image data.")]
    public bool SmartRect
    {
      get
      {
        return _mSmartRect;
      }
      set
      {
        _mSmartRect = value;
      }
    }

    #region SmartArea
    private bool mSmartArea;
    [Category("Smart")]
    [DefaultValue(false)]
    [Description("Enables to create draggable transparent area with red rectangle inside client area.")]
    public bool SmartArea
    {

      get
      {
        return mSmartArea;
      }
      set
      {
        // Setting the same value again does nothing, so a child is created or disposed only when
        // the state flips.
        if (mSmartArea != value)
        {
          mSmartArea = value;
          if (mSmartArea)
          {
            // The child draws only its red frame (SmartRect) and can be dragged (SmartMove). Its
            // bounds come from mSmartPictureRectangle.
            mSmartPicture = new nqPictureBox();
            mSmartPicture.Parent = this;
            mSmartPicture.SmartText = false;
            mSmartPicture.SmartRect = true;
            mSmartPicture.SmartMove = true;
            mSmartPicture.SmartArea = false;
            SetSmartPictureDimensions();
            mSmartPicture.LocationChanged += new EventHandler(mSmartPicture_LocationChanged);
            mSmartPicture.Refresh();
          }
          else
          {
            // The child's last bounds are stored so that enabling the area again places it where
            // it was left.
            mSmartPictureRectangle = mSmartPicture.Bounds;
            mSmartPicture.Dispose();
            mSmartPicture = null;
          }
        }
      }
    }

    private void SetSmartPictureDimensions()
    {
      if (mSmartPicture != null)
      {
        // SizeFromClientSize turns the stored client size into the outer size, including any
        // border.
        mSmartPicture.Size = mSmartPicture.SizeFromClientSize(mSmartPictureRectangle.Size);
        mSmartPicture.Top = mSmartPictureRectangle.Top;
        mSmartPicture.Left = mSmartPictureRectangle.Left;
      }
    }
    /// <summary>
    /// Defaults to a 40x40 area at (10,10) in this control's client coordinates.
    /// </summary>
    private Rectangle mSmartPictureRectangle = new Rectangle(10, 10, 40, 40);
    [Category("Smart")]
    [Description("Definition of rectangular draggable transparent area.")]
    public Rectangle SmartAreaRectange
    {
      get
      {
        return mSmartPictureRectangle;
      }
      set
      {
        // When there is no child yet, the value is only stored and is applied when SmartArea is
        // turned on.
        mSmartPictureRectangle = value;
        this.SetSmartPictureDimensions();
        this.Invalidate();
      }
    }


    private void mSmartPicture_LocationChanged(object sender, EventArgs e)
    {
      if (smartAreaChangedHandler != null)
      {
        // Handlers get the child's current bounds after each move, including moves clamped by
        // OnLocationChanged.
        smartAreaChangedHandler(mSmartPicture.Bounds);
      }
    }
    #endregion


    private bool _mSmartText;

    [Category("Smart")]
    [DefaultValue(false)]
    [Description("Enables do draw smart text inside client area.")]
    public bool SmartText
    {
      get
      {
        return _mSmartText;
      }
      set
      {
        _mSmartText = value;
      }
    }

    #region ImageStuff
    private int mScaleValue = 1;
    private Image mStartImage;

    /// <summary>
    /// If the size already matches, the same instance comes back, so the caller must not dispose it
    /// as if it were a copy. With PixelOffsetMode.Half, each source pixel becomes a sharp block: a
    /// 16x16 image at scale 4 becomes 64x64.
    /// </summary>
    public static Image ResizeImage(Image aImage, int aNewWidth, int aNewHeight)
    {
      if (aNewWidth != aImage.Width || aNewHeight != aImage.Height)
      {
        Image result = new Bitmap(aNewWidth, aNewHeight);
        using (Graphics gr11 = Graphics.FromImage(result))
        {
          gr11.InterpolationMode = InterpolationMode.NearestNeighbor;
          gr11.PixelOffsetMode = PixelOffsetMode.Half;
          gr11.DrawImage(aImage, 0, 0, aNewWidth, aNewHeight);
        }

        return result;
      }
      else
      {
        return aImage;
      }
    }

    public Image StartImage
    {
      get
      {
        return mStartImage;
      }
      set
      {
        // With AutoSize the control takes the size of the scaled bitmap. A null value leaves the
        // displayed image as it was.
        SizeMode = PictureBoxSizeMode.AutoSize;
        mStartImage = value;
        if (mStartImage != null)
        {
          Image = ResizeImage(mStartImage, mStartImage.Width * mScaleValue, mStartImage.Height * mScaleValue);
        }
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    private new Image Image
    {
      get
      {
        return base.Image;
      }
      set
      {
        base.Image = value;
      }
    }

    [DefaultValue(1)]
    public int ScaleValue
    {
      get
      {
        return mScaleValue;
      }
      set
      {
        // Changing the scale rebuilds the display from StartImage, not from the bitmap already
        // shown, so repeated changes don't compound.
        SizeMode = PictureBoxSizeMode.AutoSize;
        mScaleValue = value;
        if (mStartImage != null)
        {
          Image tmpImage = this.Image;
          this.Image = ResizeImage(mStartImage, mStartImage.Width * mScaleValue, mStartImage.Height * mScaleValue);
          // The old bitmap is disposed only if it is not StartImage itself, which is what
          // ResizeImage returns at scale 1.
          if (tmpImage != this.StartImage) tmpImage.Dispose();
        }
      }
    }
    /// <summary>
    /// Intersects the control's screen rectangle with the client area of each ancestor and with the
    /// screen's working area, then converts back to client coordinates. The result is the part of
    /// the control that can actually be seen.
    /// </summary>
    Rectangle GetVisibleRectangle(Control c)
    {
      Control parent = c;
      Rectangle r = c.RectangleToScreen(c.ClientRectangle);

      do
      {
        r = Rectangle.Intersect(r, c.RectangleToScreen(c.ClientRectangle));
        c = c.Parent;
      } while (c != null);

      r = Rectangle.Intersect(r, Screen.FromControl(parent).WorkingArea);
      r = parent.RectangleToClient(r);

      return r;
    }
    #endregion
    /// <summary>
    /// With preserveAspectRatio the smaller of the two ratios is used, so the result fits inside
    /// size: 200x100 into 100x100 gives ratios 0.5 and 1.0, so the result is 100x50.
    /// </summary>
    public static Image ResizeImage(Image image, Size size, bool preserveAspectRatio = true)
    {
      int nb1, nb2, newWidth, newHeight;
      float nfPercentW, nfPercentH, nPercent;
      if (preserveAspectRatio)
      {
        nb1 = image.Width;
        nb2 = image.Height;
        nfPercentW = (float)size.Width / (float)nb1;
        nfPercentH = (float)size.Height / (float)nb2;
        nPercent = nfPercentH < nfPercentW ? nfPercentH : nfPercentW;
        newWidth = (int)(nb1 * nPercent);
        newHeight = (int)(nb2 * nPercent);
      }
      else
      {
        newWidth = size.Width;
        newHeight = size.Height;
      }
      Image resizedImage = new Bitmap(newWidth, newHeight);
      using (Graphics gfx = Graphics.FromImage(resizedImage))
      {
        gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
        gfx.DrawImage(image, 0, 0, newWidth, newHeight);
      }
      return resizedImage;
    }

    static Pen CreatePen()
    {
      return new Pen(Color.Black)
      {
        DashStyle = DashStyle.Dot,
      };
    }

    private Font mDefaultFont = new Font("Arial", 9f);
    private Brush mDefaultBrush = new SolidBrush(Color.Black);
    private Brush mDefaultRectBrush = Brushes.White;
    private Pen mDefaultPen = CreatePen();
    /// <summary>
    /// A 3-pixel red pen used only for the frame of a SmartRect instance.
    /// </summary>
    private Pen mSmartPen = new Pen(Color.Red, 3f);

    protected override void OnPaint(PaintEventArgs pe)
    {
      if (SmartRect)
      {
        // The frame is inset by 1 pixel so the thick pen stays inside the client area. No image is
        // painted in this mode.
        pe.Graphics.DrawRectangle(mSmartPen, 1, 1, ClientRectangle.Right - 3, ClientRectangle.Bottom - 3);
      }
      else
      {
        pe.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
        pe.Graphics.SmoothingMode = SmoothingMode.None;
        pe.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
        // Nearest-neighbor and HighSpeed are set before the base paint so a stretched image keeps
        // hard pixel edges.
        base.OnPaint(pe);
        pe.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
        pe.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
        pe.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
        // Grid and label are skipped on controls 4 pixels high or less.
        if (this.Visible && this.Height > 4)
        {
          DrawRaster(pe.Graphics);
          if (SmartText)
          {
            DrawText(pe.Graphics);
          }
        }
      }
    }
    protected void DrawRaster(Graphics gr)
    {
      // Both grid values must be above 3, so from the menu only 400% and above show a grid.
      if (GridX > 3 && GridY > 3)
      {
        gr.InterpolationMode = InterpolationMode.NearestNeighbor;
        gr.SmoothingMode = SmoothingMode.HighSpeed;
        gr.PixelOffsetMode = PixelOffsetMode.Half;
        mDotSize = new Size(GridX, GridY);
        // Lines sit at multiples of the grid and skip both edges: Height 64 with GridY 8 gives l =
        // 8 and lines at 8, 16, … 56.
        for (int i = 1, l = Height / GridY; i < l; i++)
        {
          gr.DrawLine(mDefaultPen, 0, i * GridY, Width, i * GridY);
        }
        for (int i = 1, l = Width / GridX; i < l; i++)
        {
          gr.DrawLine(mDefaultPen, i * GridX, 0, i * GridX, Height);
        }
      }
    }
    /// <summary>
    /// A value of -1 means no pointer position has been recorded yet, which DrawText checks before
    /// its fallback placement.
    /// </summary>
    int mRX = -1;
    int mRY = -1;
    int mRXClient = -1;
    int mRYClient = -1;

    protected Size mDotSize = new Size(3, 3);
    protected Color OutsideColor = Color.FromArgb(0, 0, 0, 0);

    /// <summary>
    /// The label reads "name: WxH-XxY color": the name comes from a non-blank string Tag, or "NN"
    /// otherwise. X, Y and color describe the source pixel last under the pointer.
    /// </summary>
    protected void DrawText(Graphics gr)
    {
      gr.InterpolationMode = InterpolationMode.NearestNeighbor;
      gr.SmoothingMode = SmoothingMode.HighSpeed;
      gr.PixelOffsetMode = PixelOffsetMode.Half;
      string tmp;
      string str = this.Tag as string;

      if (!string.IsNullOrWhiteSpace(str))
      {
        tmp = string.Format("{0}: {1}x{2}-{3}x{4} {5}", str, Width, Height, mX, mY, mColor.ToString());
      }
      else
      {
        tmp = string.Format("{0}: {1}x{2}-{3}x{4} {5}", "NN", Width, Height, mX, mY, mColor.ToString());
      }
      if (mMouse && mStartImage != null)
      {
        var size = gr.MeasureString(tmp, mDefaultFont);
        Rectangle r = GetVisibleRectangle(this);
        // This simplifies to 2·mRXClient > r.Width. Past half the visible width, the label goes to
        // the left of the pointer. For example, with r.Width 400 and mRXClient 250, 500 > 400, so
        // the label is drawn leftwards.
        if (mRXClient + size.Width - r.Width > size.Width - mRXClient)
        {
          gr.FillRectangle(mDefaultRectBrush, mRX - size.Width, mRY, size.Width, size.Height);
          gr.DrawString(tmp, mDefaultFont, mDefaultBrush, mRX - size.Width, mRY, StringFormat.GenericTypographic);
        }
        else
        {
          gr.FillRectangle(mDefaultRectBrush, mRX, mRY, size.Width, size.Height);
          gr.DrawString(tmp, mDefaultFont, mDefaultBrush, mRX, mRY, StringFormat.GenericTypographic);
        }
      }
      else
      {
        // With the pointer outside, the label goes to the top-left only while no position has been
        // recorded or there is no image. Otherwise nothing is drawn.
        if (mRX == -1 && mRY == -1 || mStartImage == null)
        {
          gr.DrawString(tmp, mDefaultFont, mDefaultBrush, 0, 0);
        }
      }

    }

    int mX;
    int mY;

    Color mColor;
    protected ContextMenuStrip mCTM;

    /// <summary>
    /// The ic argument is not used. The first radio item, "100%", starts checked to match the
    /// default scale of 1.
    /// </summary>
    protected static ContextMenuStrip CreateContextMenuStrip(IContainer ic)
    {

      ContextMenuStrip cmenu = new ContextMenuStrip();

      cmenu.Items.AddRange(new ToolStripItem[]{
                new nqToolStripRadioButtonMenuItem("100%"),
                new nqToolStripRadioButtonMenuItem("200%"),
                new nqToolStripRadioButtonMenuItem("400%"),
                new nqToolStripRadioButtonMenuItem("500%"),
                new nqToolStripRadioButtonMenuItem("600%"),
                new nqToolStripRadioButtonMenuItem("800%"),
          new nqToolStripRadioButtonMenuItem("1000%"),
          new nqToolStripRadioButtonMenuItem("1200%"),
          new nqToolStripRadioButtonMenuItem("1600%"),
          new nqToolStripRadioButtonMenuItem("2000%"),
          new nqToolStripRadioButtonMenuItem("2400%"),
          new nqToolStripRadioButtonMenuItem("2600%"),
          new nqToolStripRadioButtonMenuItem("3200%"),
          new ToolStripSeparator(),
          new ToolStripMenuItem("To clipboard"),
          new ToolStripMenuItem("To clipboard with raster"),
          new ToolStripMenuItem("To clipboard unscaled"),
                            });
      (cmenu.Items[0] as nqToolStripRadioButtonMenuItem).Checked = true;
      cmenu.AutoSize = true;
      cmenu.AutoClose = true;
      return cmenu;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (SmartText)
      {
        // Offsets the pointer by the control's position in its parent, less its margin. DrawText
        // uses this for the left-or-right placement.
        mRXClient = e.Location.X + (this.Bounds.Left - this.Margin.Left);
        mRYClient = e.Location.Y + (this.Bounds.Top - this.Margin.Top);
        mRX = e.X;
        mRY = e.Y;
        Bitmap bmp = StartImage as Bitmap;
        if (bmp != null)
        {
          // Dividing by the grid gives the source pixel when grid equals scale, as the menu sets
          // them. A position past the source image gets the fully transparent OutsideColor.
          mX = e.X / GridX;
          mY = e.Y / GridY;
          if (mX < bmp.Width && mY < bmp.Height)
          {
            mColor = bmp.GetPixel(mX, mY);
          }
          else
          {
            mColor = OutsideColor;
          }
        }
        // Refresh repaints at once, so the label follows the pointer.
        this.Refresh();
      }
    }
    bool mMouse;
    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      mMouse = true;
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      mMouse = false;
      // The repaint after leaving removes the label drawn at the old pointer position.
      if (SmartText)
      {
        this.Refresh();
      }
    }



    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      if (e.Button == MouseButtons.Right)
      {
        // The click location is stored in the menu's Tag before the menu is shown at that point.
        mCTM.Tag = e.Location;
        mCTM.Show(this, e.Location);
        HelperMethods.SetCapture(mCTM.Handle);
      }
      else if (e.Button == MouseButtons.Left && SmartMove)
      {
        // Dragging is handed to HelperMethods.MoveObject with this control's handle. It is reached
        // only for left clicks on instances with SmartMove.
        HelperMethods.MoveObject(Handle);
      }
    }
    

    protected override void OnLocationChanged(EventArgs e)
    {
      if (SmartMove)
      {
        // Top and left are clamped first, then bottom and right. A control larger than its parent
        // therefore ends up aligned to the bottom-right edge. Each assignment raises this override
        // again, and it then finds the bounds already valid.
        if (Top < 0) Top = 0;
        if (Left < 0) Left = 0;
        if (Bottom > Parent.ClientSize.Height)
        {
          Top = Parent.ClientSize.Height - Height;
        }
        if (Right > Parent.ClientSize.Width)
        {
          Left = Parent.ClientSize.Width - Width;
        }
      }
      base.OnLocationChanged(e);
    }

    protected override void Dispose(bool disposing)
    {
      // The container is the only resource released here; the other pens, brushes and the font
      // fields are left as they are.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
  }
}
