/*
 * Fills a tool-strip combo box with the standard colors from ColorConverter, owner-draws each
 * entry as a color swatch next to its name, and raises ColorSelected when the drop-down closes on
 * a color different from the last one reported. The constructor sets up the hosted ComboBox and
 * hooks its events. MeasureItem records the widest item in iDropWidth, and DropDown then applies
 * that width to the list. DrawItem hands off to OnDrawItem, whose layout depends on
 * PaintValueOnly, PaintValueWidth and PaintValueFrame. The Font setter keeps the two item fonts in
 * step with the control font.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Security;
using TubeBase;

namespace TubeControls
{
    # region ColorBox

    [DefaultProperty("Items")]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.MenuStrip | ToolStripItemDesignerAvailability.ContextMenuStrip)]

    public class nqToolStripColorBox : ToolStripComboBox
    {
        /// <summary>
        /// Backing delegate for ColorSelected; add and remove change it only through the
        /// compare-exchange loops below.
        /// </summary>
        private EventColorHandler _eventColorHandler;
        [Description("Raised when a new color is selected from drop-down list.")]
        public event EventColorHandler ColorSelected 
        {
            // Takes a snapshot and combines it with the handler. CompareExchange stores the result
            // only if the field still equals the snapshot; otherwise it returns the newer value
            // and the loop retries with it.
            add
            {
                EventColorHandler _handlerCopy = _eventColorHandler;
                EventColorHandler _handlerCopyOld;
                do
                {
                    _handlerCopyOld = _handlerCopy;
                    EventColorHandler _handlerCopyNew = (EventColorHandler)Delegate.Combine(_handlerCopyOld, value);
                    _handlerCopy = System.Threading.Interlocked.CompareExchange(ref _eventColorHandler, _handlerCopyNew, _handlerCopyOld);
                } while (_handlerCopy != _handlerCopyOld);
            }
            remove
            {
                EventColorHandler _handlerCopy = _eventColorHandler;
                EventColorHandler _handlerCopyOld;
                do
                {
                    _handlerCopyOld = _handlerCopy;
                    EventColorHandler _handlerCopyNew = (EventColorHandler)Delegate.Remove(_handlerCopyOld, value);
                    _handlerCopy = System.Threading.Interlocked.CompareExchange(ref _eventColorHandler, _handlerCopyNew, _handlerCopyOld);
                } while (_handlerCopy != _handlerCopyOld);
            }
        }

        /// <summary>
        /// Last color reported to handlers, starting at Yellow; cb_DropDownClosed compares against
        /// it, so reselecting the same color raises nothing.
        /// </summary>
        private Color mSelectedColor = Color.Yellow;
        /// <summary>
        /// Item fonts start at Arial 8 and are replaced whenever Font is assigned.
        /// </summary>
        private Font mItemsFont = new Font("Arial", 8);
        private Font mItemsMeasureFont = new Font("Arial", 8);

        public nqToolStripColorBox()
        {
            // Control is the hosted ComboBox; all list setup and event hooks go to it.
            ComboBox cb = (ComboBox)Control;

            // Owner-draw variable mode is what makes the ComboBox raise MeasureItem and DrawItem
            // for each entry.
            cb.DrawMode = DrawMode.OwnerDrawVariable;
            cb.DrawItem += new DrawItemEventHandler(cb_DrawItem);
            cb.DropDown += new EventHandler(cb_DropDown);
            cb.MeasureItem += new MeasureItemEventHandler(cb_MeasureItem);
            cb.DropDownClosed += new EventHandler(cb_DropDownClosed);
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.MinimumSize = new Size(200, 120);
            cb.Items.Clear();
            ColorConverter colorConvert = new ColorConverter();
            // The standard values are boxed Color objects; OnDrawItem and cb_DropDownClosed cast
            // items back to Color.
            ICollection col = colorConvert.GetStandardValues();
            object[] values = null;
            values = new object[col.Count];
            col.CopyTo(values, 0);
            foreach (object o in values)
            {
                cb.Items.Add(o);
            }
            mSelectedColor = Color.Yellow;
            cb.SelectedValue = mSelectedColor;
            cb.SelectedItem = mSelectedColor;
        }

        /// <summary>
        /// Invokes the non-public Control.SetStyle on the given control by reflection; does nothing
        /// if the method is not found, and logs a SecurityException instead of throwing.
        /// </summary>
        private void SetStyle(Control myControl, ControlStyles aStyles, bool aEnable) 
        { 
            try 
            { 
                Type controlType = myControl.GetType(); 
                BindingFlags flags =BindingFlags.NonPublic | BindingFlags.Instance;

                // Get the method information using the method info class 
                MethodInfo mi = controlType.GetMethod("SetStyle", flags); 

                if (null != mi)
                {
                    object[] parameters = new object[] { aStyles, aEnable }; 
                    mi.Invoke(myControl, parameters); 
                } 
            }
            catch (SecurityException se) { nqLog.LogException(se); }
        }
        
        /// <summary>
        /// Runs after the list closes. It reads the chosen Color, hides the parent drop-down when
        /// this item sits on one, and passes the ComboBox as sender along with the new color.
        /// </summary>
        private void cb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox currCB = sender as ComboBox;
            Color newC = (Color)currCB.SelectedItem;

            // A parent drop-down is hidden before handlers run, so a handler already sees it hidden.
            if (this.IsOnDropDown)
                this.Parent.Hide();

            if (mSelectedColor != newC) //...only if the color value has been changed
            {
                // Stored before invoking handlers, so a handler that raises another close does not
                // report the same color twice.
                mSelectedColor = newC;
                if (_eventColorHandler != null)
                    _eventColorHandler(sender, newC);
            }
        }

        /// <summary>
        /// Hides the inherited Items behind a separate stored array; the colors themselves live in
        /// the hosted ComboBox list, read through base.Items.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object[] Items { get; set; }

        /// <summary>
        /// For a 9 pt font, items are drawn at 8 pt and measured at 8.5 pt. A font of 1 pt or less
        /// gives a non-positive size, which the Font constructor rejects.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                mItemsFont = new Font(value.FontFamily, value.Size - 1);
                mItemsMeasureFont = new Font(value.FontFamily, value.Size - 0.5f);
            }
        }

        /// <summary>
        /// Widest item width measured so far; it only grows and is applied on each drop-down.
        /// </summary>
        internal int iDropWidth;

        private void cb_DropDown(object sender, EventArgs e)
        {
            ComboBox currCB = sender as ComboBox;
            currCB.DropDownWidth = iDropWidth;
            currCB.MinimumSize = new Size(iDropWidth, currCB.MinimumSize.Height);
        }

        /// <summary>
        /// Index -1 is skipped. Text measured 110 px wide becomes an ItemWidth of 130 and raises
        /// iDropWidth if larger; a height of 14.7 truncates to 14, and heights are capped at 20.
        /// </summary>
        protected void cb_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index > -1)
            {
                ComboBox currCB = sender as ComboBox;
                string value = currCB.Items[e.Index].ToString();
                SizeF sizeOfString = e.Graphics.MeasureString(value, mItemsMeasureFont);
                sizeOfString.Width += 20;
                e.ItemWidth = (int)sizeOfString.Width;
                if (e.ItemWidth > iDropWidth)
                    iDropWidth = e.ItemWidth;

                e.ItemHeight = (int)(sizeOfString.Height);
                if (e.ItemHeight > 20)
                    e.ItemHeight = 20;
            }
        }

        private void cb_DrawItem(object sender, DrawItemEventArgs e)
        {
            OnDrawItem(e);
        }

        /// <summary>
        /// When true, the swatch spans nearly the whole item; the name is still drawn, but the
        /// swatch filled afterwards covers most of it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool PaintValueOnly { get; set; }

        /// <summary>
        /// When true, the swatch is outlined with the control ForeColor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool PaintValueFrame { get; set; } = true;

        /// <summary>
        /// With the default width 20 and bounds X 0, width 200, height 20: the swatch is (2, 1, 20,
        /// 16) and the text starts at X 26 with width 186.
        /// </summary>
        protected void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                Rectangle rActual = e.Bounds;
                Rectangle rect = e.Bounds;
                rect.Height -= 4;
                rect.Y++;

                if (PaintValueOnly)
                {
                    rect.X += 2;
                    rect.Width -= 5;
                }
                else
                {
                    rect.Width = PaintValueWidth;
                    rect.X += 2;
                    rActual.X += PaintValueWidth + 6;
                    rActual.Width -= (PaintValueWidth - 6);
                }

                // Both branches lift the text rectangle by one pixel.
                if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                    rActual.Y -= 1;
                else
                    rActual.Y -= 1;

                Brush myBrush = new SolidBrush(e.ForeColor);
                try
                {
                    Color c = (Color)base.Items[e.Index];

                    string cName = c.ToKnownColor().ToString();
                    // Named colors show their name; any other color shows Color.ToString().
                    if (c.IsNamedColor)
                        cName = c.Name;
                    else
                        cName = c.ToString();

                    // The closed edit area uses the control Font, while open list entries use the
                    // smaller item font.
                    if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                        e.Graphics.DrawString(cName, this.Font, myBrush, rActual);
                    else
                        e.Graphics.DrawString(cName, mItemsFont, myBrush, rActual);
                }
                finally
                {
                    if (myBrush != null)
                        myBrush.Dispose();
                }

                // The swatch is filled after the text, which is why it hides the name in
                // PaintValueOnly mode.
                myBrush = new SolidBrush((Color)base.Items[e.Index]);

                try
                {
                    e.Graphics.FillRectangle(myBrush, rect);
                }
                finally
                {
                    if (myBrush != null)
                        myBrush.Dispose();
                }

                if (PaintValueFrame)
                {
                    Pen p = new Pen(ForeColor);
                    try
                    {
                        e.Graphics.DrawRectangle(p, rect);
                    }
                    finally
                    {
                        if (p != null)
                            p.Dispose();
                    }
                }

                e.DrawFocusRectangle();

            }
        }
        
        /// <summary>
        /// Swatch width in pixels; the text starts six pixels past the swatch.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PaintValueWidth { get; set; } = 20;
    }
    # endregion ColorBox
}
