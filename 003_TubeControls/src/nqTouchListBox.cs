#define UPDATE_SCROLL

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using TubeBase;
using System.Drawing.Drawing2D;

namespace TubeControls
{
    // emulates scroll with workaround that shifts offsetY in OnDrawItem
    public class nqTouchListBox : ListBox
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_POINTERDOWN = 0x0246;
        private const int WM_POINTERUP = 0x0247;
        private const int WM_POINTERLEAVE = 0x024A;
        private const int GID_BEGIN = 1;
        private const int GC_PAN_WITH_SINGLE_FINGER_VERTICALLY = 2;
        private const int GC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY = 4;

        private enum ScrollDirection
        {
            Down = 1,
            Up = 0
        };
        private nqTouchListBox listBox1;

        private Brush _foreBrush = new SolidBrush(Color.FromKnownColor(KnownColor.WindowText));
        private Brush _backBrush = new SolidBrush(Color.FromKnownColor(KnownColor.Window));
        
        private System.Windows.Forms.Timer timer1;
        int count = 10;//количество продолжительных шажков прокрутки
        protected bool isPanGesture;
        protected bool gestureBegun;
        protected bool deactivatePaint;

        int oldY = 0;//Запоминаем предыдущие координаты касания
        int offsetY = 0;   //Реальный сдвиг списка относительно стандартзного
        ScrollDirection lastScroll = ScrollDirection.Up;
        int counter = 0;
        int mouseOrTouchDownY;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            nqWinApi.GESTURECONFIG gc = new nqWinApi.GESTURECONFIG()
                {
                    dwId = nqWinApi.GID_PAN,
                    dwWant = GC_PAN_WITH_SINGLE_FINGER_VERTICALLY,
                    dwBlock = GC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY
                };
            nqWinApi.SetGestureConfig(this.Handle, 0, 1, ref gc, Marshal.SizeOf(gc));
        }

        protected override void WndProc(ref Message m)
        {
            bool processed = false;

            switch (m.Msg)
            {
                case WM_POINTERDOWN:
                case WM_POINTERUP:
                case WM_POINTERLEAVE:
                    processed = true;
                    break;
                case WM_LBUTTONDOWN:
                    if (SelectedItems != null)
                        SelectedItems.Clear();
                    int x1 = nqWinApi.SignedLOWORD(m.LParam);
                    int y1 = nqWinApi.SignedHIWORD(m.LParam);
                    
                    //remove offset
                    y1 -= offsetY;
                    
                    m.LParam = nqWinApi.MAKELPARAM(x1, y1);
                    base.WndProc(ref m);
                    return;
                case WM_LBUTTONUP:

                    int x2 = nqWinApi.SignedLOWORD(m.LParam);
                    int y2 = nqWinApi.SignedHIWORD(m.LParam);
                    
                    //remove offset
                    y2 -= offsetY;
                    
                    m.LParam = nqWinApi.MAKELPARAM(x2, y2);
                    base.WndProc(ref m);
                    return;
                case nqWinApi.WM_MOUSEMOVE:
                    if (m.WParam != (IntPtr)2)
                    {
                        int x = nqWinApi.SignedLOWORD(m.LParam);
                        int y = nqWinApi.SignedHIWORD(m.LParam);
                        
                        //remove offset...
                        y -= offsetY;
                        
                        m.LParam = nqWinApi.MAKELPARAM(x, y);
                        
                        base.WndProc(ref m);
                        return;

                    }
                    break;
                case nqWinApi.WM_GESTURE:
                    bool isPan = false;
                    var gi = new nqWinApi.GESTUREINFO();
                    gi.cbSize = Marshal.SizeOf(gi);
                    bool bResult = nqWinApi.GetGestureInfo(m.LParam, ref gi);
                    if (bResult)
                    {
                        // check if gesture coordinate is above control
                        Rectangle clientRectangle = RectangleToScreen(this.ClientRectangle);

                        if (!(gi.ptsLocation.x >= clientRectangle.Left &&
                             gi.ptsLocation.x < clientRectangle.Right))
                        {
                            // out of area
                            isPan = false;
                        }
                        else
                        {
                            // in area
                            switch (gi.dwId)
                            {
                                case GID_BEGIN:
                                    oldY = gi.ptsLocation.y;
                                    break;
                                case nqWinApi.GID_PAN:
                                    switch (gi.dwFlags) //здесь будем отслеживать состояние окна прокрутки
                                    {
                                        case nqWinApi.GF_BEGIN:
                                            gestureBegun = true;
                                            BeginTouchDown(gi.ptsLocation.y);
                                            oldY = gi.ptsLocation.y;
                                            isPanGesture = true;
                                            break;
                                        case nqWinApi.GF_END:
#if UPDATE_SCROLL
                                            gestureBegun = false;
                                            EndTouchDown(gi.ptsLocation.y, 200);
#endif
                                            isPanGesture = false;
                                            break;
                                        case (nqWinApi.GF_INERTIA | nqWinApi.GF_END):
#if UPDATE_SCROLL
                                            gestureBegun = false;
                                            EndTouchDown(gi.ptsLocation.y, 200);
#endif
                                            isPanGesture = false;
                                            break;
                                        case (nqWinApi.GF_INERTIA):
                                            break;
                                        default://движение окна прокрутки
                                            UpdateScrollPosition(gi.ptsLocation.y - oldY);//проверка на сдвиг координат
                                            oldY = gi.ptsLocation.y;
                                            break;
                                    }
                                    isPan = true;
                                    break;
                                default:
                                    // A gesture was not recognized
                                    break;
                            }
                        }
                    }
                    if (isPan)
                    {
                        processed = true;
                    }
                    break;
            }
            if (processed)
            {
                m.Result = new IntPtr(1);
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (gestureBegun)
                return;
            if (Items.Count > 0)
            {
                Rectangle rectangle = e.Bounds;
                rectangle.Y += offsetY;
                if (e.State.HasFlag(DrawItemState.Selected))
                    MyOnDrawItem(e.Graphics, SystemBrushes.Highlight, SystemBrushes.HighlightText, rectangle, e.Index);
                else
                    MyOnDrawItem(e.Graphics, _backBrush, _foreBrush, rectangle, e.Index);
            }
        }

        protected void MyOnDrawItem(Graphics Graphics, Brush backgroundBrush, Brush textBrush, Rectangle Bounds, int Index)
        {
            Graphics.FillRectangle(backgroundBrush, Bounds);
            Graphics.DrawString(Items[Index].ToString(), Font, textBrush, new PointF(Bounds.X, Bounds.Y));
        }
        
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Region itemClipRegion = new Region(e.ClipRectangle);
            if (Items.Count > 0)
            {
                Rectangle ItemBounds;
                for (int i = 0; i < Items.Count; i++)
                {
                    ItemBounds = GetItemRectangle(i);
                    ItemBounds.Offset(0, offsetY);
                    if (e.ClipRectangle.IntersectsWith(ItemBounds))
                    {
                        if (SelectionMode == SelectionMode.One && SelectedIndexWithOffset == i
                            || SelectionMode == SelectionMode.MultiSimple && SelectedIndices.Contains(i)
                            || SelectionMode == SelectionMode.MultiExtended && SelectedIndices.Contains(i))
                            MyOnDrawItem(e.Graphics, SystemBrushes.Highlight, SystemBrushes.HighlightText, ItemBounds, i);
                        else
                            MyOnDrawItem(e.Graphics, _backBrush, _foreBrush, ItemBounds, i);
                        itemClipRegion.Exclude(ItemBounds);
                    }
                }
            }
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = this.Font.Height;
        }

        public int IndexWithYOffset(int value)
        {
            return value - (int)(offsetY / Font.Size);
        }

        public override int SelectedIndex
        {
            get
            {
                //the same as selected index with offset
                int val = base.SelectedIndex;

                return val;
            }
            set
            {
                base.SelectedIndex = value;
            }
        }

        public virtual int SelectedIndexWithOffset
        {
            get
            {
                int val = base.SelectedIndex;
                
                IndexWithYOffset(val);
                return val;
            }
            set
            {
                base.SelectedIndex = value - (int)(offsetY / Font.Height);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            MouseEventArgs ev = e as MouseEventArgs;
            if (ev == null)
            {
                base.OnClick(e);
                return;
            }
            else
            {
                // create event args without Y offset
                var ev2 = new MouseEventArgs(ev.Button, ev.Clicks, ev.X, ev.Y + offsetY, ev.Delta);
                base.OnClick(ev2);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            MouseEventArgs ev2 = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y + offsetY, e.Delta);

            base.OnMouseClick(ev2);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var retVal = base.CreateParams;
                
                return retVal;
            }
        }

        public nqTouchListBox()
        {
            this.SelectionMode = SelectionMode.One;
            this.listBox1 = this;
            this.timer1 = new System.Windows.Forms.Timer();
            
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);

            DrawMode = DrawMode.OwnerDrawVariable;   
         }
        

        public int ScrollIndexY
        {
            get
            {
                return -offsetY + TopIndex * Font.Height;
            }
        }

        private void ScrollDown()
        {
            SendMessage(listBox1.Handle, (int)nqWinApi.WM_VSCROLL, (IntPtr)0, IntPtr.Zero);
        }

        private void ScrollUp()
        {
            SendMessage(listBox1.Handle, (int)nqWinApi.WM_VSCROLL, (IntPtr)1, IntPtr.Zero);
        }

        private void SoftScrollDown()
        {
            UpdateScrollPosition(10);
        }
        private void SoftScrollUp()
        {
            UpdateScrollPosition(-10);
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (counter >= count)
            {
                timer1.Stop();
                counter = 0;
                return;
            }
            switch (lastScroll)
            {
                case ScrollDirection.Up:
                    SoftScrollUp();
                    break;
                case ScrollDirection.Down:
                    SoftScrollDown();
                    break;
            }
            counter+=10;//Чтобы за 100 итераций сдвинуться на указанное число отступов            
        }
        public bool UpdateOffset(int value)
        {
            if (value > 0)//scroll up
            {
                offsetY += value;
                return true;
            }
            else
                if (value < 0)//scroll down
                {
                    int dif = -Math.Min(
                        ((Items.Count-TopIndex) * Font.Height + offsetY - ClientSize.Height),
                        -value);
                    if (dif < 0)
                    {
                        offsetY += dif;
                        return true;
                    }
                }
            return false;
        }
        public void UpdateScrollPosition(int offset)
        {
            if (UpdateOffset(offset))
            {
                OffsetToScroll();
            }
        }

        public void SetScrollPosition(int position)
        {
            offsetY = position;
            PositionToScroll();
        }

        public int GetScrollPosition()
        {
            int currpos = -offsetY + TopIndex * Font.Height;
            return currpos;
        }


        private void PositionToScroll()
        {
            try
            {
                BeginUpdate();
                //расчет TopIndex
                int newTopIndex = (int)Math.Floor(Math.Abs((double)(offsetY) / Font.Height));
                int newOffset = offsetY + newTopIndex * Font.Height;
                offsetY = newOffset;
                if (newTopIndex != TopIndex)
                {
                    TopIndex = newTopIndex;
                }
                else
                    Invalidate();
            }
            finally
            {
                this.EndUpdate();
            }
        }

        public event NotifyScrollHandler NotifyScroll;
        protected virtual void OnNotifyScroll()
        {
            if (NotifyScroll != null)
            {
                NotifyScroll();
            }
        }

        private void OffsetToScroll()
        {
            try
            {
                BeginUpdate();//для предотвращения повторных прерисовок
          
                int shift = (int)Math.Floor((double)offsetY / (Font.Height));
                int newOffset = offsetY - shift * Font.Height;

                if (shift != 0)
                {
                    deactivatePaint = true;

                    offsetY = newOffset; //запоминаем недоделанность списка (остаток при это сдвига)
                    int newTopIndex = TopIndex - shift;
                    if (newTopIndex < 0 || (newTopIndex == 0 && offsetY < 0))//for the first string
                    {
                        offsetY = 0;
                        newTopIndex = 0;
                    }
                    if (newTopIndex ==0 && offsetY > 0)
                    {
                        offsetY = 0;
                    }
                    TopIndex = newTopIndex;
                 
                }
                else
                {
                    //перерисовываем при сдвиге x/56 = 0, например, когда точка касания была примерно равна 100 и мы ее чуть-чуть уменьшили и сдвиг стал 99/56=1

                            if (TopIndex == 0 && offsetY > 0)
                            {
                                offsetY = 0;
                            }
                            if (TopIndex == 0 && offsetY < 0)
                            {
                                offsetY = Font.Height + offsetY;
                                TopIndex = 1;
                            }
                            else
                                Invalidate();
                    
                }
            }
            finally
            {
                EndUpdate();
                OnNotifyScroll();
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.Button == MouseButtons.Right && e.Y != oldY)
            {
                UpdateScrollPosition(e.Y - oldY);
                oldY = e.Y;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Right)
            {
                gestureBegun = true;
                BeginTouchDown(e.Y);
                oldY = e.Y;
            }
        }
        protected int RangeScale { get { return Font.Height; } }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                gestureBegun = false;
                EndTouchDown(e.Y, 0);
            }
        }

        int time1sec;
        int time1ms;
        int time2;
        protected void BeginTouchDown(int downY)
        {
            time1ms = DateTime.Now.Millisecond;
            time1sec = DateTime.Now.Second;
            mouseOrTouchDownY = downY;
        }

        [Description("Scroll up/down after touch/mouse is released."),
         DefaultValue(false)]
        public bool Inertia {get; set;}

        private void EndTouchDown(int upY, int delay)
        {
            if (!Inertia)
                return;
            int val = mouseOrTouchDownY > upY ? mouseOrTouchDownY - upY : upY - mouseOrTouchDownY;
            lastScroll = mouseOrTouchDownY > upY ? ScrollDirection.Up : ScrollDirection.Down;
            time2 = 1000*(DateTime.Now.Second - time1sec) + (DateTime.Now.Millisecond - time1ms - delay);
            double value;
            int maxTime = 500;
            if (time2 > maxTime)
            {
                value = 0;
            }
            else
                if (time2 < val)
                {
                    value = 30;
                }
                else
                {
                    value = (val + 1) * 10.0 / time2;
                }

            value *= RangeScale;
            count = (int)((value)/3 );//тут можно провести преобразование: выбрать подходящие числа для выставления координат
            timer1.Start();
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                if (value != base.ForeColor)
                {
                    _foreBrush = new SolidBrush(value);
                    base.ForeColor = value;
                }
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (value != base.BackColor)
                {
                    _backBrush = new SolidBrush(value);
                    base.BackColor = value;
                }
            }
        }

    }
}
