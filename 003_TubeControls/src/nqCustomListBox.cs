/*
 * A user control that pairs a touch list box with a separate vertical scroll bar and keeps the two
 * in step in both directions. SetupScrollbars sizes the bar's range in pixels, as rows times font
 * height, whenever items, client size, font or size change. When the list scrolls by itself,
 * NotifyScroll and SelectedIndexChanged copy its ScrollIndexY into the bar. When the bar is
 * dragged or paged, vScrollBar_Scroll moves the list and sets lockListBoxScroll so that the list's
 * notification does not write back into the bar. WM_SIZE lays the two children out side by side,
 * and most list properties pass straight through to the inner list box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using TubeBase;
using static TubeBase.nqWinApi;

namespace TubeControls
{
    public class nqCustomListBox : UserControl
    {
        public nqCustomListBox()
        {
            // The handlers are attached after InitializeComponent, because the child controls
            // exist only from then on.
            InitializeComponent();

            vScrollBar.YScroll += new YScrollHandler(vScrollBar_Scroll);
            listBox.ItemsChanged += new EventHandler(listBox_ItemsChanged);
            listBox.NotifyScroll += new NotifyScrollHandler(listBox_NotifyScroll);
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
            listBox.MouseWheel += new MouseEventHandler(listBox_MouseWheel);
        }

        #region VariousEventHandlers

        private void listBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel Delta comes in steps of 120 per notch, and the integer division drops partial
            // notches. Delta 120 gives clicks -1 and yPart = +LargeChange (one page); Delta -240
            // gives yPart = -2 × LargeChange; Delta 60 gives 0.
            int numberOfClicks = -e.Delta / 120;
            var yPart = -numberOfClicks * vScrollBar.LargeChange;
            listBox.UpdateScrollPosition((int)yPart);
        }

        /// <summary>
        /// Scroll state in pixels: m_nVScrollPos is the last position applied, and SetupScrollbars
        /// reuses it so that a rebuild keeps the current offset.
        /// </summary>
        private uint m_nVScrollPos = 0;
        private uint m_nHScrollPos = 0;
        private uint m_nVScrollMax = 0;
        private uint m_nHScrollMax = 0;
        private int m_nWindowColumns;
        private uint m_nLongestLine;
        private uint m_nLineCount;

        /// <summary>
        /// True only while vScrollBar_Scroll runs, so the scroll notification that moving the list
        /// raises is ignored instead of rewriting the bar mid-operation.
        /// </summary>
        private bool lockListBoxScroll = false;

        private const int WM_SIZE = 0x0005;

        private void listBox_NotifyScroll()
        {
            if (!lockListBoxScroll)
            {
                UpdateVScroller();
            }
        }

        protected override void DestroyHandle()
        {
            base.DestroyHandle();
        }

        /// <summary>
        /// The full SCROLLINFO is read first so that nMax is known. The list's ScrollIndexY is then
        /// clamped into [0, nMax], and only the position (SIF_POS) is written back. The same value
        /// is mirrored into vScrollBar.Value and m_nVScrollPos.
        /// </summary>
        void UpdateVScroller()
        {
            SCROLLINFO si = SCROLLINFO.CreateNew();
            si.fMask = ScrollInfoMask.SIF_ALL;

            //get the current scroll information
            nqWinApi.GetScrollInfo(vScrollBar.Handle, SBOrientation.SB_CTL, ref si);

            si.nPos = listBox.ScrollIndexY;
            if (si.nPos < 0) si.nPos = 0; if (si.nPos > si.nMax) si.nPos = si.nMax;
            si.fMask = ScrollInfoMask.SIF_POS;

            vScrollBar.Value = si.nPos;
            nqWinApi.SetScrollInfo(vScrollBar.Handle, SBOrientation.SB_CTL, ref si, true);

            m_nVScrollPos = (uint)si.nPos;
        }

        private void listBox_Scroll()
        {
            UpdateVScroller();
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateVScroller();
        }

        int hAdd = 0;
        /// <summary>
        /// One item row equals the list font's height in pixels; every scroll range value is a
        /// multiple of this unit.
        /// </summary>
        protected int RangeScale
        {
            get
            {
                return listBox.Font.Height;
            }
        }

        private void listBox_ItemsChanged(object sender, EventArgs e)
        {
            SetupScrollbars();
        }

        /// <summary>
        /// Worked example: row height 20, client height 90, 10 items, IntegralHeight false. Then
        /// nWindowLines = min(4, 10) = 4, hAdd = 80 - 90 - 1 = -11 so n becomes 11, nPage = 80,
        /// nMax = 200 - 11 = 189, and m_nVScrollMax = 20 × 6 = 120.
        /// </summary>
        void SetupScrollbars()
        {
            SCROLLINFO si = SCROLLINFO.CreateNew();

            int lcount = listBox.Items.Count;
            int n = listBox.Items.Count;

            int nViewHeight;
            int nViewWidth;
            nViewHeight = listBox.ClientSize.Height;
            Size nClientSize = listBox.ClientSize;
            nViewWidth = nClientSize.Width;

            //Find out how many lines we can put on the screen (with full lines)
            int nLineHeight = listBox.Font.Height;
            // Only whole rows count, capped at the item count, so a short list never gets a page
            // larger than its contents.
            int nWindowLines = Math.Min((int)Math.Floor((double)nViewHeight / (double)nLineHeight), lcount);
            hAdd = 0;
            if (!listBox.IntegralHeight)
            {
                // This uses the control's own Font rather than listBox.Font, and the result
                // adjusts nMax for the partial row at the bottom.
                hAdd = listBox.ClientSize.Height / Font.Height * Font.Height - listBox.ClientSize.Height - 1;
                if (hAdd != 0) n++;
            }

            //Update the vertical scrollbar
            si.fMask = ScrollInfoMask.SIF_ALL;
            si.nPage = (uint)(RangeScale * nWindowLines);
            si.nMin = 0;
            si.nMax = RangeScale * Math.Max(0, n - 1) + hAdd;
            si.nPos = (int)m_nVScrollPos;
            // The previous position is kept but clamped into the new range, so a shorter list
            // cannot leave the thumb past its end.
            if (si.nPos < si.nMin) si.nPos = si.nMin; if (si.nPos > si.nMax) si.nPos = si.nMax;
            si.nTrackPos = si.nPos;

            vScrollBar.SmallChange = RangeScale;
            vScrollBar.Minimum = 0;
            vScrollBar.Maximum = si.nMax;
            vScrollBar.Value = si.nPos;
            // The mouse-wheel handler reuses LargeChange as the size of one page.
            vScrollBar.LargeChange = (int)si.nPage;
            nqWinApi.SetScrollInfo(vScrollBar.Handle, SBOrientation.SB_CTL, ref si, true);

            // This is the pixel distance from the top to the last full page, and page scrolling
            // scales it by yPart.
            m_nVScrollMax = (uint)(RangeScale * (lcount - nWindowLines));

            m_nHScrollMax = (uint)(RangeScale * ((long)m_nLongestLine - m_nWindowColumns));
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);

            SetupScrollbars();
        }

        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;

            switch (msg)
            {
                case WM_SIZE:
                    // The base class handles the resize first; the children are then fitted to the
                    // new size.
                    base.WndProc(ref m);

                    this.SuspendLayout();
                    listBox.Height = this.Height;

                    // The designer places the bar at y = -1, so two extra pixels let it overhang
                    // the list by one pixel at the top and the bottom.
                    vScrollBar.Height = this.Height + 2;
                    vScrollBar.Left = this.Width - vScrollBar.Width;

                    this.PerformLayout();
                    listBox.Width = this.Width - vScrollBar.Width;

                    this.ResumeLayout(true);
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        [DefaultValue(false), Description("Scroll up/down after touch/mouse is released.")]
        public bool Inertia { get { return listBox.Inertia; } set { listBox.Inertia = value; } }

        /// <summary>
        /// SB_LEFT and SB_RIGHT share their values with SB_TOP and SB_BOTTOM, so they jump to the
        /// ends of the range. Paging sets the position to yPart × m_nVScrollMax + hAdd; for
        /// example, 0.5 × 120 - 11 = 49. Thumb codes take nPos as it is, and every code except
        /// SB_ENDSCROLL ends in the shared default branch.
        /// </summary>
        private void vScrollBar_Scroll(SBCode sbCode, short nPos, SCROLLINFO si, Message m,
            double yPart)
        {
            try
            {
                lockListBoxScroll = true;

                switch (sbCode)
                {
                    case SBCode.SB_LEFT:
                        si.nPos = 0;
                        goto default;

                    case SBCode.SB_RIGHT:
                        si.nPos = si.nMax;
                        goto default;

                    // Large change in position
                    case SBCode.SB_PAGEDOWN:
                    case SBCode.SB_PAGEUP:
                        si.nPos = (int)(yPart * m_nVScrollMax + hAdd);
                        goto default;

                    case SBCode.SB_THUMBPOSITION:
                    case SBCode.SB_THUMBTRACK:
                        si.nPos = nPos;
                        goto default;

                    case SBCode.SB_ENDSCROLL:
                        break;


                    case SBCode.SB_LINEUP:
                    default:
                        // SB_LINEUP and any unlisted code reach here with si.nPos as received.
                        // Every path clamps it, stores it and writes back only the position.
                        if (si.nPos < 0) si.nPos = 0; if (si.nPos > si.nMax) si.nPos = si.nMax;
                        m_nVScrollPos = (uint)si.nPos;

                        si.fMask = ScrollInfoMask.SIF_POS;
                        nqWinApi.SetScrollInfo(vScrollBar.Handle, SBOrientation.SB_CTL, ref si, true);

                        // Only page codes need Value set here, because the other codes arrive with
                        // the bar already at the new position.
                        if (sbCode == SBCode.SB_PAGEDOWN || sbCode == SBCode.SB_PAGEUP)
                            vScrollBar.Value = si.nPos;

                        // The list receives the negated pixel position; for example, position 49
                        // is passed as -49.
                        listBox.SetScrollPosition(-si.nPos);
                        break;
                }
            }
            finally
            {
                // The lock is cleared even if moving the list throws, so list notifications
                // resume.
                lockListBoxScroll = false;
            }
        }

        #region Events
        /// <summary>
        /// Subscriptions go straight to the inner list box's event; this control keeps no handler
        /// list of its own.
        /// </summary>
        public event EventHandler SelectedIndexChanged
        {
            add { listBox.SelectedIndexChanged += value; }
            remove { listBox.SelectedIndexChanged -= value; }
        }
        #endregion
        #endregion

        #region GetSet(ItemCollection & ItemHeight, IntegralHeight,HorizontalExtent, FormattingEnabled, TopIndex)
        public nqExtendedObjectCollection Items
        {
            get { return listBox.Items; }
        }
        public ListBox.SelectedObjectCollection SelectedItems
        {
            get
            {
                return listBox.SelectedItems;
            }
        }
        public ListBox.SelectedIndexCollection SelectedIndices
        {
            get
            {
                return listBox.SelectedIndices;
            }
        }

        public virtual int ItemHeight
        {
            get { return listBox.ItemHeight; }
            set { listBox.ItemHeight = value; }
        }

        public bool IntegralHeight
        {
            get { return listBox.IntegralHeight; }
            set { listBox.IntegralHeight = value; }
        }

        public int HorizontalExtent
        {
            get { return listBox.HorizontalExtent; }
            set { listBox.HorizontalExtent = value; }
        }

        public bool FormattingEnabled
        {
            get { return listBox.FormattingEnabled; }
            set { listBox.FormattingEnabled = value; }
        }

        public int TopIndex
        {
            get { return listBox.TopIndex; }
            set { listBox.TopIndex = value; }
        }

        public int SelectedIndex
        {
            get { return listBox.SelectedIndex; }
            set { listBox.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return listBox.SelectedItem; }
            set { listBox.SelectedItem = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // The bars are rebuilt only on a real change, since row height drives every range
                // value.
                if (value != base.Font)
                {
                    base.Font = value;
                    SetupScrollbars();
                }
            }
        }

        /// <summary>
        /// This member hides Control.Size, so the rebuild runs only when the property is used
        /// through an nqCustomListBox reference.
        /// </summary>
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                if (value != base.Size)
                {
                    base.Size = value;
                    this.Invalidate();
                    SetupScrollbars();
                }
            }
        }

        protected override Size SizeFromClientSize(Size clientSize)
        {
            return base.SizeFromClientSize(clientSize);
        }
        #endregion

        #region Common Methods
        /// <summary>
        /// These forward to the list box's StartUpdate and StopUpdate; bulk item changes go between
        /// them.
        /// </summary>
        public void BeginUpdate()
        {
            listBox.StartUpdate();
        }

        public void EndUpdate()
        {
            listBox.StopUpdate();
        }
        #endregion

        #region nqCustomListBox
        private System.ComponentModel.IContainer components = null;
        private nqVScrollBar vScrollBar;
        private nqTouchListBoxEx listBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list starts at 0,0 at 102 pixels wide and the bar starts at x = 101, overlapping it
        /// by one pixel. WM_SIZE later recomputes both widths.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox = new TubeControls.nqTouchListBoxEx();
            this.vScrollBar = new TubeControls.nqVScrollBar();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.SelectedIndexWithOffset = -1;
            this.listBox.Size = new System.Drawing.Size(102, 200);
            this.listBox.TabIndex = 2;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.Location = new System.Drawing.Point(101, -1);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(49, 202);
            this.vScrollBar.TabIndex = 1;
            // 
            // nqCustomListBox
            // 
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.vScrollBar);
            this.Name = "nqCustomListBox";
            this.Size = new System.Drawing.Size(150, 200);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
