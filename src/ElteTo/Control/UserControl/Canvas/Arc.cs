/*
 * Keeps an arc as a centre, a radius and two angles. Its end points, bounds, hit tests, snaps and
 * drawing are all derived on demand through PointAt, SweepAngle and InSweep, and SweepAngle is the
 * one place where subclasses change the direction. While the arc is being drawn, m_startPoint and
 * m_clicks carry state from InitializeFromModel through OnMouseMove and OnMouseDown. The property
 * grid edits the geometry through PF1, Radius and the angle properties, and the arc writes itself
 * out as XML or as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using ElteTo.Common;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// A circular arc: Center and Radius, running counter-clockwise (Y up) from StartAngle to
    /// EndAngle, in degrees from +X, as DXF arcs do; equal angles give a full circle. The weld runs
    /// from the start point (square grip) to the end point (triangle). As a tool, type2point takes
    /// the two ends of a half circle; typeCenterRadius takes the centre, then the start point (which
    /// sets the radius), then the end direction. No grips: the property grid edits it.
    /// </summary>
    public class Arc : DrawObjectBase, IDrawObject, ISerialize
    {
        public enum eArcType { type2point, typeCenterRadius }

        /// <summary>
        /// Passed to Line.ThresholdWidth with the canvas and pen width; the result is the tolerance
        /// used by the bounding rect, hit tests and snaps.
        /// </summary>
        static int ThresholdPixel = 6;

        protected UnitPoint m_center;
        protected float m_radius;
        protected float m_startAngle;
        protected float m_endAngle;
        /// <summary>
        /// The parameterless constructor keeps typeCenterRadius.
        /// </summary>
        protected eArcType m_arcType = eArcType.typeCenterRadius;
        // While drawing: the first press and the number of presses after it.
        protected UnitPoint m_startPoint;
        /// <summary>
        /// Counted in OnMouseDown for typeCenterRadius only.
        /// </summary>
        protected int m_clicks;
        /// <summary>
        /// Shown one-based in GetInfoAsString, so 0 prints as 001.
        /// </summary>
        private int m_no;
        private string m_type;
        private bool m_enabled = true;
        /// <summary>
        /// Zero-based: ScannerParamID and WeldingParameterID read it plus one, and Draw indexes the
        /// colour list with ID - 1, which is this value. The default 0 gives ID 1 and the first
        /// colour.
        /// </summary>
        private int m_scannerParamNo = 0;

        public static string ObjectType { get { return "Arc"; } }

        public Arc()
        {
        }

        public Arc(eArcType arctype)
        {
            m_arcType = arctype;
        }

        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            // For typeCenterRadius the first press is the centre; for type2point it is one end of
            // the chord, and OnMouseMove replaces Center.
            m_startPoint = Center = point;
            m_clicks = 0;
            // A zero radius keeps Draw from drawing anything until the mouse moves.
            Radius = 0;
            StartAngle = EndAngle = 0;
            Width = layer.Width;
            Color = layer.Color;
            // Keeps the arc highlighted with grips while it is drawn; OnMouseDown clears this when
            // the arc is done.
            Selected = true;
        }

        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return Line.ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        public virtual void Copy(Arc acopy)
        {
            base.Copy(acopy);
            m_arcType = acopy.m_arcType;
            Center = acopy.Center;
            Radius = acopy.Radius;
            StartAngle = acopy.StartAngle;
            EndAngle = acopy.EndAngle;
            Type = acopy.Type;
            m_no = acopy.m_no;
            ScannerParamNo = acopy.ScannerParamNo;
            Enabled = acopy.Enabled;
            Selected = acopy.Selected;
        }

        #region 기하
        /// <summary>
        /// An angle brought into [0, 360).
        /// </summary>
        protected static float Normalize(double angle)
        {
            // The C# remainder keeps the sign of the dividend, so -30 becomes -30 and then 330,
            // and 725 becomes 5.
            angle %= 360;
            return (float)(angle < 0 ? angle + 360 : angle);
        }

        /// <summary>
        /// Signed sweep from StartAngle in degrees, positive counter-clockwise, in (0, 360].
        /// </summary>
        protected virtual float SweepAngle
        {
            get
            {
                // Start 350 and End 10 give Normalize(-340) = 20, a 20 degree sweep through 0;
                // equal angles give 0, which becomes 360.
                float sweep = Normalize(EndAngle - StartAngle);
                return sweep == 0 ? 360 : sweep;
            }
        }

        protected float AngleOf(UnitPoint point)
        {
            return (float)HitUtil.RadiansToDegrees(HitUtil.LineAngleR(Center, point, 0));
        }

        protected UnitPoint PointAt(double angle)
        {
            // Degrees to radians; X follows cosine and Y follows sine, so growing angles run
            // counter-clockwise with Y up.
            double r = angle * Math.PI / 180;
            return new UnitPoint(Center.X + Radius * Math.Cos(r), Center.Y + Radius * Math.Sin(r));
        }

        protected bool InSweep(double angle)
        {
            float sweep = SweepAngle;
            // A positive sweep measures how far counter-clockwise the angle lies past StartAngle,
            // and a negative one measures clockwise. With Start 350 and sweep 20, angle 0 gives 10
            // and lies inside, while angle 90 gives 100 and lies outside; both ends count as
            // inside.
            float from = sweep >= 0 ? Normalize(angle - StartAngle) : Normalize(StartAngle - angle);
            return from <= Math.Abs(sweep);
        }

        [Browsable(false)]
        public UnitPoint StartPoint { get { return PointAt(StartAngle); } }

        [Browsable(false)]
        public UnitPoint EndPoint { get { return PointAt(StartAngle + SweepAngle); } }

        /// <summary>
        /// The ends and the quadrant points the arc passes, which span its bounds.
        /// </summary>
        private List<UnitPoint> ExtentPoints()
        {
            List<UnitPoint> points = new List<UnitPoint>() { StartPoint, EndPoint };
            // At 0, 90, 180 and 270 degrees a circle reaches its extreme X or Y. Start 350 with
            // End 100 passes 0 and 90, so the rightmost and topmost points join the two ends; a
            // full circle adds all four.
            for (int angle = 0; angle < 360; angle += 90)
                if (InSweep(angle)) points.Add(PointAt(angle));
            return points;
        }
        #endregion

        #region 속성
        [Browsable(true)]
        [ReadOnly(true)]
        [CustomSortedCategory("Boundary", 1, 6)]
        [CustomSortedDisplayName("Left,Bottom,Right,Top", 1, 1)]
        [Description("Boundary of Object")]
        [TypeConverter(typeof(RectangleFConverter))]
        [System.Text.Json.Serialization.JsonIgnore]
        public RectangleF ClientRect
        {
            // Gives the bounds without the pick tolerance that GetBoundingRect adds.
            get { lock (this) { return ScreenUtils.GetRect(ExtentPoints(), 0); } }
        }

        [Browsable(false)]
        public UnitPoint Center
        {
            get { return m_center; }
            set { m_center = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Center[X,Y](mm)", 1, 6)]
        [Description("Center Of Drawing Object")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF PF1
        {
            // The grid edits the centre as "X, Y" text through PointFConverter; the setter
            // replaces Center as a whole.
            get { lock (this) { return Center.Point; } }
            set { lock (this) { Center = new UnitPoint(value); } }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Radius(mm)", 2, 6)]
        [Description("Radius Of Drawing Object")]
        [XmlSerializable]
        public float Radius
        {
            get { return m_radius; }
            set { m_radius = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Start Angle(degree)", 3, 6)]
        [Description("Starting Angle Of Drawing Object")]
        [XmlSerializable]
        public float StartAngle
        {
            get { return m_startAngle; }
            set { m_startAngle = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("End Angle(degree)", 4, 6)]
        [Description("Ending Angle Of Drawing Object")]
        [XmlSerializable]
        public float EndAngle
        {
            get { return m_endAngle; }
            set { m_endAngle = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Lock", 5, 6)]
        [Description("Lock")]
        [XmlSerializable]
        public bool Lock
        {
            // Draw hides the end grips while the arc is locked.
            get { return Locked; }
            set { Locked = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Enable Mark", 6, 6)]
        [Description("Enable Mark")]
        [XmlSerializable]
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        /// <summary>
        /// The start direction; setting it turns the whole arc about its centre.
        /// </summary>
        [Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public float Angle
        {
            get { return StartAngle; }
            // Turns by the difference about the centre, so only the angles change. Angle 30 set to
            // 90 calls Rotate(60, Center) and keeps the sweep.
            set { Rotate(value - Angle, Center); }
        }

        [Browsable(false)]
        [TypeConverter(typeof(PointFConverter))]
        [System.Text.Json.Serialization.JsonIgnore]
        public PointF MiddlePoint
        {
            get { return Center.Point; }
            // Moves by the offset from the current centre, so the arc shifts as a whole and keeps
            // its radius and angles.
            set { Move(new UnitPoint(value.X - Center.X, value.Y - Center.Y)); }
        }

        [Browsable(false)]
        [XmlSerializable]
        public int ScannerParamNo
        {
            get { return m_scannerParamNo; }
            set { m_scannerParamNo = value; }
        }

        [Browsable(false)]
        [XmlSerializable]
        public new int ScannerParamID
        {
            // One-based: ID 3 is stored as m_scannerParamNo 2.
            get { return m_scannerParamNo + 1; }
            set { m_scannerParamNo = value - 1; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Pen", 2, 6)]
        [CustomSortedDisplayName("Parameter ID", 1, 1)]
        [Description("Welding Paramter ID")]
        [Editor(typeof(WeldingParameterIDEditor.WeldingParamterNoUITypeEditor), typeof(UITypeEditor))]
        [XmlSerializable]
        public WeldingParameterIDEditor.eWeldingParamterID WeldingParameterID
        {
            get { return (WeldingParameterIDEditor.eWeldingParamterID)ScannerParamID; }
            set { ScannerParamID = (int)value; }
        }

        [Browsable(false)]
        [XmlSerializable]
        public int No
        {
            get { return m_no; }
            set { m_no = value; }
        }

        [Browsable(false)]
        [XmlSerializable]
        public virtual string Type
        {
            // Reading always yields ObjectType, so XML element names and JSON carry "Arc" whatever
            // was set.
            get { m_type = ObjectType; return m_type; }
            set { m_type = value; }
        }

        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {
            get { return EndPoint; }
        }
        #endregion

        #region IDrawObject
        public virtual IDrawObject Clone()
        {
            // Passes the tool type so the copy keeps its drawing mode; Copy brings over the
            // geometry and settings, but not m_startPoint or m_clicks.
            Arc acopy = new Arc(m_arcType);
            acopy.Copy(this);
            return acopy;
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            // The extent points, widened by the pick tolerance.
            return ScreenUtils.GetRect(ExtentPoints(), ThresholdWidth(canvas, Width));
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // Near the full circle by HitUtil.IsPointInCircle within the tolerance, and the
            // point's direction from Center inside the sweep.
            return HitUtil.IsPointInCircle(Center, Radius, point, ThresholdWidth(canvas, Width)) && InSweep(AngleOf(point));
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            // Without anyPoint, the whole padded bounds must lie inside rect.
            if (!anyPoint)
                return rect.Contains(GetBoundingRect(canvas));
            // Any of the chords, at most 10 degrees each, touching rect.
            int count = (int)Math.Ceiling(Math.Abs(SweepAngle) / 10);
            // Sweep 95 gives Ceiling(9.5) = 10 chords of 9.5 degrees each; a full circle gives 36.
            for (int i = 0; i < count; i++)
            {
                // Chord i runs from StartAngle plus i/count of the sweep to the next step, so a
                // negative sweep is walked clockwise.
                if (HitUtil.LineIntersectWithRect(PointAt(StartAngle + SweepAngle * i / count), PointAt(StartAngle + SweepAngle * (i + 1) / count), rect))
                    return true;
            }
            return false;
        }

        public virtual void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Nothing to draw until the radius is picked.
            if (Radius <= 0) return;
            // ID - 1 equals m_scannerParamNo, so ID 1 picks the first colour.
            Color color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];
            Pen pen = canvas.CreatePen(color, Width);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            // Passes the start angle and the signed sweep from SweepAngle instead of EndAngle.
            canvas.DrawArc(canvas, pen, Center, Radius, StartAngle, SweepAngle);

            // The selection pen is drawn over the weld colour along the same path.
            if (Highlighted || Selected)
                canvas.DrawArc(canvas, DrawUtils.SelectedPen, Center, Radius, StartAngle, SweepAngle);
            if (Selected && !Locked)
            {
                DrawUtils.DrawNode(canvas, StartPoint);
                DrawUtils.DrawTriangleNode(canvas, EndPoint);
            }
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            // If StartAngle comes out as 180, EndAngle is Normalize(360) = 0, a counter-clockwise
            // half turn whose diameter is the chord.
            if (m_arcType == eArcType.type2point)
            {
                // A half circle on the chord from the first press to the cursor.
                Center = HitUtil.LineMidpoint(m_startPoint, point);
                Radius = (float)HitUtil.Distance(m_startPoint, point) / 2;
                StartAngle = AngleOf(m_startPoint);
                EndAngle = Normalize(StartAngle + 180);
            }
            else if (m_clicks == 0)
            {
                // Picking the radius shows the full circle through the cursor.
                Radius = (float)HitUtil.Distance(Center, point);
                // Equal angles make SweepAngle 360, so the whole circle shows.
                StartAngle = EndAngle = AngleOf(point);
            }
            else
            {
                // Only the end follows the cursor; the arc runs counter-clockwise from the fixed
                // start to the cursor's direction.
                EndAngle = AngleOf(point);
            }
        }

        /// <summary>
        /// type2point is complete on the press after InitializeFromModel; typeCenterRadius takes
        /// the radius on that press and is complete on the next one.
        /// </summary>
        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Applies the press point as a move first, so it counts even when no move came before
            // it.
            OnMouseMove(canvas, point);
            // Post-increment: the first press sees 0, continues and leaves 1, and the second press
            // is done. For type2point the short-circuit skips the count entirely.
            if (m_arcType == eArcType.typeCenterRadius && m_clicks++ == 0)
                return eDrawObjectMouseDown.Continue;
            Selected = false;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            float threshold = ThresholdWidth(canvas, Width);
            // The point halfway along the sweep; Start 350 with End 10 gives PointAt(360), the
            // same point as angle 0.
            UnitPoint midpoint = PointAt(StartAngle + SweepAngle / 2);
            // With running snaps, the first type in array order whose target lies within the
            // tolerance wins. Otherwise the result is null, and usersnaptype is not consulted.
            if (runningsnaptypes != null)
            {
                foreach (Type type in runningsnaptypes)
                {
                    if (type == typeof(VertextSnapPoint))
                    {
                        if (HitUtil.CircleHitPoint(StartPoint, threshold, point)) return new VertextSnapPoint(canvas, this, StartPoint);
                        if (HitUtil.CircleHitPoint(EndPoint, threshold, point)) return new VertextSnapPoint(canvas, this, EndPoint);
                    }
                    if (type == typeof(CenterSnapPoint) && HitUtil.CircleHitPoint(Center, threshold, point))
                        return new CenterSnapPoint(canvas, this, Center);
                    if (type == typeof(MidpointSnapPoint) && HitUtil.CircleHitPoint(midpoint, threshold, point))
                        return new MidpointSnapPoint(canvas, this, midpoint);
                }
                return null;
            }
            // The nearer end; a tie goes to the start point.
            if (usersnaptype == typeof(VertextSnapPoint))
                return new VertextSnapPoint(canvas, this, HitUtil.Distance(point, StartPoint) <= HitUtil.Distance(point, EndPoint) ? StartPoint : EndPoint);
            if (usersnaptype == typeof(CenterSnapPoint))
                return new CenterSnapPoint(canvas, this, Center);
            if (usersnaptype == typeof(MidpointSnapPoint))
                return new MidpointSnapPoint(canvas, this, midpoint);
            // Puts the cursor's direction onto the circle, but only when that direction lies
            // inside the sweep.
            if (usersnaptype == typeof(NearestSnapPoint) && InSweep(AngleOf(point)))
                return new NearestSnapPoint(canvas, this, PointAt(AngleOf(point)));
            return null;
        }

        public void Move(UnitPoint offset)
        {
            // Only the centre moves; radius and angles stay, so the arc shifts as a whole.
            m_center.X += offset.X;
            m_center.Y += offset.Y;
        }

        public void Rotate(float angle, UnitPoint center)
        {
            Center = HitUtil.RotatePoint(angle, Center, center);
            // Both angles shift by the same amount, so the sweep is kept. Start 350 and End 10
            // rotated by 30 become 20 and 40.
            StartAngle = Normalize(StartAngle + angle);
            EndAngle = Normalize(EndAngle + angle);
        }

        public void MakeLength(float length)
        {
        }

        public virtual string GetInfoAsString()
        {
            // Argument 1 is No + 1 in three digits, so No 4 with radius 12.5 and angles 0 and 90
            // reads "005 Arc@<centre text> - R=12.5000 <0.0000~90.0000".
            return string.Format("{1:D3} {0}@{2} - R={3:f4} <{4:f4}~{5:f4}", Type, No + 1, Center.PosAsString(), Radius, StartAngle, EndAngle);
        }

        public void GetObjectData(XmlWriter wr)
        {
            // The element is named after Type, and XmlUtil writes the properties inside it.
            wr.WriteStartElement(Type);
            XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public string GetObjectData()
        {
            string jsondata = string.Empty;
            System.Text.Json.JsonSerializerOptions options = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };
            try
            {
                // Uses the runtime type, so subclass properties such as Clockwise are written too;
                // JsonIgnore leaves out ClientRect, Angle and MiddlePoint. If serialization
                // throws, the catch returns an empty string.
                jsondata += System.Text.Json.JsonSerializer.Serialize(this, GetType(), options);
            }
            catch { }
            return jsondata;
        }

        public void AfterSerializedIn()
        {
        }
        #endregion
    }
}
