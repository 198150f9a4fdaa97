/*
 * Models a two-armed spiral around a center point and builds it as polyline points from its start
 * angle, inner radius, growth per turn and outer radius. CreateSplinePointList rebuilds both point
 * lists and the total path length, and it runs from every shape setter, from Rotate through Angle,
 * and from each Draw. The lists are therefore derived state, not independent data. The second arm
 * is the first turned 180° about the center, and it is drawn only in tornado mode. Rectangle
 * selection uses the square box of the outer radius, and the object serializes to XML through
 * XmlUtil or to indented JSON.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;


namespace ElteTo.Control.UserControl.Canvas
{
    public class Spline : DrawObjectBase, IDrawObject, ISerialize
    {
        protected UnitPoint m_center;
        /// <summary>
        /// Holds the points of the first arm, cleared and refilled on each regeneration. m_p2 holds
        /// the opposite arm.
        /// </summary>
        protected List<UnitPoint> m_p1 = new List<UnitPoint>();
        protected List<UnitPoint> m_p2 = new List<UnitPoint>();
        /// <summary>
        /// Sum of both arms' segment lengths. This default lasts only until the first regeneration,
        /// which also overwrites any value set through WholeLength.
        /// </summary>
        protected double m_wholeLength = 10;
        [Browsable(false)]
        public UnitPoint Center { get => m_center; set => m_center = value; }

        [Browsable(false)]
        public List<UnitPoint> P1 { get => m_p1; set => m_p1 = value; }



        [Browsable(false)]
        public List<UnitPoint> P2 { get => m_p2; set => m_p2 = value; }

        [Browsable(true)]
        public double WholeLength { get => m_wholeLength; set => m_wholeLength = value; }

        public static string ObjectType
        {
            get { return "Spline"; }
        }

        public Spline() { }

        /// <summary>
        /// Creates an unselected spline. InitializeFromModel instead takes the layer's width and
        /// color and starts selected.
        /// </summary>
        public Spline(UnitPoint center, float width, System.Drawing.Color color)
        {
            Center = center;
            Width = width;
            Color = color;
            Selected = false;
        }

        public override void InitializeFromModel(UnitPoint center, DrawingLayer layer, ISnapPoint snap)
        {
            Center = center;
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
        }

        static int ThresholdPixel = 6;

        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// Returns the hit tolerance in drawing units: half the pen width, but never less than the
        /// pixel width converted by the canvas. Example: pen width 0.2 with 6 px equal to 0.5 units
        /// gives 0.5.
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            double minwidth = canvas.ToUnit(pixelwidth);
            double th = Math.Max(objectwidth / 2, minwidth);
            return (float)th;
        }


        protected float m_startAngle = 0;
        protected float m_radius = 5;
        /// <summary>
        /// Distance of each arm's first point from Center; the arms move outward from here.
        /// </summary>
        protected double m_innerRadius = 0.2;
        /// <summary>
        /// Radial growth per full turn. The distance rises by IncreaseFactor/360 for each
        /// one-degree step.
        /// </summary>
        protected double m_increaseFactor = 1;
        /// <summary>
        /// When true, both arms are mirrored left to right about Center, which reverses the sense
        /// of turn.
        /// </summary>
        protected bool m_splineDirection = false;
        protected bool m_splineTornado = true;

        protected DrawWayType m_drawWay = DrawWayType.OUT_OUT;

        private bool m_enabled = true;
        private int m_scannerParamNo = 0;
        private bool m_lock = false;
        private eAlignType m_alignType = eAlignType.ABSOLUTE_XY;
        private int m_alignID = -1;
        public virtual void Copy(Spline acopy)
        {
            base.Copy(acopy);
            // The lists are copied, so regenerating one object leaves the other's points alone.
            P1 = new List<UnitPoint>(acopy.P1);
            P2 = new List<UnitPoint>(acopy.P2);
            Center = acopy.Center;
            // Shape fields are written directly instead of through their regenerating setters, so
            // no rebuild runs while the copy is only half done.
            m_startAngle = acopy.m_startAngle;
            m_radius = acopy.m_radius;
            m_innerRadius = acopy.m_innerRadius;
            m_increaseFactor = acopy.m_increaseFactor;
            m_splineDirection = acopy.m_splineDirection;
            m_splineTornado = acopy.m_splineTornado;
            Type = acopy.Type;
            m_no = acopy.m_no;
            m_drawWay = acopy.m_drawWay;
            ScannerParamNo = acopy.ScannerParamNo;
            Enabled = acopy.Enabled;
            Selected = acopy.Selected;
            WeldingParameterID = acopy.WeldingParameterID;
            Lock = acopy.Lock;
            AlignType = acopy.AlignType;
            AlignID = acopy.AlignID;
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            // The box spans the outer Radius on every side of Center, padded by the pen's hit
            // width (at least 6 px).
            float w = ThresholdWidth(canvas, Width);
            UnitPoint s = new UnitPoint(m_center.X - m_radius, m_center.Y - m_radius);
            UnitPoint e = new UnitPoint(m_center.X + m_radius, m_center.Y + m_radius);
            return ScreenUtils.GetRect(s, e, w);
        }

        public virtual IDrawObject Clone()
        {
            Spline clone = new Spline();
            clone.Copy(this);
            return clone;
        }

        public IDrawObject GetDrawObject()
        {
            // Only Center, Width and Color carry over; the shape settings go back to their
            // defaults.
            return new Spline(Center, Width, Color);
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // Cheap box rejection first; only points inside the box reach the HitUtil circle
            // tests.
            if (!GetBoundingRect(canvas).Contains(point.Point)) return false;

            float th = Canvas.Line.ThresholdWidth(canvas, Width, ThresholdPixel);

            if (HitUtil.PointInPoint(m_center, point, m_radius))
                return true;

            return HitUtil.IsPointInCircle(m_center, m_radius, point, th / 2);
        }


        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            RectangleF brect = GetBoundingRect(canvas);
            // The box's top-left and bottom-right corners form one diagonal. With anyPoint, the
            // object counts as touched when that diagonal meets rect; otherwise the whole box must
            // lie inside rect.
            UnitPoint tl = new UnitPoint(brect.X, brect.Y);
            UnitPoint br = new UnitPoint(brect.X + brect.Width, brect.Y + brect.Height);
            if (anyPoint) return HitUtil.LineIntersectWithRect(tl, br, rect);
            else return rect.Contains(brect);
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Geometry", 3, 6)]
        [Common.CustomSortedDisplayName("Enable Mark", 6, 6)]
        [Description("Enable Mark")]
        [Common.XmlSerializable]
        public bool Enabled
        {
            get => m_enabled;
            set => m_enabled = value;
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("용접 파라미터")]
        [DisplayName("용접 조건 번호")]
        [Description("용접 조건(스캔속도 및 레이저 파워 값등..) 번호 설정")]
        [Common.XmlSerializable]
        public int ScannerParamNo
        {
            get { return m_scannerParamNo; }
            set { m_scannerParamNo = value; }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("용접 파라미터")]
        [DisplayName("용접 조건 ID")]
        [Description("용접 조건(스캔속도 및 레이저 파워 값등..) ID 설정")]
        [Common.XmlSerializable]
        public int ScannerParamID { get => m_scannerParamNo + 1; set => m_scannerParamNo = value - 1; }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Pen", 2, 6)]
        [Common.CustomSortedDisplayName("Parameter", 1, 1)]
        [Description("Welding Paramter ID")]
        [Editor(typeof(WeldingParameterIDEditor.WeldingParamterNoUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Common.XmlSerializable]
        public WeldingParameterIDEditor.eWeldingParamterID WeldingParameterID { get => (WeldingParameterIDEditor.eWeldingParamterID)ScannerParamID; set => ScannerParamID = (int)value; }

        int m_no = 0;
        [Browsable(false)]
        [Common.XmlSerializable]
        public int No { get => m_no; set => m_no = value; }

        string m_type;
        [Browsable(false)]
        [ReadOnly(true)]
        [Category("객체")]
        [DisplayName("종류")]
        [Description("드로잉 객체 종류")]
        [Common.XmlSerializable]
        public string Type
        {
            // Always answers ObjectType and overwrites m_type, so a value set through the setter
            // is never read back.
            get
            {
                m_type = ObjectType;
                return m_type;
            }
            set { m_type = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Geometry", 3, 6)]
        [Common.CustomSortedDisplayName("Center", 1, 6)]
        [Description("Starting Point Of Drawing Object")]
        [TypeConverter(typeof(Common.PointFConverter))]
        [Common.XmlSerializable]
        public System.Drawing.PointF PF1
        {
            get
            {
                lock (this)
                {
                    return Center.Point;
                }
            }
            set
            {
                lock (this)
                {
                    Center = new UnitPoint(value);
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("GEOMETRY")]
        [DisplayName("2.End[X,Y](mm)")]
        [Description("Starting Point Of Drawing Object")]
        [TypeConverter(typeof(Common.PointFConverter))]
        [Common.XmlSerializable]
        public System.Drawing.PointF PF2
        {
            get
            {
                lock (this)
                {
                    return Center.Point;
                }
            }
            set
            {
                lock (this)
                {
                    Center = new UnitPoint(value);
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("GEOMETRY")]
        [DisplayName("3.중심점[X,Y](mm)")]
        [Description("드로잉 객체의 중심점")]
        [TypeConverter(typeof(Common.PointFConverter))]
        public System.Drawing.PointF MiddlePoint
        {
            get
            {
                return Center.Point;
            }
            set
            {
                Center = new UnitPoint(value);
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Spiral Parameter", 4, 6)]
        [Common.CustomSortedDisplayName("Start Angle[˚]", 3, 6)]
        [Description("Spline Start Angle(˚)")]
        [Common.XmlSerializable]
        public float Angle
        {
            get => m_startAngle;
            set
            {
                m_startAngle = value;
                // Rebuilds the point lists at once so that they and WholeLength match the new
                // setting.
                CreateSplinePointList();
            }
        }


        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Geometry", 3, 6)]
        [Common.CustomSortedDisplayName("Radius[mm]", 2, 6)]
        [Description("Spline Outer Radius(mm)")]
        [Common.XmlSerializable]
        public float Radius
        {
            get => m_radius;
            set
            {
                m_radius = value;
                CreateSplinePointList();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Geometry", 3, 6)]
        [Common.CustomSortedDisplayName("Inner Radius", 3, 6)]
        [Description("Spline Inner Radius(mm)")]
        [Common.XmlSerializable]
        public double InnerRadius
        {
            get => m_innerRadius;
            set
            {
                m_innerRadius = value;
                CreateSplinePointList();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Geometry", 3, 6)]
        [Common.CustomSortedDisplayName("Reverse", 4, 6)]
        [Description("Spline Direction")]
        [Common.XmlSerializable]
        public bool SplineDirection
        {
            get => m_splineDirection;
            set
            {
                m_splineDirection = value;
                CreateSplinePointList();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Geometry", 3, 6)]
        [Common.CustomSortedDisplayName("Lock", 5, 6)]
        [Description("Lock")]
        [Common.XmlSerializable]
        public bool Lock
        {
            get => m_lock;
            set
            {
                m_lock = value;
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Spiral Parameter", 4, 6)]
        [Common.CustomSortedDisplayName("Increase Factor[mm]", 1, 6)]
        [Description("Spline Increase Factor(mm)")]
        [Common.XmlSerializable]
        public double IncreaseFactor
        {
            get => m_increaseFactor;
            set
            {
                m_increaseFactor = value;
                CreateSplinePointList();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Spiral Parameter", 4, 6)]
        [Common.CustomSortedDisplayName("Tornado Mode", 5, 6)]
        [Description("Tornado Mode (True : Use, False : No Use)")]
        [Common.XmlSerializable]
        public bool SplineTornado
        {
            get => m_splineTornado;
            set
            {
                m_splineTornado = value;
                CreateSplinePointList();
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Spiral Parameter", 4, 6)]
        [Common.CustomSortedDisplayName("Draw Way", 4, 6)]
        [Description("Draw Way (OUT_OUT,IN_OUT, OUT_IN, IN_IN)")]
        [Common.XmlSerializable]
        public DrawWayType DrawWay
        {
            get => m_drawWay;
            set => m_drawWay = value;
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Vision Align", 5, 6)]
        [Common.CustomSortedDisplayName("Align Type", 1, 2)]
        [Description("Align Type")]
        [Common.XmlSerializable]
        public Spline.eAlignType AlignType
        {
            get => m_alignType;
            set => m_alignType = value;
        }
        [Browsable(true)]
        [ReadOnly(false)]
        [Common.CustomSortedCategory("Vision Align", 5, 6)]
        [Common.CustomSortedDisplayName("Align ID", 2, 2)]
        [Description("Align ID")]
        [Common.XmlSerializable]
        public int AlignID
        {
            get => m_alignID;
            set => m_alignID = value;
        }
        public enum eAlignType
        {
            XY_ANGLE = 0,
            XY_OFFSET = 1,
            X_OFFSET = 2,
            Y_OFFSET = 3,
            ABSOLUTE_XY = 4
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [Common.CustomSortedCategory("Boundary", 1, 6)]
        [Common.CustomSortedDisplayName("Left,Bottom,Right,Top", 1, 1)]
        [Description("Boundary of Object")]
        [TypeConverter(typeof(Common.RectangleFConverter))]
        public RectangleF ClientRect { get; }

        public enum DrawWayType
        {
            OUT_OUT,
            IN_OUT,
            OUT_IN,
            IN_IN
        }

        public void Move(UnitPoint offset)
        {
            // Only Center shifts. The point lists keep their old positions until the next
            // regeneration, which Draw runs on every paint.
            m_center.X += offset.X;
            m_center.Y += offset.Y;
        }

        public void Rotate(float angle, UnitPoint center)
        {
            // Center turns about the given point, and the start angle turns with it; a reversed
            // spiral is mirrored, so its start angle runs the other way.
            Center = HitUtil.RotatePoint(angle, Center, center);
            // Goes through the Angle setter, so the point lists are rebuilt around the new Center.
            Angle += m_splineDirection ? -angle : angle;
        }

        public void MakeLength(float distance)
        {
        }

        public virtual void Draw(ICanvas canvas, System.Drawing.RectangleF unitrect)
        {
            System.Drawing.Color color = Color;
            // Replaces Color with the welding color at index ScannerParamNo (the ID minus one);
            // ScannerParamNo 0 uses the first entry.
            color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];
            Pen pen = canvas.CreatePen(color, Width);
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            // Regenerated on every paint so that changes made only to Center, as by Move, appear.
            CreateSplinePointList();
            if (Selected)
            {
                DrawSpline(canvas, DrawUtils.SelectedPen);
            }
            else
            {
                DrawSpline(canvas, pen);
            }
        }

        /// <summary>
        /// Walks the spiral in one-degree steps. At step s the angle is StartAngle + s degrees, and
        /// the distance from Center is InnerRadius + s × IncreaseFactor / 360. With the defaults
        /// (inner 0.2, factor 1, radius 5), each step adds 1/360 and an arm ends after about 1728
        /// points, or 4.8 turns. Every step adds one point to each list, so both lists always end
        /// with the same count.
        /// </summary>
        private void CreateSplinePointList()
        {
            double dist = 0;
            int step = 0;
            
            
            m_p1.Clear();
            m_p2.Clear();
          
            
            // Ends once the distance reaches Radius. An IncreaseFactor of zero or below never
            // lets it grow there, so then, as when InnerRadius is already at or beyond Radius,
            // both lists stay empty.
            while(true)
            {
                UnitPoint posp = new UnitPoint();
                UnitPoint posm = new UnitPoint();
                double angle = ((m_startAngle + step) * Math.PI / 180.0);
                posp.X = (m_innerRadius + step * m_increaseFactor / 360) * Math.Cos(angle);
                posp.Y = (m_innerRadius + step * m_increaseFactor / 360) * Math.Sin(angle);
                // The second arm is the first point reflected through Center, which means turned
                // by 180°.
                posm.X = -1 * posp.X;
                posm.Y = -1 * posp.Y;
                
                if (m_splineDirection == true)
                {
                    angle *= -1;
                    // Negating X on both arms mirrors them about the vertical line through Center;
                    // the distance is unchanged.
                    posp.X = posp.X * -1;
                    posm.X = posm.X * -1;
                }
                // Measured before Center is added, so it is the distance from Center, shared by
                // both arms.
                dist = Math.Sqrt(Math.Pow(posp.X, 2) + Math.Pow(posp.Y, 2));

                if (dist < m_radius && m_increaseFactor > 0)
                {
                    m_p1.Add(new UnitPoint(posp.X + Center.X, posp.Y + Center.Y));
                    m_p2.Add(new UnitPoint(posm.X + Center.X, posm.Y + Center.Y));


                    step++;
                }
                else
                {
                    break;
                }
            }
            // calc whole length
            m_wholeLength = 0;
            for(int i = 0; i < m_p1.Count - 1; ++i)
            {
                m_wholeLength += HitUtil.Distance(m_p1[i], m_p1[i+1]);
            }
            for (int i = 0; i < m_p2.Count - 1; ++i)
            {
                m_wholeLength += HitUtil.Distance(m_p2[i], m_p2[i + 1]);
            }
        }
        
        private void DrawSpline(ICanvas canvas, Pen pen)
        {
            // Consecutive points are joined by straight segments, so the curve is a polyline at
            // one-degree resolution.
            for (int i = 0; i < (m_p1.Count - 1); i++)
            {
                canvas.DrawLine(canvas, pen, m_p1[i], m_p1[i + 1]);
            }

            if(m_splineTornado)
            {
                // Bounded by m_p1's count, which equals m_p2's because Draw has just rebuilt both
                // lists together.
                for (int i = 0; i < (m_p1.Count - 1); i++)
                {
                    canvas.DrawLine(canvas, pen, m_p2[i], m_p2[i + 1]);
                }
            }
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
        }

        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Center moves to the clicked point, and the call reports Done after this single
            // click.
            Selected = false;
            m_center = point;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public virtual void OnKeyDown(ICanvas canvas, System.Windows.Forms.KeyEventArgs e)
        {
        }

        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {
            get
            {
                return m_center;
            }
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, System.Type[] runningsnaptypes, System.Type usersnaptype)
        {
            return null;
        }

        public virtual string GetInfoAsString()
        {
            // No is shown one-based and padded to three digits, so No 4 gives "005 Spline@...";
            // the Type= field carries the start angle.
            return String.Format("{1:D3} {0}@{2} - Type={3},", new object[] { Type, No + 1, Center.PosAsString(), m_startAngle.ToString() });
        }

        public void GetObjectData(XmlWriter wr)
        {
            // Writes one Spline element whose content XmlUtil fills from this object.
            wr.WriteStartElement("Spline");
            Common.XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public virtual string GetObjectData()
        {
            string strData = string.Empty;
            System.Text.Json.JsonSerializerOptions opt = new System.Text.Json.JsonSerializerOptions
            {
                WriteIndented = true
            };

            try
            {
                // Serializes the public properties. Any exception is swallowed, and the empty
                // string is returned.
                strData += System.Text.Json.JsonSerializer.Serialize(this, opt);
            }
            catch
            {
            }

            return strData;
        }

        public void AfterSerializedIn()
        {
        }
    }
}
