using System;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Geometry on unit points; angles in degrees unless the name ends in R.
    /// </summary>
    public static class HitUtil
    {
        public static double Distance(UnitPoint p1, UnitPoint p2) { throw new NotImplementedException(); }
        public static double RadiansToDegrees(double radians) { throw new NotImplementedException(); }
        public static double LineAngleR(UnitPoint lp1, UnitPoint lp2, double startangle) { throw new NotImplementedException(); }
        public static double LineAngleR(UnitPoint lp1, UnitPoint lp2) { throw new NotImplementedException(); }
        public static UnitPoint RotatePoint(float angle, UnitPoint p, UnitPoint center) { throw new NotImplementedException(); }
        public static UnitPoint LineMidpoint(UnitPoint lp1, UnitPoint lp2) { throw new NotImplementedException(); }
        public static bool IsPointInLine(UnitPoint lp1, UnitPoint lp2, UnitPoint hitpoint, float thresshold) { throw new NotImplementedException(); }
        public static bool LineIntersectWithRect(UnitPoint lp1, UnitPoint lp2, RectangleF r) { throw new NotImplementedException(); }
        public static bool CircleHitPoint(UnitPoint center, float radius, UnitPoint hitpoint) { throw new NotImplementedException(); }
        public static UnitPoint OrthoPointD(UnitPoint anchor, UnitPoint point, double roundToAngle) { throw new NotImplementedException(); }
        public static UnitPoint NearestPointOnLine(UnitPoint lp1, UnitPoint lp2, UnitPoint tp) { throw new NotImplementedException(); }
        public static UnitPoint NearestPointOnLine(UnitPoint lp1, UnitPoint lp2, UnitPoint tp, bool beyondSegment) { throw new NotImplementedException(); }
        public static bool PointInPoint(UnitPoint p, UnitPoint hitpoint, float thresshold) { throw new NotImplementedException(); }
        public static bool IsPointInCircle(UnitPoint center, float radius, UnitPoint hitpoint, float thresshold) { throw new NotImplementedException(); }
        public static UnitPoint LinesIntersectPoint(UnitPoint lp1, UnitPoint lp2, UnitPoint lp3, UnitPoint lp4) { throw new NotImplementedException(); }
    }
}
