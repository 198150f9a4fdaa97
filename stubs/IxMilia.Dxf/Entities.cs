// Stand-in for the IxMilia.Dxf library, which the package registry does not serve: only what this program calls.
// The entity classes DxfFile.Load builds; EntityType always names the runtime class.
using System.Collections.Generic;

namespace IxMilia.Dxf.Entities
{
    public enum DxfEntityType
    {
        Line,
        Circle,
        Arc,
        LwPolyline,
        Insert,
        Ellipse,
        ModelPoint,
    }

    public abstract class DxfEntity
    {
        public abstract DxfEntityType EntityType { get; }
    }

    /// <summary>LINE: 10/20/30 start, 11/21/31 end.</summary>
    public class DxfLine : DxfEntity
    {
        public override DxfEntityType EntityType => DxfEntityType.Line;
        public DxfPoint P1 { get; }
        public DxfPoint P2 { get; }
        public DxfLine(DxfPoint p1, DxfPoint p2) { P1 = p1; P2 = p2; }
    }

    /// <summary>CIRCLE: 10/20/30 centre, 40 radius.</summary>
    public class DxfCircle : DxfEntity
    {
        public override DxfEntityType EntityType => DxfEntityType.Circle;
        public DxfPoint Center { get; }
        public double Radius { get; }
        public DxfCircle(DxfPoint center, double radius) { Center = center; Radius = radius; }
    }

    /// <summary>ARC: 10/20/30 centre, 40 radius, 50/51 start/end angle in degrees.</summary>
    public class DxfArc : DxfEntity
    {
        public override DxfEntityType EntityType => DxfEntityType.Arc;
        public DxfPoint Center { get; }
        public double Radius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }
        public DxfArc(DxfPoint center, double radius, double startAngle, double endAngle) { Center = center; Radius = radius; StartAngle = startAngle; EndAngle = endAngle; }
    }

    /// <summary>LWPOLYLINE: one vertex per 10/20 pair, in file order; closed when bit 1 of 70 is set.</summary>
    public class DxfLwPolyline : DxfEntity
    {
        public override DxfEntityType EntityType => DxfEntityType.LwPolyline;
        public IList<DxfLwPolylineVertex> Vertices { get; } = new List<DxfLwPolylineVertex>();
        public bool IsClosed { get; set; }
    }

    /// <summary>A polyline vertex; equal when X and Y are equal.</summary>
    public class DxfLwPolylineVertex
    {
        public double X { get; }
        public double Y { get; }
        public DxfLwPolylineVertex(double x, double y) { X = x; Y = y; }
        public override bool Equals(object obj) => obj is DxfLwPolylineVertex v && v.X == X && v.Y == Y;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();
    }

    /// <summary>INSERT: 10/20/30 insertion point.</summary>
    public class DxfInsert : DxfEntity
    {
        public override DxfEntityType EntityType => DxfEntityType.Insert;
        public DxfPoint Location { get; }
        public DxfInsert(DxfPoint location) { Location = location; }
    }

    /// <summary>
    /// ELLIPSE: 10/20/30 centre, 11/21/31 major-axis end relative to the centre, 210/220/230 normal,
    /// 40 minor/major ratio, 41/42 start/end parameter in radians.
    /// </summary>
    public class DxfEllipse : DxfEntity
    {
        public override DxfEntityType EntityType => DxfEntityType.Ellipse;
        public DxfPoint Center { get; }
        public DxfVector MajorAxis { get; }
        public DxfVector Normal { get; }
        public double MinorAxisRatio { get; }
        public double StartParameter { get; }
        public double EndParameter { get; }

        public DxfEllipse(DxfPoint center, DxfVector majorAxis, DxfVector normal, double minorAxisRatio, double startParameter, double endParameter)
        {
            Center = center; MajorAxis = majorAxis; Normal = normal; MinorAxisRatio = minorAxisRatio; StartParameter = startParameter; EndParameter = endParameter;
        }

        /// <summary>
        /// Normal x MajorAxis (unit normal), scaled by the ratio: perpendicular to the major axis,
        /// |MajorAxis| * ratio long. Example: major (5,0,0), normal (0,0,1), ratio 0.4 give (0,2,0).
        /// </summary>
        public DxfVector MinorAxis()
        {
            double n = Normal.Length, a = MajorAxis.X, b = MajorAxis.Y, c = MajorAxis.Z;
            double nx = Normal.X / n, ny = Normal.Y / n, nz = Normal.Z / n;
            return new DxfVector((ny * c - nz * b) * MinorAxisRatio, (nz * a - nx * c) * MinorAxisRatio, (nx * b - ny * a) * MinorAxisRatio);
        }
    }

    /// <summary>POINT: 10/20/30 location.</summary>
    public class DxfModelPoint : DxfEntity
    {
        public override DxfEntityType EntityType => DxfEntityType.ModelPoint;
        public DxfPoint Location { get; }
        public DxfModelPoint(DxfPoint location) { Location = location; }
    }
}
