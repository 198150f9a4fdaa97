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
    /// Grip handle that drags one end (P1 or P2) of a Line. The drag edits a clone; the owner's
    /// points change only in Finish, Undo and Redo.
    /// </summary>
    public class NodePointLine : INodePoint
    {
        public enum ePoint { P1, P2 }

        /// <summary>
        /// Static, so the lock toggled with L applies to every line grip until L is pressed again.
        /// </summary>
        private static bool m_angleLocked;
        private Line m_owner;
        private Line m_clone;
        private UnitPoint m_originalPoint;
        private UnitPoint m_endPoint;
        private ePoint m_pointId;

        public NodePointLine(Line owner, ePoint id)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as Line;
            m_pointId = id;
            m_originalPoint = GetPoint(m_clone);
        }

        public IDrawObject GetClone() { return m_clone; }

        public IDrawObject GetOriginal() { return m_owner; }

        public void SetPosition(UnitPoint pos)
        {
            // Control snaps the dragged end to 45-degree steps around the other end; the L lock or
            // Control+Shift keeps it on the line's original direction.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control) pos = HitUtil.OrthoPointD(m_pointId == ePoint.P1 ? m_clone.P2 : m_clone.P1, pos, 45);
            if (m_angleLocked || System.Windows.Forms.Control.ModifierKeys == (Keys.Control | Keys.Shift)) pos = HitUtil.NearestPointOnLine(m_owner.P1, m_owner.P2, pos, true);
            SetPoint(m_clone, pos);
        }

        public void Finish()
        {
            m_endPoint = GetPoint(m_clone);
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_clone = null;
        }

        public void Cancel()
        {
        }

        public void Undo() { SetPoint(m_owner, m_originalPoint); }

        public void Redo() { SetPoint(m_owner, m_endPoint); }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.L)
            {
                m_angleLocked = !m_angleLocked;
                e.Handled = true;
            }
        }

        protected UnitPoint GetPoint(Line line)
        {
            return m_pointId == ePoint.P1 ? line.P1 : line.P2;
        }

        protected void SetPoint(Line line, UnitPoint point)
        {
            if (m_pointId == ePoint.P1) line.P1 = point;
            else line.P2 = point;
        }
    }

    /// <summary>
    /// A straight weld line from P1 to P2; the weld runs from P1 (square grip) to P2 (triangle).
    /// </summary>
    public class Line : DrawObjectBase, IDrawObject, ISerialize
    {
        static int ThresholdPixel = 6;

        protected UnitPoint m_p1;
        protected UnitPoint m_p2;
        private int m_no;
        private string m_type;
        private bool m_enabled = true;
        private int m_scannerParamNo = 0;

        public static string ObjectType { get { return "Line"; } }

        public Line()
        {
        }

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

        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            P1 = P2 = point;
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
        }

        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// Hit tolerance in units: half the pen width, but never less than pixelwidth screen pixels.
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            double threshold = canvas.ToUnit(pixelwidth);
            return (float)Math.Max(objectwidth / 2, threshold);
        }

        public virtual void Copy(Line acopy)
        {
            base.Copy(acopy);
            P1 = acopy.P1;
            P2 = acopy.P2;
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
        public string Type
        {
            // Always the class constant, also for the LineEdit tool: a drawn line is a "Line".
            get { m_type = ObjectType; return m_type; }
            set { m_type = value; }
        }

        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {
            get { return P2; }
        }
        #endregion

        #region IDrawObject
        public virtual IDrawObject Clone()
        {
            Line acopy = new Line();
            acopy.Copy(this);
            return acopy;
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.GetRect(P1, P2, ThresholdWidth(canvas, Width));
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return HitUtil.IsPointInLine(P1, P2, point, ThresholdWidth(canvas, Width));
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            if (anyPoint)
                return HitUtil.LineIntersectWithRect(P1, P2, rect);
            return rect.Contains(GetBoundingRect(canvas));
        }

        public virtual void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // The welding parameter's colour overrides the layer colour.
            Color color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];
            Pen pen = canvas.CreatePen(color, Width);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            canvas.DrawLine(canvas, pen, P1, P2);

            if (Highlighted || Selected)
                canvas.DrawLine(canvas, DrawUtils.SelectedPen, P1, P2);
            // Grips are drawn only while unlocked, as NodePoint hands them out only then.
            if (Selected && !Locked)
            {
                if (!P1.IsEmpty) DrawUtils.DrawNode(canvas, P1);
                if (!P2.IsEmpty) DrawUtils.DrawTriangleNode(canvas, P2);
            }
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            // Control snaps the end to 45-degree steps about P1.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                point = HitUtil.OrthoPointD(P1, point, 45);
            P2 = point;
        }

        /// <summary>
        /// The press after InitializeFromModel sets the end point and completes the line.
        /// </summary>
        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            Selected = false;
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                point = HitUtil.OrthoPointD(P1, point, 45);
            P2 = point;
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
            if (Locked) return null;
            float threshold = ThresholdWidth(canvas, Width);
            if (HitUtil.CircleHitPoint(P1, threshold, point)) return new NodePointLine(this, NodePointLine.ePoint.P1);
            if (HitUtil.CircleHitPoint(P2, threshold, point)) return new NodePointLine(this, NodePointLine.ePoint.P2);
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            return SnapPoint(canvas, this, P1, P2, ThresholdWidth(canvas, Width), point, otherobjs, runningsnaptypes, usersnaptype);
        }

        /// <summary>
        /// Snap points of a straight path p1-p2 (also used by SnowMan). Running snap types are tried
        /// in order and need the cursor within threshold of the point; an intersection is taken
        /// with the first other Line in otherobjs. Without running snaps, the user snap type is
        /// used wherever the cursor is.
        /// </summary>
        internal static ISnapPoint SnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint p1, UnitPoint p2, float threshold, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            UnitPoint midpoint = HitUtil.LineMidpoint(p1, p2);
            if (runningsnaptypes != null)
            {
                foreach (Type type in runningsnaptypes)
                {
                    if (type == typeof(VertextSnapPoint))
                    {
                        if (HitUtil.CircleHitPoint(p1, threshold, point)) return new VertextSnapPoint(canvas, owner, p1);
                        if (HitUtil.CircleHitPoint(p2, threshold, point)) return new VertextSnapPoint(canvas, owner, p2);
                    }
                    if (type == typeof(MidpointSnapPoint) && HitUtil.CircleHitPoint(midpoint, threshold, point))
                        return new MidpointSnapPoint(canvas, owner, midpoint);
                    if (type == typeof(IntersectSnapPoint))
                    {
                        UnitPoint iPoint = IntersectPoint(owner, p1, p2, otherobjs);
                        if (iPoint != UnitPoint.Empty && HitUtil.CircleHitPoint(iPoint, threshold, point))
                            return new IntersectSnapPoint(canvas, owner, iPoint);
                    }
                }
                return null;
            }
            if (usersnaptype == typeof(VertextSnapPoint))
                return new VertextSnapPoint(canvas, owner, HitUtil.Distance(point, p1) <= HitUtil.Distance(point, p2) ? p1 : p2);
            if (usersnaptype == typeof(MidpointSnapPoint))
                return new MidpointSnapPoint(canvas, owner, midpoint);
            if (usersnaptype == typeof(IntersectSnapPoint))
            {
                UnitPoint iPoint = IntersectPoint(owner, p1, p2, otherobjs);
                return iPoint == UnitPoint.Empty ? null : new IntersectSnapPoint(canvas, owner, iPoint);
            }
            if (usersnaptype == typeof(NearestSnapPoint) || usersnaptype == typeof(PerpendicularSnapPoint))
            {
                UnitPoint nearpoint = HitUtil.NearestPointOnLine(p1, p2, point);
                if (nearpoint == UnitPoint.Empty) return null;
                if (usersnaptype == typeof(NearestSnapPoint)) return new NearestSnapPoint(canvas, owner, nearpoint);
                return new PerpendicularSnapPoint(canvas, owner, nearpoint);
            }
            return null;
        }

        /// <summary>
        /// Where p1-p2 crosses the first other Line in otherobjs, or Empty.
        /// </summary>
        private static UnitPoint IntersectPoint(IDrawObject owner, UnitPoint p1, UnitPoint p2, List<IDrawObject> otherobjs)
        {
            Line otherline = Utils.FindObjectTypeInList(owner, otherobjs, typeof(Line)) as Line;
            if (otherline == null) return UnitPoint.Empty;
            return HitUtil.LinesIntersectPoint(p1, p2, otherline.P1, otherline.P2);
        }

        public void Move(UnitPoint offset)
        {
            m_p1.X += offset.X;
            m_p1.Y += offset.Y;
            m_p2.X += offset.X;
            m_p2.Y += offset.Y;
        }

        public void Rotate(float angle, UnitPoint center)
        {
            P1 = HitUtil.RotatePoint(angle, P1, center);
            P2 = HitUtil.RotatePoint(angle, P2, center);
        }

        /// <summary>
        /// Keeps P1 and the direction, and puts P2 at the given distance from P1.
        /// </summary>
        public void MakeLength(float length)
        {
            double angle = HitUtil.LineAngleR(P1, P2, 0);
            P2 = new UnitPoint(P1.X + length * Math.Cos(angle), P1.Y + length * Math.Sin(angle));
        }

        public virtual string GetInfoAsString()
        {
            return string.Format("{1:D3} {0}@{2},{3} - L={4:f4} <{5:f4}", Type, No + 1, P1.PosAsString(), P2.PosAsString(), Distance, Angle);
        }

        public void GetObjectData(XmlWriter wr)
        {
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
                jsondata += System.Text.Json.JsonSerializer.Serialize<Line>(this, options);
            }
            catch { }
            return jsondata;
        }

        public void AfterSerializedIn()
        {
        }
        #endregion
    }

    /// <summary>
    /// The Line (one line) and PolyLine (connected lines) tools. The tool object itself is the
    /// finished line the canvas adds to the model: its Type, tree label and XML element are "Line",
    /// and a saved drawing loads back as plain Lines. The PolyLine tool answers DoneRepeat, so the
    /// canvas adds the line and starts the next one at its end point until the command is escaped.
    /// </summary>
    public class LineEdit : Line
    {
        private bool m_singleLine;

        public LineEdit(bool singleLine)
        {
            m_singleLine = singleLine;
        }

        public override IDrawObject Clone()
        {
            LineEdit acopy = new LineEdit(m_singleLine);
            acopy.Copy(this);
            return acopy;
        }

        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            base.OnMouseDown(canvas, point, snappoint);
            return m_singleLine ? eDrawObjectMouseDown.Done : eDrawObjectMouseDown.DoneRepeat;
        }
    }
}
