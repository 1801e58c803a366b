using System;
using System.Collections.Generic;

namespace AForge
{
    public struct IntPoint // mutable fields: callers do `p.X = ...;` on locals
    {
        public int X;
        public int Y;
        public IntPoint(int x, int y) { throw new System.NotImplementedException(); }
    }
}

namespace AForge.Imaging
{
    public enum ObjectsOrder { Size }                                    // 002
    public class RGB { public RGB(System.Drawing.Color color) { throw new System.NotImplementedException(); } } // 002
    public class Blob
    {
        public System.Drawing.Rectangle Rectangle { get { throw new System.NotImplementedException(); } } // 002
    }
    public class BlobCounter
    {
        public BlobCounter() { throw new System.NotImplementedException(); }
        public bool FilterBlobs { get { throw new System.NotImplementedException(); } set { } }
        public int MinHeight { get { throw new System.NotImplementedException(); } set { } }
        public int MinWidth { get { throw new System.NotImplementedException(); } set { } }
        public bool CoupledSizeFiltering { get { throw new System.NotImplementedException(); } set { } }
        public ObjectsOrder ObjectsOrder { get { throw new System.NotImplementedException(); } set { } } // 002
        public void ProcessImage(System.Drawing.Imaging.BitmapData imageData) { throw new System.NotImplementedException(); }
        public Blob[] GetObjectsInformation() { throw new System.NotImplementedException(); }
        public List<AForge.IntPoint> GetBlobsEdgePoints(Blob blob) { throw new System.NotImplementedException(); }
    }
}

namespace AForge.Imaging.Filters
{
    public class EuclideanColorFiltering // 002: constructed and configured, never applied
    {
        public EuclideanColorFiltering() { throw new System.NotImplementedException(); }
        public AForge.Imaging.RGB CenterColor { get { throw new System.NotImplementedException(); } set { } }
        public short Radius { get { throw new System.NotImplementedException(); } set { } }
    }
    // Not the real AForge filter classes: the callers use static point-mapping helpers.
    public static class QuadrilateralTransformation
    {
        public static double[] TransformSinglePoint(List<AForge.IntPoint> corners, double offsetX, double offsetY, int centreX, int centreY, int width, int height) { throw new System.NotImplementedException(); }
    }
    public static class BackwardQuadrilateralTransformation
    {
        public static double[] TransformSinglePoint(List<AForge.IntPoint> corners, double x, double y, int width, int height) { throw new System.NotImplementedException(); }
        public static double[] GetXYBack(List<AForge.IntPoint> corners, double x, double y, int width, int height) { throw new System.NotImplementedException(); }
    }
}

namespace AForge.Imaging.Textures { internal static class NamespaceMarker { } } // `using` only
namespace AForge.Math { internal static class NamespaceMarker { } } // `using` only

namespace AForge.Math.Geometry
{
    public class SimpleShapeChecker
    {
        public SimpleShapeChecker() { throw new System.NotImplementedException(); }
        public bool IsConvexPolygon(List<AForge.IntPoint> edgePoints, out List<AForge.IntPoint> corners) { throw new System.NotImplementedException(); }
        public PolygonSubType CheckPolygonSubType(List<AForge.IntPoint> corners) { throw new System.NotImplementedException(); } // 002, result unused
    }
    public enum PolygonSubType { Unknown } // 002
}
