// Stand-in replacement for the imaging part of AForge.NET (not served by any registry here).
// Own code written from the callers in Lightgun and LightgunMono, with only the members they use:
// blob labelling of an 8bpp mask, the convex-quadrilateral check, and the forward/inverse mapping
// between a screen quadrilateral seen by the camera and the unit square (as percentages).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace AForge
{
    public struct IntPoint // mutable fields: callers do `p.X = ...;` on locals
    {
        public int X;
        public int Y;
        public IntPoint(int x, int y) { X = x; Y = y; }
    }
}

namespace AForge.Imaging
{
    public enum ObjectsOrder { None, Size }
    public class RGB
    {
        public byte Red, Green, Blue;
        public RGB(Color color) { Red = color.R; Green = color.G; Blue = color.B; }
    }
    public class Blob
    {
        internal int ID;
        internal int Area;
        public Rectangle Rectangle { get; internal set; }
    }
    // Connected components (8-neighbourhood) of the nonzero pixels of an 8bpp image.
    public class BlobCounter
    {
        public bool FilterBlobs { get; set; }
        public int MinHeight { get; set; } = 1;
        public int MinWidth { get; set; } = 1;
        // Coupled: a blob is dropped only when both its width and its height are below the minimum.
        public bool CoupledSizeFiltering { get; set; }
        public ObjectsOrder ObjectsOrder { get; set; }
        private int[] labels;
        private int width;
        private Blob[] blobs = new Blob[0];

        public unsafe void ProcessImage(BitmapData imageData)
        {
            width = imageData.Width;
            int height = imageData.Height;
            labels = new int[width * height];
            var found = new List<Blob>();
            var stack = new Stack<int>();
            byte* scan0 = (byte*)imageData.Scan0;
            for (int start = 0; start < labels.Length; start++)
            {
                if (labels[start] != 0 || scan0[(start / width) * imageData.Stride + start % width] == 0) continue;
                var blob = new Blob { ID = found.Count + 1 };
                int minX = width, minY = height, maxX = 0, maxY = 0;
                labels[start] = blob.ID;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int p = stack.Pop(), x = p % width, y = p / width;
                    blob.Area++;
                    minX = System.Math.Min(minX, x); maxX = System.Math.Max(maxX, x);
                    minY = System.Math.Min(minY, y); maxY = System.Math.Max(maxY, y);
                    for (int ny = System.Math.Max(0, y - 1); ny <= System.Math.Min(height - 1, y + 1); ny++)
                        for (int nx = System.Math.Max(0, x - 1); nx <= System.Math.Min(width - 1, x + 1); nx++)
                        {
                            int q = ny * width + nx;
                            if (labels[q] == 0 && scan0[ny * imageData.Stride + nx] != 0)
                            {
                                labels[q] = blob.ID;
                                stack.Push(q);
                            }
                        }
                }
                blob.Rectangle = new Rectangle(minX, minY, maxX - minX + 1, maxY - minY + 1);
                found.Add(blob);
            }
            IEnumerable<Blob> result = found;
            if (FilterBlobs)
            {
                result = result.Where(b => CoupledSizeFiltering
                    ? b.Rectangle.Width >= MinWidth || b.Rectangle.Height >= MinHeight
                    : b.Rectangle.Width >= MinWidth && b.Rectangle.Height >= MinHeight);
            }
            if (ObjectsOrder == ObjectsOrder.Size) result = result.OrderByDescending(b => b.Area);
            blobs = result.ToArray();
        }

        public Blob[] GetObjectsInformation() { return blobs; }

        // The outline of the blob: the leftmost and rightmost pixel of each row and the topmost and
        // bottommost pixel of each column.
        public List<IntPoint> GetBlobsEdgePoints(Blob blob)
        {
            var points = new List<IntPoint>();
            Rectangle r = blob.Rectangle;
            var taken = new bool[r.Width * r.Height];
            Action<int, int> add = (x, y) =>
            {
                if (taken[(y - r.Top) * r.Width + x - r.Left]) return;
                taken[(y - r.Top) * r.Width + x - r.Left] = true;
                points.Add(new IntPoint(x, y));
            };
            for (int y = r.Top; y < r.Bottom; y++)
            {
                int first = -1, last = -1;
                for (int x = r.Left; x < r.Right; x++)
                    if (labels[y * width + x] == blob.ID) { if (first < 0) first = x; last = x; }
                if (first >= 0) { add(first, y); add(last, y); }
            }
            for (int x = r.Left; x < r.Right; x++)
            {
                int first = -1, last = -1;
                for (int y = r.Top; y < r.Bottom; y++)
                    if (labels[y * width + x] == blob.ID) { if (first < 0) first = y; last = y; }
                if (first >= 0) { add(x, first); add(x, last); }
            }
            return points;
        }
    }
}

namespace AForge.Imaging.Filters
{
    public class EuclideanColorFiltering // LightgunMono: constructed and configured, never applied
    {
        public AForge.Imaging.RGB CenterColor { get; set; }
        public short Radius { get; set; }
    }

    // Projective mapping between the unit square and a quadrilateral given as four corners in the order
    // top-left, top-right, bottom-right, bottom-left (of the screen, so a rotated order turns the screen).
    internal class QuadMap
    {
        private readonly double a, b, c, d, e, f, g, h;
        public QuadMap(List<IntPoint> q)
        {
            double x0 = q[0].X, y0 = q[0].Y, x1 = q[1].X, y1 = q[1].Y, x2 = q[2].X, y2 = q[2].Y, x3 = q[3].X, y3 = q[3].Y;
            double sx = x0 - x1 + x2 - x3, sy = y0 - y1 + y2 - y3;
            if (sx != 0 || sy != 0)
            {
                double dx1 = x1 - x2, dx2 = x3 - x2, dy1 = y1 - y2, dy2 = y3 - y2, den = dx1 * dy2 - dx2 * dy1;
                g = (sx * dy2 - dx2 * sy) / den;
                h = (dx1 * sy - sx * dy1) / den;
            }
            a = x1 - x0 + g * x1; b = x3 - x0 + h * x3; c = x0;
            d = y1 - y0 + g * y1; e = y3 - y0 + h * y3; f = y0;
        }
        // Unit square (u, v) to image point.
        public double[] Forward(double u, double v)
        {
            double w = g * u + h * v + 1;
            return new[] { (a * u + b * v + c) / w, (d * u + e * v + f) / w };
        }
        // Image point to unit square, through the inverse (adjugate) of the 3x3 matrix.
        public double[] Backward(double x, double y)
        {
            double u = (e - f * h) * x + (c * h - b) * y + (b * f - c * e);
            double v = (f * g - d) * x + (a - c * g) * y + (c * d - a * f);
            double w = (d * h - e * g) * x + (b * g - a * h) * y + (a * e - b * d);
            return new[] { u / w, v / w };
        }
    }
    // Not the real AForge filter classes: the callers use static point-mapping helpers.
    public static class QuadrilateralTransformation
    {
        // The point (centreX, centreY) of a width x height frame, moved by offsetX/offsetY percent of the
        // frame, is taken as a point of the screen and mapped into the quadrilateral: the result is its
        // position in the corners' (camera) pixels. With no offset that is the centre of the quad.
        public static double[] TransformSinglePoint(List<IntPoint> corners, double offsetX, double offsetY, int centreX, int centreY, int width, int height)
        {
            return new QuadMap(corners).Forward((double)centreX / width + offsetX / 100, (double)centreY / height + offsetY / 100);
        }
    }
    public static class BackwardQuadrilateralTransformation
    {
        // The camera point (x, y) as X/Y percentages of the screen quadrilateral: 0..100 on screen,
        // outside that range off screen. width and height are the camera frame the corners belong to.
        public static double[] TransformSinglePoint(List<IntPoint> corners, double x, double y, int width, int height)
        {
            double[] uv = new QuadMap(corners).Backward(x, y);
            return new[] { uv[0] * 100, uv[1] * 100 };
        }
        public static double[] GetXYBack(List<IntPoint> corners, double x, double y, int width, int height)
        {
            return TransformSinglePoint(corners, x, y, width, height);
        }
    }
}

namespace AForge.Imaging.Textures { internal static class NamespaceMarker { } } // `using` only
namespace AForge.Math { internal static class NamespaceMarker { } } // `using` only

namespace AForge.Math.Geometry
{
    public class SimpleShapeChecker
    {
        // True when the edge points outline a convex quadrilateral; corners are then its four corners
        // (clockwise in image coordinates). The corners are the largest-area quadrilateral on the convex
        // hull; the shape is accepted when the edge points lie close to its sides on average and no corner
        // is so flat that the shape is really a triangle.
        public bool IsConvexPolygon(List<IntPoint> edgePoints, out List<IntPoint> corners)
        {
            corners = new List<IntPoint>();
            List<IntPoint> hull = Hull(edgePoints);
            int n = hull.Count;
            if (n < 4) return false;
            double best = -1;
            int[] q = new int[4];
            for (int i = 0; i < n; i++)
            {
                int j = i + 1, l = i + 3;
                for (int k = i + 2; k < i + n - 1; k++)
                {
                    if (j >= k) j = k - 1;
                    while (j + 1 < k && Area(hull, i, j + 1, k) >= Area(hull, i, j, k)) j++;
                    if (l <= k) l = k + 1;
                    while (l + 1 < i + n && Area(hull, k, l + 1, i) >= Area(hull, k, l, i)) l++;
                    double area = Area(hull, i, j, k) + Area(hull, k, l, i);
                    if (area > best) { best = area; q = new[] { i, j, k, l }; }
                }
            }
            foreach (int idx in q) corners.Add(hull[idx % n]);
            double perimeter = 0, distance = 0;
            for (int s = 0; s < 4; s++)
            {
                perimeter += Distance(corners[s], corners[(s + 1) % 4]);
                if (Area(corners, s + 3, s, s + 1) < best * 0.05) return false;
            }
            foreach (IntPoint p in edgePoints)
            {
                double nearest = double.MaxValue;
                for (int s = 0; s < 4; s++) nearest = System.Math.Min(nearest, ToSegment(p, corners[s], corners[(s + 1) % 4]));
                distance += nearest;
            }
            return distance / edgePoints.Count <= System.Math.Max(1.0, 0.03 * perimeter / 4);
        }

        public PolygonSubType CheckPolygonSubType(List<IntPoint> corners)
        {
            if (corners.Count != 4) return PolygonSubType.Unknown;
            Func<int, double> side = s => Distance(corners[s], corners[(s + 1) % 4]);
            Func<int, bool> parallel = s => System.Math.Abs(Cross(corners[s], corners[(s + 1) % 4], corners[(s + 2) % 4], corners[(s + 3) % 4]))
                                            <= 0.05 * side(s) * side((s + 2) % 4);
            bool p0 = parallel(0), p1 = parallel(1);
            if (!p0 && !p1) return PolygonSubType.Unknown;
            if (!p0 || !p1) return PolygonSubType.Trapezoid;
            bool right = System.Math.Abs(Cross(corners[0], corners[1], corners[1], corners[2])) >= 0.99 * side(0) * side(1);
            bool equal = System.Math.Abs(side(0) - side(1)) <= 0.05 * System.Math.Max(side(0), side(1));
            if (right) return equal ? PolygonSubType.Square : PolygonSubType.Rectangle;
            return equal ? PolygonSubType.Rhombus : PolygonSubType.Parallelogram;
        }

        private static List<IntPoint> Hull(List<IntPoint> points)
        {
            var sorted = points.OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
            if (sorted.Count < 3) return sorted;
            var hull = new List<IntPoint>();
            for (int pass = 0; pass < 2; pass++)
            {
                int start = hull.Count;
                foreach (IntPoint p in sorted)
                {
                    while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], hull[hull.Count - 1], p) <= 0)
                        hull.RemoveAt(hull.Count - 1);
                    hull.Add(p);
                }
                hull.RemoveAt(hull.Count - 1);
                sorted.Reverse();
            }
            return hull;
        }
        // z of (b - a) x (d - c)
        private static double Cross(IntPoint a, IntPoint b, IntPoint c, IntPoint d)
        {
            return (double)(b.X - a.X) * (d.Y - c.Y) - (double)(b.Y - a.Y) * (d.X - c.X);
        }
        private static double Area(List<IntPoint> p, int i, int j, int k)
        {
            int n = p.Count;
            return System.Math.Abs(Cross(p[i % n], p[j % n], p[i % n], p[k % n])) / 2;
        }
        private static double Distance(IntPoint a, IntPoint b)
        {
            return System.Math.Sqrt((double)(a.X - b.X) * (a.X - b.X) + (double)(a.Y - b.Y) * (a.Y - b.Y));
        }
        private static double ToSegment(IntPoint p, IntPoint a, IntPoint b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
            double t = len == 0 ? 0 : System.Math.Max(0, System.Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            double ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
            return System.Math.Sqrt(ex * ex + ey * ey);
        }
    }
    public enum PolygonSubType { Unknown, Trapezoid, Parallelogram, Rectangle, Rhombus, Square }
}
