using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TubeWpfControls
{
    /// <summary>
    /// A nqWPFSelectionCanvas is an element used for zooming in. With mouse down and still pressed,
    /// a selection area is shown. When the mouse has released, the selection area is used to
    /// calculate a zoom.
    /// </summary>
    internal class nqWPFSelectionCanvas : Canvas
    {
        /// <summary>
        /// Initializes a new instance of the nqWPFSelectionCanvas class.
        /// </summary>
        public nqWPFSelectionCanvas(FrameworkElement parent)
        {
            // The selection border is the canvas's only child; it is resized and moved rather than
            // recreated on each drag.
            Children.Add(dragSelectionBorder);
            mParent = parent;
        }

        protected internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only the first press of LeftShift switches the sign to minus; auto-repeat events are
            // ignored. Nothing here switches it back to plus, that happens on the next rectangle
            // update.
            if (e.IsDown && e.Key == Key.LeftShift && !e.IsRepeat)
            {
                dragSelectionBorder.Symbol = SelectionSymbol.minus;
                dragSelectionBorder.InvalidateVisual();
            }
        }

        /// <summary>
        /// Starts collapsed and is shown only once a drag begins; the half opacity lets the chart
        /// stay visible underneath.
        /// </summary>
        protected internal SelectionRectangle dragSelectionBorder = new SelectionRectangle()
                                                                    {
                                                                        BorderBrush = Brushes.Blue,
                                                                        BorderThickness = new Thickness(1),
                                                                        Background = Brushes.LightBlue,
                                                                        CornerRadius = new CornerRadius(1),
                                                                        Opacity = 0.5,
                                                                        Visibility = Visibility.Collapsed
                                                                    };

        private StreamGeometry streamGeometry = new StreamGeometry();

        /// <summary>
        /// True to let the selection span the full width of the visible parent area.
        /// </summary>
        public bool FillWidth { get; set; }

        /// <summary>
        /// True to let the selection span the full height of the visible parent area.
        /// </summary>
        public bool FillHeight { get; set; }

        public event SelectionEventHandler RegionSelected;


        /***********************************<**Mouse related stuff**>*******************************************/

        private static readonly double DragThreshold = 5;

        private bool isDraggingZoomEnabled;
        /// <summary>
        /// Set to True, to perform a zoom with mouse dragging.
        /// </summary>
        public bool IsDraggingZoomEnabled
        {
            set
            {
                isDraggingZoomEnabled = value;
            }
            get
            {
                return isDraggingZoomEnabled;
            }
        }

        private bool isLeftMouseButtonDownOnWindow;
        private bool isDraggingSelectionRect;
        private Point origMouseDownPoint;
        public bool IsDraggingSelectionRect { get { return isDraggingSelectionRect && isDraggingZoomEnabled; } }

        public FrameworkElement GetParent()
        {
            return mParent;
        }
        private FrameworkElement mParent;

        /// <summary>
        /// Returns the visible part of the parent in parent coordinates. Inside a ScrollViewer this
        /// is the viewport at the current scroll offsets, otherwise the parent's full actual size.
        /// </summary>
        private Rect getParentRect(nqWPFSelectionCanvas from)
        {
            FrameworkElement obj = from.GetParent();
            if (obj.Parent is ScrollViewer)
            {
                ScrollViewer scrollViewer = obj.Parent as ScrollViewer;
                if (scrollViewer != null)
                    return new Rect(scrollViewer.HorizontalOffset, scrollViewer.VerticalOffset,
                                    scrollViewer.ViewportWidth, scrollViewer.ViewportHeight);
            }
            return new Rect(0, 0, obj.ActualWidth, obj.ActualHeight);
        }

        /// <summary>
        /// Only a pressed left button starts a possible drag. The rectangle is made visible and the
        /// mouse captured only when drag zoom is enabled, but the press is marked handled either
        /// way.
        /// </summary>
        public void MouseDown(MouseButtonEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
                return;
            isLeftMouseButtonDownOnWindow = true;
            origMouseDownPoint = e.GetPosition(this);

            if (isDraggingZoomEnabled)
            {
                Visibility = Visibility.Visible;
                dragSelectionBorder.Visibility = Visibility.Visible;
                this.CaptureMouse();
            }
            e.Handled = true;
        }

        public void MouseUp(MouseButtonEventArgs e)
        {
            Point pos = e.GetPosition(this);
            // A release outside the visible parent area cancels the selection entirely: no
            // RegionSelected is raised and the rectangle is shrunk to zero size.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                if (!getParentRect(this).Contains(pos))
                {
                    isDraggingSelectionRect = false;
                    isLeftMouseButtonDownOnWindow = false;
                    this.ReleaseMouseCapture();
                    Visibility = Visibility.Collapsed;
                    dragSelectionBorder.Width = dragSelectionBorder.Height = 0;
                    e.Handled = true;
                    return;
                }
            }

            if (e.LeftButton != MouseButtonState.Pressed)
            {
                // Somestimes the event 'MouseLeftButtonUp' is fired when the mouse pointer is over the tabbar. This events results in a null calculates 
                // zoom rectangle. So we check for these events ...
                if (IsDraggingSelectionRect)
                {
                    // The dragging flag is cleared before the rectangle is read, so any further
                    // move events no longer resize it.
                    isDraggingSelectionRect = false;
                    ApplyDragSelectionRect();
                    Visibility = Visibility.Collapsed;
                    dragSelectionBorder.Visibility = Visibility.Hidden;
                    // Position and size are read back from the border itself, so the event reports
                    // exactly what was last drawn, including any full-width or full-height
                    // stretching.
                    double x = Canvas.GetLeft(dragSelectionBorder);
                    double y = Canvas.GetTop(dragSelectionBorder);
                    double width = dragSelectionBorder.Width;
                    double height = dragSelectionBorder.Height;
                    if (RegionSelected != null)
                        RegionSelected(new SelectionEventArgs(x, y, width, height, mParent.ActualWidth, mParent.ActualHeight, Keyboard.IsKeyDown(Key.LeftShift)));
                    e.Handled = true;
                }

                // Runs for a plain click as well as after a drag, releasing the capture taken in
                // MouseDown and resetting the rectangle size.
                if (isLeftMouseButtonDownOnWindow)
                {
                    isLeftMouseButtonDownOnWindow = false;
                    this.ReleaseMouseCapture();
                    dragSelectionBorder.Width = dragSelectionBorder.Height = 0;
                    e.Handled = true;
                }
            }
        }

        public void MouseMove(MouseEventArgs e)
        {
            if (IsDraggingSelectionRect)
            {
                // When in 'dragging rectangles' mode update the dragging rectangle.
                Point pt = e.GetPosition(this);

                // Moving outside the visible parent area collapses the rectangle to zero size but
                // keeps the drag alive; coming back inside resizes it from the original press
                // point again.
                if (!getParentRect(this).Contains(pt))
                {
                    dragSelectionBorder.Width = dragSelectionBorder.Height = 0;
                    e.Handled = true;
                    return;
                }
                UpdateDragSelectionRect(origMouseDownPoint, pt, Keyboard.IsKeyDown(Key.LeftShift));
                e.Handled = true;
            }
            else if (isLeftMouseButtonDownOnWindow)
            {
                Point pt = e.GetPosition(this);
                Vector dragVector = pt - origMouseDownPoint;
                // The drag starts only past DragThreshold, 5 units from the press point; for
                // example a move from (10,10) to (13,14) has length 5 and is still treated as a
                // click.
                double dragDistance = dragVector.Length;
                if (dragDistance > DragThreshold && isDraggingZoomEnabled)
                {
                    // When the mouse has been dragged more then the threshold value
                    // set the dragging-state, so when the mouse button is released
                    // later the current zoom rectangle is taken.
                    isDraggingSelectionRect = true;

                    InitDragSelectionRect(origMouseDownPoint, pt, Keyboard.IsKeyDown(Key.LeftShift));
                }
                e.Handled = true;
            }
        }

        private void InitDragSelectionRect(Point pt1, Point pt2, bool inverseZoom)
        {
            UpdateDragSelectionRect(pt1, pt2, inverseZoom);
            Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Normalizes the two corners so x,y is the top-left and width and height are never
        /// negative. For example pt1 (50,40) and pt2 (20,70) give x 20, y 40, width 30, height 30.
        /// </summary>
        private void UpdateDragSelectionRect(Point pt1, Point pt2, bool inverseZoom)
        {
            double x, y, width, height;
            // Become more flexible and enable dragging from left to right as well as right to left etc...
            if (pt2.X < pt1.X)
            {
                x = pt2.X;
                width = pt1.X - pt2.X;
            }
            else
            {
                x = pt1.X;
                width = pt2.X - pt1.X;
            }

            if (pt2.Y < pt1.Y)
            {
                y = pt2.Y;
                height = pt1.Y - pt2.Y;
            }
            else
            {
                y = pt1.Y;
                height = pt2.Y - pt1.Y;
            }

            if (!inverseZoom)
            {
                dragSelectionBorder.Symbol = SelectionSymbol.plus;
            }
            else
            {
                dragSelectionBorder.Symbol = SelectionSymbol.minus;
            }

            // FillWidth is checked before FillHeight, so when both are set only the full-width
            // band is used.
            if (!FillWidth && !FillHeight)
            {
                SetLeft(dragSelectionBorder, x);
                SetTop(dragSelectionBorder, y);
                dragSelectionBorder.Width = width;
                dragSelectionBorder.Height = height;
            }
            else if (FillWidth)
            {
                Rect r = getParentRect(this);
                SetLeft(dragSelectionBorder, r.X);
                SetTop(dragSelectionBorder, y);
                // The band spans the visible parent width and is placed at the viewport's
                // horizontal offset.
                dragSelectionBorder.Width = r.Width;
                dragSelectionBorder.Height = height;
            }
            else if (FillHeight)
            {
                Rect r = getParentRect(this);
                SetLeft(dragSelectionBorder, x);
                SetTop(dragSelectionBorder, r.Y);
                dragSelectionBorder.Width = width;
                // One unit is subtracted from the visible parent height for the band's height.
                dragSelectionBorder.Height = r.Height - 1;
            }
        }

        private void ApplyDragSelectionRect()
        {
            Visibility = Visibility.Collapsed;
            double x = Canvas.GetLeft(dragSelectionBorder);
            double y = Canvas.GetTop(dragSelectionBorder);
            double width = dragSelectionBorder.Width;
            double height = dragSelectionBorder.Height;
            Rect r = new Rect(x, y, width, height);
            // Works on a local copy only; the inflated rectangle is not stored or returned.
            r.Inflate(width / 10, height / 10);
        }

        /***********************************</**Mouse related stuff**>*******************************************/
    }

    public enum SelectionSymbol
    {
        none,
        plus,
        minus
    };

    /// <summary>
    /// The rectangle shown on zooming. Draws a rectangle with a transparant blue fill and a plus or minus sign,
    /// dependent on the LeftShift key.
    /// </summary>
    internal sealed class SelectionRectangle : Border
    {
        /// <summary>
        /// define the plus and minus sign for the zoom cursor.
        /// </summary>
        public SelectionSymbol Symbol { get; set; }

        /// <summary>
        /// Half the length of each sign stroke; the surrounding circle's radius is this value plus
        /// 2.
        /// </summary>
        private double halfSymbolSize = 5;

        private Pen symbolPen;

        public SelectionRectangle()
        {
            Color rgb = new Color();
            rgb.A = 128;
            rgb.R = 0xFF;
            rgb.G = 0x0;
            rgb.B = 0x0;

            symbolPen = new Pen(new SolidColorBrush(rgb), 1.5);
            // Freezing the pen makes it immutable, so it can be reused on every render without
            // change tracking.
            symbolPen.Freeze();
        }

        /// <summary>
        /// The sign is drawn at the rectangle's centre using Width and Height, so it follows the
        /// border's explicitly set size.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            /************************************************************/
            if (Symbol == SelectionSymbol.minus || Symbol == SelectionSymbol.plus)
            {
                dc.DrawLine(symbolPen,
                    new Point(Width / 2.0 - halfSymbolSize, Height / 2.0),
                    new Point(Width / 2.0 + halfSymbolSize, Height / 2.0));
            }

            if (Symbol == SelectionSymbol.plus)
            {
                dc.DrawLine(symbolPen,
                    new Point(Width / 2.0, Height / 2.0 - halfSymbolSize),
                    new Point(Width / 2.0, Height / 2.0 + halfSymbolSize));
            }

            if (Symbol == SelectionSymbol.minus || Symbol == SelectionSymbol.plus)
            {
                dc.DrawEllipse(null, symbolPen, new Point(Width / 2.0, Height / 2.0), halfSymbolSize + 2, halfSymbolSize + 2);
            }
        }
    }
}
