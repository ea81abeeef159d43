/*
 * Implements an interactive shape editor: a transparent user control that the user draws on its
 * parent as a rectangle, circle or polygon, and that can then be turned into a mask bitmap. The
 * panel starts disabled; once it has been added to a parent, AttachToParentEvents routes the
 * parent's mouse events to it. Mouse down anchors the shape or adds a polygon vertex, mouse move
 * stretches it while the button is held, and mouse up closes rectangles and circles at once. A
 * polygon stays open until CloseShape is called from outside. CloseShape unhooks the mouse
 * handlers, clips the control to the shape through MakeRegion, selects it and raises
 * ShapePanelClosedEvent.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// ShapePanel is the basis for creating shapes that can be drawn on base image in shape layer.
    /// For example, Rectangle, Circle, Polygon etc.
    /// nqTubePreview control should be the parent for ShapePanel.
    /// </summary>
    public class nqShapePanel : UserControl
    {
        /// <summary>
        /// Closed shape will have location and size.
        /// </summary>
        public EventHandler ShapePanelClosedEvent;

        /// <summary>
        /// Corner the rectangle or circle was anchored at on mouse down, in parent coordinates.
        /// Every later mouse move measures its size from here.
        /// </summary>
        public Point StartPoint;

        public nqShapePanel(nqShapeType shapeType)
        {
            //да пуснати рисуване на буфер, която гаси флашването
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Double buffering combined with user painting and a transparent back colour keeps the
            // panel from flickering while it is resized on every mouse move.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            ShapeType = shapeType;
            // Disabled, so the panel does not take mouse input itself. Drawing is driven by the
            // parent's mouse events instead.
            Enabled = false;
        }

        /// <summary>
        /// Parent must already be set, or this throws. Calling it twice subscribes each handler
        /// twice, and CloseShape then removes only one copy of each.
        /// </summary>
        public void AttachToParentEvents()
        {
            Parent.MouseDown += parent_MouseDown;
            Parent.MouseMove += parent_MouseMove;
            Parent.MouseUp += parent_MouseUp;
        }

        /// <summary>
        /// Clips the control to the exact outline so that only the shape's pixels are painted and
        /// hit-tested, not the whole bounding box.
        /// </summary>
        public void MakeRegion()
        {
            GraphicsPath gp = new GraphicsPath();
            switch(ShapeType)
            {
                case nqShapeType.Rectangle:
                    gp.AddRectangle(DisplayRectangle);
                    break;
                case nqShapeType.Circle:
                    gp.AddEllipse(DisplayRectangle);
                    break;
                case nqShapeType.Polygon:
                    // With fewer than three vertices the path stays empty.
                    if (PolygonPoints.Count >= 3)
                    {
                        Point[] points = new Point[PolygonPoints.Count];
                        for (int i = 0; i < PolygonPoints.Count; i++)
                        {
                            // Vertices are kept in parent coordinates, so they are shifted into
                            // panel coordinates. For example, vertex (120,80) with Location
                            // (100,50) becomes (20,30).
                            points[i].X = PolygonPoints[i].X - Location.X + DisplayRectangle.X;
                            points[i].Y = PolygonPoints[i].Y - Location.Y + DisplayRectangle.Y;
                        }
                        gp.AddPolygon(points);
                    }
                    break;
            }
            Region = new System.Drawing.Region(gp);
        }

        public nqMask GetMask()
        {
            // The bitmap is as big as the panel and uses a 32-bit ARGB format, so pixels outside
            // the shape stay fully transparent.
            Bitmap bmp = new Bitmap(Size.Width, Size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            using (var gr = Graphics.FromImage(bmp))
            {
                // The shape is filled in opaque blue at the bitmap's origin, while the real
                // position and colour travel separately in the mask.
                DrawShape(gr, Brushes.Blue, new Rectangle(new Point(), Bounds.Size));
            }

            return new nqMask(Location.X, Location.Y, bmp, ForeColor);
        }

        /// <summary>
        /// Closes shape editing.
        /// </summary>
        public void CloseShape()
        {
            Parent.MouseDown -= parent_MouseDown;
            Parent.MouseMove -= parent_MouseMove;
            Parent.MouseUp -= parent_MouseUp;
            // The region must be built after the final point is known, which is why it happens
            // here and not during dragging.
            MakeRegion();
            Selected = true;
            if (ShapePanelClosedEvent != null)
                ShapePanelClosedEvent(this, null);
        }

        /// <summary>
        /// Gets the kind of shape drawn by this panel.
        /// </summary>
        public nqShapeType ShapeType { get; private set; }

        private bool selected = false;
        /// <summary>
        /// Gets or sets the bool value indicating whether shape is selected or not.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                Invalidate();
            }
        }

        private Brush ForeBrush
        {
            // Half-transparent fill, so the base image stays visible under the shape.
            get { return new SolidBrush(Color.FromArgb(128, ForeColor)); }
        }

        private Pen ForePen
        {
            // Outline in the inverse of the fill colour, 4 pixels wide. For example, ForeColor
            // (200,100,0) gives a pen colour of (55,155,255).
            get { return new Pen(Color.FromArgb(255 - ForeColor.R, 255 - ForeColor.G, 255 - ForeColor.B), 4); }
        }

        /// <summary>
        /// Overrides On Paint Method.
        /// </summary>
        /// <param name="e">PaintEventArgs e</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawShape(e.Graphics, ForeBrush, DisplayRectangle);
            // The outline is shown while the shape is being dragged as well as once it is
            // selected.
            if (Selected || ResizeWithMouse)
                DrawOutline(e.Graphics, ForePen, DisplayRectangle);
            // A selected shape is raised above sibling shapes each time it paints.
            if (Selected)
                this.BringToFront();
        }

        /// <summary>
        /// Polygon vertices in the parent's coordinate space, in the order they were clicked.
        /// </summary>
        public List<Point> PolygonPoints = new List<Point>();

        #region [  Privates  ]

        /// <summary>
        /// Shared by OnPaint and GetMask. Rect gives the origin to draw at, so the same code paints
        /// on screen and into the mask bitmap.
        /// </summary>
        private void DrawShape(Graphics gr, Brush brush, Rectangle rect)
        {
            switch (ShapeType)
            {
                case nqShapeType.Rectangle:
                    gr.FillRectangle(brush, rect);
                    break;
                case nqShapeType.Circle:
                    gr.FillEllipse(brush, rect);
                    break;
                case nqShapeType.Polygon:
                    if (PolygonPoints.Count >= 2)
                    {
                        PointF[] points = new PointF[PolygonPoints.Count];
                        for (int i = 0; i < PolygonPoints.Count; i++)
                        {
                            points[i].X = PolygonPoints[i].X - Location.X + rect.X;
                            points[i].Y = PolygonPoints[i].Y - Location.Y + rect.Y;
                        }
                        // Two vertices cannot be filled, so a line is drawn instead. This needs
                        // brush to be a SolidBrush, which both callers pass.
                        if (PolygonPoints.Count == 2)
                        {
                            var br = (brush as SolidBrush);
                            using (Pen pen = new Pen(br.Color))
                            {
                                gr.DrawLine(pen, points[0], points[1]);
                            }
                        }
                        else
                        {
                            gr.FillPolygon(brush, points);
                        }
                    }
                    break;
            }
        }

        private void DrawOutline(Graphics gr, Pen pen, Rectangle rect)
        {
            switch (ShapeType)
            {
                case nqShapeType.Rectangle:
                    // Shrinks the outline by one pixel on each side so that it is drawn inside the
                    // panel's bounds.
                    rect.Inflate(-1, -1);
                    gr.DrawRectangle(pen, rect);
                    break;
                case nqShapeType.Circle:
                    rect.Inflate(-1, -1);
                    gr.DrawEllipse(pen, rect);
                    break;
                case nqShapeType.Polygon:
                    if (PolygonPoints.Count >= 2)
                    {
                        PointF[] points = new PointF[PolygonPoints.Count];
                        for (int i = 0; i < PolygonPoints.Count; i++)
                        {
                            points[i].X = PolygonPoints[i].X - Location.X + rect.X;
                            points[i].Y = PolygonPoints[i].Y - Location.Y + rect.Y;
                        }
                        if (PolygonPoints.Count == 2)
                            gr.DrawLine(pen,
                                x1: points[0].X, y1: points[0].Y,
                                x2: points[1].X, y2: points[1].Y);
                        else
                            gr.DrawPolygon(pen, points);
                    }

                    break;
            }
        }

        /// <summary>
        /// Moves and sizes the panel to enclose every vertex; the list must not be empty, since Min
        /// and Max throw on an empty sequence. The +1 keeps the far edge inside: vertices with X
        /// from 10 to 30 give Left 10 and a width of 21.
        /// </summary>
        private void SetPolygonBoundingBox()
        {
            int minx = PolygonPoints.Min(p => p.X);
            int miny = PolygonPoints.Min(p => p.Y);
            int maxx = PolygonPoints.Max(p => p.X);
            int maxy = PolygonPoints.Max(p => p.Y);
            Left = minx;
            Top = miny;
            Size = new Size(maxx - minx + 1, maxy - miny + 1);

            Invalidate();
        }

        private bool ResizeWithMouse = false;

        private void parent_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the first polygon click moves the panel. After that, SetPolygonBoundingBox
            // positions it from the vertices.
            if (ShapeType == nqShapeType.Rectangle
                || ShapeType == nqShapeType.Circle
                || (ShapeType == nqShapeType.Polygon && PolygonPoints.Count == 0))
            {
                Location = e.Location;
                StartPoint = Location;
            }

            if (ShapeType == nqShapeType.Polygon)
            {
                // Each click adds a vertex, and the following mouse moves drag that newest vertex
                // until the button is released.
                PolygonPoints.Add(e.Location);
                SetPolygonBoundingBox();
            }
            // Set on every press and cleared on release, so mouse moves only reshape the panel
            // while a button is held.
            ResizeWithMouse = true;
        }

        private void parent_MouseMove(object sender, MouseEventArgs e)
        {
            if (ResizeWithMouse)
            {
                if (ShapeType == nqShapeType.Rectangle || ShapeType == nqShapeType.Circle)
                {
                    // The top-left corner is the smaller coordinate on each axis, so dragging
                    // works in any direction. For example, a start of (50,40) and a mouse at
                    // (20,70) give Location (20,40) and Size (30,30).
                    Location = new Point(Math.Min(StartPoint.X, e.Location.X),
                        Math.Min(StartPoint.Y, e.Location.Y));
                    Size = new Size(Math.Abs(StartPoint.X - e.Location.X), Math.Abs(StartPoint.Y - e.Location.Y));

                    Invalidate();
                }
                else if (ShapeType == nqShapeType.Polygon && PolygonPoints.Count > 0)
                {
                    PolygonPoints[PolygonPoints.Count - 1] = e.Location;
                    SetPolygonBoundingBox();
                }
            }
        }

        private void parent_MouseUp(object sender, MouseEventArgs e)
        {
            ResizeWithMouse = false;
            // Only rectangles and circles finish on release. A polygon keeps accepting clicks.
            if (ShapeType == nqShapeType.Rectangle || ShapeType == nqShapeType.Circle)
                CloseShape();
        }

        #endregion [  Privates  ]
    }
}
