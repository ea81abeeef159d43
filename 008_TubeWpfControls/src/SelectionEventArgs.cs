using System;

namespace TubeWpfControls
{
    /// <summary>
    /// A released drag of the selection canvas: the rectangle and the size of the visible area, in
    /// pixels, and whether Shift asked for zooming out.
    /// </summary>
    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(double x, double y, double width, double height, double areaWidth, double areaHeight, bool inverseZoom)
        {
            X = x; Y = y; Width = width; Height = height; AreaWidth = areaWidth; AreaHeight = areaHeight; InverseZoom = inverseZoom;
        }

        public double X { get; }
        public double Y { get; }
        public double Width { get; }
        public double Height { get; }
        public double AreaWidth { get; }
        public double AreaHeight { get; }
        public bool InverseZoom { get; }
    }
}
