using System.Collections.Generic;
using System.Drawing;

namespace TubeBase
{
    public enum nqShapeType { Rectangle, Circle, Polygon, Ellipse = Circle, PolygonDraw = Polygon }

    /// <summary>
    /// An exclusion region in reference-image coordinates.
    /// </summary>
    public class nqShape
    {
        public nqShapeType ShapeType { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
    }

    public class nqShapePolygon : nqShape
    {
        public List<Point> PolygonPoints { get; set; } = new List<Point>();
    }

    /// <summary>
    /// A mask bitmap placed at X, Y, drawn in Color.
    /// </summary>
    public class nqMask
    {
        public int X { get; }
        public int Y { get; }
        public Bitmap Bitmap { get; }
        public Color Color { get; }

        public nqMask(int x, int y, Bitmap bitmap, Color color)
        {
            X = x;
            Y = y;
            Bitmap = bitmap;
            Color = color;
        }
    }
}
