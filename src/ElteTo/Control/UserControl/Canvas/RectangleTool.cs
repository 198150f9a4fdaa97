/*
 * Models a rotatable rectangle for the drawing canvas and the draggable handles that edit it.
 * RectangleTool keeps four corners P1..P4 and derives its center, side midpoints, angle and bounds
 * from them. NodePoint hit-tests the cursor and returns a handle object for the center, the angle
 * knob, a corner or a side midpoint. Each handle clones the rectangle on creation, SetPosition
 * edits only the clone, and Finish copies the clone's corners back to the owner and drops the
 * clone. Undo and Redo then replay the recorded start and end values directly on the owner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ElteTo.Common;

namespace ElteTo.Control.UserControl.Canvas
{
	/// <summary>
	/// Corner and side-midpoint handle; SetPosition resizes the clone in its own unrotated frame,
	/// so the rectangle keeps its angle while it is stretched.
	/// </summary>
	public class NodePointRectangleEdge : INodePoint
	{
        /// <summary>
        /// Static, so pressing L while any edge handle is active flips one flag shared by every
        /// instance.
        /// </summary>
        private static bool m_angleLocked = false;

		private RectangleTool m_owner;
		/// <summary>
		/// Working copy that SetPosition reshapes; Finish nulls it, so GetPoint and SetPosition
		/// must not be used after Finish.
		/// </summary>
		private RectangleTool m_clone;
		private UnitPoint m_originalPoint;
		private UnitPoint m_endPoint;
        private ePoint m_pointId;
        /// <summary>
        /// P1..P4 are the corners; P12, P23, P34 and P41 are the midpoints of the side between the
        /// two named corners.
        /// </summary>
        public enum ePoint
        {
            P1,
            P2,
            P3,
            P4,
            P12,
            P23,
            P34,
            P41

        }

		public UnitPoint OriginalPoint { get { lock (this) { return m_originalPoint; } } set { lock (this) { m_originalPoint = value; } } }
		public UnitPoint EndPoint { get { lock (this) { return m_endPoint; } } set { lock (this) { m_endPoint = value; } } }
        public ePoint PointId { get { lock (this) { return m_pointId; } } set { lock (this) { m_pointId = value; } } }

		/// <summary>
		/// The clone is made before GetPoint runs because GetPoint reads the clone, so the starting
		/// position is the handle's spot on the copy, which at this moment matches the owner.
		/// </summary>
		public NodePointRectangleEdge(RectangleTool owner, ePoint id) 
		{
			m_owner = owner;
            m_clone = m_owner.Clone() as RectangleTool;
            m_pointId = id;
			m_originalPoint = GetPoint(m_pointId);
		}

        public IDrawObject GetClone()
        {
            return m_clone;
        }

        public IDrawObject GetOriginal()
        {
            return m_owner;
        }

		public void SetPosition(UnitPoint pos) 
		{
            SetPoint(m_pointId, pos,m_clone);
		} 

        /// <summary>
        /// The end point is read before m_clone is cleared, since GetPoint reads the clone; only
        /// the four corners are copied back, and every derived value follows from them.
        /// </summary>
        public void Finish()
        {
            m_endPoint = GetPoint(m_pointId);

            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;
            m_owner.P4 = m_clone.P4;

            m_clone = null;
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// Replays the same resize on the owner with the point recorded at construction, so undo
        /// restores the handle position, not a stored set of corners.
        /// </summary>
        public void Undo()
        {
            SetPoint(m_pointId, m_originalPoint, m_owner);
        }

        public void Redo()
        {
            SetPoint(m_pointId, m_endPoint,m_owner);
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.L)
            {
                 m_angleLocked = !m_angleLocked;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any id outside the eight named values falls through to the owner's P1.
        /// </summary>
        protected UnitPoint GetPoint(ePoint pointid)
        {
            if (pointid == ePoint.P1)
                return m_clone.P1;
            else if (pointid == ePoint.P2)
                return m_clone.P2;
            else if (pointid == ePoint.P3)
                return m_clone.P3;
            else if (pointid == ePoint.P4)
                return m_clone.P4;
            else if (pointid == ePoint.P12)
                return m_clone.P12;
            else if (pointid == ePoint.P23)
                return m_clone.P23;
            else if (pointid == ePoint.P34)
                return m_clone.P34;
            else if (pointid == ePoint.P41)
                return m_clone.P41;

            else
                return m_owner.P1;
        }

        /// <summary>
        /// Un-rotates all four corners and the target by -angle about the current center, resizes
        /// the rectangle as if axis-aligned, then rotates everything back by +angle about that same
        /// captured center.
        /// </summary>
        protected void SetPoint(ePoint pointid, UnitPoint point, RectangleTool rect)
		{
            float angle = rect.Angle;

            UnitPoint centerpoint = rect.Center;

            UnitPoint oppositePoint = new UnitPoint(0, 0);

            // In the un-rotated frame the corner layout from DrawBound holds: P1 (minX,maxY), P2
            // (minX,minY), P3 (maxX,minY), P4 (maxX,maxY), which the Min/Max choices below depend
            // on.
            rect.P1 = HitUtil.RotatePoint(-angle, rect.P1, centerpoint);
            rect.P2 = HitUtil.RotatePoint(-angle, rect.P2, centerpoint);
            rect.P3 = HitUtil.RotatePoint(-angle, rect.P3, centerpoint);
            rect.P4 = HitUtil.RotatePoint(-angle, rect.P4, centerpoint);
            var newPoint = HitUtil.RotatePoint(-angle, point, centerpoint);
            if (pointid == ePoint.P1 || pointid == ePoint.P2 || pointid == ePoint.P3 || pointid == ePoint.P4)
            {

                // A corner drag keeps the diagonally opposite corner fixed.
                if (pointid == ePoint.P1)
                    oppositePoint = rect.P3;
                else if (pointid == ePoint.P2)
                    oppositePoint = rect.P4;
                else if (pointid == ePoint.P3)
                    oppositePoint = rect.P1;
                else if (pointid == ePoint.P4)
                    oppositePoint = rect.P2;

                // Rebuilding all four corners from Min/Max keeps the layout valid even when the
                // drag crosses the fixed corner; dragging P1 of (0,0)-(10,10) to (20,-5) against
                // P3=(10,0) gives P1=(10,0), P2=(10,-5), P3=(20,-5), P4=(20,0).
                rect.P1 = new UnitPoint(Math.Min(oppositePoint.X, newPoint.X), Math.Max(oppositePoint.Y, newPoint.Y));
                rect.P2 = new UnitPoint(Math.Min(oppositePoint.X, newPoint.X), Math.Min(oppositePoint.Y, newPoint.Y));
                rect.P3 = new UnitPoint(Math.Max(oppositePoint.X, newPoint.X), Math.Min(oppositePoint.Y, newPoint.Y));
                rect.P4 = new UnitPoint(Math.Max(oppositePoint.X, newPoint.X), Math.Max(oppositePoint.Y, newPoint.Y));
            }
            else if (pointid == ePoint.P12 || pointid == ePoint.P23 || pointid == ePoint.P34 || pointid == ePoint.P41)
            {
                // Side handles move only the two corners of that side along one axis; the opposite
                // side's midpoint is read after un-rotation, so it is in the same frame as
                // newPoint.
                if (pointid == ePoint.P12)
                {
                    oppositePoint = rect.P34;
                    // Min against the right side's X means the left side can reach the right side
                    // but not pass it; with P34.X=10, dragging to X=15 gives zero width.
                    rect.P1 = new UnitPoint(Math.Min(oppositePoint.X, newPoint.X), rect.P1.Y);
                    rect.P2 = new UnitPoint(Math.Min(oppositePoint.X, newPoint.X), rect.P2.Y);
                }
                else if (pointid == ePoint.P23)
                {
                    oppositePoint = rect.P41;
                    // P2-P3 is the minY side, so its Y is capped by the maxY side through Min.
                    rect.P2 = new UnitPoint(rect.P2.X, Math.Min(oppositePoint.Y, newPoint.Y));
                    rect.P3 = new UnitPoint(rect.P3.X, Math.Min(oppositePoint.Y, newPoint.Y));
                }
                else if (pointid == ePoint.P34)
                {
                    oppositePoint = rect.P12;
                    // The right side uses Max, so it can come down to the left side's X but not
                    // below it.
                    rect.P3 = new UnitPoint(Math.Max(oppositePoint.X, newPoint.X), rect.P3.Y);
                    rect.P4 = new UnitPoint(Math.Max(oppositePoint.X, newPoint.X), rect.P4.Y);
                }
                else if (pointid == ePoint.P41)
                {
                    oppositePoint = rect.P23;
                    // P4-P1 is the maxY side; Max keeps it at or above the minY side.
                    rect.P1 = new UnitPoint(rect.P1.X, Math.Max(oppositePoint.Y, newPoint.Y));
                    rect.P4 = new UnitPoint(rect.P4.X, Math.Max(oppositePoint.Y, newPoint.Y));
                }
            }

            // Rotating back about the center captured before the resize undoes the earlier
            // rotation exactly, leaving the edited shape at the original angle.
            rect.P1 = HitUtil.RotatePoint(angle, rect.P1, centerpoint);
            rect.P2 = HitUtil.RotatePoint(angle, rect.P2, centerpoint);
            rect.P3 = HitUtil.RotatePoint(angle, rect.P3, centerpoint);
            rect.P4 = HitUtil.RotatePoint(angle, rect.P4, centerpoint);
        }

    }

	/// <summary>
	/// Center handle: dragging it translates the clone, and the owner is deselected for the
	/// duration of the drag.
	/// </summary>
	internal class NodePointRectangleCenter : INodePoint
	{
		private RectangleTool m_owner;
		private RectangleTool m_clone;
		private UnitPoint m_originalPoint;
		private UnitPoint m_endPoint;

		public UnitPoint OriginalPoint { get { lock (this) { return m_originalPoint; } } set { lock (this) { m_originalPoint = value; } } }
		public UnitPoint EndPoint { get { lock (this) { return m_endPoint; } } set { lock (this) { m_endPoint = value; } } }

		public NodePointRectangleCenter(RectangleTool owner)
		{
			m_owner = owner;
            m_clone = m_owner.Clone() as RectangleTool;
			// Deselecting here is matched by Finish and Cancel, which both set Selected back to
			// true.
			m_owner.Selected = false;
			m_originalPoint = GetPoint();
		}
        public IDrawObject GetClone()
        {
            return m_clone;
        }
        public IDrawObject GetOriginal()
        {
            return m_owner;
        }
        public void SetPosition(UnitPoint pos)
        {
            SetPoint(pos);
        }

		/// <summary>
		/// Copying the corners applies the translation; m_endPoint, read from the clone first, is
		/// what Redo replays.
		/// </summary>
		public void Finish()
		{
            m_endPoint = GetPoint();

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

		/// <summary>
		/// Setting Center translates the owner so its midpoint lands on the recorded point, so undo
		/// and redo are pure moves.
		/// </summary>
		public void Undo()
		{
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
    /// Angle handle: cursor position is turned into an absolute angle for the clone, and the result
    /// is copied back as corners on Finish.
    /// </summary>
    internal class NodePointRectangleAngle : INodePoint
    {
        protected RectangleTool m_owner;
        protected RectangleTool m_clone;
        protected float m_originalAngle;
        protected float m_endAngle;

        public NodePointRectangleAngle(RectangleTool owner)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as RectangleTool;
            // Clone already copies Angle; assigning it again computes a zero delta against the
            // copied corners.
            m_clone.Angle = m_owner.Angle;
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
            // The angle from center to cursor is converted to degrees and reduced by 90 because
            // AnglePoint sits on the +Y side of the center at angle zero, so the knob follows the
            // cursor.
            m_clone.Angle = (float)HitUtil.RadiansToDegrees(HitUtil.LineAngleR(m_clone.Center, pos, 0.0)) - 90;
        }

        public virtual void Finish()
        {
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

        /// <summary>
        /// Undo and Redo rotate the owner about its current center by the difference between its
        /// present angle and the stored one.
        /// </summary>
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
	/// The rectangle object itself; all geometry is stored as four corners, and Center, Angle,
	/// midpoints and bounds are recomputed from them on each read.
	/// </summary>
	public class RectangleTool : DrawObjectBase, IDrawObject, ISerialize
	{
		/// <summary>
		/// Minimum hit radius in screen pixels, converted to units by ThresholdWidth.
		/// </summary>
		private static int ThresholdPixel = 6;

        private UnitPoint m_originalCenter;
        private UnitPoint m_P1;
        private UnitPoint m_P2;
        private UnitPoint m_P3;
        private UnitPoint m_P4;
        private int m_no;
        private string m_type;

        /// <summary>
        /// Captured in NodePoint just before corner or side handles are tested.
        /// </summary>
        public UnitPoint OriginalCenter { get { lock (this) { return m_originalCenter; } } set { lock (this) { m_originalCenter = value; } } }

        [System.ComponentModel.Browsable(false)]
        public UnitPoint P1 { get { return m_P1; } set { m_P1 = value; } }

        [System.ComponentModel.Browsable(false)]
        public UnitPoint P2 { get { return m_P2; } set { m_P2 = value; } }

        [System.ComponentModel.Browsable(false)]
        public UnitPoint P3 { get { return m_P3; } set { m_P3 = value; } }

        [System.ComponentModel.Browsable(false)]
        public UnitPoint P4 { get { return m_P4; } set { m_P4 = value; } }

        [System.ComponentModel.Browsable(false)]
        public UnitPoint P12 {
            get { return (P1 + P2) / 2; }
        }
        [System.ComponentModel.Browsable(false)]
        public UnitPoint P23
        {
            get { return (P2 + P3) / 2; }
        }
        [System.ComponentModel.Browsable(false)]
        public UnitPoint P34
        {
            get { return (P3 + P4) / 2; }
        }
        [System.ComponentModel.Browsable(false)]
        public UnitPoint P41
        {
            get { return (P4 + P1) / 2; }
        }
        [System.ComponentModel.Browsable(false)]
        public UnitPoint AnglePoint
        {
            // Knob offset 10 units from the center along Y, then turned by Angle; the Angle handle
            // and the drawn knob both use this point.
            get { return HitUtil.RotatePoint(Angle, new UnitPoint(Center.X, Center.Y + 10), Center ); }
        }

        public static string ObjectType
        {
            get { return "Rectangle"; }
        }

        [System.ComponentModel.Browsable(false)]
        public UnitPoint Center
        {
            // Center is read from MiddlePoint, the midpoint of the P2-P4 diagonal; setting it
            // moves the whole shape.
            get { return new UnitPoint(MiddlePoint.X,MiddlePoint.Y); }
            set { MiddlePoint = value.Point; }
        }

        [System.ComponentModel.Browsable(false)]
        public double DiagonalLine
        {
            get { return HitUtil.Distance(P1, P3); }
        }

        /// <summary>
        /// Start and end of the drag that draws the rectangle; DrawBound rebuilds the corners from
        /// these two.
        /// </summary>
        protected UnitPoint m_startPoint = UnitPoint.Empty;
        protected UnitPoint m_endPoint = UnitPoint.Empty;

        private bool m_enabled = true;

        /// <summary>
        /// Defaults to one pass.
        /// </summary>
        private uint m_markingCount = 1;

		#region 생성자
		public RectangleTool()
		{
		}
		#endregion

		#region 메서드

        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, RectangleTool.ThresholdPixel);
        }
		/// <summary>
		/// Returns whichever is larger, half the object's width or pixelwidth in units; for a 0.2
		/// width and a 6 pixel threshold worth 0.5 units, the result is 0.5.
		/// </summary>
		public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
		{
			// return width in unit
			double threshold = canvas.ToUnit(pixelwidth); 
			double width = System.Math.Max(objectwidth / 2, threshold);
			return (float)width;
		}

        /// <summary>
        /// All four corners start at the clicked point, so the rectangle is zero-sized until
        /// OnMouseMove spreads it.
        /// </summary>
        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            m_startPoint = m_endPoint = P1 = P2 = P3 = P4 = point;
            m_originalCenter = Center;
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;

        }

        /// <summary>
        /// Corners are copied before Angle, so the Angle assignment sees a zero delta and adds no
        /// rotation; start and end points take the P1-P3 diagonal.
        /// </summary>
        public void Copy(RectangleTool acopy)
		{
			base.Copy(acopy);

            m_startPoint = acopy.P1;
            m_endPoint = acopy.P3;
            m_originalCenter = acopy.m_originalCenter;
            P1 = acopy.P1;
            P2 = acopy.P2;
            P3 = acopy.P3;
            P4 = acopy.P4;
            Angle = acopy.Angle;
            m_no = acopy.No;
            Type = acopy.Type;
            Selected = acopy.Selected;
            Enabled = acopy.Enabled;
            MarkingCount = acopy.MarkingCount;
            WeldingParameterID = acopy.WeldingParameterID;
            ScannerParamNo = acopy.ScannerParamNo;
            ScannerParamID = acopy.ScannerParamID;
        }

        #region 용접 관련

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("용접 파라미터")]
        [System.ComponentModel.DisplayName("용접 작업 유무")]
        [System.ComponentModel.Description("용접 작업 진행 여부")]

        [XmlSerializable]
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("용접 파라미터")]
        [System.ComponentModel.DisplayName("용접 횟수")]
        [System.ComponentModel.Description("용접 작업 반복 횟수")]

        [XmlSerializable]
        public uint MarkingCount
        {
            get { return m_markingCount; }
            set { m_markingCount = value; }
        }

        #endregion

        #region Property
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("객체")]
        [System.ComponentModel.DisplayName("ID")]
        [System.ComponentModel.Description("드로잉 객체 번호")]

        [XmlSerializable]
        public int No
        {
            get { return m_no; }

            set { m_no = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("객체")]
        [System.ComponentModel.DisplayName("종류")]
        [System.ComponentModel.Description("드로잉 객체 종류")]

        [XmlSerializable]
        public virtual string Type
        {
            // Each read overwrites m_type with ObjectType, so this always returns "Rectangle"
            // whatever was set.
            get
            {
                m_type = ObjectType;

                return m_type;
            }

            set
            {
                m_type = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("1.왼쪽 상위점[X,Y](mm)")]
        [System.ComponentModel.Description("↖그룹 객체 영역의 왼쪽 상위점")]
		[System.ComponentModel.TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public System.Drawing.PointF PF1
        {
            get { return P1.Point ; }
            set { P1 = new UnitPoint(value); }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("2.왼쪽 하위점[X,Y](mm)")]
        [System.ComponentModel.Description("↙그룹 객체 영역의 왼쪽 하위점")]
		[System.ComponentModel.TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public System.Drawing.PointF PF2
        {
            get { return P2.Point; }
            set { P2 = new UnitPoint(value); }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("3.오른쪽 하위점[X,Y](mm)")]
        [System.ComponentModel.Description("↘그룹 객체 영역의 오른쪽 하위점")]
		[System.ComponentModel.TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public System.Drawing.PointF PF3
        {
            get { return P3.Point; }
            set { P3 = new UnitPoint(value); }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("4.오른쪽 상위점[X,Y](mm)")]
        [System.ComponentModel.Description("↗그룹 객체 영역의 오른쪽 상위점")]
		[System.ComponentModel.TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public System.Drawing.PointF PF4
        {
            get { return P4.Point; }
            set { P4 = new UnitPoint(value); }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("5.중심점[X,Y](mm)")]
        [System.ComponentModel.Description("중심점")]
		[System.ComponentModel.TypeConverter(typeof(PointFConverter))]
        public System.Drawing.PointF MiddlePoint
        {
            // Uses the P2-P4 diagonal; in a rectangle both diagonals share this midpoint.
            get { return HitUtil.LineMidpoint(P2,P4).Point; }
            set 
            {
                PointF pt = new PointF();
                // The setter converts the requested point into an offset from the current midpoint
                // and moves all corners by it.
                pt.X = value.X - MiddlePoint.X;
                pt.Y = value.Y - MiddlePoint.Y;

                Move(new UnitPoint(pt));
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("6.각도(˚)")]
        [System.ComponentModel.Description("드로잉 객체의 각도")]
        public float Angle
        {
            // Direction of the P1-to-P4 side in degrees, rounded to three places; for corners laid
            // out by DrawBound that side is horizontal, giving 0.
            get { return (float)Math.Round(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(P1, P4, 0.0)), 3); }

            set
            {
                // Only the difference from the current rounded angle is applied, rotating about
                // the center.
                float delta = value - Angle;

                Rotate(delta, this.Center);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("Boundary")]
        [System.ComponentModel.DisplayName("Left,Bottom,Right,Top")]
        [System.ComponentModel.Description("Boundary of Object")]
        [System.ComponentModel.TypeConverter(typeof(RectangleFConverter))]
        public System.Drawing.RectangleF ClientRect
        {
            get { 
                
                var points = new List<UnitPoint> { P1, P2, P3, P4 };

                // Bounds of the corners with no extra margin, unlike GetBoundingRect.
                return ScreenUtils.GetRect(points, 0.0);
            }

        }

        //용접 조건 아이디 번호 관련 속성
        //용접 조건 아이디 번호, 디폴트값 : 0
        private int m_scannerParamNo = 0;
        /// <summary>
        /// 용접 조건 아이디
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("3. Marking Parameter")]
        [System.ComponentModel.DisplayName("용접 조건 번호")]
        [System.ComponentModel.Description("용접 조건(스캔속도 및 레이저 파워 값등..) 번호 설정")]
        [XmlSerializable]
        public int ScannerParamNo
        {
            get { return m_scannerParamNo; }
            set { m_scannerParamNo = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("3. Marking Parameter")]
        [System.ComponentModel.DisplayName("용접 조건 ID")]
        [System.ComponentModel.Description("용접 조건(스캔속도 및 레이저 파워 값등..) ID 설정")]
        [XmlSerializable]
        public int ScannerParamID
        {
            // Stores the same field as ScannerParamNo with a one offset: setting ID 3 stores 2,
            // and ScannerParamNo 0 reads as ID 1.
            get { return m_scannerParamNo + 1; }
            set { m_scannerParamNo = value - 1; }
        }

        /// <summary>
        /// 용접 조건 아이디, 결과값
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("Pen")]
        [System.ComponentModel.DisplayName("Parameter ID")]
        [System.ComponentModel.Description("Welding Paramter ID")]
        [System.ComponentModel.Editor(typeof(WeldingParameterIDEditor.WeldingParamterNoUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [XmlSerializable]
        public WeldingParameterIDEditor.eWeldingParamterID WeldingParameterID
        {
            // Goes through ScannerParamID, so the enum value is always ScannerParamNo plus one.
            get { return (WeldingParameterIDEditor.eWeldingParamterID)ScannerParamID; }
            set { ScannerParamID = (int)value; }
        }
        #endregion

        /// <summary>
        /// Handle objects depend on this to get an independent working copy.
        /// </summary>
        public IDrawObject Clone()
		{
			var acopy = new RectangleTool();
			acopy.Copy(this);
			return acopy;
		}

		public System.Drawing.RectangleF GetBoundingRect(ICanvas canvas)
		{
			// The margin is the larger of ThresholdWidth's result and the full Width.
			float thresholdwidth = ThresholdWidth(canvas, Width, ThresholdPixel);
			if (thresholdwidth < Width)
				thresholdwidth = Width;
            var points = new List<UnitPoint> { P1, P2, P3, P4 };
            return ScreenUtils.GetRect(points, thresholdwidth);
		}

        public void Draw(ICanvas canvas, System.Drawing.RectangleF unitrect)
        {
            //색상 적용
            System.Drawing.Color color = this.Color;
            // The Color read above is replaced by a table entry indexed by WeldingParameterID - 1,
            // which equals ScannerParamNo; parameter number 0 picks entry 0.
            color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];
            var pen = canvas.CreatePen(color, Width);
			// A highlighted or selected rectangle draws in the selection pen; its handles are
			// drawn only when it is also unlocked.
			if (Highlighted || Selected)
			{
				pen = DrawUtils.SelectedPen;
                

                if (!Locked)
                {
                    // Center circle and eight node markers match the spots NodePoint tests, plus
                    // the angle knob and a line to it.
                    canvas.DrawArc(canvas, pen, new UnitPoint(MiddlePoint.X, MiddlePoint.Y), GUI.Properties.Settings.Default.GroupCenterCircleRadius, 0f, 360f);
                    DrawUtils.DrawNode(canvas, P1);
                    DrawUtils.DrawNode(canvas, P2);
                    DrawUtils.DrawNode(canvas, P3);
                    DrawUtils.DrawNode(canvas, P4);
                    DrawUtils.DrawNode(canvas, P41);
                    DrawUtils.DrawNode(canvas, P12);
                    DrawUtils.DrawNode(canvas, P23);
                    DrawUtils.DrawNode(canvas, P34);
                    canvas.DrawArc(canvas, pen, AnglePoint, GUI.Properties.Settings.Default.GroupCenterCircleRadius, 0f, 360f);
                    canvas.DrawLine(canvas,pen,Center,AnglePoint);
                }
			}
            canvas.DrawLines(canvas,pen,new List<UnitPoint>{P1,P2,P3,P4});
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
		{
            // The test uses the padded axis-aligned bounds, so for a rotated rectangle points
            // outside its corners but inside those bounds also hit.
            return this.GetBoundingRect(canvas).Contains(point.Point);
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            var objrect = this.GetBoundingRect(canvas);

            // With anyPoint set, any of the four sides crossing the selection rectangle selects it.
            // Otherwise the whole margin-padded bounds must lie inside it.
            if(anyPoint)
            { return HitUtil.LineIntersectWithRect(P1, P2, rect) || HitUtil.LineIntersectWithRect(P2, P3, rect)
                || HitUtil.LineIntersectWithRect(P3, P4, rect) || HitUtil.LineIntersectWithRect(P4, P1, rect); }
            return rect.Contains(objrect);
        }

        #region mouse / key events

        /// <summary>
        /// While drawing, each move rebuilds the rectangle between the fixed start point and the
        /// cursor.
        /// </summary>
        public void OnMouseMove(ICanvas canvas, UnitPoint point)
		{
          if (!Locked) 
			{
				m_endPoint = point;
                DrawBound(m_startPoint, m_endPoint);
			}
		}

        public void DrawBound(UnitPoint startPoint,UnitPoint endPoint)
        {

            
           // Sorting with Min/Max fixes the corner layout for any drag direction: start (0,0) to
           // end (10,-5) gives P1 (0,0), P2 (0,-5), P3 (10,-5), P4 (10,0).
           P1 = new UnitPoint(Math.Min(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
           P2 = new UnitPoint(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y));
           P3 = new UnitPoint(Math.Max(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y));
           P4 = new UnitPoint(Math.Max(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
                
            

        }

        /// <summary>
        /// Clears the selection set by InitializeFromModel and returns Done on the first press,
        /// without inspecting the point.
        /// </summary>
        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
		{
			Selected = false;
			
			return eDrawObjectMouseDown.Done;
		}

		public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
		{
		}

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }
        #endregion

        [System.ComponentModel.Browsable(false)]
        public UnitPoint RepeatStartingPoint
		{
			get { return UnitPoint.Empty; }
		}

		/// <summary>
		/// Handles are tested in a fixed order: center, angle knob, corners, then side midpoints,
		/// and the first hit wins, so where handles overlap the earlier one is chosen; a locked
		/// rectangle yields none.
		/// </summary>
		public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
		{
			// 기본 요소

			if (!Locked)
			{
				// threshold
				float thresholdwidth = ThresholdWidth(canvas, Width);

                if (HitUtil.CircleHitPoint(Center, thresholdwidth, point))
                {
                    return new NodePointRectangleCenter(this);
                }

                if (HitUtil.CircleHitPoint(AnglePoint, thresholdwidth, point))
                {
                    return new NodePointRectangleAngle(this);
                }
                OriginalCenter = Center;
                if (HitUtil.CircleHitPoint(P1, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P1);
                }
                if (HitUtil.CircleHitPoint(P2, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P2);
                }
                if (HitUtil.CircleHitPoint(P3, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P3);
                }
                if (HitUtil.CircleHitPoint(P4, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P4);
                }
                if (HitUtil.CircleHitPoint(P12, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P12);
                }
                if (HitUtil.CircleHitPoint(P23, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P23);
                }
                if (HitUtil.CircleHitPoint(P34, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P34);
                }
                if (HitUtil.CircleHitPoint(P41, thresholdwidth, point))
                {
                    return new NodePointRectangleEdge(this, NodePointRectangleEdge.ePoint.P41);
                }
            }

			return null;
		}

        /// <summary>
        /// Offers no snap points to the canvas.
        /// </summary>
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
		{
			return null;
		}

		/// <summary>
		/// Shifts all four corners by the same offset, which leaves Angle unchanged.
		/// </summary>
		public void Move(UnitPoint offset)
		{
            P1 += offset;
            P2 += offset;
            P3 += offset;
            P4 += offset;
        }

		/// <summary>
		/// The angle is in the same degree units as the Angle property, which passes its delta
		/// here.
		/// </summary>
		public void Rotate(float angle, UnitPoint center)
		{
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
            // No is shown one-based with three digits, so No 4 prints as "005 Rectangle@Boundary:"
            // followed by the bounds.
            return string.Format("{1:D3} {0}@Boundary:{2:F3}", Type, No + 1,ClientRect);
        }

		public virtual void GetObjectData(XmlWriter wr)
        {
            // The element name comes from Type, so it is always "Rectangle".
            wr.WriteStartElement(Type);
            XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public virtual string GetObjectData()
        {
            string json = string.Empty;
            // Create a JSON string representing an object
            var options = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };
            // Any serialization exception is swallowed, and the method then returns the string it
            // started with, which holds no text.
            try
            {
                json += System.Text.Json.JsonSerializer.Serialize(this, options);
            }
            catch { }
            return json;
        }
        private void GetRectangleObjectData(IDrawObject obj, XmlWriter wr)
        {
            wr.WriteStartElement(obj.Type);
            XmlUtil.WriteProperties(obj, wr);
            wr.WriteEndElement();
        }

        #endregion

        public void AfterSerializedIn()
        {
        }
    }
}
