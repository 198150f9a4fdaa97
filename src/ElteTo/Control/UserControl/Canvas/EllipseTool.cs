/*
 * Models an ellipse as a four-corner frame P1..P4, from which its center, radii and rotation are
 * all derived, together with two drag handles that edit it. While the ellipse is being drawn,
 * InitializeFromModel collapses every corner onto the click point. OnMouseMove then rebuilds an
 * axis-aligned frame between that anchor and the pointer. Afterwards, NodePoint hit-tests the
 * handles. A center or angle handle clones the ellipse, lets the drag change only the clone,
 * copies the clone's corners back in Finish, and keeps the start and end values for Undo and Redo.
 * Property-grid values such as the welding parameters map onto a few shared backing fields.
 */
using ElteTo.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml;
using static ElteTo.Common.SerializeObject;



namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Drag handle for the ellipse center. The constructor clones the owner and deselects it,
    /// SetPosition moves only the clone, and Finish writes the clone's corners back to the owner
    /// and releases the clone. Undo or Redo later replay the move on the owner. Finish must be the
    /// last call that uses the clone.
    /// </summary>
    class NodePointEllipseCenter : INodePoint
    {
        EllipseTool m_owner;
        EllipseTool m_clone;
        /// <summary>
        /// Center before the drag, set in the constructor. Its partner m_endPoint is set in Finish,
        /// so Redo has a target only after Finish has run.
        /// </summary>
        UnitPoint m_originalPoint;
        UnitPoint m_endPoint;

        public UnitPoint OriginalPoint {
            get { lock (this) { return m_originalPoint; } }
            set { lock (this) { m_originalPoint = value; } }
        }

        public UnitPoint EndPoint {
            get { lock (this) { return m_endPoint; } }
            set { lock (this) { m_endPoint = value; } }
        }

        public NodePointEllipseCenter(EllipseTool owner)
        {
            m_owner = owner;
            // The clone is built before the owner is deselected, so it keeps the owner's Selected
            // flag. The owner then draws without handles for the rest of the drag.
            m_clone = m_owner.Clone() as EllipseTool;
            m_owner.Selected = false;
            m_originalPoint = GetPoint();
        }
        public IDrawObject GetClone() { return m_clone; }

        public IDrawObject GetOriginal() { return m_owner; }

        public void SetPosition(UnitPoint pos)
        {
            SetPoint(pos);
        }

        public void Finish()
        {
            m_endPoint = GetPoint();

            // Only the four corners are copied back. Center, Angle and both radii are derived from
            // the corners, so copying them carries the whole move.
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;

            m_owner.P4 = m_clone.P4;

            m_owner.Selected = true;
            m_clone = null;
        }

        /// <summary>
        /// Cancel only reselects the owner. The drag changed nothing but the clone, so the owner
        /// still has its pre-drag geometry.
        /// </summary>
        public void Cancel()
        {
            m_owner.Selected = true;
        }

        public void Undo()
        {
            // Center's setter goes through MiddlePoint, which translates every corner by the
            // difference. Undo therefore moves the ellipse back without changing its size or
            // rotation.
            m_owner.Center = m_originalPoint;
        }

        public void Redo()
        {
            m_owner.Center = m_endPoint;
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        protected UnitPoint GetPoint()
        {
            return m_clone.Center;
        }

        protected void SetPoint(UnitPoint point)
        {
            m_clone.Center = point;
        }
    }

    /// <summary>
    /// Rotation handle. It has the same clone, Finish, Undo and Redo lifecycle as the center
    /// handle, but it records an angle instead of a point.
    /// </summary>
    internal class NodePointEllipseAngle : INodePoint
    {
        protected EllipseTool m_owner;
        protected EllipseTool m_clone;
        protected float m_originalAngle;
        protected float m_endAngle;

        public NodePointEllipseAngle(EllipseTool owner)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as EllipseTool;
            m_clone.Angle = m_owner.Angle;
            // The owner's angle is captured before any drag. Undo restores it through Angle's
            // setter, which rotates the corners about Center by the difference.
            m_originalAngle = m_owner.Angle;
            m_owner.Selected = false;
        }
        public IDrawObject GetClone()
        {
            return m_clone;
        }

        public IDrawObject GetOriginal()
        {
            return m_owner;
        }

        public virtual void SetPosition(UnitPoint pos)
        {
            // The pointer's direction from the clone's center, in degrees, becomes the new angle
            // less 90. The offset matches AnglePoint, whose unrotated position lies straight along
            // +Y from Center. The Angle setter then turns the clone's corners by the change, so
            // Center stays where it was.
            m_clone.Angle = (float)(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(m_clone.Center, pos)) - 90);
        }

        public virtual void Finish()
        {
            // The end angle is read here, while the clone still exists. After Finish the handle
            // keeps only the two angles for Undo and Redo.
            m_endAngle = m_clone.Angle;
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;

            m_owner.P4 = m_clone.P4;

            m_owner.Selected = true;
            m_clone = null;
        }

        public void Cancel()
        {
            m_owner.Selected = true;
        }

        public virtual void Undo()
        {
            m_owner.Angle = m_originalAngle;
        }

        public virtual void Redo()
        {
            m_owner.Angle = m_endAngle;
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }
    }

    /// <summary>
    /// Ellipse inscribed in the frame P1..P4. After DrawBound, P1 is (minX, maxY), P2 is (minX,
    /// minY), P3 is (maxX, minY) and P4 is (maxX, maxY). Center is the midpoint of P2 and P4,
    /// EllpiseA is half of P1P4 and EllpiseB is half of P1P2. For a drag from (0,0) to (10,4) these
    /// come to (5,2), 5 and 2.
    /// </summary>
    public class EllipseTool : DrawObjectBase, IDrawObject, ISerialize
    {
        #region Properties

        /// <summary>
        /// Fixed anchor and moving corner of the creation drag. DrawBound builds the frame from
        /// these two diagonal points.
        /// </summary>
        protected UnitPoint m_startPoint = UnitPoint.Empty;
        protected UnitPoint m_endPoint = UnitPoint.Empty;
        /// <summary>
        /// NodePoint stores the current Center here just before it builds a corner or side handle.
        /// </summary>
        UnitPoint m_originalCenter; //!< 중심점 지정용

        private UnitPoint m_P1;
        private UnitPoint m_P2;
        private UnitPoint m_P3;
        private UnitPoint m_P4;
        private int m_no;
        private string m_type;

        /// <summary>
        /// Minimum hit radius in screen pixels. ThresholdWidth converts it to drawing units.
        /// </summary>
        private static int ThresholdPixel = 6;




        public UnitPoint OriginalCenter
        {
            get
            {
                lock (this)
                {
                    return m_originalCenter;
                }
            }
            set
            {
                lock (this)
                {
                    m_originalCenter = value;
                }
            }
        }

        [Browsable(false)]
        public UnitPoint P1 { get { return m_P1; } set { m_P1 = value; } }
        [Browsable(false)]
        public UnitPoint P2 { get { return m_P2; } set { m_P2 = value; } }
        [Browsable(false)]
        public UnitPoint P3 { get { return m_P3; } set { m_P3 = value; } }
        [Browsable(false)]
        public UnitPoint P4 { get { return m_P4; } set { m_P4 = value; } }
        /// <summary>
        /// Midpoints of the four sides, drawn as extra handles and hit-tested after the corners.
        /// For the (0,0)-(10,4) frame, P12 is (0,2) and P41 is (5,4).
        /// </summary>
        [Browsable(false)]
        public UnitPoint P12 { get => (P1 + P2) / 2; }
        [Browsable(false)]
        public UnitPoint P23 { get => (P2 + P3) / 2; }
        [Browsable(false)]
        public UnitPoint P34 { get => (P3 + P4) / 2; }
        [Browsable(false)]
        public UnitPoint P41 { get => (P4 + P1) / 2; }
        /// <summary>
        /// The rotation handle is a point 10 units along +Y from Center, turned by Angle about
        /// Center. It therefore orbits the center at a fixed distance whatever the ellipse's size.
        /// </summary>
        [Browsable(false)]
        public UnitPoint AnglePoint
        {
            get
            {
                return HitUtil.RotatePoint(Angle, new UnitPoint(Center.X, Center.Y + 10), Center);
            }
        }
        [Browsable(false)]
        public float StartAngle { get; set; }
        [Browsable(false)]
        public float EndAngle { get; set; }
        public static string ObjectType { get { return "Ellipse"; } }
        [Browsable(false)]
        public UnitPoint Center
        {
            get
            {
                // The point is rebuilt from MiddlePoint on every read. Writing goes through
                // MiddlePoint, which moves the whole frame rather than storing a point.
                return new UnitPoint(MiddlePoint.X, MiddlePoint.Y);
            }
            set
            {
                MiddlePoint = value.Point;
            }
        }

        /// <summary>
        /// Length of the P1–P3 diagonal. A 10 by 4 frame gives about 10.77.
        /// </summary>
        [Browsable(false)]
        public double DiagonalLine { get { return HitUtil.Distance(P1, P3); } }
        #endregion

        #region Contructor
        public EllipseTool() : base()
        {
        }

        static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// Returns the larger of half the stroke width and pixelwidth converted to drawing units,
        /// so thin strokes stay clickable at any zoom. With width 2 and 6 pixels worth 0.5 units,
        /// the result is max(1, 0.5) = 1.
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            double thresholdwidth = canvas.ToUnit(pixelwidth);
            double threshold = Math.Max(objectwidth / 2, thresholdwidth);
            return (float)threshold;
        }


        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            // Every corner and both drag points start on the click point, which gives a zero-size
            // frame. OnMouseMove then stretches it while m_startPoint stays as the anchor.
            m_startPoint = m_endPoint = P1 = P2 = P3 = P4 = point;
            m_originalCenter = Center;
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
            // A sweep from 0 to 360 degrees draws the full outline. EllpisePh0 and EllpisePhi
            // expose these two values in the property grid, and Draw passes them on.
            StartAngle = 0;
            EndAngle = 360;
        }

        public void Copy(EllipseTool acopy)
        {
            base.Copy(acopy);

            // The source's P1 and P3 are diagonal corners, so the copy gets a matching anchor and
            // moving point for DrawBound.
            m_startPoint = acopy.P1;
            m_endPoint = acopy.P3;
            m_originalCenter = acopy.m_originalCenter;

            P1 = acopy.P1;
            P2 = acopy.P2;
            P3 = acopy.P3;
            P4 = acopy.P4;
            // Angle is set after the corners are copied, so its setter finds a zero difference and
            // rotates nothing.
            Angle = acopy.Angle;

            // Type's getter here reloads m_type from ObjectType on every read, so the copied value
            // does not change what Type reports.
            m_no = acopy.No;
            Type = acopy.Type;
            Selected = acopy.Selected;
            Enabled = acopy.Enabled;
            MarkingCount = acopy.MarkingCount;
            // WeldingParameterID, ScannerParamNo and ScannerParamID all write m_scannerParamNo, so
            // the last of these assignments decides the copied value.
            WeldingParameterID = acopy.WeldingParameterID;
            ScannerParamNo = acopy.ScannerParamNo;
            ScannerParamID = acopy.ScannerParamID;
        }
        #endregion

        #region Marking Parameters

        [Browsable(true), ReadOnly(false), Category("용접 파라미터"), DisplayName("용접 작업 유무"), Description("용접 작업 진행 여부"), XmlSerializable]
        public bool Enabled { get; set; } = true;

        [Browsable(true), ReadOnly(false), Category("용접 파라미터"), DisplayName("용접 횟수"), Description("용접 작업 반복 횟수"), XmlSerializable]
        public uint MarkingCount { get; set; } = 1;
        [Browsable(true), ReadOnly(true), Category("용접 파라미터"), DisplayName("a"), Description("타원의 장축 (긴 반지름)"), XmlSerializable]
        public float EllpiseA
        {
            // Half the length of the P1→P4 side, measured as a distance so it still holds after
            // rotation. A 10-wide frame gives 5. The value comes from this side whatever its
            // length, so a tall frame gives A smaller than B.
            get { return (float)HitUtil.Distance(P1, P4) / 2; }
        }
        [Browsable(true), ReadOnly(true), Category("용접 파라미터"), DisplayName("b"), Description("타원의 단축 (짧은 반지름)"), XmlSerializable]
        public float EllpiseB
        {
            // Half the length of the P1→P2 side. A 4-high frame gives 2.
            get { return (float)HitUtil.Distance(P1, P2) / 2; }
        }
        [Browsable(true), Category("용접 파라미터"), DisplayName("Ph0"), Description("타원의 장축기준으로 시작 시점 각도(기본 0도)"), XmlSerializable]
        public float EllpisePh0
        {
            get { return StartAngle; }
            set { StartAngle = value; }
        }
        [Browsable(true), Category("용접 파라미터"), DisplayName("Phi"), Description("타원의 중심 기준으로 회전 각도(기본 360도)"), XmlSerializable]
        public float EllpisePhi
        {
            get { return EndAngle; }
            set { EndAngle = value; }
        }

        #endregion

        #region VisionCommon- XmlSerializable

        /// <summary>
        /// xml 파일에 드로잉 객체 No 저장
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("객체"), DisplayName("ID"), Description("드로잉 객체 번호"), XmlSerializable]
        public int No
        {
            get { return m_no; }
            set { m_no = value; }
        }

        /// <summary>
        /// 파라미터 설정에서 드로잉 객체 종류를 보여줌
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("객체"), DisplayName("종류"), Description("드로잉 객체 종류"), XmlSerializable]
        public virtual string Type
        {
            // The getter overwrites m_type with ObjectType before returning it, so a value passed
            // to the setter is not what a later read returns.
            get { m_type = ObjectType; return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// 파라미터 설정에서 드로잉 객체의 왼쪽 상위좌표
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("GEOMETRY"), DisplayName("1.왼쪽 상위점[X,Y](mm)"), Description("↖그룹 객체 영역의 왼쪽 상위점"), TypeConverter(typeof(PointFConverter)), XmlSerializable]
        public System.Drawing.PointF PF1
        {
            // Property-grid view of P1. Setting it moves only that corner and leaves the other
            // three in place.
            get { return P1.Point; }
            set { P1 = new UnitPoint(value); }
        }


        /// <summary>
        /// 파라미터 설정에서 드로잉 객체의 왼쪽 하위좌표
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("GEOMETRY"), DisplayName("2.왼쪽 하위점[X,Y](mm)"), Description("↙그룹 객체 영역의 왼쪽 하위점"), TypeConverter(typeof(PointFConverter)), XmlSerializable]
        public System.Drawing.PointF PF2
        {
            get { return P2.Point; }
            set { P2 = new UnitPoint(value); }
        }

        /// <summary>
        /// 파라미터 설정에서 드로잉 객체의 오른쪽 하위좌표
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("GEOMETRY"), DisplayName("3.오른쪽 하위점[X,Y](mm)"), Description("↘그룹 객체 영역의 오른쪽 하위점"), TypeConverter(typeof(PointFConverter)), XmlSerializable]
        public System.Drawing.PointF PF3
        {
            get { return P3.Point; }
            set { P3 = new UnitPoint(value); }
        }

        /// <summary>
        /// 파라미터 설정에서 드로잉 객체의 오른쪽 상위좌표
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("GEOMETRY"), DisplayName("4.오른쪽 상위점[X,Y](mm)"), Description("↗그룹 객체 영역의 오른쪽 상위점"), TypeConverter(typeof(PointFConverter)), XmlSerializable]
        public System.Drawing.PointF PF4
        {
            get { return P4.Point; }
            set { P4 = new UnitPoint(value); }
        }

        /// <summary>
        /// 파라미터 설정에서 드로잉 객체의 중심점
        /// </summary>
        [Browsable(true), ReadOnly(false), Category("GEOMETRY"), DisplayName("5.중심점[X,Y](mm)"), Description("중심점"), TypeConverter(typeof(PointFConverter))]
        public System.Drawing.PointF MiddlePoint
        {
            // Midpoint of the P2–P4 diagonal. The frame's two diagonals bisect each other, so this
            // is the center at any rotation.
            get { return HitUtil.LineMidpoint(P2, P4).Point; }
            set
            {
                // The frame moves by the difference between the new and the current center. Going
                // from (5,2) to (8,2) gives offset (3,0), which shifts every corner 3 in X.
                System.Drawing.PointF offset = default(System.Drawing.PointF);
                offset.X = value.X - MiddlePoint.X;
                offset.Y = value.Y - MiddlePoint.Y;

                Move(new UnitPoint(offset));
            }
        }

        /// <summary>
        /// 파라미터 설정에서 드로잉 객체의 각도
        /// </summary>
        [Browsable(true), ReadOnly(false), Category("GEOMETRY"), DisplayName("6.각도(˚)"), Description("드로잉 객체의 각도")]
        public float Angle
        {
            // Direction of the P1→P4 side in degrees, rounded to three decimals. Only the corners
            // are stored, so the rotation is always read back from them.
            get { return (float)Math.Round(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(P1, P4, 0)), 3); }
            set
            {
                // Only the change is applied, turning the frame about Center. Going from 30 to 45
                // applies a 15-degree turn and leaves Center unchanged.
                float delta = value - Angle;
                Rotate(delta, Center);
            }
        }

        /// <summary>
        /// 파라미터 설정에서 드로잉 객체마다 바운드하는 영역을 보여줌
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("Boundary"), DisplayName("Left,Bottom,Right,Top"), Description("Boundary of Object"), TypeConverter(typeof(RectangleFConverter))]
        public RectangleF ClientRect
        {
            get
            {
                // Rectangle that ScreenUtils.GetRect builds from the four corners with zero
                // padding. After a rotation it encloses the tilted frame instead of matching it.
                List<UnitPoint> dList = new List<UnitPoint>();
                dList.Add(P1);
                dList.Add(P2);
                dList.Add(P3);
                dList.Add(P4);

                return ScreenUtils.GetRect(dList, 0);
            }
        }

        #endregion

        #region Implemetation of IDrawObject
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            // The ellipse offers no snap points; every query returns null.
            return null;
        }

        /// <summary>
        /// 용접 파라미터에서 드로잉 객체 번호 설정
        /// </summary>
        [Browsable(false), ReadOnly(false), Category("3. Marking Parameter"), DisplayName("용접 조건 번호"), Description("용접 조건(스캔속도 및 레이저 파워 값등..) 번호 설정"), XmlSerializable]
        public int ScannerParamNo
        {
            get { return m_scannerParamNo; }
            set { m_scannerParamNo = value; }
        }
        [Browsable(false), ReadOnly(false), Category("3. Marking Parameter"), DisplayName("용접 조건 ID"), Description("용접 조건(스캔속도 및 레이저 파워 값등..) ID 설정"), XmlSerializable]
        public int ScannerParamID
        {
            // One-based view of the zero-based m_scannerParamNo. A stored 0 reads as ID 1, and
            // setting ID 3 stores 2.
            get { return m_scannerParamNo + 1; }
            set { m_scannerParamNo = value - 1; }
        }
        private int m_scannerParamNo = 0;

        [Browsable(true), ReadOnly(false), Category("Pen"), DisplayName("Parameter ID"), Description("Welding Paramter ID")]
        [Editor(typeof(WeldingParameterIDEditor.WeldingParamterNoUITypeEditor), typeof(UITypeEditor))]
        [XmlSerializable]
        public WeldingParameterIDEditor.eWeldingParamterID WeldingParameterID
        {
            get
            {
                // Casts the one-based ScannerParamID to the enum. Draw subtracts 1 again to index
                // the colour list.
                return (WeldingParameterIDEditor.eWeldingParamterID)(ScannerParamID);
            }
            set
            {
                this.ScannerParamID = (int)value;
            }
        }

        public IDrawObject Clone()
        {
            var acopy = new EllipseTool();
            acopy.Copy(this);
            return acopy;
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            // The padding is at least the full stroke width. With width 2, ThresholdWidth may
            // return 1, and the padding is then raised to 2.
            float threshold = ThresholdWidth(canvas, Width, ThresholdPixel);
            if (threshold < Width)
                threshold = Width;

            List<UnitPoint> dList = new List<UnitPoint>();
            dList.Add(P1);
            dList.Add(P2);
            dList.Add(P3);
            dList.Add(P4);

            return ScreenUtils.GetRect(dList, threshold);
        }

        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            Color color = Color;
            // The stroke colour is taken from weldingColorList at index ID minus 1, which is
            // ScannerParamNo, so the welding parameter picks the colour. For example, ID 3 uses
            // entry 2.
            color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];

            var pen = canvas.CreatePen(color, Width);
            // Selected or highlighted ellipses are stroked with SelectedPen. The handles below are
            // drawn only when the object is not Locked.
            if (Highlighted || Selected)
            {
                pen = DrawUtils.SelectedPen;

                if (Locked == false)
                {
                    // Draws the center circle, the eight resize handles (corners and side
                    // midpoints), and then the rotation handle with a line to it. These are the
                    // same points that NodePoint hit-tests.
                    canvas.DrawArc(canvas, pen, this.Center, GUI.Properties.Settings.Default.GroupCenterCircleRadius, 0, 360);
                    DrawUtils.DrawNode(canvas, P1);
                    DrawUtils.DrawNode(canvas, P2);
                    DrawUtils.DrawNode(canvas, P3);
                    DrawUtils.DrawNode(canvas, P4);
                    DrawUtils.DrawNode(canvas, P41);
                    DrawUtils.DrawNode(canvas, P12);
                    DrawUtils.DrawNode(canvas, P23);
                    DrawUtils.DrawNode(canvas, P34);
                    canvas.DrawArc(canvas, pen, this.AnglePoint, GUI.Properties.Settings.Default.GroupCenterCircleRadius, 0, 360);
                    canvas.DrawLine(canvas, pen, this.Center, this.AnglePoint);
                }
            }

            // The ellipse is drawn last, over the handles, using the frame corners, the sweep from
            // StartAngle to EndAngle, and the rotation.
            canvas.DrawEllipse(canvas, pen, this.Center, new List<UnitPoint> { P1, P2, P3, P4 }, StartAngle, EndAngle, Angle);
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // Hit-tests the padded box, not the outline, so a click anywhere inside the frame or
            // within the padding selects the ellipse.
            return GetBoundingRect(canvas).Contains(point.Point);
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            // The padded box is needed only when anyPoint is false; in that case the whole box,
            // padding included, must lie inside rect.
            RectangleF bound = GetBoundingRect(canvas);

            if (anyPoint)
            {
                // Any of the four sides of the box crossing rect selects it.
                return HitUtil.LineIntersectWithRect(P1, P2, rect) || HitUtil.LineIntersectWithRect(P2, P3, rect)
                    || HitUtil.LineIntersectWithRect(P3, P4, rect) || HitUtil.LineIntersectWithRect(P4, P1, rect);
            }
            else
                return rect.Contains(bound);
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            if (Locked == false)
            {
                // While the ellipse is unlocked, m_startPoint stays fixed and the pointer becomes
                // the opposite corner. DrawBound rebuilds an axis-aligned frame, so any earlier
                // rotation is dropped.
                m_endPoint = point;

                DrawBound(m_startPoint, m_endPoint);
            }
        }


        public void DrawBound(UnitPoint startPoint, UnitPoint endPoint)
        {
            // Min and max sort the two points, so the corner order is the same whichever way the
            // drag goes. Dragging from (10,4) to (0,0) still gives P1 (0,4) and P3 (10,0).
            P1 = new UnitPoint(Math.Min(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
            P2 = new UnitPoint(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y));
            P3 = new UnitPoint(Math.Max(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y));
            P4 = new UnitPoint(Math.Max(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
        }

        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Every press deselects the ellipse and reports Done.
            Selected = false;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 타원을 마킹할 때 시작 점
        /// </summary>
        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {
            get { return UnitPoint.Empty; }
        }

        /// <summary>
        /// Tests run in a fixed order: Center, then the rotation handle, then corners P1 to P4,
        /// then the side midpoints, and the first hit wins. On a zero-size frame, where the corners
        /// coincide with Center, the center handle is returned. A locked ellipse, or a miss on
        /// every point, gives null.
        /// </summary>
        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            if (!Locked)
            {
                float threshold = ThresholdWidth(canvas, Width);           // 마우스 상단점 이미지 인식 허용 범위

                if (HitUtil.CircleHitPoint(Center, threshold, point))
                {
                    return new NodePointEllipseCenter(this); // 중심점
                }
                else if (HitUtil.CircleHitPoint(AnglePoint, threshold, point))
                {
                    return new NodePointEllipseAngle(this); // 회전각
                }
                else
                {
                    // OriginalCenter is refreshed only on this path, just before a corner or side
                    // handle is created.
                    OriginalCenter = Center;
                    if (HitUtil.CircleHitPoint(P1, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P1); // 꼭지점1
                    }
                    else if (HitUtil.CircleHitPoint(P2, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P2); // 꼭지점2
                    }
                    else if (HitUtil.CircleHitPoint(P3, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P3); // 꼭지점3
                    }
                    else if (HitUtil.CircleHitPoint(P4, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P4); // 꼭지점4
                    }
                    else if (HitUtil.CircleHitPoint(P12, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P12); // 변12
                    }
                    else if (HitUtil.CircleHitPoint(P23, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P23); // 변23
                    }
                    else if (HitUtil.CircleHitPoint(P34, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P34); // 변34
                    }
                    else if (HitUtil.CircleHitPoint(P41, threshold, point))
                    {
                        return new NodePointEllipseEdge(this, NodePointEllipseEdge.ePoint.P41); // 변41
                    }
                }
            }

            return null;
        }

        public void Move(UnitPoint offset)
        {
            // Translates all four corners by offset. Center, the radii and Angle follow because
            // they are derived from the corners.
            P1 = P1 + offset;
            P2 = P2 + offset;
            P3 = P3 + offset;
            P4 = P4 + offset;
        }

        public void Rotate(float angle, UnitPoint center)
        {
            // Each corner turns by angle degrees about center. Turning about Center leaves the
            // ellipse in place, which is how the Angle setter uses it.
            P1 = HitUtil.RotatePoint(angle, P1, center);
            P2 = HitUtil.RotatePoint(angle, P2, center);
            P3 = HitUtil.RotatePoint(angle, P3, center);
            P4 = HitUtil.RotatePoint(angle, P4, center);
        }

        public void MakeLength(float distance)
        {

        }

        public virtual string GetInfoAsString()
        {
            // Shows No plus one, padded to three digits: No 4 gives "005 " and then Type,
            // "@Boundary:" and the ClientRect text.
            return String.Format("{1:D3} {0}@Boundary:{2:F3}", Type, No + 1, ClientRect);
        }

        public virtual void GetObjectData(XmlWriter wr)
        {
            // The element is named from Type, and XmlUtil.WriteProperties fills it from this
            // object.
            wr.WriteStartElement(Type);
            XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public virtual string GetObjectData()
        {
            string jsondata = string.Empty;
            JsonSerializerOptions options = new JsonSerializerOptions { WriteIndented = true };
            try
            {
                // Serializes this object as an EllipseTool, with indentation. If serialization
                // throws, the exception is dropped and the empty string is returned.
                jsondata += (System.Text.Json.JsonSerializer.Serialize(this, options));
            }
            catch { }

            return jsondata;
        }


        private void GetEllipseObjectData(IDrawObject obj, XmlWriter wr)
        {
            wr.WriteStartElement(obj.Type);

            XmlUtil.WriteProperties(obj, wr);

            wr.WriteEndElement();
        }

        public void AfterSerializedIn()
        {
        }
        #endregion
    }

}
