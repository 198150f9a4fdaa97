/*
 * Defines a canvas drawing object that runs from P1 to P2 and is drawn as a zigzag of straight
 * legs whose peaks are rounded by arcs, with an arrow at the end of the last leg. Moving,
 * rotating, resizing, hit testing, snapping and grip handling all work on the straight P1–P2
 * segment, and the zigzag is rebuilt from it on every Draw. CreateZigZagPointList lays out
 * half-pitch segments in a local frame whose X axis runs along P1–P2, rotates them by Angle about
 * P1, and fills six parallel point lists that DrawZigZag then walks. The Pitch, Radius, Amplitude
 * and Distance setters clamp against one another so the rounded peaks fit inside each segment.
 * Attributed properties feed the property grid and are marked for XML output, and a JSON form is
 * also produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using ElteTo.Common;
using System.Drawing.Drawing2D;


namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// P1 and P2 are the only stored geometry. The six point lists, the segment count and the
    /// vertex angle are derived state that CreateZigZagPointList overwrites at the start of every
    /// Draw, so reading them only shows the last drawn layout.
    /// </summary>
    public class ZigZag : DrawObjectBase, IDrawObject, ISerialize
    {
        /// <summary>
        /// Minimum pick radius in screen pixels. ThresholdWidth converts it to drawing units and
        /// uses it whenever half the pen width is smaller.
        /// </summary>
        static int ThresholdPixel = 6; //Pixel
                                       // Properties 
        private UnitPoint m_p1;
        private UnitPoint m_p2;

        private int m_no;
        private string m_type;

        public UnitPoint m_bufferP;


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
        /// This property and the five list properties below return the live lists, not copies.
        /// Their contents come from the most recent CreateZigZagPointList call and are replaced on
        /// the next Draw.
        /// </summary>
        [Browsable(false)]
        public List<UnitPoint> ArcStartPoints
        {
            get { return m_arcStartPoints; }
        }

        [Browsable(false)]
        public List<UnitPoint> ArcEndPoints
        {
            get { return m_arcEndPoints; }
        }

        [Browsable(false)]
        public List<UnitPoint> ArcCenterPoints
        {
            get { return m_arcCenterPoints; }
        }

        [Browsable(false)]
        public List<UnitPoint> LineStartPoints
        {
            get { return m_lineStartPoints; }
        }

        [Browsable(false)]
        public List<UnitPoint> LineCenterPoints
        {
            get { return m_lineCenterPoints; }
        }

        [Browsable(false)]
        public List<UnitPoint> LineEndPoints
        {
            get { return m_lineEndPoints; }
        }

        /// <summary>
        /// Serves as the Type value and therefore as the XML element name written by GetObjectData.
        /// </summary>
        public static string ObjectType { get { return "ZigZag"; } }

        //ZigZag ToolStrip Dialog Properties
        private List<UnitPoint> m_arcStartPoints = new List<UnitPoint>();
        /// <summary>
        /// For segment i, the arc start lies on the leg rising from the baseline, the arc end lies
        /// on the leg falling back to it, and the arc center lies on the perpendicular through the
        /// peak.
        /// </summary>
        private List<UnitPoint> m_arcEndPoints = new List<UnitPoint>();
        private List<UnitPoint> m_arcCenterPoints = new List<UnitPoint>();

        /// <summary>
        /// Segment i starts and ends on the P1–P2 baseline half a pitch apart. The center entry
        /// holds the sharp, unrounded peak, a quarter pitch along and half the amplitude off the
        /// baseline.
        /// </summary>
        private List<UnitPoint> m_lineStartPoints = new List<UnitPoint>();
        private List<UnitPoint> m_lineCenterPoints = new List<UnitPoint>();
        private List<UnitPoint> m_lineEndPoints = new List<UnitPoint>();

        private bool m_enabled = true;
        private bool m_reverse = false;
        private bool m_lock = false;

        private int m_tag = 0;

        private int m_PMU_ID = 0;
        /// <summary>
        /// Zero-based welding condition number. ScannerParamID and WeldingParameterID are both
        /// views of this field, offset by one.
        /// </summary>
        private int m_scannerParamNo = 0;
        // 여유량
        private PointF m_objectOffset = new PointF();
        // Vision Align Shift
        private PointF m_visionOffset = new PointF();

        //Align Setting
        private eAlignType m_alignType = eAlignType.ABSOLUTE_XY;
        private int m_alignID = -1;

        //Align 반영에 따른 Offset 이동값을 설정
        private PointF m_alignOffset = new PointF();

        // ZigZag Setting
        private double m_vertexAngle = 30;
        private eDrawDirection m_drawDirection = eDrawDirection.Left;
        /// <summary>
        /// The defaults satisfy every setter clamp: radius 0.1 is at most pitch/4 = 0.2, amplitude
        /// 0.8 is at least 2·radius = 0.2, and pitch 0.8 is at least 4·radius = 0.4.
        /// </summary>
        private double m_radius = 0.1;
        private double m_amplitude = 0.8;
        private double m_pitch = 0.8;
        /// <summary>
        /// This is only a default. CreateZigZagPointList replaces it with the number of whole
        /// half-pitch segments that fit into Distance. DrawZigZag uses it as the index bound into
        /// the six lists, so the count and the lists are always set together.
        /// </summary>
        private int m_zigZagCount = 10;

        // Constructors
        public ZigZag()
        {
        }

        public ZigZag(UnitPoint point, UnitPoint endpoint, float width, System.Drawing.Color color)
        {
            P1 = point;
            P2 = endpoint;
            Width = width;
            Color = color;
            Selected = false;
        }

        public enum eAlignType
        {
            XY_ANGLE,
            XY_OFFSET,
            X_OFFSET,
            Y_OFFSET,
            ABSOLUTE_XY,
        }

        public enum eDrawDirection
        {
            Left,
            Right,
        }


        /// <summary>
        /// Starts a new object as a zero-length line at the clicked point, and OnMouseMove then
        /// drags P2. Until P2 moves away, Distance is 0, so CreateZigZagPointList yields no
        /// segments.
        /// </summary>
        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            P1 = P2 = point;
            Width = layer.Width;
            Selected = true;
        }

        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// Returns the hit radius in drawing units: the larger of half the pen width and the pixel
        /// threshold converted by the canvas. For example, a width of 0.2 and a 6-pixel threshold
        /// that converts to 0.3 give max(0.1, 0.3) = 0.3.
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            var threshold = canvas.ToUnit(pixelwidth);
            var width = Math.Max(objectwidth / 2, threshold);

            return (float)width;
        }

        // Function

        public virtual void Copy(ZigZag acopy)
        {
            // Copies base state first, then assigns the zigzag settings straight to their fields.
            // The clamping setters depend on each other's current values, so going through them
            // could change the copied numbers. The point lists, segment count and vertex angle are
            // not copied; the clone rebuilds them on its first Draw.
            base.Copy(acopy);

            this.P1 = acopy.P1;
            this.P2 = acopy.P2;
            this.Type = acopy.Type;
            this.m_no = acopy.m_no;

            //ZigZag ToolStrip Dialog Properties
            this.m_amplitude = acopy.m_amplitude;
            this.m_radius = acopy.m_radius;
            this.m_pitch = acopy.m_pitch;
            this.m_drawDirection = acopy.m_drawDirection; 
            // ScannerParamNo and WeldingParameterID both end up writing m_scannerParamNo, so the
            // second assignment stores the same value again.
            this.ScannerParamNo = acopy.ScannerParamNo;
            this.Enabled = acopy.Enabled;
            this.Selected = acopy.Selected;
            this.WeldingParameterID = acopy.WeldingParameterID;
            this.m_objectOffset = acopy.m_objectOffset;
            this.m_reverse = acopy.m_reverse;
            this.m_lock = acopy.m_lock;
            this.m_tag = acopy.m_tag;
            this.m_PMU_ID = acopy.m_PMU_ID;
            this.m_visionOffset = acopy.m_visionOffset;
            this.m_alignType = acopy.m_alignType;
            this.m_alignID = acopy.m_alignID;
            this.m_alignOffset = acopy.m_alignOffset;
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


        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Reverse", 4, 6)]
        [Description("Reverse")]
        [XmlSerializable]
        public bool Reverse
        {
            get { return m_reverse; }
            set { m_reverse = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Lock", 5, 6)]
        [Description("Lock")]
        [XmlSerializable]
        public bool Lock
        {
            get { return m_lock; }
            set { m_lock = value; }
        }



        [Browsable(false)]
        [ReadOnly(false)]
        [CustomSortedCategory("Misc", 4, 6)]
        [CustomSortedDisplayName("Tag", 1, 1)]
        [Description("Tag")]
        [XmlSerializable]
        public int Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("Misc")]
        [DisplayName("PMU_ID")]
        [Description("PMU_ID")]
        [XmlSerializable]
        public int PMU_ID
        {
            get { return m_PMU_ID; }
            set { m_PMU_ID = value; }
        }


        [Browsable(false)]
        [ReadOnly(false)]
        [Category("3. Marking Parameter")]
        [DisplayName("용접 조건 번호")]
        [Description("용접 조건(스캔속도 및 레이저 파워 값등..) 번호 설정")]
        [XmlSerializable]
        public int ScannerParamNo
        {
            get { return m_scannerParamNo; }
            set { m_scannerParamNo = value; }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("3. Marking Parameter")]
        [DisplayName("용접 조건 ID")]
        [Description("용접 조건(스캔속도 및 레이저 파워 값등..) ID 설정")]
        [XmlSerializable]
        public int ScannerParamID
        {
            // The ID is the zero-based number plus one, so setting ID 3 stores number 2.
            get { return m_scannerParamNo + 1; }
            set { m_scannerParamNo = value - 1; }
        }


        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Pen", 2, 6)]
        [CustomSortedDisplayName("Parameter", 1, 1)]
        [Description("Welding Paramter ID")]
        [Editor(typeof(WeldingParameterIDEditor.WeldingParamterNoUITypeEditor), typeof(UITypeEditor))]
        [XmlSerializable]
        public WeldingParameterIDEditor.eWeldingParamterID WeldingParameterID
        {
            // Casts the one-based ScannerParamID to the enum. As a result, Draw's index
            // (int)WeldingParameterID - 1 equals ScannerParamNo.
            get { return (WeldingParameterIDEditor.eWeldingParamterID)ScannerParamID; }
            set { ScannerParamID = (int)value; }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("Pen")]
        [DisplayName("Object Offset")]
        [Description("Offset for Shot position when wleding, Expert Use Only")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF ObjectOffset
        {
            get { return m_objectOffset; }
            set { m_objectOffset = value; }
        }
        ///////////////////////////////////////////////
        #region Align Setting

        [Browsable(false)]
        [ReadOnly(false)]
        [CustomSortedCategory("Vision Align", 4, 6)]
        [CustomSortedDisplayName("Vision Offset", 4, 4)]
        [Description("Vision Offset")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF VisionOffset
        {
            get { return m_visionOffset; }
            set { m_visionOffset = value; }
        }



        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Vision Align", 4, 6)]
        [CustomSortedDisplayName("Align Type", 1, 2)]
        [Description("Align Type")]
        [XmlSerializable]
        public eAlignType AlignType
        {
            get { return m_alignType; }
            set { m_alignType = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Vision Align", 4, 6)]
        [CustomSortedDisplayName("Align ID", 2, 2)]
        [Description("Align ID")]
        [XmlSerializable]
        public int AlignID
        {
            get { return m_alignID; }
            set { m_alignID = value; }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("Vision Align")]
        [DisplayName("Align Offset")]
        [Description("Align Offset")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF AlignOffset
        {
            get { return m_alignOffset; }
            set { m_alignOffset = value; }
        }
        #endregion

        //////////////////////////////////////////////////



        [Browsable(false)]
        [XmlSerializable]
        public int No
        {
            get { return m_no; }
            set { m_no = value; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("1. 객체")]
        [DisplayName("종류")]
        [Description("드로잉 객체 종류")]
        [XmlSerializable]
        public string Type
        {
            get
            {
                // The getter always overwrites m_type with ObjectType, so a value written through
                // the setter is replaced by "ZigZag" on the next read.
                m_type = ObjectType;
                return m_type;
            }
            set
            {
                m_type = value;
            }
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
            get
            {
                // Reads and writes through PF1 and PF2 take a lock on the instance, and so does
                // ClientRect.
                lock (this)
                {
                    return P1.Point;
                }
            }
            set
            {
                lock (this)
                {
                    // Builds a fresh UnitPoint from the PointF that the property grid's converter
                    // supplies.
                    P1 = new UnitPoint(value);
                }
            }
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
            get
            {
                lock (this)
                {
                    return P2.Point;
                }
            }
            set
            {
                lock (this)
                {
                    P2 = new UnitPoint(value);
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("2. Geometry")]
        [DisplayName("3.중심점[X,Y](mm)")]
        [Description("드로잉 객체의 중심점")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF MiddlePoint
        {
            get
            {
                return HitUtil.LineMidpoint(P1, P2).Point;
            }
            set
            {
                // Shifts the whole object so its midpoint lands on the new value. With a midpoint
                // of (2,1) and a new value of (5,3), Move receives (3,2) and both endpoints shift
                // by that amount.
                PointF diff = new PointF();
                diff.X = value.X - MiddlePoint.X;
                diff.Y = value.Y - MiddlePoint.Y;
                Move(new UnitPoint(diff));
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Angle(degree)", 3, 6)]
        [Description("Angle Of Drawing Object")]
        public float Angle
        {
            get
            {
                // Gives the direction of P1→P2 in degrees, rounded to three decimals.
                // CreateZigZagPointList rotates its layout by this same rounded value.
                return (float)Math.Round(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(P1, P2, 0)), 3);
            }
            set
            {
                // Rotates about P1 by the difference from the current angle. Going from 30 to 45
                // degrees, Rotate receives 15.
                float turn = value - Angle;
                Rotate(turn, P1);
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [CustomSortedCategory("Boundary", 1, 6)]
        [CustomSortedDisplayName("Left,Bottom,Right,Top", 1, 1)]
        [Description("Boundary of Object")]
        [TypeConverter(typeof(RectangleFConverter))]
        public RectangleF ClientRect
        {
            get
            {
                lock (this)
                {
                    // Spans the two endpoints with no margin, unlike GetBoundingRect, which adds
                    // half the amplitude and the hit threshold.
                    return ScreenUtils.GetRect(P1, P2, 0);
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Line Length(mm)", 4, 6)]
        [Description("Length of Drawing Object")]
        public double Distance
        {
            get
            {
                // Rounded to three decimals. The segment count and the Pitch cap both read this
                // rounded value.
                return Math.Round(HitUtil.Distance(P1, P2), 3);
            }
            set
            {
                double distance = value;

                // Keeps the length at least half a pitch so that one segment can fit; with pitch
                // 0.8, a requested 0.1 becomes 0.4. In both branches MakeLength moves only P2 and
                // keeps P1 and the direction.
                if (distance < m_pitch * 0.5)
                {
                    distance = m_pitch * 0.5;
                    MakeLength((float)distance);
                }
                else
                {
                    MakeLength((float)distance);
                }
                
            }
        }

        #region ZigZag Setting Property

        [Browsable(true)]
        [CustomSortedCategory("ZigZag Paramter", 4, 6)]
        [CustomSortedDisplayName("Vertex Angle", 1, 6)]
        [Description("vertex angle between 2 lines")]
        public double VertexAngle
        {
            get
            {
                // Holds 30 until the first CreateZigZagPointList run. From then on it is the
                // half-angle at a peak in radians, atan((pitch/2)/amplitude), measured from the
                // perpendicular to the baseline.
                return (float)m_vertexAngle;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("ZigZag Paramter", 4, 6)]
        [CustomSortedDisplayName("Draw Direction", 2, 6)]
        [Description("Draw Direction (Left, Right)")]
        [XmlSerializable]
        public eDrawDirection DrawDirection
        {
            get { return m_drawDirection; }
            set { m_drawDirection = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("ZigZag Paramter", 4, 6)]
        [CustomSortedDisplayName("Radius", 3, 6)]
        [Description("Radius of Arc bewtween 2 lines")]
        [XmlSerializable]
        public double Radius
        {
            get { return m_radius; }
            set
            {
                // Caps the radius at a quarter pitch, which is the run of one leg. With pitch 0.8,
                // setting 0.5 stores 0.2.
                if (value > m_pitch * 0.25) m_radius = m_pitch * 0.25;
                else m_radius = value;
            }
        }


        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("ZigZag Paramter", 4, 6)]
        [CustomSortedDisplayName("Amplitude", 4, 6)]
        [Description("Amplitude of Zigzag")]
        [XmlSerializable]
        public double Amplitude
        {
            get { return m_amplitude; }
            set
            {
                // Keeps the amplitude at least twice the radius. With radius 0.1, setting 0.1
                // stores 0.2.
                if (value < m_radius * 2) m_amplitude = m_radius * 2;
                else m_amplitude = value;
            }
        }


        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("ZigZag Paramter", 4, 6)]
        [CustomSortedDisplayName("Pitch", 5, 6)]
        [Description("Pitch of Zigzag")]
        [XmlSerializable]
        public double Pitch
        {
            get { return m_pitch; }
            set {
                // Applies the radius floor first, then caps the pitch at twice Distance so at
                // least one half-pitch segment fits. With radius 0.1 and Distance 3, setting 0.3
                // stores 0.4 and setting 10 stores 6. When both limits apply, the radius floor
                // wins.
                if (value < m_radius * 4) m_pitch = m_radius * 4;
                else if (value * 0.5 > Distance) m_pitch = Distance * 2;
                else m_pitch = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [CustomSortedCategory("ZigZag Paramter", 4, 6)]
        [CustomSortedDisplayName("ZigZag Count", 6, 6)]
        [Description("ZigZag Count")]
        public int ZigZagCount
        {
            // Holds the value from the last CreateZigZagPointList run, or 10 before any Draw.
            get { return m_zigZagCount; }
        }



        #endregion

        // Draw Methods

        public virtual IDrawObject Clone()
        {
            // Creates a new default instance and runs Copy on it; the clone's point lists fill
            // when it is first drawn.
            ZigZag acopy = new ZigZag();
            acopy.Copy(this);
            return acopy;
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            float ThresholdWidth = ZigZag.ThresholdWidth(canvas, Width);
            // The peaks stand half the amplitude off the P1-P2 line, so the margin takes them in
            // at any angle.
            return ScreenUtils.GetRect(P1, P2, ThresholdWidth + m_amplitude * 0.5);
        }

        public void ClearDrawing(ICanvas canvas, RectangleF unitrect)
        {
            // Paints over the straight P1–P2 line with a white pen of the object's width, then
            // repaints highlight and selection marks along that same line.
            Pen clearpen = canvas.CreatePen(System.Drawing.Color.White, Width);

            canvas.DrawLine(canvas, clearpen, P1, P2);

            if (Highlighted)
                canvas.DrawLine(canvas, DrawUtils.SelectedPen, P1, P2);

            // Marks P1 with a node and P2 with a triangle node, the same marks that Draw uses.
            if (Selected)
            {
                canvas.DrawLine(canvas, DrawUtils.SelectedPen, P1, P2);
                if (!P1.IsEmpty)
                    DrawUtils.DrawNode(canvas, P1);

                if (!P2.IsEmpty)
                    DrawUtils.DrawTriangleNode(canvas, P2);
            }
        }

        public virtual void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // The colour index equals ScannerParamNo, because WeldingParameterID minus one is that
            // number; ScannerParamNo 2 selects list entry 2.
            Color color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];

            Pen pen = canvas.CreatePen(color, Width);
            // Round caps on both ends let the rounded ends cover the joints between the separately
            // drawn legs and arcs.
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

            // Recomputes the lists from the current P1, P2 and settings on every paint, so edits
            // made since the last paint appear. DrawZigZag relies on these lists being filled
            // first.
            CreateZigZagPointList();

            DrawZigZag(canvas, pen);

            // The selection pen overdraws the zigzag path itself rather than the straight P1–P2
            // line.
            if (Highlighted)
                DrawZigZag(canvas, DrawUtils.SelectedPen);

            if (Selected)
            {
                DrawZigZag(canvas, DrawUtils.SelectedPen);

                if (!P1.IsEmpty)
                    DrawUtils.DrawNode(canvas, P1);

                if (!P2.IsEmpty)
                    DrawUtils.DrawTriangleNode(canvas, P2);
            }
        }

        private void DrawZigZag(ICanvas canvas, Pen pen)
        {
            // Each segment is drawn in three strokes: lineStart→arcStart for the rising leg, the
            // fillet arc around arcCenter, then arcEnd→lineEnd for the falling leg.
            for (int i = 0; i < m_zigZagCount; i++)
            {
                canvas.DrawLine(canvas, pen, m_lineStartPoints[i], m_arcStartPoints[i]);

                // The arc orientation flips with segment parity because the peaks alternate sides
                // of the baseline, and choosing Right mirrors the whole pattern.
                bool dir = DrawDirection == eDrawDirection.Left ? true : false;

                if (i % 2 == 0)
                {
                    canvas.DrawArc(canvas, pen, m_arcCenterPoints[i], m_arcStartPoints[i], m_arcEndPoints[i], dir);
                }
                else
                {
                    canvas.DrawArc(canvas, pen, m_arcCenterPoints[i], m_arcStartPoints[i], m_arcEndPoints[i], !dir);
                }

                canvas.DrawLine(canvas, pen, m_arcEndPoints[i], m_lineEndPoints[i]);

            }

            // Guards the zero-count case, such as a fresh object whose P1 equals P2. There the
            // lists are empty and index m_zigZagCount - 1 would be -1. Otherwise the arrow points
            // along the last falling leg.
            if (m_zigZagCount > 0)
            {
                float arrowAngle = (float)HitUtil.RadiansToDegrees(HitUtil.LineAngleR(m_arcEndPoints[m_zigZagCount - 1], m_lineEndPoints[m_zigZagCount - 1], 0));
                DrawUtils.DrawArrowNode(canvas, m_lineEndPoints[m_zigZagCount - 1], arrowAngle, pen);
            }


        }

        private void CreateZigZagPointList()
        {
            // Clears all six lists first so they never mix two layouts. Each loop pass adds
            // exactly one entry per list, which keeps index i aligned across all six.
            m_lineStartPoints.Clear();
            m_lineCenterPoints.Clear();
            m_lineEndPoints.Clear();

            m_arcStartPoints.Clear();
            m_arcCenterPoints.Clear();
            m_arcEndPoints.Clear();

            // Counts whole half-pitch segments, and truncation drops any remainder, so the zigzag
            // can stop short of P2. For example, Distance 4.1 with pitch 0.8 gives (int)(4.1 /
            // 0.4) = 10 segments covering 4.0.
            m_zigZagCount = (int)(Distance / (m_pitch * 0.5));

            // X1..Y3 hold a segment's local baseline start, peak and baseline end, and AX1..AY3
            // hold the arc center, arc start and arc end. X3 and Y3 carry over between passes, so
            // each segment begins where the previous one ended, and the first begins at P1.
            double X1 = 0;
            double Y1 = 0;

            double X2 = 0;
            double Y2 = 0;

            double X3 = 0;
            double Y3 = 0;

            double AX1 = 0;
            double AY1 = 0;

            double AX2 = 0;
            double AY2 = 0;

            double AX3 = 0;
            double AY3 = 0;

            // Each leg runs a quarter pitch along while rising half the amplitude, so the tangent
            // of the half-angle is (pitch/4)/(amplitude/2). The defaults 0.8 and 0.8 give
            // atan(0.5) ≈ 0.4636 rad, with sin ≈ 0.447 and cos ≈ 0.894.
            m_vertexAngle = Math.Atan(m_pitch * 0.5 / m_amplitude);

            for (int i = 0; i < m_zigZagCount; i++)
            {

                // Left puts the peaks of even segments on the local +Y side and those of odd
                // segments on −Y; the Right branch swaps these signs.
                if (m_drawDirection == eDrawDirection.Left)
                {
                    if (i % 2 == 0)
                    {
                        //시작포인트
                        X1 = X3;
                        Y1 = Y3;

                        //조정포인트
                        X2 = X1 + m_pitch * 0.25;
                        Y2 = Y1 + m_amplitude * 0.5;

                        //종료포인트
                        X3 = X2 + m_pitch * 0.25;
                        Y3 = Y1;

                        //호원점
                        AX1 = X2;
                        // The fillet center lies on the vertical through the peak, r/sin(angle) in
                        // from it, which is where a circle of radius r touches both legs. With the
                        // defaults, segment 0 has its peak at (0.2, 0.4) and its center Y at 0.4 −
                        // 0.1/0.447 ≈ 0.176.
                        AY1 = Y2 - m_radius / (Math.Sin(m_vertexAngle));

                        //호시작포인트X
                        AX2 = X2 - m_radius * Math.Cos(m_vertexAngle);

                        //호시작포인트Y
                        AY2 = AY1 + m_radius * Math.Sin(m_vertexAngle);

                        //끝점
                        AX3 = X2 + m_radius * Math.Cos(m_vertexAngle);
                        // The tangent points sit r·cos to either side of the center and r·sin back
                        // toward the peak. With the defaults, the arc start is about (0.111,
                        // 0.221) and lies on the rising leg y = 2x, and the arc end is about
                        // (0.289, 0.221).
                        AY3 = AY1 + m_radius * Math.Sin(m_vertexAngle);
                    }
                    else
                    {
                        //시작포인트
                        X1 = X3;
                        Y1 = Y3;

                        //조정포인트
                        X2 = X1 + m_pitch * 0.25;
                        Y2 = Y1 - m_amplitude * 0.5;

                        //종료포인트
                        X3 = X2 + m_pitch * 0.25;
                        Y3 = Y1;

                        //호원점
                        AX1 = X2;
                        // Mirrors the even case: the peak lies below the baseline, so the center
                        // sits above the peak and the tangent points are shifted downward from the
                        // center.
                        AY1 = Y2 + m_radius / (Math.Sin(m_vertexAngle));

                        //호시작포인트X
                        AX2 = X2 - m_radius * Math.Cos(m_vertexAngle);

                        //호시작포인트Y
                        AY2 = AY1 - m_radius * Math.Sin(m_vertexAngle);

                        //끝점
                        AX3 = X2 + m_radius * Math.Cos(m_vertexAngle);
                        AY3 = AY1 - m_radius * Math.Sin(m_vertexAngle);
                    }
                }

                else
                {
                    if (i % 2 == 0)
                    {
                        //시작포인트
                        X1 = X3;
                        Y1 = Y3;

                        //조정포인트
                        X2 = X1 + m_pitch * 0.25;
                        Y2 = Y1 - m_amplitude * 0.5;

                        //종료포인트
                        X3 = X2 + m_pitch * 0.25;
                        Y3 = Y1;

                        //호원점
                        AX1 = X2;
                        AY1 = Y2 + m_radius / (Math.Sin(m_vertexAngle));

                        //호시작포인트X
                        AX2 = X2 - m_radius * Math.Cos(m_vertexAngle);

                        //호시작포인트Y
                        AY2 = AY1 - m_radius * Math.Sin(m_vertexAngle);

                        //끝점
                        AX3 = X2 + m_radius * Math.Cos(m_vertexAngle);
                        AY3 = AY1 - m_radius * Math.Sin(m_vertexAngle);
                    }
                    else
                    {
                        //시작포인트
                        X1 = X3;
                        Y1 = Y3;

                        //조정포인트
                        X2 = X1 + m_pitch * 0.25;
                        Y2 = Y1 + m_amplitude * 0.5;

                        //종료포인트
                        X3 = X2 + m_pitch * 0.25;
                        Y3 = Y1;

                        //호원점
                        AX1 = X2;
                        AY1 = Y2 - m_radius / (Math.Sin(m_vertexAngle));

                        //호시작포인트X
                        AX2 = X2 - m_radius * Math.Cos(m_vertexAngle);

                        //호시작포인트Y
                        AY2 = AY1 + m_radius * Math.Sin(m_vertexAngle);

                        //끝점
                        AX3 = X2 + m_radius * Math.Cos(m_vertexAngle);
                        AY3 = AY1 + m_radius * Math.Sin(m_vertexAngle);
                    }
                }

                // Maps each local point into drawing units by rotating it by Angle, converted from
                // degrees to radians, and translating by P1, so local X runs along P1→P2. At Angle
                // 90, the local point (0.2, 0.4) lands at P1 + (−0.4, 0.2).
                double px1 = P1.X + X1 * Math.Cos(Angle * (Math.PI / 180)) - Y1 * Math.Sin(Angle * (Math.PI / 180));
                double py1 = P1.Y + X1 * Math.Sin(Angle * (Math.PI / 180)) + Y1 * Math.Cos(Angle * (Math.PI / 180));

                double px2 = P1.X + X2 * Math.Cos(Angle * (Math.PI / 180)) - Y2 * Math.Sin(Angle * (Math.PI / 180));
                double py2 = P1.Y + X2 * Math.Sin(Angle * (Math.PI / 180)) + Y2 * Math.Cos(Angle * (Math.PI / 180));

                double px3 = P1.X + X3 * Math.Cos(Angle * (Math.PI / 180)) - Y3 * Math.Sin(Angle * (Math.PI / 180));
                double py3 = P1.Y + X3 * Math.Sin(Angle * (Math.PI / 180)) + Y3 * Math.Cos(Angle * (Math.PI / 180));

                double apx1 = P1.X + AX1 * Math.Cos(Angle * (Math.PI / 180)) - AY1 * Math.Sin(Angle * (Math.PI / 180));
                double apy1 = P1.Y + AX1 * Math.Sin(Angle * (Math.PI / 180)) + AY1 * Math.Cos(Angle * (Math.PI / 180));

                double apx2 = P1.X + AX2 * Math.Cos(Angle * (Math.PI / 180)) - AY2 * Math.Sin(Angle * (Math.PI / 180));
                double apy2 = P1.Y + AX2 * Math.Sin(Angle * (Math.PI / 180)) + AY2 * Math.Cos(Angle * (Math.PI / 180));

                double apx3 = P1.X + AX3 * Math.Cos(Angle * (Math.PI / 180)) - AY3 * Math.Sin(Angle * (Math.PI / 180));
                double apy3 = P1.Y + AX3 * Math.Sin(Angle * (Math.PI / 180)) + AY3 * Math.Cos(Angle * (Math.PI / 180));


                // The arc lists take apx2 as start, apx1 as center and apx3 as end, while the line
                // center list takes the sharp peak.
                m_lineStartPoints.Add(new UnitPoint(px1, py1));
                m_lineCenterPoints.Add(new UnitPoint(px2, py2));
                m_lineEndPoints.Add(new UnitPoint(px3, py3));

                m_arcStartPoints.Add(new UnitPoint(apx2, apy2));
                m_arcCenterPoints.Add(new UnitPoint(apx1, apy1));
                m_arcEndPoints.Add(new UnitPoint(apx3, apy3));
            }


        }

        private UnitPoint MidPoint(ICanvas canvas, UnitPoint p1, UnitPoint p2, UnitPoint hitpoint)
        {
            // Returns the P1–P2 midpoint only when the cursor lies within the hit threshold of it;
            // otherwise it returns UnitPoint.Empty, which SnapPoint treats as no snap.
            UnitPoint midpoint = HitUtil.LineMidpoint(p1, p2);
            float ThresholdWidth = ZigZag.ThresholdWidth(canvas, Width);

            if (HitUtil.CircleHitPoint(midpoint, ThresholdWidth, hitpoint))
                return midpoint;
            else
                return UnitPoint.Empty;
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            float ThresholdWidth = ZigZag.ThresholdWidth(canvas, Width);
            // Tests hits along the straight P1–P2 line within the threshold; the peaks, which
            // stand up to half the amplitude off that line, are not tested.
            return HitUtil.IsPointInLine(P1, P2, point, ThresholdWidth);
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            RectangleF pr = GetBoundingRect(canvas);
            if (anyPoint)
                // Any part of the pline is in the rectangle
                return HitUtil.LineIntersectWithRect(P1, P2, rect);
            else
                // Only when all the pline is in the rectangle
                return rect.Contains(pr);
        }

        // Events from Form

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            // Only Ctrl pressed alone matches, because ModifierKeys must equal Keys.Control
            // exactly. In that case the point goes through OrthoPointD relative to P1 with 45.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                point = HitUtil.OrthoPointD(P1, point, 45);

            P2 = point;
        }

        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // A single click finishes the object: P2 takes the point, possibly constrained,
            // Selected is cleared, and Done is returned.
            Selected = false;
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                point = HitUtil.OrthoPointD(P1, point, 45);

            P2 = point;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Nothing by default
        }

        public virtual void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        // Other Methods

        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {
            get { return P2; }
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            float ThresholdWidth = ZigZag.ThresholdWidth(canvas, Width);

            // P1 is tested first, so on a short object where both grips fall inside the threshold,
            // the P1 grip is returned.
            if (HitUtil.CircleHitPoint(P1, ThresholdWidth, point))
            {
                return new NodePointZigZag(this, NodePointZigZag.ePoint.P1);
            }
            if (HitUtil.CircleHitPoint(P2, ThresholdWidth, point))
            {
                return new NodePointZigZag(this, NodePointZigZag.ePoint.P2);
            }
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            float ThresholdWidth = ZigZag.ThresholdWidth(canvas, Width);

            // Running snaps are tried in the order given and the first hit wins. The method
            // returns null when none of them matches.
            if (runningsnaptypes != null)
            {
                foreach (Type type in runningsnaptypes)
                {
                    if (type == typeof(VertextSnapPoint))
                    {
                        if (HitUtil.CircleHitPoint(P1, ThresholdWidth, point)) return new VertextSnapPoint(canvas, this, P1);
                        if (HitUtil.CircleHitPoint(P2, ThresholdWidth, point)) return new VertextSnapPoint(canvas, this, P2);
                    }
                    if (type == typeof(MidpointSnapPoint))
                    {
                        UnitPoint midpoint = MidPoint(canvas, P1, P2, point);
                        if (midpoint != UnitPoint.Empty)
                            return new MidpointSnapPoint(canvas, this, midpoint);
                    }
                    if (type == typeof(IntersectSnapPoint))
                    {
                        // Only a Line among the other objects is considered; when there is none,
                        // the loop moves on to the next snap type.
                        Line otherline = Utils.FindObjectTypeInList(this, otherobjs, typeof(Line)) as Line;
                        if (otherline == null) continue;
                        UnitPoint iPoint = HitUtil.LinesIntersectPoint(P1, P2, otherline.P1, otherline.P2);
                        if (iPoint != UnitPoint.Empty)
                            return new IntersectSnapPoint(canvas, this, iPoint);
                    }
                }
                return null;
            }
            else
            {
                // With a user-chosen snap type, the midpoint and vertex snaps return without any
                // distance check.
                if (usersnaptype == typeof(MidpointSnapPoint))
                    return new MidpointSnapPoint(canvas, this, HitUtil.LineMidpoint(P1, P2));

                if (usersnaptype == typeof(IntersectSnapPoint))
                {
                    Line otherline = Utils.FindObjectTypeInList(this, otherobjs, typeof(Line)) as Line;
                    // Unlike the running-snap case, a missing Line ends the search here with null.
                    if (otherline == null) return null;
                    UnitPoint iPoint = HitUtil.LinesIntersectPoint(P1, P2, otherline.P1, otherline.P2);
                    if (iPoint != UnitPoint.Empty)
                        return new IntersectSnapPoint(canvas, this, iPoint);
                }

                if (usersnaptype == typeof(VertextSnapPoint))
                {
                    double d1 = HitUtil.Distance(point, P1);
                    double d2 = HitUtil.Distance(point, P2);
                    // A tie in distance goes to P1.
                    return (d1 <= d2) ? new VertextSnapPoint(canvas, this, P1) : new VertextSnapPoint(canvas, this, P2);
                }

                if (usersnaptype == typeof(NearestSnapPoint))
                {
                    // Nearest and perpendicular snaps both use the projection of the cursor onto
                    // the P1–P2 line.
                    UnitPoint nearpoint = HitUtil.NearestPointOnLine(P1, P2, point);
                    if (nearpoint != UnitPoint.Empty)
                        return new NearestSnapPoint(canvas, this, nearpoint);
                }

                if (usersnaptype == typeof(PerpendicularSnapPoint))
                {
                    UnitPoint perpoint = HitUtil.NearestPointOnLine(P1, P2, point);
                    if (perpoint != UnitPoint.Empty)
                        return new PerpendicularSnapPoint(canvas, this, perpoint);
                }
            }
            return null;
        }

        public void Move(UnitPoint offset)
        {
            // Shifts both endpoints by the same offset, so length and angle stay unchanged.
            m_p1.X += offset.X;
            m_p1.Y += offset.Y;
            m_p2.X += offset.X;
            m_p2.Y += offset.Y;
        }

        public void Rotate(float angle, UnitPoint center)
        {
            // Turns both endpoints about the same center, so the distance between them is kept.
            P1 = HitUtil.RotatePoint(angle, P1, center);
            P2 = HitUtil.RotatePoint(angle, P2, center);
        }

        public void MakeLength(float distance)
        {
            float x, y;
            double mult;
            // Vertical and horizontal lines are handled separately because the slope below would
            // divide by zero or be zero. The sign keeps P2 on the same side of P1 as before.
            if (P1.X == P2.X)
            {
                mult = (P1.Y < P2.Y) ? distance : -distance;
                P2 = new UnitPoint(P2.X, P1.Y + mult);
                return;
            }
            if (P1.Y == P2.Y)
            {
                mult = (P1.X < P2.X) ? distance : -distance;
                P2 = new UnitPoint(P1.X + mult, P2.Y);
                return;
            }
            float m = (float)((P2.Y - P1.Y) / (P2.X - P1.X));
            // mult is the X offset, distance / sqrt(1 + m²). With P1 (0,0), P2 (3,4) and distance
            // 10, m = 4/3 and mult = 6, so P2 becomes (6, 8).
            mult = Math.Sqrt(Math.Pow(distance, 2) / (1 + Math.Pow(m, 2)));
            x = (P2.X > P1.X) ? (float)(P1.X) + (float)(mult) : (float)(P1.X) - (float)(mult);
            y = m * (x - (float)(P1.X)) + (float)(P1.Y);
            P2 = new UnitPoint(x, y);
        }

        public virtual string GetInfoAsString()
        {
            // The format is the one-based number padded to three digits, then the type, the
            // endpoints, the length to four decimals and the angle, for example "001 ZigZag@…,… -
            // L=4.1000 <30.0000".
            return string.Format("{1:D3} {0}@{2},{3} - L={4:f4} <{5:f4}",
                                 Type,
                                 No + 1,
                                 P1.PosAsString(),
                                 P2.PosAsString(),
                                 Distance,
                                 Angle);
        }

        public void ExtendLineToPoint(UnitPoint newpoint)
        {
            // Projects the new point onto the line and moves whichever endpoint is nearer to the
            // projection; a tie moves P2.
            UnitPoint ponl = HitUtil.NearestPointOnLine(P1, P2, newpoint, true);
            if (HitUtil.Distance(ponl, P1) < HitUtil.Distance(ponl, P2))
                P1 = ponl;
            else
                P2 = ponl;
        }

        public void GetObjectData(System.Xml.XmlWriter wr)
        {
            // The element name comes from Type, which always reads "ZigZag".
            wr.WriteStartElement(Type);
            XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public virtual string GetObjectData()
        {
            string jsondata = string.Empty;
            System.Text.Json.JsonSerializerOptions jsonop = new System.Text.Json.JsonSerializerOptions
            {
                WriteIndented = true
            };
            // Any serializer exception is swallowed, so the method then returns an empty string.
            try
            {
                jsondata += System.Text.Json.JsonSerializer.Serialize(this, jsonop);
            }
            catch { }

            return jsondata;
        }

        public void AfterSerializedIn()
        {
            // Nothing
        }
    }
}
