using System;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Geometry on unit points; angles in degrees unless the name ends in R.
    /// </summary>
    public static class HitUtil
    {
        #region 거리, 각도
        public static double Distance(UnitPoint p1, UnitPoint p2)
        {
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        /// <summary>
        /// Direction from lp1 to lp2 in radians (+X = 0, +Y = PI/2), measured from startangle and
        /// kept within [0, 2PI).
        /// </summary>
        public static double LineAngleR(UnitPoint lp1, UnitPoint lp2, double startangle)
        {
            double angle = Math.Atan2(lp2.Y - lp1.Y, lp2.X - lp1.X) - startangle;
            angle = angle % (2 * Math.PI);
            if (angle < 0)
                angle += 2 * Math.PI;
            return angle;
        }

        public static double LineAngleR(UnitPoint lp1, UnitPoint lp2)
        {
            return LineAngleR(lp1, lp2, 0);
        }

        /// <summary>
        /// Turns p about center by angle degrees, counter-clockwise for positive angles.
        /// </summary>
        public static UnitPoint RotatePoint(float angle, UnitPoint p, UnitPoint center)
        {
            double r = angle * Math.PI / 180.0;
            double cos = Math.Cos(r);
            double sin = Math.Sin(r);
            double dx = p.X - center.X;
            double dy = p.Y - center.Y;
            return new UnitPoint(center.X + dx * cos - dy * sin, center.Y + dx * sin + dy * cos);
        }

        public static UnitPoint LineMidpoint(UnitPoint lp1, UnitPoint lp2)
        {
            return new UnitPoint((lp1.X + lp2.X) / 2, (lp1.Y + lp2.Y) / 2);
        }

        /// <summary>
        /// Moves point onto the ray from anchor whose angle is the nearest multiple of
        /// roundToAngle degrees, keeping its distance from anchor.
        /// </summary>
        public static UnitPoint OrthoPointD(UnitPoint anchor, UnitPoint point, double roundToAngle)
        {
            double angle = RadiansToDegrees(LineAngleR(anchor, point));
            angle = Math.Round(angle / roundToAngle) * roundToAngle * Math.PI / 180.0;
            double distance = Distance(anchor, point);
            return new UnitPoint(anchor.X + distance * Math.Cos(angle), anchor.Y + distance * Math.Sin(angle));
        }
        #endregion

        #region 선
        /// <summary>
        /// Foot of the perpendicular from tp on the segment lp1-lp2, or Empty when it falls
        /// outside the segment.
        /// </summary>
        public static UnitPoint NearestPointOnLine(UnitPoint lp1, UnitPoint lp2, UnitPoint tp)
        {
            return NearestPointOnLine(lp1, lp2, tp, false);
        }

        /// <summary>
        /// With beyondSegment the foot on the endless line is returned wherever it lies.
        /// </summary>
        public static UnitPoint NearestPointOnLine(UnitPoint lp1, UnitPoint lp2, UnitPoint tp, bool beyondSegment)
        {
            double dx = lp2.X - lp1.X;
            double dy = lp2.Y - lp1.Y;
            double length2 = dx * dx + dy * dy;
            if (length2 == 0)
                return lp1;

            double t = ((tp.X - lp1.X) * dx + (tp.Y - lp1.Y) * dy) / length2;
            if (!beyondSegment && (t < 0 || t > 1))
                return UnitPoint.Empty;
            return new UnitPoint(lp1.X + t * dx, lp1.Y + t * dy);
        }

        /// <summary>
        /// True when hitpoint lies within thresshold of the segment lp1-lp2.
        /// </summary>
        public static bool IsPointInLine(UnitPoint lp1, UnitPoint lp2, UnitPoint hitpoint, float thresshold)
        {
            double dx = lp2.X - lp1.X;
            double dy = lp2.Y - lp1.Y;
            double length2 = dx * dx + dy * dy;
            double t = length2 == 0 ? 0 : ((hitpoint.X - lp1.X) * dx + (hitpoint.Y - lp1.Y) * dy) / length2;
            t = Math.Max(0, Math.Min(1, t));
            return Distance(new UnitPoint(lp1.X + t * dx, lp1.Y + t * dy), hitpoint) <= thresshold;
        }

        /// <summary>
        /// True when the segment has an end inside r or crosses one of its edges.
        /// </summary>
        public static bool LineIntersectWithRect(UnitPoint lp1, UnitPoint lp2, RectangleF r)
        {
            if (r.Contains(lp1.Point) || r.Contains(lp2.Point))
                return true;

            UnitPoint lt = new UnitPoint(r.Left, r.Top);
            UnitPoint rt = new UnitPoint(r.Right, r.Top);
            UnitPoint rb = new UnitPoint(r.Right, r.Bottom);
            UnitPoint lb = new UnitPoint(r.Left, r.Bottom);
            return !LinesIntersectPoint(lp1, lp2, lt, rt).IsEmpty
                || !LinesIntersectPoint(lp1, lp2, rt, rb).IsEmpty
                || !LinesIntersectPoint(lp1, lp2, rb, lb).IsEmpty
                || !LinesIntersectPoint(lp1, lp2, lb, lt).IsEmpty;
        }

        /// <summary>
        /// Crossing point of the segments lp1-lp2 and lp3-lp4, or Empty when they do not cross
        /// (parallel segments included).
        /// </summary>
        public static UnitPoint LinesIntersectPoint(UnitPoint lp1, UnitPoint lp2, UnitPoint lp3, UnitPoint lp4)
        {
            double d1x = lp2.X - lp1.X;
            double d1y = lp2.Y - lp1.Y;
            double d2x = lp4.X - lp3.X;
            double d2y = lp4.Y - lp3.Y;
            double denominator = d1x * d2y - d1y * d2x;
            if (denominator == 0)
                return UnitPoint.Empty;

            double t = ((lp3.X - lp1.X) * d2y - (lp3.Y - lp1.Y) * d2x) / denominator;
            double u = ((lp3.X - lp1.X) * d1y - (lp3.Y - lp1.Y) * d1x) / denominator;
            if (t < 0 || t > 1 || u < 0 || u > 1)
                return UnitPoint.Empty;
            return new UnitPoint(lp1.X + t * d1x, lp1.Y + t * d1y);
        }
        #endregion

        #region 점, 원
        /// <summary>
        /// True when hitpoint lies within radius of center (on or inside the circle).
        /// </summary>
        public static bool CircleHitPoint(UnitPoint center, float radius, UnitPoint hitpoint)
        {
            return Distance(center, hitpoint) <= radius;
        }

        /// <summary>
        /// True when hitpoint lies within thresshold of p.
        /// </summary>
        public static bool PointInPoint(UnitPoint p, UnitPoint hitpoint, float thresshold)
        {
            return Distance(p, hitpoint) <= thresshold;
        }

        /// <summary>
        /// True when hitpoint lies within thresshold of the circle line of the given radius.
        /// </summary>
        public static bool IsPointInCircle(UnitPoint center, float radius, UnitPoint hitpoint, float thresshold)
        {
            return Math.Abs(Distance(center, hitpoint) - radius) <= thresshold;
        }
        #endregion
    }
}
