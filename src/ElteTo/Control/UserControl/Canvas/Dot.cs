/*
 * Represents a single-point drawing object on the canvas. It stores one position along with
 * marking, lock, welding-parameter and vision-align settings, and exposes them to a property grid
 * through attributes. Hit testing, bounding and drawing all derive a square size from
 * ThresholdWidth, so a dot stays clickable even when its pen width is tiny. Placement takes one
 * mouse click: OnMouseDown sets the point and reports Done. Clone builds an empty Dot and runs
 * Copy, and GetObjectData writes the same state as an XML element or as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Xml;

namespace ElteTo.Control.UserControl.Canvas
{
    public class Dot : DrawObjectBase, IDrawObject, ISerialize
    {
        /// <summary>
        /// Minimum hit and draw size in pixels, converted to drawing units with canvas.ToUnit
        /// before use.
        /// </summary>
        static int ThresholdPixel = 6;

        protected UnitPoint m_p1;
        [System.ComponentModel.Browsable(false)]
        public UnitPoint P1
        {
            get { return m_p1; }
            set
            {
                m_p1 = value;
            }
        }

        bool m_enabled = true;  // Enable Mark or Disable Mark
        bool m_lock = false; // Geometry Lock or Unlock

        /// <summary>
        /// Zero-based welding condition number; ScannerParamID and WeldingParameterID are one-based
        /// views of this same field.
        /// </summary>
        int m_scannerParamNo = 0;
        int m_no;
        string m_type;

        public enum eAlignType { XY_ANGLE, XY_OFFSET, X_OFFSET, Y_OFFSET, ABSOLUTE_XY }
        eAlignType m_alignType = eAlignType.ABSOLUTE_XY;
        int m_alignID = -1;

        public Dot()
            : base()
        {

        }
        /// <summary>
        /// Unlike InitializeFromModel, this constructor leaves the dot unselected and takes width
        /// and colour from the arguments rather than from a layer.
        /// </summary>
        public Dot(UnitPoint point, float width, System.Drawing.Color color)
        {
            P1 = point;
            Width = width;
            Color = color;
            Selected = false;
        }

        /// <summary>
        /// Takes pen width and colour from the layer and starts the new dot selected.
        /// </summary>
        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            P1 = point;
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
        }

        static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }
        /// <summary>
        /// Returns the larger of half the object width and the pixel width converted to units.
        /// Example: Width 1.0 and ToUnit(6) = 0.3 give max(0.5, 0.3) = 0.5, while Width 0.2 gives
        /// max(0.1, 0.3) = 0.3.
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            double threshold = canvas.ToUnit(pixelwidth);
            double width = Math.Max(objectwidth / 2, threshold);
            return (float)width;
        }

        public System.Drawing.RectangleF GetBoundingRect(ICanvas canvas)
        {
            // Builds a square of side ww centred on the point: with ww = 0.5 at (10, 10) the
            // corners are (9.75, 9.75) and (10.25, 10.25). ww is also passed to
            // ScreenUtils.GetRect as its third argument.
            float ww = ThresholdWidth(canvas, Width);
            UnitPoint p1 = new UnitPoint(m_p1.X - ww / 2, m_p1.Y - ww / 2);
            UnitPoint p2 = new UnitPoint(m_p1.X + ww / 2, m_p1.Y + ww / 2);

            return ScreenUtils.GetRect(p1, p2, ww);
        }

        /// <summary>
        /// Base state is copied first, then geometry, numbering, welding parameter, enable flag,
        /// lock and align settings. Type is assigned, but its getter still returns ObjectType.
        /// </summary>
        public virtual void Copy(Dot acopy)
        {
            base.Copy(acopy);

            P1 = acopy.P1;
            Type = acopy.Type;
            this.m_no = acopy.m_no;
            ScannerParamNo = acopy.ScannerParamNo;
            Enabled = acopy.Enabled;
            Selected = acopy.Selected;
            Lock = acopy.Lock;
            AlignType = acopy.AlignType;
            AlignID = acopy.AlignID;
        }

        #region 객체 공통 속성 정의
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [ElteTo.Common.CustomSortedCategory("Boundary", 1, 6)]
        [ElteTo.Common.CustomSortedDisplayName("Left,Bottom,Right,Top", 1, 1)]
        [System.ComponentModel.Description("Boundary of Object")]
        [System.ComponentModel.TypeConverter(typeof(Common.RectangleFConverter))]
        [JsonIgnore]
        public System.Drawing.RectangleF ClientRect
        {
            // Zero-size rectangle at P1, unlike GetBoundingRect, which pads by the threshold
            // width.
            get { lock (this) { return ScreenUtils.GetRect(P1, P1, 0); } }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [ElteTo.Common.CustomSortedCategory("Geometry", 3, 6)]
        [ElteTo.Common.CustomSortedDisplayName("Enable Mark", 3, 3)]
        [System.ComponentModel.Description("Enable Mark")]
        [ElteTo.Common.XmlSerializable]
        public bool Enabled
        {
            get { return this.m_enabled; }
            set { this.m_enabled = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [ElteTo.Common.CustomSortedCategory("Geometry", 3, 6)]
        [ElteTo.Common.CustomSortedDisplayName("Lock", 2, 3)]
        [System.ComponentModel.Description("Lock")]
        [ElteTo.Common.XmlSerializable]
        public bool Lock
        {
            get { return this.m_lock; }
            set { this.m_lock = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("용접 파라미터")]
        [System.ComponentModel.DisplayName("용접 조건 번호")]
        [System.ComponentModel.Description("용접 조건(스캔속도 및 레이저 파워 값등..) 번호 설정")]
        [Common.XmlSerializable]
        public int ScannerParamNo
        {
            get { return this.m_scannerParamNo; }
            set { this.m_scannerParamNo = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("용접 파라미터")]
        [System.ComponentModel.DisplayName("용접 조건 ID")]
        [System.ComponentModel.Description("용접 조건(스캔속도 및 레이저 파워 값등..) ID 설정")]
        [Common.XmlSerializable]
        public int ScannerParamID
        {
            // Maps the zero-based field to a one-based ID in both directions: m_scannerParamNo 0
            // reads as 1, and setting 3 stores 2.
            get { return m_scannerParamNo + 1; }
            set { m_scannerParamNo = value - 1; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [ElteTo.Common.CustomSortedCategory("Pen", 2, 6)]
        [ElteTo.Common.CustomSortedDisplayName("Parameter ID", 2, 2)]
        [System.ComponentModel.Description("Welding Paramter ID")]
        [System.ComponentModel.Editor(typeof(WeldingParameterIDEditor.WeldingParamterNoUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ElteTo.Common.XmlSerializable]
        public WeldingParameterIDEditor.eWeldingParamterID WeldingParameterID
        {
            // Casts the one-based ID to the editor enum, so enum values line up with IDs starting
            // at 1.
            get { return (WeldingParameterIDEditor.eWeldingParamterID)ScannerParamID; }
            set { ScannerParamID = (int)value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [ElteTo.Common.CustomSortedCategory("Vision Align", 5, 6)]
        [ElteTo.Common.CustomSortedDisplayName("Align Type", 1, 2)]
        [System.ComponentModel.Description("Align Type")]
        [ElteTo.Common.XmlSerializable]
        public eAlignType AlignType
        {
            get { return m_alignType; }
            set { m_alignType = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [ElteTo.Common.CustomSortedCategory("Vision Align", 5, 6)]
        [ElteTo.Common.CustomSortedDisplayName("Align ID", 2, 2)]
        [System.ComponentModel.Description("Align ID")]
        [ElteTo.Common.XmlSerializable]
        public int AlignID
        {
            get { return m_alignID; }
            set { m_alignID = value; }
        }

        #region ISerialize의 구현
        [System.ComponentModel.Browsable(false)]
        [ElteTo.Common.XmlSerializable]
        public int No
        {
            get { return m_no; }
            set { m_no = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("객체")]
        [System.ComponentModel.DisplayName("종류")]
        [System.ComponentModel.Description("드로잉 객체 종류")]
        [ElteTo.Common.XmlSerializable]
        public string Type
        {
            get
            {
                // Reading writes ObjectType back into m_type, so a value stored by the setter
                // lasts only until the next read.
                this.m_type = ObjectType;
                return this.m_type;
            }
            set { this.m_type = value; }
        }
        #endregion
        #endregion

        #region 드로잉 속성 구현

        public static string ObjectType
        {
            get { return "Dot"; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [ElteTo.Common.CustomSortedCategory("Geometry", 3, 6)]
        [ElteTo.Common.CustomSortedDisplayName("중심점[X,Y](mm)", 1, 3)]
        [System.ComponentModel.Description("드로잉 객체의 시작점")]
        [ElteTo.Common.XmlSerializable]
        [System.ComponentModel.TypeConverter(typeof(Common.PointFConverter))]
        public System.Drawing.PointF PF1
        {
            // PF1 and PF2 both read and write P1, because a dot has one position; on set, the
            // PointF is wrapped in a new UnitPoint.
            get { lock (this) { return this.P1.Point; } }
            set { lock (this) { this.P1 = new UnitPoint(value); } }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("2.종료점[X,Y](mm)")]
        [System.ComponentModel.Description("드로잉 객체의 종료점")]
        [ElteTo.Common.XmlSerializable]
        [System.ComponentModel.TypeConverter(typeof(Common.PointFConverter))]
        public System.Drawing.PointF PF2
        {
            get { lock (this) { return this.P1.Point; } }
            set { lock (this) { this.P1 = new UnitPoint(value); } }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("3.중심점[X,Y](mm)")]
        [System.ComponentModel.Description("드로잉 객체의 중심점")]
        [System.ComponentModel.TypeConverter(typeof(Common.PointFConverter))]
        [JsonIgnore]
        public System.Drawing.PointF MiddlePoint
        {
            // The midpoint of P1 with itself is P1. The setter moves the dot by the difference
            // between the new value and the current position: P1 (2, 3) set to (5, 1) calls Move
            // with (3, -2).
            get { return (HitUtil.LineMidpoint(P1, P1)).Point; }
            set
            {
                System.Drawing.PointF diff = new System.Drawing.PointF();
                diff.X = (value.X - MiddlePoint.X); diff.Y = (value.Y - MiddlePoint.Y);
                Move(new UnitPoint(diff));
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("4.각도(˚)")]
        [System.ComponentModel.Description("드로잉 객체의 각도")]
        [JsonIgnore]
        public float Angle
        {
            // A dot has no orientation: reads give 0 and writes are dropped.
            get { return 0; }
            set { }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("5.경계(↖Left,Bottom,↘Right,Top)")]
        [System.ComponentModel.Description("드로잉 객체의 경계")]
        [System.ComponentModel.TypeConverter(typeof(Common.RectangleFConverter))]
        [JsonIgnore]
        public System.Drawing.RectangleF ClientDot
        {
            get { lock (this) { return ScreenUtils.GetRect(P1, P1, 0); } }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("GEOMETRY")]
        [System.ComponentModel.DisplayName("6.길이(mm)")]
        [System.ComponentModel.Description("드로잉 객체의 길이")]
        [JsonIgnore]
        public double Distance
        {
            // A dot has no length, so this is 0, matching the empty MakeLength below.
            get { return 0; }
        }
        
        [System.ComponentModel.Browsable(false)]
        public UnitPoint RepeatStartingPoint { get{ return m_p1; } }

        public void Rotate(float angle, UnitPoint center)
        {
            // Rotates the single point about center; a dot keeps no angle of its own.
            this.P1 = HitUtil.RotatePoint(angle, this.P1, center);
        }

        public void MakeLength(float distance)
        {
        }

        #endregion
        public virtual IDrawObject Clone()
        {
            // Starts from the parameterless constructor, then Copy overwrites base state and every
            // Dot setting.
            Dot acopy = new Dot();
            acopy.Copy(this);
            return acopy;
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // Treats the dot as a zero-length segment from m_p1 to itself and accepts points
            // within ww of it.
            float ww = ThresholdWidth(canvas, Width);

            return HitUtil.IsPointInLine(m_p1, m_p1, point, ww);
        }

        public bool ObjectInRectangle(ICanvas canvas, System.Drawing.RectangleF rect, bool anyPoint)
        {
            System.Drawing.RectangleF brect = GetBoundingRect(canvas);
            UnitPoint p1 = new UnitPoint(brect.X, brect.Y);
            UnitPoint p2 = new UnitPoint(brect.X + brect.Width, brect.Y + brect.Height);

            // With anyPoint, only the bounding box diagonal from (X, Y) to (X + Width, Y + Height)
            // is tested against rect; otherwise the whole padded box must lie inside rect.
            if (anyPoint)
                return HitUtil.LineIntersectWithRect(p1, p2, rect);
            else
                return rect.Contains(brect);
        }

        public virtual void Draw(ICanvas canvas, System.Drawing.RectangleF unitrect)
        {
            System.Drawing.Color color = Color;
            // The Color value is replaced by a welding colour list entry. Since WeldingParameterID
            // is ScannerParamNo + 1, the index is ScannerParamNo itself: ScannerParamNo 2 uses
            // entry 2.
            color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];

            System.Drawing.Pen pen = canvas.CreatePen(color, Width);
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

            // Draws an X made of the two diagonals of a square of side ww centred on the point,
            // using round caps.
            float ww = ThresholdWidth(canvas, Width);
            UnitPoint lowerLeft = new UnitPoint(m_p1.X - ww / 2, m_p1.Y - ww / 2);
            UnitPoint upperRight = new UnitPoint(m_p1.X + ww / 2, m_p1.Y + ww / 2);
            UnitPoint upperLeft = new UnitPoint(m_p1.X - ww / 2, m_p1.Y + ww / 2);
            UnitPoint lowerRight = new UnitPoint(m_p1.X + ww / 2, m_p1.Y - ww / 2);

            canvas.DrawLine(canvas, pen, lowerLeft, upperRight);
            canvas.DrawLine(canvas, pen, upperLeft, lowerRight);
            // The selection pen is drawn over the same two strokes rather than replacing them.
            if (Selected)
            {
                canvas.DrawLine(canvas, DrawUtils.SelectedPen, lowerLeft, upperRight);
                canvas.DrawLine(canvas, DrawUtils.SelectedPen, upperLeft, lowerRight);
            }
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
        }

        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // One click completes placement: the point is set, the dot is deselected and Done is
            // returned, so OnMouseMove and OnMouseUp have nothing to do.
            Selected = false;
            m_p1 = point;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {

        }

        public virtual void OnKeyDown(ICanvas canvas, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// A dot offers no node handles and no snap points.
        /// </summary>
        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }

        #region IDrawObject 상속
        public void Move(UnitPoint offset)
        {
            // Shifts the stored point in place by the offset; the MiddlePoint setter relies on
            // this.
            m_p1.X += offset.X;
            m_p1.Y += offset.Y;
        }

        public virtual string GetInfoAsString()
        {
            // No is zero-based but shown one-based and padded to three digits: No 4 gives "005
            // Dot@" followed by P1.PosAsString().
            return string.Format("{1:D3} {0}@{2}", Type, No + 1, P1.PosAsString());
        }

        public void GetObjectData(System.Xml.XmlWriter wr)
        {
            // Wraps whatever XmlUtil.WriteProperties writes for this object in a Dot element.
            wr.WriteStartElement("Dot");
            Common.XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }
        public virtual string GetObjectData()
        {
            string ObjectData = string.Empty;

            // Produces indented JSON. Properties marked JsonIgnore, such as ClientRect and
            // MiddlePoint, are left out, and if serialization throws, the empty string is
            // returned.
            System.Text.Json.JsonSerializerOptions options = new System.Text.Json.JsonSerializerOptions() { WriteIndented = true };

            try
            {
                ObjectData += System.Text.Json.JsonSerializer.Serialize<Dot>(this, options);
            }
            catch
            {
            }
            return ObjectData;
        }

        public void AfterSerializedIn()
        {
        }
        #endregion

    }
}
