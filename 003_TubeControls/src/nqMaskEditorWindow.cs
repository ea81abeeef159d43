/*
 * Lets the user edit exclusion regions drawn as shapes over the reference image and saves them
 * back to the settings. On load the reference bitmap from `GD.Memory` is shown in a picture box
 * inside a clipping panel, and `nqShapeManager1` is filled from `GD.Settings.ExclusionRegions`.
 * Zooming resizes the picture box and rescales every shape by the same factor; a snapshot of the
 * zoom-1 shapes is kept while the fit-to-panel view is shown. The add, move-all and zoom buttons
 * flip the `creatingNewShape` and `moveAllShapesMode` flags, and `ConfigureComponents` turns these
 * into enabled buttons. Closing first returns the shapes to zoom-1 coordinates, then stores them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    public partial class nqMaskEditorWindow : Form
    {
        /// <summary>
        /// Largest size the clipping panel gets while zooming; the fit-to-panel factor is taken
        /// from these two bounds.
        /// </summary>
        const int panel_PictureBoxReferenceImage_maxWidth = 1024;
        const int panel_PictureBoxReferenceImage_maxHeight = 678;

        /// <summary>
        /// 1 means one image pixel per screen pixel. Above 1 it only takes the values 2, 4, 8 and
        /// 16, from doubling. Below 1 it holds the single fit-to-panel factor.
        /// </summary>
        double absoluteZoomFactor = 1;
        /// <summary>
        /// Once `absoluteZoomFactor` reaches this value, `ConfigureComponents` disables zoom-in.
        /// </summary>
        const double maxZoomFactor = 16;
        /// <summary>
        /// Passed to every `CreateNewShape` call.
        /// </summary>
        const bool autoCreateNewShapes = false;

        /// <summary>
        /// True from the first click on an add button until that shape is closed, by a second click
        /// or by `ShapeClosedEventHandler`.
        /// </summary>
        bool creatingNewShape;
        nqShapeType newShapeType;
        bool moveAllShapesMode;

        /// <summary>
        /// Snapshot taken when entering the fit-to-panel view and restored when leaving it. Scaling
        /// down and back up would truncate coordinates: 101 × 0.5 gives 50, and 50 × 2 gives 100.
        /// </summary>
        List<nqShape> shapesAtZoomOne;

        /// <summary>
        /// Last pointer position, in screen coordinates, while a button is held over the picture
        /// box.
        /// </summary>
        bool mouseDown;
        int mouseDownPositionX, mouseDownPositionY;

        public nqMaskEditorWindow()
        {
            InitializeComponent();
        }

        //-----------------------------------------------------------------------------------------
        // Form opening event handler
        //-----------------------------------------------------------------------------------------
        private void nqMaskEditorWindow_Load(object sender, EventArgs e)
        {
            // Copy the image to pictureBox_ReferenceImage:
            Image imgRef = GD.Memory.mReference.ToBitmap();
            // Sizing the picture box to the bitmap means zoom 1 shows the image pixel for pixel.
            pictureBox_ReferenceImage.Size = imgRef.Size;
            pictureBox_ReferenceImage.Image = imgRef;
            // The rotation is applied in place to the bitmap just assigned. A 180° turn keeps the
            // size set above.
            if (GD.Settings.bRotateLiveImage) pictureBox_ReferenceImage.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);

            // Resize panel_PictureBoxReferenceImage if necessary:
            panel_PictureBoxReferenceImage.Width = Math.Min(panel_PictureBoxReferenceImage.Width, imgRef.Width);
            // The panel only shrinks here, to an image smaller than its designer size; it never
            // grows.
            panel_PictureBoxReferenceImage.Height = Math.Min(panel_PictureBoxReferenceImage.Height, imgRef.Height);

            // Create nqShapes according to the current mask:
            nqShapeManager1.FromShapeList(GD.Settings.ExclusionRegions);
            // Subscribed after the shapes are loaded, so only shapes closed later by the user
            // raise the handler.
            nqShapeManager1.ShapeClosedEvent += this.ShapeClosedEventHandler;
        } // nqMaskEditorWindow_Load()

        //-----------------------------------------------------------------------------------------
        // Settings of the control buttons
        //-----------------------------------------------------------------------------------------
        private void ConfigureComponents()
        {
            // While a shape is being created, only the add button of that shape type stays
            // enabled, so that its second click can close the shape. Editing is off in the
            // fit-to-panel view.
            button_AddRectangle.Enabled = (!creatingNewShape || newShapeType == nqShapeType.Rectangle) && (!moveAllShapesMode) && (absoluteZoomFactor >= 1);
            button_AddEllipse.Enabled = (!creatingNewShape || newShapeType == nqShapeType.Ellipse) && (!moveAllShapesMode) && (absoluteZoomFactor >= 1);
            button_AddPolygon.Enabled = (!creatingNewShape || newShapeType == nqShapeType.PolygonDraw) && (!moveAllShapesMode) && (absoluteZoomFactor >= 1);

            // Delete and move-all need a zoom of at least 1, because the shapes shown below 1 are
            // scaled copies that are discarded when leaving that view.
            button_DeleteShape.Enabled = (!creatingNewShape) && (!moveAllShapesMode) && (absoluteZoomFactor >= 1);
            button_MoveAllShapes.Enabled = (!creatingNewShape) && (absoluteZoomFactor >= 1);
            // Shown only in the fit-to-panel view, where all editing buttons are disabled.
            label_ZoomInToEdit.Visible = (absoluteZoomFactor < 1);

            // Zoom-in stays enabled below 1, since that is the only way back to zoom 1.
            button_ZoomIn.Enabled = (!creatingNewShape) && (!moveAllShapesMode) && (absoluteZoomFactor < maxZoomFactor);
            // Zoom-out is refused below 1, so there is a single fit-to-panel level. At 1 it leads
            // to that level.
            button_ZoomOut.Enabled = (!creatingNewShape) && (!moveAllShapesMode) && (absoluteZoomFactor >= 1);

            // Closing is blocked mid-creation or in move-all mode, so the geometry saved is
            // settled.
            button_Close.Enabled = (!creatingNewShape) && (!moveAllShapesMode);
        } // ConfigureComponents()

        //-----------------------------------------------------------------------------------------
        // Zoom in / zoom out PictureBox_ReferenceImage, change its position as appropriate
        //-----------------------------------------------------------------------------------------
        private void Zoom(bool zoomIn)
        {
            // Only zoom-in is enabled below 1, so this branch returns to zoom 1. It resets the
            // panel, the picture box and the shapes to their zoom-1 state.
            if (absoluteZoomFactor < 1)
            {
                absoluteZoomFactor = 1;

                // Reduces the size of panel_PictureBoxReferenceImage to its original size:
                panel_PictureBoxReferenceImage.Width = Math.Min(panel_PictureBoxReferenceImage_maxWidth, pictureBox_ReferenceImage.Image.Width);
                panel_PictureBoxReferenceImage.Height = Math.Min(panel_PictureBoxReferenceImage_maxHeight, pictureBox_ReferenceImage.Image.Height);

                pictureBox_ReferenceImage.Width = pictureBox_ReferenceImage.Image.Width;
                pictureBox_ReferenceImage.Height = pictureBox_ReferenceImage.Image.Height;
                pictureBox_ReferenceImage.Left = 0; pictureBox_ReferenceImage.Top = 0;

                // Restores the exact zoom-1 shapes instead of rescaling the truncated fit-view
                // copies.
                nqShapeManager1.FromShapeList(shapesAtZoomOne);
            }
            else if (absoluteZoomFactor == 1 && !zoomIn)
            {
                // Fit factor, capped at 1. Example: a 2048×1356 image gives min(1024/2048,
                // 678/1356) = 0.5. An image that already fits gives 1, so nothing shrinks.
                absoluteZoomFactor = Math.Min(1.0, Math.Min(panel_PictureBoxReferenceImage_maxWidth * 1.0 / pictureBox_ReferenceImage.Image.Width, panel_PictureBoxReferenceImage_maxHeight * 1.0 / pictureBox_ReferenceImage.Image.Height));

                pictureBox_ReferenceImage.Width = (int)(pictureBox_ReferenceImage.Image.Width * absoluteZoomFactor);
                pictureBox_ReferenceImage.Height = (int)(pictureBox_ReferenceImage.Image.Height * absoluteZoomFactor);
                panel_PictureBoxReferenceImage.Width = pictureBox_ReferenceImage.Width;
                panel_PictureBoxReferenceImage.Height = pictureBox_ReferenceImage.Height;
                pictureBox_ReferenceImage.Left = 0; pictureBox_ReferenceImage.Top = 0;

                // The snapshot must be taken before `ZoomShapes` replaces the shapes with scaled
                // copies.
                shapesAtZoomOne = nqShapeManager1.ToShapeList();
                ZoomShapes(absoluteZoomFactor);
            }
            else
            {
                // Position of the point at the center of panel_PictureBoxReferenceImage relative to the top-left corner of pictureBox_ReferenceImage:
                double p_x = -pictureBox_ReferenceImage.Left + panel_PictureBoxReferenceImage.Width / 2;
                double p_y = -pictureBox_ReferenceImage.Top + panel_PictureBoxReferenceImage.Height / 2;

                double relativeZoomFactor = zoomIn ? 2.0 : 0.5;
                absoluteZoomFactor *= relativeZoomFactor;
                // The same image point, in the coordinates of the resized picture box.
                p_x *= relativeZoomFactor;
                p_y *= relativeZoomFactor;

                // Size of pictureBox_ReferenceImage after it has been zoomed in or out:
                int newPicWidth = (int)(pictureBox_ReferenceImage.Image.Width * absoluteZoomFactor);
                int newPicHeight = (int)(pictureBox_ReferenceImage.Image.Height * absoluteZoomFactor);

                // Set the size of panel_PictureBoxReferenceImage:
                panel_PictureBoxReferenceImage.Width = Math.Min(panel_PictureBoxReferenceImage_maxWidth, newPicWidth);
                panel_PictureBoxReferenceImage.Height = Math.Min(panel_PictureBoxReferenceImage_maxHeight, newPicHeight);

                // Set the size of pictureBox_ReferenceImage:
                pictureBox_ReferenceImage.Width = newPicWidth;
                pictureBox_ReferenceImage.Height = newPicHeight;

                // Set the location of pictureBox_ReferenceImage so that its center point is in the center of panel_PictureBoxReferenceImage:
                pictureBox_ReferenceImage.Left = AuxiliaryFunctions.Math.LimitValue((int)-(p_x - panel_PictureBoxReferenceImage.Width / 2.0), (panel_PictureBoxReferenceImage.Width - newPicWidth), 0);
                pictureBox_ReferenceImage.Top = AuxiliaryFunctions.Math.LimitValue((int)-(p_y - panel_PictureBoxReferenceImage.Height / 2.0), (panel_PictureBoxReferenceImage.Height - newPicHeight), 0);

                // Adjust the positions / shapes of the nqShapePanels:
                ZoomShapes(relativeZoomFactor);
            }

            // Buttons depend on the new zoom factor, so they are refreshed after every zoom step.
            ConfigureComponents();
        } // Zoom()

        //-----------------------------------------------------------------------------------------
        // Applying zoom in or out on all existing nqShapes
        //-----------------------------------------------------------------------------------------
        private void ZoomShapes(double relativeZoomFactor)
        {
            // Scales positions, sizes and polygon points by the factor, truncating to int. The
            // manager is then rebuilt from the edited list.
            List<nqShape> shapes = nqShapeManager1.ToShapeList();

            foreach (nqShape sh in shapes)
            {
                sh.Location = new Point((int)(sh.Location.X * relativeZoomFactor), (int)(sh.Location.Y * relativeZoomFactor));
                sh.Size = new Size((int)(sh.Size.Width * relativeZoomFactor), (int)(sh.Size.Height * relativeZoomFactor));

                // Polygon vertices are stored apart from Location and Size, so each vertex is
                // scaled as well.
                if (sh.ShapeType == nqShapeType.PolygonDraw)
                {
                    nqShapePolygon shp = sh as nqShapePolygon;
                    for (int i = 0; i < shp.PolygonPoints.Count; i++) shp.PolygonPoints[i] = new Point((int)(shp.PolygonPoints[i].X * relativeZoomFactor), (int)(shp.PolygonPoints[i].Y * relativeZoomFactor));
                }
            }

            nqShapeManager1.FromShapeList(shapes);
        } // ZoomShapes()

        //-----------------------------------------------------------------------------------------
        // Called by nqShapeManager1 when the user closes a new nqShape
        //-----------------------------------------------------------------------------------------
        private void ShapeClosedEventHandler(object sender, EventArgs e)
        {
            // Only rectangles and ellipses leave creation mode on this event. A polygon stays in
            // creation until its add button is clicked again.
            if (newShapeType == nqShapeType.Rectangle || newShapeType == nqShapeType.Ellipse)
            {
                creatingNewShape = false;

                ConfigureComponents();
            }
        } // ShapeClosedEventHandler()

        //-----------------------------------------------------------------------------------------
        // Called when 'button_AddRectangle' is clicked
        //-----------------------------------------------------------------------------------------
        private void button_AddRectangle_Click(object sender, EventArgs e)
        {
            // The button works as a toggle. The first click starts a rectangle; the next click,
            // the only add click still enabled, closes it.
            if (!creatingNewShape)
            {
                newShapeType = nqShapeType.Rectangle;

                creatingNewShape = true;
                nqShapeManager1.CreateNewShape(nqShapeType.Rectangle, autoCreateNewShapes);
            }
            else
            {
                // This also closes the shape:
                nqShapeManager1.CloseNewShape();

                creatingNewShape = false;
            }

            ConfigureComponents();
        } // button_AddRectangle_Click()

        //-----------------------------------------------------------------------------------------
        // Called when 'button_AddEllipse' is clicked
        //-----------------------------------------------------------------------------------------
        private void button_AddEllipse_Click(object sender, EventArgs e)
        {
            // Same toggle as the rectangle button, for ellipses.
            if (!creatingNewShape)
            {
                newShapeType = nqShapeType.Ellipse;

                creatingNewShape = true;
                nqShapeManager1.CreateNewShape(nqShapeType.Ellipse, autoCreateNewShapes);
            }
            else
            {
                // This also closes the shape:
                nqShapeManager1.CloseNewShape();

                creatingNewShape = false;
            }

            ConfigureComponents();
        } // button_AddEllipse_Click()

        //-----------------------------------------------------------------------------------------
        // Called when 'button_AddPolygon' is clicked
        //-----------------------------------------------------------------------------------------
        private void button_AddPolygon_Click(object sender, EventArgs e)
        {
            // Same toggle, for polygons. A polygon can only be ended through this second click.
            if (!creatingNewShape)
            {
                newShapeType = nqShapeType.PolygonDraw;

                creatingNewShape = true;
                nqShapeManager1.CreateNewShape(nqShapeType.PolygonDraw, autoCreateNewShapes);
            }
            else
            {
                // This also closes the shape:
                nqShapeManager1.CloseNewShape();

                creatingNewShape = false;
            }

            ConfigureComponents();
        } // button_AddPolygon_Click()

        //-----------------------------------------------------------------------------------------
        // Called when 'button_DeleteShape' is clicked
        //-----------------------------------------------------------------------------------------
        private void button_DeleteShape_Click(object sender, EventArgs e)
        {
            // The manager decides which shapes count as selected.
            nqShapeManager1.DeleteSelectedShapePanels();
        } // button_DeleteShape_Click()

        //-----------------------------------------------------------------------------------------
        // Called when 'button_MoveAllShapes' is clicked:
        //-----------------------------------------------------------------------------------------
        private void button_MoveAllShapes_Click(object sender, EventArgs e)
        {
            // Toggles what a drag on the image does: move every shape instead of panning the
            // picture.
            moveAllShapesMode = !moveAllShapesMode;
            ConfigureComponents();
        } // button_MoveAllShapes_Click()

        //-----------------------------------------------------------------------------------------
        // Called when 'button_ZoomIn' is clicked
        //-----------------------------------------------------------------------------------------
        private void button_ZoomIn_Click(object sender, EventArgs e)
        {
            Zoom(true);
        } // button_ZoomIn_Click()

        //-----------------------------------------------------------------------------------------
        // Called when 'button_ZoomOut' is clicked
        //-----------------------------------------------------------------------------------------
        private void button_ZoomOut_Click(object sender, EventArgs e)
        {
            Zoom(false);
        } // button_ZoomOut_Click()

        //-----------------------------------------------------------------------------------------
        // Ok button - closing the mask editor:
        //-----------------------------------------------------------------------------------------
        private void button_Close_Click(object sender, EventArgs e)
        {
            // Brings the shapes back to zoom-1 coordinates before saving. Below 1 the snapshot is
            // restored; at 4, for example, `ZoomShapes(0.25)` is applied. At exactly 1 nothing is
            // changed.
            if (absoluteZoomFactor < 1) nqShapeManager1.FromShapeList(shapesAtZoomOne);
            else if (absoluteZoomFactor > 1) ZoomShapes(1.0 / absoluteZoomFactor);
            GD.Settings.ExclusionRegions = nqShapeManager1.ToShapeList();
            Close();
        } // button_Close_Click()

        //-----------------------------------------------------------------------------------------
        // Moving the image to make cells around the image border accessible
        //-----------------------------------------------------------------------------------------
        private void pictureBox_ReferenceImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used because panning moves the picture box itself. Positions
            // relative to the box would shift with it and distort the deltas.
            mouseDown = true;
            mouseDownPositionX = Control.MousePosition.X;
            mouseDownPositionY = Control.MousePosition.Y;
        } // pictureBox_ReferenceImage_MouseDown()

        private void pictureBox_ReferenceImage_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging is ignored while a shape is being created, so it does not interfere with
            // drawing.
            if (!creatingNewShape && mouseDown)
            {
                int mousePositionX = Control.MousePosition.X;
                int mousePositionY = Control.MousePosition.Y;

                int deltaX = mousePositionX - mouseDownPositionX;
                int deltaY = mousePositionY - mouseDownPositionY;

                if (!moveAllShapesMode)
                {
                    // Pans the image, clamped so it never uncovers empty panel area. Example: a
                    // 2048-wide image in a 1024 panel keeps Left within −1024 to 0.
                    pictureBox_ReferenceImage.Left = AuxiliaryFunctions.Math.LimitValue(pictureBox_ReferenceImage.Left + deltaX, -(pictureBox_ReferenceImage.Width - panel_PictureBoxReferenceImage.Width), 0);
                    pictureBox_ReferenceImage.Top = AuxiliaryFunctions.Math.LimitValue(pictureBox_ReferenceImage.Top + deltaY, -(pictureBox_ReferenceImage.Height - panel_PictureBoxReferenceImage.Height), 0);
                }
                else
                {
                    List<nqShape> shapes = nqShapeManager1.ToShapeList();

                    // Calculate deltaX and deltaY, such that all shapes stay inside the image.
                    int minX = int.MaxValue, minY = int.MaxValue, maxX = 0, maxY = 0;
                    foreach (nqShape sh in shapes)
                    {
                        minX = Math.Min(minX, sh.Location.X);
                        minY = Math.Min(minY, sh.Location.Y);
                        maxX = Math.Max(maxX, sh.Location.X + sh.Size.Width);
                        maxY = Math.Max(maxY, sh.Location.Y + sh.Size.Height);
                    }

                    // Clamps the move so the whole group stays inside the image. Example: minX 10,
                    // maxX 900 and width 1024 allow −10 to 124, so a drag of −30 moves by −10.
                    int actualDeltaX = AuxiliaryFunctions.Math.LimitValue(deltaX, -minX, pictureBox_ReferenceImage.Width - maxX);
                    int actualDeltaY = AuxiliaryFunctions.Math.LimitValue(deltaY, -minY, pictureBox_ReferenceImage.Height - maxY);

                    // Update shape positions:
                    foreach (nqShape sh in shapes)
                    {
                        sh.Location = new Point(sh.Location.X + actualDeltaX, sh.Location.Y + actualDeltaY);

                        if (sh.ShapeType == nqShapeType.PolygonDraw)
                        {
                            nqShapePolygon shp = sh as nqShapePolygon;
                            for (int i = 0; i < shp.PolygonPoints.Count; i++) shp.PolygonPoints[i] = new Point(shp.PolygonPoints[i].X + actualDeltaX, shp.PolygonPoints[i].Y + actualDeltaY);
                        }
                    }

                    // Commit new shapes and redraw:
                    nqShapeManager1.FromShapeList(shapes);
                    // The manager is rebuilt from the moved list, and the image is redrawn to show
                    // the new positions.
                    pictureBox_ReferenceImage.Refresh();
                }

                // Storing the current position makes each move event apply only the motion since
                // the previous event.
                mouseDownPositionX = mousePositionX;
                mouseDownPositionY = mousePositionY;
            }
        } // pictureBox_ReferenceImage_MouseMove()

        private void pictureBox_ReferenceImage_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends panning or moving until the next button press.
            mouseDown = false;
        } // pictureBox_ReferenceImage_MouseUp()

    } // nqMaskEditorWindow class
} // Namespace
