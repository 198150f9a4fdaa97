/*
 * Represents a drawing position as a value type of two doubles, with Empty, both coordinates NaN,
 * meaning "no point". Equality, IsEmpty and the JSON number handling are all built around that
 * sentinel, so Empty points compare equal to each other and can round-trip through
 * System.Text.Json. Point and the PointF constructor convert to and from the single-precision
 * System.Drawing type.
 */
using System;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// A point of the drawing in units (mm), Y up. A value type: clones and grip drags rely on
    /// copies. Empty (NaN) is the "no point" sentinel.
    /// </summary>
    public struct UnitPoint
    {
        /// <summary>
        /// Because NaN never equals itself, compare against this with == or IsEmpty, which handle
        /// it, not with the raw coordinates.
        /// </summary>
        public static readonly UnitPoint Empty = new UnitPoint(double.NaN, double.NaN);

        private double m_x;
        private double m_y;

        public UnitPoint(double x, double y)
        {
            m_x = x;
            m_y = y;
        }
        public UnitPoint(PointF p)
        {
            m_x = p.X;
            m_y = p.Y;
        }

        /// <summary>
        /// Lets X be written and read as "NaN", which JSON numbers otherwise reject, so an Empty
        /// point can be serialised.
        /// </summary>
        [System.Text.Json.Serialization.JsonNumberHandling(System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals)]
        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }
        [System.Text.Json.Serialization.JsonNumberHandling(System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals)]
        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        public PointF Point
        {
            // Narrows each coordinate to float, so precision beyond single precision is lost.
            get { return new PointF((float)m_x, (float)m_y); }
        }

        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsEmpty
        {
            // Both coordinates must be NaN; a point with one NaN coordinate is not Empty.
            get { return double.IsNaN(m_x) && double.IsNaN(m_y); }
        }

        public string PosAsString()
        {
            return string.Format("{0:f4}, {1:f4}", m_x, m_y);
        }

        public override string ToString()
        {
            return PosAsString();
        }

        public static UnitPoint operator +(UnitPoint a, UnitPoint b)
        {
            return new UnitPoint(a.X + b.X, a.Y + b.Y);
        }
        public static UnitPoint operator /(UnitPoint a, double d)
        {
            return new UnitPoint(a.X / d, a.Y / d);
        }
        public static bool operator ==(UnitPoint a, UnitPoint b)
        {
            // Empty is equal only to Empty; any other point against Empty compares unequal.
            if (a.IsEmpty || b.IsEmpty)
                return a.IsEmpty && b.IsEmpty;
            return a.X == b.X && a.Y == b.Y;
        }
        public static bool operator !=(UnitPoint a, UnitPoint b)
        {
            return !(a == b);
        }
        public override bool Equals(object obj)
        {
            return obj is UnitPoint && this == (UnitPoint)obj;
        }
        public override int GetHashCode()
        {
            return m_x.GetHashCode() ^ m_y.GetHashCode();
        }
    }
}
