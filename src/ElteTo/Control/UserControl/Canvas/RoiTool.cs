/*
 * Models a rectangular region of interest on the drawing canvas as four corners, P1 to P4. Edge
 * midpoints, center, width, height, angle and the bounding rectangle are all computed from those
 * corners on demand. Creation works as a rubber band: InitializeFromModel collapses every point
 * onto the click, OnMouseMove rebuilds the corners from that start to the pointer through
 * DrawBound, and OnMouseDown returns Done. Once the ROI is drawn, NodePoint hit-tests the nine
 * handles and returns a NodePointRoiEdge that reshapes a clone. The property-grid attributes let
 * width, height and center be edited by value, and the shape is written out either as an XML
 * element of its properties or as indented JSON.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;
using System.Text.Json;
using System.Xml;
using ElteTo.Common;


namespace ElteTo.Control.UserControl.Canvas
{
    public class RoiTool : DrawObjectBase, ISerialize, IDrawObject
    {
        /// <summary>
        /// Rubber-band anchors: the start is the creation click, and the end follows the pointer in
        /// OnMouseMove.
        /// </summary>
        protected UnitPoint m_startPoint = UnitPoint.Empty;
        protected UnitPoint m_endPoint = UnitPoint.Empty;

        private UnitPoint m_P1;
        private UnitPoint m_P2;
        private UnitPoint m_P3;
        private UnitPoint m_P4;
        private int m_alignId = -1;
        private string m_visionProcessType;
        private string m_type;

        private bool m_enabled = true;
        private uint m_markingCount = 1;
        private int m_no = 0;

        [Browsable(false)]
        public UnitPoint P1
        {
            get
            {
                return m_P1;
            }
            set
            {
                m_P1 = value;
            }
        }
        [Browsable(false)]
        public UnitPoint P2
        {
            get
            {
                return m_P2;
            }
            set
            {
                m_P2 = value;
            }
        }
        [Browsable(false)]
        public UnitPoint P3
        {
            get
            {
                return m_P3;
            }
            set
            {
                m_P3 = value;
            }
        }
        [Browsable(false)]
        public UnitPoint P4
        {
            get
            {
                return m_P4;
            }
            set
            {
                m_P4 = value;
            }
        }
        /// <summary>
        /// Midpoint of edge P1-P2, with each coordinate halved before adding; for example, P1
        /// (0,10) and P2 (0,0) give (0,5). The other three midpoints follow the same pattern around
        /// the rectangle.
        /// </summary>
        [Browsable(false)]
        public UnitPoint P12
        {
            get
            {
                return new UnitPoint(this.P1.X / 2 + this.P2.X / 2, this.P1.Y / 2 + this.P2.Y / 2);
            }
        }
        [Browsable(false)]
        public UnitPoint P23
        {
            get
            {
                return new UnitPoint(this.P2.X / 2 + this.P3.X / 2, this.P2.Y / 2 + this.P3.Y / 2);
            }
        }
        [Browsable(false)]
        public UnitPoint P34
        {
            get
            {
                return new UnitPoint(this.P3.X / 2 + this.P4.X / 2, this.P3.Y / 2 + this.P4.Y / 2);
            }
        }
        [Browsable(false)]
        public UnitPoint P41
        {
            get
            {
                return new UnitPoint(this.P4.X / 2 + this.P1.X / 2, this.P4.Y / 2 + this.P1.Y / 2);
            }
        }
        /// <summary>
        /// Axis-aligned bounds of the four corners with zero margin, shown read-only;
        /// GetBoundingRect is the padded version used for hit tests.
        /// </summary>
        [Browsable(true), ReadOnly(true), Category("1.Boundary"), DisplayName("Left,Bottom,Right,Top"), Description("Boundary of Object")]
        public RectangleF ClientRect
        {
            get
            {
                List<UnitPoint> poly = new List<UnitPoint> { P1, P2, P3, P4 };
                return ScreenUtils.GetRect(poly, 0);
            }
        }
        /// <summary>
        /// UnitPoint view of MiddlePoint; setting it moves the whole ROI.
        /// </summary>
        [Browsable(false)]
        public UnitPoint Center
        {
            get
            {
                return new UnitPoint(MiddlePoint.X, MiddlePoint.Y);
            }
            set
            {
                MiddlePoint = value.Point;
            }
        }

        /// <summary>
        /// Midpoint of the P2-P4 diagonal, which for a rectangle is its center even after rotation.
        /// </summary>
        [XmlSerializable]
        [Browsable(true), ReadOnly(false), Category("2. Geometry"), DisplayName("Center"), Description("Center Of ROI"), TypeConverter(typeof(PointFConverter))]
        public PointF MiddlePoint
        {
            get
            {
                return HitUtil.LineMidpoint(P2, P4).Point;
            }
            set
            {
                
                // The setter translates rather than reshapes: it takes the difference from the
                // current center and moves every corner by it. Example: a center at (5,5) set to
                // (7,4) gives an offset of (2,-1).
                PointF p = default(PointF);
                p.X = value.X - MiddlePoint.X;
                p.Y = value.Y - MiddlePoint.Y;

                Move(new UnitPoint(p));
            }
        }

        /// <summary>
        /// Width is the length of edge P1-P4, rounded to three decimals; the setter resizes
        /// horizontally around the current center through MakeWidth.
        /// </summary>
        [XmlSerializable]
        [Browsable(true), ReadOnly(false), Category("2. Geometry"), DisplayName("Width"), Description("Width Of ROI")]
        public double RoiWidth
        {
            get
            {
                return Math.Round(HitUtil.Distance(P1, P4), 3);
            }
            set
            {
                this.MakeWidth(this.MiddlePoint, value);
            }
        }

        /// <summary>
        /// Height is the length of edge P1-P2; the setter resizes vertically around the current
        /// center through MakeHeight.
        /// </summary>
        [XmlSerializable]
        [Browsable(true), ReadOnly(false), Category("2. Geometry"), DisplayName("Height"), Description("Height Of ROI")]
        public double RoiHeight
        {
            get
            {
                return Math.Round(HitUtil.Distance(P1, P2), 3);
            }
            set
            {
                this.MakeHeight(this.MiddlePoint, value);
            }
        }

        [XmlSerializable]
        [Browsable(true), ReadOnly(true), Category("3. Paramter"), DisplayName("Vision Process Type"), Description("Vision Process Type")]
        public string VisionProcessType
        {
            get
            {
                return m_visionProcessType;
            }
            set
            {
                this.m_visionProcessType = value;
            }
        }

        [XmlSerializable]
        [Browsable(true), ReadOnly(false), Category("3. Parameter"), DisplayName("Align ID"), Description("Align ID")]
        public int AlignID
        {
            get
            {
                return this.m_alignId;
            }
            set
            {
                m_alignId = value;
            }
        }

        [Browsable(false)]
        public virtual string Type
        {
            // The getter refreshes m_type from ObjectType on each read, so in this class it reads
            // back as "Roi" whatever was assigned.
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

        public static string ObjectType
        {
            get
            {
                return "Roi";
            }
        }

        public RoiTool()
        {
        }

        public RoiTool(string visionProcessType)
        {
            this.VisionProcessType = visionProcessType;
        }

        /// <summary>
        /// Minimum grab radius in screen pixels, converted to drawing units for each canvas in
        /// ThresholdWidth.
        /// </summary>
        static int ThresholdPixel = 6;
        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// Returns the larger of half the line width and the pixel width converted to units.
        /// Example: a width of 1, with 6 pixels converting to 0.3 units, gives 0.5.
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            double threshold = canvas.ToUnit(pixelwidth);
            double width = Math.Max(objectwidth / 2f, threshold);

            return (float)width;
        }

        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            // All six points start on the click, so the ROI has zero size until the first mouse
            // move.
            this.m_endPoint = this.m_startPoint = this.P1 = this.P2 = this.P3 = this.P4 = point;            
            this.Width = layer.Width;
            this.Color = layer.Color;
            this.Selected = true;
        }

        /// <summary>
        /// Takes the source's base state, corners, selection, process type and align ID; the
        /// rubber-band anchors become P1 and P3, which are opposite corners.
        /// </summary>
        public void Copy(RoiTool acopy)
        {
            base.Copy(acopy);
            this.m_startPoint = acopy.P1;
            this.m_endPoint = acopy.P3;

            this.P1 = acopy.P1;
            this.P2 = acopy.P2;
            this.P3 = acopy.P3;
            this.P4 = acopy.P4;

            this.Selected = acopy.Selected;

            this.VisionProcessType = acopy.VisionProcessType;
            this.AlignID = acopy.AlignID;
        }

        public void SaveRoiImage(string fileName, Bitmap image)
        {
        }

        /// <summary>
        /// A fresh RoiTool filled by Copy, so any field Copy does not touch keeps its constructor
        /// default. NodePointRoiEdge uses this as its scratch copy during handle drags.
        /// </summary>
        public virtual IDrawObject Clone()
        {
            RoiTool clone = new RoiTool();

            clone.Copy(this);

            return clone;
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            // The padding ends up as the larger of the line width and the pixel threshold. With
            // width 2 and a threshold of 0.3 units, ThresholdWidth returns 1, which is then raised
            // to 2.
            float threshold = ThresholdWidth(canvas, this.Width, ThresholdPixel);
            if (threshold < this.Width)
                threshold = this.Width;

            List<UnitPoint> poly = new List<UnitPoint> { P1, P2, P3, P4 };
            return ScreenUtils.GetRect(poly, threshold);
        }

        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            Pen p = canvas.CreatePen(Color.Red, this.Width); 

            // Handles and a small center circle appear only when the ROI is highlighted or
            // selected and not locked; the outline below is drawn in every case.
            if (this.Highlighted || this.Selected)
            {
                if (!this.Locked)
                {
                    canvas.DrawArc(canvas, p, new UnitPoint(Center.X,Center.Y), 1f, 0f, 360f);
                    DrawUtils.DrawNode(canvas, P1);
                    DrawUtils.DrawNode(canvas, P2);
                    DrawUtils.DrawNode(canvas, P3);
                    DrawUtils.DrawNode(canvas, P4);

                    DrawUtils.DrawNode(canvas, P12);
                    DrawUtils.DrawNode(canvas, P23);
                    DrawUtils.DrawNode(canvas, P34);
                    DrawUtils.DrawNode(canvas, P41);
                }
            }
            // Outline through the corners in the order P1, P2, P3, P4, drawn in red at the
            // object's line width.
            canvas.DrawLines(canvas, p, new List<UnitPoint> { this.P1, this.P2, this.P3, this.P4 });
        }

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // The hit test uses the padded bounding box, so a click anywhere inside the ROI
            // counts, not only a click on an edge.
            return this.GetBoundingRect(canvas).Contains(point.Point);
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            // The padded box is used only by the full-containment test in the else branch.
            RectangleF bounding = this.GetBoundingRect(canvas);

            if (anyPoint)
            {
                // Any of the four edges crossing rect selects the ROI.
                return HitUtil.LineIntersectWithRect(P1, P2, rect) || HitUtil.LineIntersectWithRect(P2, P3, rect)
                    || HitUtil.LineIntersectWithRect(P3, P4, rect) || HitUtil.LineIntersectWithRect(P4, P1, rect);
            }
            else
                return rect.Contains(bounding);
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            if (!this.Locked)
            {
                // Each move rebuilds the rectangle from the fixed start anchor; a locked ROI
                // ignores movement.
                m_endPoint = point;
                this.DrawBound(m_startPoint, m_endPoint);
            }
        }

        /// <summary>
        /// Builds an axis-aligned rectangle from any two opposite corners: P1 at min X and max Y,
        /// P2 at min X and min Y, P3 at max X and min Y, P4 at max X and max Y. Example: start
        /// (8,2) and end (3,6) give P1 (3,6), P2 (3,2), P3 (8,2) and P4 (8,6).
        /// </summary>
        public void DrawBound(UnitPoint startPoint, UnitPoint endPoint)
        {
            P1 = new UnitPoint(Math.Min(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
            P2 = new UnitPoint(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y));
            P3 = new UnitPoint(Math.Max(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y));
            P4 = new UnitPoint(Math.Max(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
        }

        /// <summary>
        /// Clears the selection and reports Done on every press it receives.
        /// </summary>
        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            this.Selected = false;
            return eDrawObjectMouseDown.Done;
        }
        
        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {
            get
            {
                return UnitPoint.Empty;
            }
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            if (! this.Locked)
            {
                // Corners are tested first, then edge midpoints, then the center, and the first
                // hit wins. On a ROI small enough for handles to overlap, a corner therefore takes
                // precedence over the center.
                float threshold = ThresholdWidth(canvas, this.Width);
                if (HitUtil.CircleHitPoint(this.P1, threshold, point))
                {
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P1);
                }
                else if (HitUtil.CircleHitPoint(this.P2, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P2);
                else if (HitUtil.CircleHitPoint(this.P3, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P3);
                else if (HitUtil.CircleHitPoint(this.P4, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P4);
                else if (HitUtil.CircleHitPoint(this.P12, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P12);
                else if (HitUtil.CircleHitPoint(this.P23, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P23);
                else if (HitUtil.CircleHitPoint(this.P34, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P34);
                else if (HitUtil.CircleHitPoint(this.P41, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.P41);
                else if (HitUtil.CircleHitPoint(this.Center, threshold, point))
                    return new NodePointRoiEdge(this, NodePointRoiEdge.ePoint.Center);
            }
            // A locked ROI, or a point that misses every handle, yields no handle.
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }

        /// <summary>
        /// Shifts the backing fields directly; for example, an offset of (2,-1) moves P1 from
        /// (0,10) to (2,9) and the other corners by the same amount.
        /// </summary>
        public void Move(UnitPoint offset)
        {
            m_P1.X += offset.X;
            m_P1.Y += offset.Y;
            m_P2.X += offset.X;
            m_P2.Y += offset.Y;
            m_P3.X += offset.X;
            m_P3.Y += offset.Y;
            m_P4.X += offset.X;
            m_P4.Y += offset.Y;
        }

        /// <summary>
        /// Each corner is rotated about the given center on its own, so afterwards the corners need
        /// not be axis-aligned.
        /// </summary>
        public void Rotate(float angle, UnitPoint center)
        {
            this.P1 = HitUtil.RotatePoint(angle, P1, center);
            this.P2 = HitUtil.RotatePoint(angle, P2, center);
            this.P3 = HitUtil.RotatePoint(angle, P3, center);
            this.P4 = HitUtil.RotatePoint(angle, P4, center);
        }

        public void MakeLength(float distance)
        {
        }

        /// <summary>
        /// Sets the pair P1, P2 to center X minus half the width and the pair P3, P4 to center X
        /// plus half, keeping each Y. Example: center X 5 and width 4 give X 3 and 7.
        /// </summary>
        public void MakeWidth(PointF center, double width)
        {
            this.P1 = new UnitPoint(center.X - (width/2f), this.P1.Y);
            this.P2 = new UnitPoint(center.X - (width / 2f), this.P2.Y);
            this.P3 = new UnitPoint(center.X + (width / 2f), this.P3.Y);
            this.P4 = new UnitPoint(center.X + (width / 2f), this.P4.Y);
        }
        /// <summary>
        /// P1 and P4 go to center Y plus half the height, and P2 and P3 to center Y minus half,
        /// keeping each X; center Y 5 and height 2 give 6 and 4.
        /// </summary>
        public void MakeHeight(PointF center, double height)
        {
            this.P1 = new UnitPoint(this.P1.X, center.Y + (height / 2f));
            this.P2 = new UnitPoint(this.P2.X, center.Y - (height / 2f));
            this.P3 = new UnitPoint(this.P3.X, center.Y - (height / 2f));
            this.P4 = new UnitPoint(this.P4.X, center.Y + (height / 2f));
        }

        public virtual string GetInfoAsString()
        {
            // No is zero-based but shown one-based and padded to three digits, so No 0 of type Roi
            // starts with "001 Roi@Boundary:".
            return string.Format("{1:D3} {0}@Boundary:{2:F3}",
                this.Type, No+1, ClientRect);
        }

        [Browsable(false)]
        public bool Enabled
        {
            get
            {
                return this.m_enabled;
            }
            set
            {
                this.m_enabled = value;
            }
        }

        [Browsable(false)]
        public uint MarkingCount
        {
            get { return this.m_markingCount; }
            set { this.m_markingCount = value; }
        }

        [Browsable(false)]
        public PointF PF1
        {
            get
            {
                return P1.Point;
            }
            set
            {
                P1 = new UnitPoint(value);
            }
        }
        [Browsable(false)]
        public PointF PF2
        {
            get
            {
                return P2.Point;
            }
            set
            {
                P2 = new UnitPoint(value);
            }
        }
        [Browsable(false)]
        public PointF PF3
        {
            get
            {
                return P3.Point;
            }
            set
            {
                P3 = new UnitPoint(value);
            }
        }
        [Browsable(false)]
        public PointF PF4
        {
            get
            {
                return P4.Point;
            }
            set
            {
                P4 = new UnitPoint(value);
            }
        }

        [Browsable(false)]
        public float Angle
        {
            get
            {
                // Angle in degrees of edge P1-P4, rounded to three decimals.
                return (float)Math.Round(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(this.P1, this.P4, 0)),3);
            }
            set
            {
                // Rotates about the center by the difference from the current angle; for example,
                // setting 45 while at 30 rotates by 15.
                float dangle = value - this.Angle;
                this.Rotate(dangle, this.Center);
            }
        }

        [Browsable(false)]
        public int No
        {
            get { return this.m_no; }
            set { this.m_no = value; }
        }

        public virtual void GetObjectData(XmlWriter wr)
        {
            // Writes one element named after Type, with its properties emitted by XmlUtil.
            wr.WriteStartElement(Type);
            XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public virtual string GetObjectData()
        {
            string jsonString = string.Empty;

            // 직렬화할 때 필드 이름에 들여쓰기를 적용
            var options = new JsonSerializerOptions
            {
                WriteIndented = true
            };

            // Any serialization exception is swallowed, and an empty string is returned.
            try
            {
                jsonString += JsonSerializer.Serialize(this, options);
            }
            catch { }

            return jsonString;
        }

        /// <summary>
        /// Same element layout as GetObjectData(XmlWriter), but for whichever IDrawObject is passed
        /// in.
        /// </summary>
        private void GetRectangleObjectData(IDrawObject obj, XmlWriter wr)
        {
            wr.WriteStartElement(obj.Type);
            XmlUtil.WriteProperties(obj, wr);
            wr.WriteEndElement();
        }

        public void AfterSerializedIn()
        {
        }
    }
}
