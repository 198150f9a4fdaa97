/*
 * Holds a straight path between two points and gives the derived classes their shared
 * drawing-tool, hit-test, grip, snap, transform and persistence behaviour. A drawing starts in
 * InitializeFromModel, which puts both ends on the first click; OnMouseMove then drags P2, and
 * OnMouseDown fixes P2 and ends the object. The property-grid members Angle, Distance and
 * MiddlePoint are views over P1 and P2, and they write back through Rotate, MakeLength and Move.
 * ScannerParamID and WeldingParameterID are one-based views over the single stored ScannerParamNo.
 * Hit tests, grips and snaps share one tolerance: ThresholdPixel screen pixels, converted to units
 * by Line.ThresholdWidth.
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
    /// What Line and SnowMan share: a straight weld path from P1 to P2 with its property-grid
    /// members, drawing-tool mouse handling, hit tests, grips, snapping, moving and persistence.
    /// The derived class gives its type name, its grip handle, Clone and Draw.
    /// </summary>
    public abstract class TwoPointObject : DrawObjectBase, IDrawObject, ISerialize
    {
        /// <summary>
        /// Hit and grip tolerance in screen pixels. ThresholdWidth turns it into units together
        /// with the pen width, and SnowMan also uses it as its head radius.
        /// </summary>
        protected static int ThresholdPixel = 6;

        /// <summary>
        /// Move changes these fields in place, because P1 and P2 return copies of the struct whose
        /// X and Y cannot be set through the property.
        /// </summary>
        protected UnitPoint m_p1;
        protected UnitPoint m_p2;
        /// <summary>
        /// Zero-based; GetInfoAsString shows it plus one, so No 0 prints as "001".
        /// </summary>
        private int m_no;
        private string m_type;
        private bool m_enabled = true;
        /// <summary>
        /// Zero-based index of the welding parameter set, which is also the index into
        /// weldingColorList that Draw uses.
        /// </summary>
        private int m_scannerParamNo = 0;

        [Browsable(false)]
        public UnitPoint P1
        {
            get { return m_p1; }
            set { m_p1 = value; }
        }

        [Browsable(false)]
        public UnitPoint P2
        {
            get { return m_p2; }
            set { m_p2 = value; }
        }

        /// <summary>
        /// The static ObjectType of the derived class: the Type and the XML element name.
        /// </summary>
        protected abstract string ObjectTypeName { get; }

        /// <summary>
        /// Both ends start on the click, giving a zero-length path until OnMouseMove moves P2.
        /// Selected is set so that Draw shows the grips while the object is still being placed.
        /// </summary>
        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            P1 = P2 = point;
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
        }

        /// <summary>
        /// Converts ThresholdPixel to drawing units for the current zoom, with the object width
        /// taken into account, through Line's helper.
        /// </summary>
        protected static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return Line.ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// Copies the geometry, the numbering and the flags from another object. Clone uses it on a
        /// fresh instance of its own class, so the copy is of the derived type.
        /// </summary>
        public virtual void Copy(TwoPointObject acopy)
        {
            base.Copy(acopy);
            P1 = acopy.P1;
            P2 = acopy.P2;
            // Type reads acopy's class constant, and the getter here replaces it with this class's
            // constant on the next read anyway.
            Type = acopy.Type;
            m_no = acopy.m_no;
            ScannerParamNo = acopy.ScannerParamNo;
            Enabled = acopy.Enabled;
            Selected = acopy.Selected;
        }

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
            // Unlike GetBoundingRect, the box has no threshold margin; it is the plain extent of
            // P1-P2.
            get { lock (this) { return ScreenUtils.GetRect(P1, P2, 0); } }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Start[X,Y](mm)", 1, 6)]
        [Description("Starting Point Of Drawing Object")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF PF1
        {
            // Property-grid edits go through the object's own lock, the same one ClientRect takes.
            get { lock (this) { return P1.Point; } }
            set { lock (this) { P1 = new UnitPoint(value); } }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("End[X,Y](mm)", 2, 6)]
        [Description("Ending Point Of Drawing Object")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF PF2
        {
            get { lock (this) { return P2.Point; } }
            set { lock (this) { P2 = new UnitPoint(value); } }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Angle(degree)", 3, 6)]
        [Description("Angle Of Drawing Object")]
        [System.Text.Json.Serialization.JsonIgnore]
        public float Angle
        {
            // Rounded to three decimals, so the setter's delta is measured from the rounded value.
            // For example, 30.0004 shows as 30, and setting 45 rotates by 15.
            get { return (float)Math.Round(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(P1, P2, 0)), 3); }
            // A delta about P1: P1 stays and P2 swings to the new angle.
            set { Rotate(value - Angle, P1); }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Line Length(mm)", 4, 6)]
        [Description("Length of Drawing Object")]
        [System.Text.Json.Serialization.JsonIgnore]
        public double Distance
        {
            // Rounded to three decimals for display; the setter keeps P1 and the direction and
            // moves only P2.
            get { return Math.Round(HitUtil.Distance(P1, P2), 3); }
            set { MakeLength((float)value); }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Lock", 5, 6)]
        [Description("Lock")]
        [XmlSerializable]
        public bool Lock
        {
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

        [Browsable(false)]
        [TypeConverter(typeof(PointFConverter))]
        [System.Text.Json.Serialization.JsonIgnore]
        public PointF MiddlePoint
        {
            get { return HitUtil.LineMidpoint(P1, P2).Point; }
            // Shifts both ends by the distance from the current midpoint to the new one. For
            // example, midpoint (5,5) set to (7,5) moves P1 and P2 by (2,0).
            set { Move(new UnitPoint(value.X - MiddlePoint.X, value.Y - MiddlePoint.Y)); }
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
            // The one-based view of the zero-based ScannerParamNo.
            get { return m_scannerParamNo + 1; }
            // ID 1 stores 0, so ID n maps to colour index n - 1.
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
            // The enum's numeric value is the one-based ID. For example, ScannerParamNo 4 gives
            // ID5, and Draw takes colour index 4.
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
        public string Type
        {
            // Always the class constant, also for the edit tools: a drawn line is a "Line".
            get { m_type = ObjectTypeName; return m_type; }
            // Values read from storage land in m_type but are replaced by ObjectTypeName on the
            // next read.
            set { m_type = value; }
        }

        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {
            // A chained tool starts the next object where this one ends.
            get { return P2; }
        }
        #endregion

        #region IDrawObject
        public abstract IDrawObject Clone();

        public abstract void Draw(ICanvas canvas, RectangleF unitrect);

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            // The box around P1-P2 is widened by the hit tolerance, so it holds everything
            // PointInObject can hit.
            return ScreenUtils.GetRect(P1, P2, ThresholdWidth(canvas, Width));
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return HitUtil.IsPointInLine(P1, P2, point, ThresholdWidth(canvas, Width));
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            // With anyPoint, any crossing of the rectangle counts; otherwise the whole widened box
            // must lie inside it.
            if (anyPoint)
                return HitUtil.LineIntersectWithRect(P1, P2, rect);
            return rect.Contains(GetBoundingRect(canvas));
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            // Control snaps the end to 45-degree steps about P1.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                point = HitUtil.OrthoPointD(P1, point, 45);
            // The 45-degree step applies only when Control is the sole modifier held; Control with
            // Shift leaves the point free.
            P2 = point;
        }

        /// <summary>
        /// The press after InitializeFromModel sets the end point and completes the object.
        /// </summary>
        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Clears the placement selection set by InitializeFromModel, so the finished object
            // draws without grips.
            Selected = false;
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                point = HitUtil.OrthoPointD(P1, point, 45);
            P2 = point;
            // Done ends the tool after this single press; SnowManEdit can answer DoneRepeat
            // instead.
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
            // A locked object offers no grips, which matches Draw hiding the nodes when Locked.
            if (Locked) return null;
            float threshold = ThresholdWidth(canvas, Width);
            // P1 is tested first, so on a path shorter than the tolerance the P1 grip wins.
            if (HitUtil.CircleHitPoint(P1, threshold, point)) return CreateNodePoint(true);
            if (HitUtil.CircleHitPoint(P2, threshold, point)) return CreateNodePoint(false);
            return null;
        }

        /// <summary>
        /// The class's own grip handle for the P1 end (p1 true) or the P2 end.
        /// </summary>
        protected abstract INodePoint CreateNodePoint(bool p1);

        /// <summary>
        /// Snap points of the straight path P1-P2. Running snap types are tried in order and need
        /// the cursor within threshold of the point; an intersection is taken with the first other
        /// Line in otherobjs. Without running snaps, the user snap type is used wherever the
        /// cursor is.
        /// </summary>
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            float threshold = ThresholdWidth(canvas, Width);
            UnitPoint midpoint = HitUtil.LineMidpoint(P1, P2);
            // A non-null array, even an empty one, puts this in running mode and the user snap
            // type is never consulted.
            if (runningsnaptypes != null)
            {
                foreach (Type type in runningsnaptypes)
                {
                    // The order of runningsnaptypes sets the priority; the first type whose point
                    // lies within the threshold of the cursor is returned.
                    if (type == typeof(VertextSnapPoint))
                    {
                        if (HitUtil.CircleHitPoint(P1, threshold, point)) return new VertextSnapPoint(canvas, this, P1);
                        if (HitUtil.CircleHitPoint(P2, threshold, point)) return new VertextSnapPoint(canvas, this, P2);
                    }
                    if (type == typeof(MidpointSnapPoint) && HitUtil.CircleHitPoint(midpoint, threshold, point))
                        return new MidpointSnapPoint(canvas, this, midpoint);
                    if (type == typeof(IntersectSnapPoint))
                    {
                        UnitPoint iPoint = IntersectPoint(otherobjs);
                        // The == operator here treats Empty as equal only to Empty, so a failed
                        // intersection is skipped.
                        if (iPoint != UnitPoint.Empty && HitUtil.CircleHitPoint(iPoint, threshold, point))
                            return new IntersectSnapPoint(canvas, this, iPoint);
                    }
                }
                // In running mode, no hit means no snap at all.
                return null;
            }
            if (usersnaptype == typeof(VertextSnapPoint))
                return new VertextSnapPoint(canvas, this, HitUtil.Distance(point, P1) <= HitUtil.Distance(point, P2) ? P1 : P2);
            if (usersnaptype == typeof(MidpointSnapPoint))
                return new MidpointSnapPoint(canvas, this, midpoint);
            if (usersnaptype == typeof(IntersectSnapPoint))
            {
                UnitPoint iPoint = IntersectPoint(otherobjs);
                return iPoint == UnitPoint.Empty ? null : new IntersectSnapPoint(canvas, this, iPoint);
            }
            // Nearest and perpendicular both use the foot of the cursor on P1-P2; only the
            // returned snap type differs.
            if (usersnaptype == typeof(NearestSnapPoint) || usersnaptype == typeof(PerpendicularSnapPoint))
            {
                UnitPoint nearpoint = HitUtil.NearestPointOnLine(P1, P2, point);
                // No foot point means no snap of either kind.
                if (nearpoint == UnitPoint.Empty) return null;
                if (usersnaptype == typeof(NearestSnapPoint)) return new NearestSnapPoint(canvas, this, nearpoint);
                return new PerpendicularSnapPoint(canvas, this, nearpoint);
            }
            return null;
        }

        /// <summary>
        /// Where P1-P2 crosses the first other Line in otherobjs, or Empty.
        /// </summary>
        private UnitPoint IntersectPoint(List<IDrawObject> otherobjs)
        {
            // Only objects of type Line are tried, so a SnowMan, which is not a Line, never gives
            // an intersection.
            Line otherline = Utils.FindObjectTypeInList(this, otherobjs, typeof(Line)) as Line;
            if (otherline == null) return UnitPoint.Empty;
            return HitUtil.LinesIntersectPoint(P1, P2, otherline.P1, otherline.P2);
        }

        public void Move(UnitPoint offset)
        {
            // Both ends move by the same offset, so length and angle stay unchanged.
            m_p1.X += offset.X;
            m_p1.Y += offset.Y;
            m_p2.X += offset.X;
            m_p2.Y += offset.Y;
        }

        public void Rotate(float angle, UnitPoint center)
        {
            // Both ends turn about the same centre by the same angle, so the length is kept.
            P1 = HitUtil.RotatePoint(angle, P1, center);
            P2 = HitUtil.RotatePoint(angle, P2, center);
        }

        /// <summary>
        /// Keeps P1 and the direction, and puts P2 at the given distance from P1.
        /// </summary>
        public void MakeLength(float length)
        {
            // The angle is taken before P2 changes. For example, P1 (0,0), P2 (3,4) and length 10
            // put P2 at (6,8).
            double angle = HitUtil.LineAngleR(P1, P2, 0);
            P2 = new UnitPoint(P1.X + length * Math.Cos(angle), P1.Y + length * Math.Sin(angle));
        }

        public virtual string GetInfoAsString()
        {
            // Arguments are out of order in the format: No + 1 comes first with three digits, then
            // Type. For example, No 0 on a Line gives "001 Line@…".
            return string.Format("{1:D3} {0}@{2},{3} - L={4:f4} <{5:f4}", Type, No + 1, P1.PosAsString(), P2.PosAsString(), Distance, Angle);
        }

        public void GetObjectData(XmlWriter wr)
        {
            // The element is named by Type, so each class writes under its own constant.
            wr.WriteStartElement(Type);
            XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public string GetObjectData()
        {
            string jsondata = string.Empty;
            System.Text.Json.JsonSerializerOptions options = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };
            // Failures are swallowed and give an empty string, as in the other draw objects.
            try
            {
                // Serialises with the runtime type, so derived members are included; the
                // JsonIgnore properties are left out, and P1 and P2 go out as UnitPoint objects.
                jsondata += System.Text.Json.JsonSerializer.Serialize(this, GetType(), options);
            }
            catch { }
            // Returns an empty string when serialisation throws.
            return jsondata;
        }

        public void AfterSerializedIn()
        {
        }
        #endregion
    }
}
