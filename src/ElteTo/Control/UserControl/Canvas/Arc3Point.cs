using System;
using System.ComponentModel;
using System.Drawing;
using ElteTo.Common;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// An arc through three points: from a start point, through a point on the arc, to an end
    /// point. kArc3P123 takes them in that order, kArc3P132 takes start, end, then the point on the
    /// arc. Once complete it is an Arc (centre, radius, angles) that may also run clockwise.
    /// </summary>
    public class Arc3Point : Arc
    {
        public new enum eArcType { kArc3P123, kArc3P132 }

        private eArcType m_arc3Type = eArcType.kArc3P123;
        private bool m_clockwise;
        // While drawing: start, point on the arc, end.
        private UnitPoint[] m_points = new UnitPoint[3];

        public static new string ObjectType { get { return "Arc3Point"; } }

        public Arc3Point()
        {
        }

        public Arc3Point(eArcType arctype)
        {
            m_arc3Type = arctype;
        }

        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            base.InitializeFromModel(point, layer, snap);
            m_points[0] = m_points[1] = m_points[2] = point;
        }

        public virtual void Copy(Arc3Point acopy)
        {
            base.Copy(acopy);
            m_arc3Type = acopy.m_arc3Type;
            m_clockwise = acopy.m_clockwise;
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Clockwise", 7, 7)]
        [Description("Runs clockwise from the start angle to the end angle")]
        [XmlSerializable]
        public bool Clockwise
        {
            get { return m_clockwise; }
            set { m_clockwise = value; }
        }

        protected override float SweepAngle
        {
            get
            {
                if (!m_clockwise) return base.SweepAngle;
                float sweep = Normalize(StartAngle - EndAngle);
                return sweep == 0 ? -360 : -sweep;
            }
        }

        [Browsable(false)]
        [XmlSerializable]
        public override string Type
        {
            get { return ObjectType; }
            set { }
        }

        public override IDrawObject Clone()
        {
            Arc3Point acopy = new Arc3Point(m_arc3Type);
            acopy.Copy(this);
            return acopy;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Until three points span a circle, the chords picked so far are shown.
            if (Radius > 0)
            {
                base.Draw(canvas, unitrect);
                return;
            }
            Pen pen = canvas.CreatePen(WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1], Width);
            canvas.DrawLine(canvas, pen, m_points[0], m_points[1]);
            canvas.DrawLine(canvas, pen, m_points[1], m_points[2]);
        }

        public override void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            // The cursor stands for the point the next press picks: kArc3P123 picks the point on
            // the arc and then the end, kArc3P132 the end and then the point on the arc.
            int index = (m_clicks == 0) == (m_arc3Type == eArcType.kArc3P123) ? 1 : 2;
            m_points[index] = point;
            if (m_clicks == 0) m_points[3 - index] = point;
            else SetFromPoints();
        }

        /// <summary>
        /// Continue after the second point; the third completes the arc unless the three points
        /// are on one line.
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            OnMouseMove(canvas, point);
            if (m_clicks++ == 0 || Radius <= 0)
                return eDrawObjectMouseDown.Continue;
            Selected = false;
            return eDrawObjectMouseDown.Done;
        }

        /// <summary>
        /// The circle through start, on-arc and end point, or radius 0 when they are on one line.
        /// </summary>
        private void SetFromPoints()
        {
            UnitPoint a = m_points[0], b = m_points[1], c = m_points[2];
            double cross = (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
            if (Math.Abs(cross) < 1e-12)
            {
                Radius = 0;
                return;
            }
            double a2 = a.X * a.X + a.Y * a.Y, b2 = b.X * b.X + b.Y * b.Y, c2 = c.X * c.X + c.Y * c.Y;
            double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
            Center = new UnitPoint((a2 * (b.Y - c.Y) + b2 * (c.Y - a.Y) + c2 * (a.Y - b.Y)) / d,
                                   (a2 * (c.X - b.X) + b2 * (a.X - c.X) + c2 * (b.X - a.X)) / d);
            Radius = (float)HitUtil.Distance(Center, a);
            StartAngle = AngleOf(a);
            EndAngle = AngleOf(c);
            // Start, on-arc, end turning clockwise means the arc through the middle point does too.
            m_clockwise = cross < 0;
        }
    }
}
