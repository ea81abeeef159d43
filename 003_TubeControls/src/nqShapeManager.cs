/*
 * Keeps a list of shape panels as child controls of one container and lets one new shape be drawn
 * at a time. CreateNewShape adds an empty panel, listens for its close and hooks it to its
 * parent's events. When that panel closes it becomes the only selected one, ShapeClosedEvent
 * fires, and with auto-create on another shape of the same type starts. While no new shape is
 * pending, a mouse-down on the container selects the topmost panel under the pointer, or clears
 * the selection. ToShapeList and FromShapeList copy type, location, size and polygon points
 * between panels and shapes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// Creates, selects and deletes the nqShapePanels drawn on ContainerControl, and converts them
    /// to and from nqShapes. A click on a shape selects it alone.
    /// </summary>
    public class nqShapeManager : Component
    {
        /// <summary>
        /// The container that hosts every panel; its MouseDown drives selection.
        /// </summary>
        private Control containerControl;
        private readonly List<nqShapePanel> panels = new List<nqShapePanel>();
        /// <summary>
        /// The shape being drawn, or null when none is pending; while it is set, container clicks
        /// do not change the selection.
        /// </summary>
        private nqShapePanel newPanel;
        /// <summary>
        /// Whether closing the new shape immediately starts another one of the same type.
        /// </summary>
        private bool autoCreateNewShapes;

        /// <summary>
        /// Raised when the user closes a new shape.
        /// </summary>
        public event EventHandler ShapeClosedEvent;

        public Color PanelForeColor { get; set; }

        public Control ContainerControl
        {
            get { return containerControl; }
            set
            {
                // Unhooks the old container first, so a replaced container no longer changes the
                // selection.
                if (containerControl != null)
                    containerControl.MouseDown -= container_MouseDown;
                containerControl = value;
                if (containerControl != null)
                    containerControl.MouseDown += container_MouseDown;
            }
        }

        public void CreateNewShape(nqShapeType shapeType, bool autoCreateNewShapes)
        {
            this.autoCreateNewShapes = autoCreateNewShapes;
            newPanel = AddPanel(shapeType);
            newPanel.ShapePanelClosedEvent += newPanel_ShapePanelClosed;
            // The close handler is attached before the panel is hooked to its parent's events.
            newPanel.AttachToParentEvents();
        }

        /// <summary>
        /// Closes the shape being drawn; one that was never drawn is dropped.
        /// </summary>
        public void CloseNewShape()
        {
            // newPanel is cleared before CloseShape, so if CloseShape raises the close event, the
            // handler sees sender != newPanel and does not auto-create another shape.
            nqShapePanel panel = newPanel;
            newPanel = null;
            if (panel == null)
                return;
            panel.CloseShape();
            // A panel still lacking width or height, such as Size.Empty from AddPanel or a flat
            // 30x0, is removed.
            if (panel.Width == 0 || panel.Height == 0)
                RemovePanel(panel);
        }

        public void DeleteSelectedShapePanels()
        {
            // ToList takes a snapshot because RemovePanel changes panels during the loop.
            foreach (nqShapePanel panel in panels.Where(p => p.Selected).ToList())
                RemovePanel(panel);
        }

        public void DeleteAllShapePanels()
        {
            foreach (nqShapePanel panel in panels.ToList())
                RemovePanel(panel);
        }

        public List<nqShape> ToShapeList()
        {
            // Polygon panels give an nqShapePolygon with its own copy of the points, so later
            // edits to a panel leave the returned shapes unchanged.
            return panels.Select(p => p.ShapeType == nqShapeType.Polygon
                ? new nqShapePolygon { ShapeType = p.ShapeType, Location = p.Location, Size = p.Size, PolygonPoints = new List<Point>(p.PolygonPoints) }
                : new nqShape { ShapeType = p.ShapeType, Location = p.Location, Size = p.Size }).ToList();
        }

        /// <summary>
        /// Replaces all panels by closed, unselected ones made from the shapes; null gives none.
        /// </summary>
        public void FromShapeList(List<nqShape> shapes)
        {
            // Existing panels are removed and disposed before the new ones are built.
            DeleteAllShapePanels();
            if (shapes == null)
                return;
            foreach (nqShape shape in shapes)
            {
                nqShapePanel panel = AddPanel(shape.ShapeType);
                panel.Location = shape.Location;
                panel.Size = shape.Size;
                if (shape is nqShapePolygon)
                    panel.PolygonPoints.AddRange(((nqShapePolygon)shape).PolygonPoints);
                // The region is made after location, size and points are set.
                panel.MakeRegion();
            }
        }

        /// <summary>
        /// ContainerControl must be set first, or containerControl.Controls throws a
        /// NullReferenceException.
        /// </summary>
        private nqShapePanel AddPanel(nqShapeType shapeType)
        {
            // The panel draws rectangles, circles and polygons; ellipses are drawn as circles.
            if (shapeType == nqShapeType.Ellipse) shapeType = nqShapeType.Circle;
            // Example: PolygonDraw becomes Polygon, so ToShapeList later saves the panel as an
            // nqShapePolygon.
            if (shapeType == nqShapeType.PolygonDraw) shapeType = nqShapeType.Polygon;
            // Starts at Size.Empty; CloseNewShape relies on this to drop a shape that was never
            // given a size.
            var panel = new nqShapePanel(shapeType) { ForeColor = PanelForeColor, Size = Size.Empty };
            containerControl.Controls.Add(panel);
            panels.Add(panel);
            return panel;
        }

        private void RemovePanel(nqShapePanel panel)
        {
            panels.Remove(panel);
            containerControl.Controls.Remove(panel);
            panel.Dispose();
        }

        private void newPanel_ShapePanelClosed(object sender, EventArgs e)
        {
            // Reference comparison makes the closed panel the only selected one.
            foreach (nqShapePanel panel in panels)
                panel.Selected = panel == sender;
            ShapeClosedEvent?.Invoke(this, EventArgs.Empty);
            // Only the tracked new shape leads to auto-create; any other closing panel just
            // becomes selected.
            if (sender == newPanel)
            {
                nqShapeType shapeType = newPanel.ShapeType;
                newPanel = null;
                if (autoCreateNewShapes)
                    CreateNewShape(shapeType, true);
            }
        }

        /// <summary>
        /// Clicks are ignored while a new shape is pending.
        /// </summary>
        private void container_MouseDown(object sender, MouseEventArgs e)
        {
            if (newPanel != null)
                return;
            // LastOrDefault picks the most recently added of overlapping panels. The region test
            // uses panel coordinates: a click at (120,80) on a panel at (100,50) tests (20,30). A
            // panel without a region counts over its whole bounds.
            nqShapePanel hit = panels.LastOrDefault(p => p.Bounds.Contains(e.Location) && (p.Region == null || p.Region.IsVisible(e.X - p.Left, e.Y - p.Top)));
            foreach (nqShapePanel panel in panels)
                panel.Selected = panel == hit;
        }
    }
}
