/*
 * Groups drawing objects under one rotatable four-corner frame P1..P4. IncludeObjects adopts a
 * list of members, numbers them and fits the frame to their bounds. Move and Rotate then act on
 * every member first and on the frame after, while ClientRect caches the members' axis-aligned
 * bounds. The only handles are for center and rotation: each works on a deep clone during the drag
 * and hands the clone's corners and member list to the owner in Finish. Drawing, mouse and key
 * events are forwarded to members, and the XML output nests member elements recursively.
 */
using ElteTo.Common;
using System.Text.Json;
using System.Windows.Forms;
using static ElteTo.Common.SerializeObject;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;
using System.Drawing.Imaging;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Center drag handle for a group. It works like NodePointEllipseCenter, except that Finish
    /// also hands the clone's members to the owner.
    /// </summary>
    class NodePointGroupCenter : INodePoint
    {
        Group m_owner;
        Group m_clone;
        UnitPoint m_originalPoint;
        UnitPoint m_endPoint;

        public UnitPoint OriginalPoint
        {
            get { lock (this) { return m_originalPoint; } }
            set { lock (this) { m_originalPoint = value; } }
        }

        public UnitPoint EndPoint
        {
            get { lock (this) { return m_endPoint; } }
            set { lock (this) { m_endPoint = value; } }
        }

        public NodePointGroupCenter(Group owner)
        {
            m_owner = owner;
            // Clone copies every member through that member's own Clone, so moving the clone
            // during the drag leaves the owner's members untouched.
            m_clone = m_owner.Clone() as Group;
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

            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;
            m_owner.P4 = m_clone.P4;
            // The owner adopts the clone's member list. After Finish the group holds the cloned
            // member objects, and the objects it held before the drag are no longer in it.
            m_owner.SubObjects = m_clone.SubObjects;
            m_owner.Selected = true;
            m_clone = null;
        }

        public void Cancel()
        {
            m_owner.Selected = true;
        }

        public void Undo()
        {
            // Center's setter goes through MiddlePoint and Move, so Undo shifts every member, as
            // well as the frame, back to the original center.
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
    /// Rotation handle for a group. The drag rotates the clone's members and frame, and Finish
    /// hands the clone's corners and members to the owner.
    /// </summary>
    class NodePointGroupAngle : INodePoint
    {
        protected Group m_owner;
        protected Group m_clone;
        protected float m_originalAngle;
        protected float m_endAngle;

        public NodePointGroupAngle(Group owner)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as Group;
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
            // The angle is the pointer's direction from the clone's center less 90, because
            // AnglePoint's unrotated position lies along +Y. The Angle setter then rotates the
            // members and the frame by the difference.
            m_clone.Angle = (float)(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(m_clone.Center, pos)) - 90);
        }

        public virtual void Finish()
        {
            m_endAngle = m_clone.Angle;
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;
            m_owner.P4 = m_clone.P4;
            m_owner.SubObjects = m_clone.SubObjects;
            m_owner.Selected = true;
            m_clone = null;
        }

        public void Cancel()
        {
            m_owner.Selected = true;
        }

        public virtual void Undo()
        {
            // Angle's setter rotates the members and the frame about Center by the difference, so
            // Undo turns the whole group back.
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
    /// The frame corners start in the order IncludeObjects gives them from the members' box: P1
    /// (Left, Bottom), P2 (Left, Top), P3 (Right, Top) and P4 (Right, Bottom). They then move and
    /// rotate together with the members. The clientP fields keep the members' box, which stays
    /// axis-aligned.
    /// </summary>
    public class Group : DrawObjectBase, IDrawObject, ISerialize
    {
        private UnitPoint m_P1;
        private UnitPoint m_P2;
        private UnitPoint m_P3;
        private UnitPoint m_P4;
        private int m_no;
        private string m_type;
        /// <summary>
        /// Cache behind ClientRect. It is refreshed only by CalculateClientRect, which Move, Rotate
        /// and IncludeObjects call.
        /// </summary>
        private UnitPoint clientP1;
        private UnitPoint clientP2;
        private UnitPoint clientP3;
        private UnitPoint clientP4;

        [Browsable(false)]
        public UnitPoint P1 { get => m_P1; set => m_P1 = value; }

        [Browsable(false)]
        public UnitPoint P2 { get => m_P2; set => m_P2 = value; }

        [Browsable(false)]
        public UnitPoint P3 { get => m_P3; set => m_P3 = value; }

        [Browsable(false)]
        public UnitPoint P4 { get => m_P4; set => m_P4 = value; }

        [Browsable(false)]
        public UnitPoint AnglePoint
        {
            get
            {
                // The handle sits 0.65 of the P1–P3 diagonal along +Y from Center, turned by
                // Angle, so it scales with the group. A 30 by 20 frame has a diagonal of about
                // 36.06, which places the handle about 23.44 from the center.
                return HitUtil.RotatePoint(Angle,
                    new UnitPoint(Center.X, Center.Y + AnglePointLength(P1, P3)), Center);
            }
        }
        public static String ObjectType { get { return "Group"; } }

        List<IDrawObject> m_subObjects = new List<IDrawObject>();

        private bool m_enabled = true;
        private bool m_lock = false;
        private uint m_markingCount = 1;
        private eAlignType m_alignType = eAlignType.ABSOLUTE_XY;
        private int m_alignID = -1;
        private float m_widthLength = 10f;
        private float m_heightLength = 10f;
        private int m_scannerParamNo = 0;
        
        public enum eAlignType
        {
            XY_ANGLE, XY_OFFSET, X_OFFSET, Y_OFFSET, ABSOLUTE_XY
        }
                
        [Browsable(false)]
        public List<IDrawObject> SubObjects { get { lock (this) { return m_subObjects; } } set { lock (this) { m_subObjects = value; } } }

        [Browsable(false)]
        public UnitPoint Center { get { return new UnitPoint(MiddlePoint.X, MiddlePoint.Y); } set { MiddlePoint = value.Point; } }        

        public Group()
        {
        }

        
        private static int ThresholdPixel = 6;
        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            // Returns the larger of half the stroke width and pixelwidth converted to drawing
            // units. With width 4 and 6 pixels worth 1.5 units, the result is 2.
            double threshold = canvas.ToUnit(pixelwidth);
            double width = Math.Max((objectwidth / 2), threshold);
            return (float)width;
        }

        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            // Only the width, colour and selection come from the layer. The corners and members
            // are set later by IncludeObjects or Copy.
            this.Width = layer.Width;
            this.Color = layer.Color;
            this.Selected = true;
        }
        
        public void Copy(Group acopy)
        {
            base.Copy(acopy);
            P1 = acopy.P1;
            P2 = acopy.P2;
            P3 = acopy.P3;
            P4 = acopy.P4;            
            // Angle is assigned after the corners, so its setter sees a zero difference. It also
            // runs before any members are added, so no member is rotated.
            Angle = acopy.Angle;            
            m_no = acopy.m_no;
            Type = acopy.Type;
            Selected = acopy.Selected;            
            Enabled = acopy.Enabled;
            MarkingCount = acopy.MarkingCount;
            Lock = acopy.Lock;
            AlignType = acopy.AlignType;
            AlignID = acopy.AlignID;
            ScannerParamNo = acopy.ScannerParamNo;
            // Members are appended as clones. A Group made by Clone starts empty, so the copy ends
            // up with exactly the source's members, each one an independent object.
            foreach (IDrawObject obj in acopy.SubObjects)
            {
                SubObjects.Add(obj.Clone());
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Enable Mark", 6, 6)]
        [Description("Enable Mark")]
        [XmlSerializable]
        public bool Enabled { get => m_enabled; set => m_enabled = value; }



        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Lock", 5, 6)]
        [Description("Lock")]
        [XmlSerializable]
        public bool Lock { get => m_lock; set => m_lock = value; }



        [Browsable(false)]
        [ReadOnly(false)]
        [Category("용접 파라미터")]
        [DisplayName("용접 횟수")]
        [Description("용접 작업 반복 횟수")]
        [XmlSerializable]
        public uint MarkingCount { get => m_markingCount; set => m_markingCount = value; }



        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Vision Align", 4, 6)]
        [CustomSortedDisplayName("Align Type", 1, 2)]
        [Description("Align Type")]
        [XmlSerializable]
        public eAlignType AlignType { get => m_alignType; set => m_alignType = value; }



        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Vision Align", 4, 6)]
        [CustomSortedDisplayName("Align ID", 2, 2)]
        [Description("Align ID")]
        [XmlSerializable]
        public int AlignID { get => m_alignID; set => m_alignID = value; }



        [Browsable(false)]
        [ReadOnly(true)]
        [Category("객체")]
        [DisplayName("ID")]
        [Description("드로잉 객체 번호")]
        [XmlSerializable]
        public int No { get => m_no; set => m_no = value; }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("객체")]
        [DisplayName("종류")]
        [Description("드로잉 객체 종류")]
        [XmlSerializable]
        public virtual string Type { get { m_type = ObjectType; return m_type; } set { m_type = value; } }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("GEOMETRY")]
        [DisplayName("1.왼쪽 상위점[X,Y](mm)")]
        [Description("↖그룹 객체 영역의 왼쪽 상위점")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF PF1 { get { return P1.Point; } set { P1 = new UnitPoint(value); } }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("GEOMETRY")]
        [DisplayName("2.왼쪽 하위점[X,Y](mm)")]
        [Description("↙그룹 객체 영역의 왼쪽 하위점")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF PF2 { get { return P2.Point; } set { P2 = new UnitPoint(value); } }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("GEOMETRY")]
        [DisplayName("3.오른쪽 하위점[X,Y](mm)")]
        [Description("↘그룹 객체 영역의 오른쪽 하위점")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF PF3 { get { return P3.Point; } set { P3 = new UnitPoint(value); } }

        [Browsable(false)]
        [ReadOnly(true)]
        [Category("GEOMETRY")]
        [DisplayName("4.오른쪽 상위점[X,Y](mm)")]
        [Description("↗그룹 객체 영역의 오른쪽 상위점")]
        [TypeConverter(typeof(PointFConverter))]
        [XmlSerializable]
        public PointF PF4 { get { return P4.Point; } set { P4 = new UnitPoint(value); } }



        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("중심점[X,Y](mm)", 1, 6)]
        [Description("중심점")]
        [TypeConverter(typeof(PointFConverter))]
        [JsonIgnore]
        public PointF MiddlePoint
        {
            // Midpoint of the P2–P4 diagonal. The setter moves everything by the new center minus
            // the current one: going from (15,10) to (20,10) shifts the members and the frame 5 in
            // X.
            get { return HitUtil.LineMidpoint(P2, P4).Point; }
            set { 
                PointF offset = new PointF();
                offset.X = value.X - MiddlePoint.X;
                offset.Y = value.Y - MiddlePoint.Y;
                Move(new UnitPoint(offset));
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Width(mm)", 2, 6)]
        [Description("가로")]
        [JsonIgnore]
        public float ObjectWidth
        {
            // X span from P1 to P4, rounded to three decimals. For an unrotated frame built from a
            // 30 by 20 box this is 30, and ObjectHeight gives 20.
            get { return (float)Math.Round(P4.X - P1.X, 3); }
            set { m_widthLength = value; }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("Height(mm)", 3, 6)]
        [Description("세로")]
        [JsonIgnore]
        public float ObjectHeight
        {
            // Measured along Y only, like the width: the Y span of the P2–P1 edge.
            get { return (float)Math.Round(P1.Y - P2.Y, 3); }
            set { m_heightLength = value; }
        }



        [Browsable(true)]
        [ReadOnly(false)]
        [CustomSortedCategory("Geometry", 3, 6)]
        [CustomSortedDisplayName("RotateAngle(˚)", 4, 6)]
        [Description("드로잉 객체의 각도")]
        [JsonIgnore]
        public float Angle
        {
            // Direction of P1→P4 in degrees, rounded to three decimals. The rotation is read back
            // from the frame, not stored.
            get { return (float)Math.Round(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(P1, P4)), 3); }
            set
            {
                // Only the change is applied, about Center, and Rotate passes it to both the
                // members and the frame.
                float offset = value - Angle;              
                Rotate(offset, Center);
            }
        }



        [Browsable(true)]
        [ReadOnly(true)]
        [CustomSortedCategory("Boundary", 1, 6)]
        [CustomSortedDisplayName("Left,Bottom,Right,Top", 1, 1)]
        [Description("Boundary of Object")]
        [TypeConverter(typeof(RectangleFConverter))]
        [JsonIgnore]
        public RectangleF ClientRect
        {
            get
            {
                // Built from the cached client corners, not from P1..P4. After a rotation it is
                // the axis-aligned box around the rotated members, while the frame itself stays
                // tilted.
                List<UnitPoint> list = new List<UnitPoint>() { clientP1, clientP2, clientP3, clientP4 };
                return ScreenUtils.GetRect(list, 0.0); 
            }
        }

        [Browsable(false)]
        [ReadOnly(false)]
        [Category("용접 파라미터")]
        [DisplayName("용접 조건 번호")]
        [Description("용접 조건(스캔속도 및 레이저 파워 값등..) 번호 설정")]
        [XmlSerializable]
        public int ScannerParamNo { get => m_scannerParamNo; set => m_scannerParamNo = value; }



        [Browsable(false)]
        [ReadOnly(false)]
        [Category("용접 파라미터")]
        [DisplayName("용접 조건 ID")]
        [Description("용접 조건(스캔속도 및 레이저 파워 값등..) ID 설정")]
        [XmlSerializable]
        public int ScannerParamID
        {
            // One-based view of m_scannerParamNo. A stored 0 reads as ID 1, and setting ID 3
            // stores 2.
            get { return m_scannerParamNo + 1; }
            set { m_scannerParamNo = value - 1; }
        }

        public IDrawObject Clone()
        {            
            Group acopy = new Group();
            acopy.Copy(this);
            return acopy;            
        }
                
        #region IDrawObject Members
        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            // Threshold size
            float threshold;
            // The padding is at least the stroke width. For width 4, ThresholdWidth may return 2,
            // and the padding is then raised to 4.
            threshold = ThresholdWidth(canvas, Width, ThresholdPixel);
            if (threshold < Width) threshold = Width;

            // Extended Client Rectangle
            List<UnitPoint> list = new List<UnitPoint>() { P1, P2, P3, P4 };
            return ScreenUtils.GetRect(list, threshold);
        }

        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Members draw first, so the selection overlay (center mark, frame lines, corner nodes
            // and rotation handle) appears on top of them. The group draws no stroke of its own,
            // so unless it is selected or highlighted only the members are visible.
            foreach (IDrawObject obj in SubObjects)
            {
                obj.Draw(canvas, unitrect);
            }
            
            if (Highlighted || Selected)
            {
                DrawUtils.DrawTriangleNode(canvas, new UnitPoint(MiddlePoint.X, MiddlePoint.Y));

                var linepen = DrawUtils.SelectedPen;
                canvas.DrawArc(canvas, linepen, new UnitPoint(MiddlePoint.X, MiddlePoint.Y), 
                    GUI.Properties.Settings.Default.GroupCenterCircleRadius, 0f, 360f);
                canvas.DrawLines(canvas, linepen, new List<UnitPoint>() { P1, P2, P3, P4 });
                DrawUtils.DrawNode(canvas, P1);
                DrawUtils.DrawNode(canvas, P2);
                DrawUtils.DrawNode(canvas, P3);
                DrawUtils.DrawNode(canvas, P4);
                canvas.DrawArc(canvas, linepen, AnglePoint, 
                    GUI.Properties.Settings.Default.GroupCenterCircleRadius, 0f, 360f);
                canvas.DrawLine(canvas, linepen, Center, AnglePoint);
            }
        }        

        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {            
            // A click anywhere in the padded frame box hits the group, including empty space
            // between members.
            return GetBoundingRect(canvas).Contains(point.Point);
        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {            
            RectangleF rectbounds = GetBoundingRect(canvas);
            if (anyPoint)
            {
                // With anyPoint, any edge of the frame crossing rect counts as a hit. Otherwise the
                // whole padded bounding rect must lie inside rect.
                return (HitUtil.LineIntersectWithRect(P1, P2, rect) ||
                    HitUtil.LineIntersectWithRect(P2, P3, rect) ||
                    HitUtil.LineIntersectWithRect(P3, P4, rect) ||
                    HitUtil.LineIntersectWithRect(P4, P1, rect));
            }
            else
                return rect.Contains(rectbounds);
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {            
        }

        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // The group deselects itself, copies that false flag to each member and forwards the
            // press. The members' return values are ignored, and the group reports Done.
            Selected = false;
            foreach (IDrawObject obj in SubObjects)
            {
                obj.Selected = this.Selected;
                obj.OnMouseDown(canvas, point, snappoint);
            }
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint mousePT, ISnapPoint snappoint)
        {
            // Mouse-up is forwarded to every member in list order.
            foreach (IDrawObject obj in SubObjects)
            {
                obj.OnMouseUp(canvas, mousePT, snappoint);
            }
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)            
        {
            foreach (IDrawObject obj in SubObjects)
            {
                obj.OnKeyDown(canvas, e);
            }
        }
        
        [Browsable(false)]
        public UnitPoint RepeatStartingPoint
        {            
            get { return UnitPoint.Empty; }
        }

        /// <summary>
        /// Only the center and the rotation handle are tested, center first. The corners give no
        /// handle, so dragging can move or turn the frame but not resize it. A miss returns null.
        /// </summary>
        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            // Threshold size
            float threshold = ThresholdWidth(canvas, Width);

            if (HitUtil.CircleHitPoint(Center, threshold, point))                                         
                return new NodePointGroupCenter(this);
            else if (HitUtil.CircleHitPoint(AnglePoint, threshold, point))
                return new NodePointGroupAngle(this);
            else
                return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;            
        }

        public void ChangeParam(int scannerParamID)
        {
            // Sets the parameter ID on direct members only. A nested Group receives the ID on its
            // own property, and its members keep their own IDs.
            foreach (var item in SubObjects)
            {
                item.ScannerParamID = scannerParamID;
            }
        }

        /// <summary>
        /// Members move first, then the client rect is rebuilt from them and the four corners move
        /// by the same offset.
        /// </summary>
        public void Move(UnitPoint offset)
        {
            foreach (var item in SubObjects)
            {
                item.Move(offset);
            }
            CalculateClientRect(SubObjects);
            m_P1.X += offset.X;
            m_P1.Y += offset.Y;
            m_P2.X += offset.X;
            m_P2.Y += offset.Y;
            m_P3.X += offset.X;
            m_P3.Y += offset.Y;
            m_P4.X += offset.X;
            m_P4.Y += offset.Y;
        }

        public void Rotate(float angle, UnitPoint center)
        {
            // Members turn about the given center before the client box is rebuilt from their new
            // positions. The frame corners then turn by the same angle, so the frame stays aligned
            // with the members.
            foreach (var item in SubObjects)
            {
                item.Rotate(angle, center);
            }
            CalculateClientRect(SubObjects);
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
            // Shows No plus one, padded to three digits: No 0 gives "001 " and then Type,
            // "@Boundary:" and ClientRect, the members' box.
            return string.Format("{1:D3} {0}@Boundary:{2:F3}", Type, No + 1, ClientRect);
        }

        public virtual void GetObjectData(XmlWriter wr)
        {
            // Writes one element holding the group's own properties, with a child element for each
            // member. Nested groups recurse through GetGroupObjectData, so the XML mirrors the
            // group tree.
            wr.WriteStartElement(Type);
            XmlUtil.WriteProperties(this, wr);
            foreach (IDrawObject obj in SubObjects)
            {
                GetGroupObjectData(obj, wr);
            }
            wr.WriteEndElement();
        }

        public virtual string GetObjectData()
        {
            string str = string.Empty;
            try
            {
                // Returns the members' JSON texts joined end to end, not wrapped in an array and
                // without the group's own properties. A nested group contributes its own text
                // first and then its members' texts.
                foreach (IDrawObject obj in SubObjects)
                {
                    str += GetGroupObjectData(obj);
                }
            }
            catch { }
            return str;
        }

        private string GetGroupObjectData(IDrawObject obj)
        {
            string str = string.Empty;
            try
            {
                JsonSerializerOptions options = new JsonSerializerOptions();
                options.WriteIndented = true;
                // Named literals let NaN and infinities be written as strings instead of causing
                // an exception. Get-only properties are included in the output.
                options.NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals;
                options.IgnoreReadOnlyFields = false;
                options.IgnoreReadOnlyProperties = false;
                // The static type here is IDrawObject, so System.Text.Json writes the properties
                // declared on that interface rather than those defined only on the concrete class.
                // If serializing one object throws, that object and its subtree add nothing, and
                // the remaining members still serialize.
                str += JsonSerializer.Serialize(obj, options);
                Group group = obj as Group;
                if (group != null)
                {
                    foreach (IDrawObject item in group.SubObjects)
                    {
                        str += GetGroupObjectData(item);
                    }
                }
            }
            catch { }
            return str;
        }

        private void GetGroupObjectData(IDrawObject obj, XmlWriter wr)
        {
            wr.WriteStartElement(obj.Type);
            XmlUtil.WriteProperties(obj, wr);
            if (obj is Group)
            {
                foreach (IDrawObject item in ((Group)obj).SubObjects)
                {
                    GetGroupObjectData(item, wr);
                }
            }
            wr.WriteEndElement();
        }

        public void AfterSerializedIn()
        {            
        }
        #endregion

        /// <summary>
        /// Collects points for each member type, and the first matching type wins. Lines and
        /// ZigZags add their two endpoints, a Dot its P1, a Spline only its Center, and a SnowMan
        /// its P1 and P2. A nested Group adds its frame corners, while Arc3Point, Arc, EllipseTool
        /// and RectangleTool add their ClientRect corners. Members of any other type add no points.
        /// </summary>
        public void CalculateClientRect(List<IDrawObject> objects)
        {
            List<UnitPoint> points = new List<UnitPoint>();
            foreach (IDrawObject item in objects)
            {
                if (item is Line)
                {
                    points.Add(((Line)item).P1);
                    points.Add(((Line)item).P2);
                }
                else if (item is Dot)
                {
                    points.Add(((Dot)item).P1);
                }
                else if (item is Spline)
                {
                    points.Add(((Spline)item).Center);
                }
                else if (item is SnowMan)
                {
                    points.Add(((SnowMan)item).P1);
                    points.Add(((SnowMan)item).P2);
                }
                else if (item is Group)
                {
                    points.Add(((Group)item).P1);
                    points.Add(((Group)item).P2);
                    points.Add(((Group)item).P3);
                    points.Add(((Group)item).P4);
                }
                else if (item is Arc3Point)
                {
                    RectangleF rect = ((Arc3Point)item).ClientRect;
                    points.Add(new UnitPoint(rect.Left, rect.Bottom));
                    points.Add(new UnitPoint(rect.Left, rect.Top));
                    points.Add(new UnitPoint(rect.Right, rect.Bottom));
                    points.Add(new UnitPoint(rect.Right, rect.Top));
                }
                else if (item is Arc)
                {
                    RectangleF rect = ((Arc)item).ClientRect;
                    points.Add(new UnitPoint(rect.Left, rect.Bottom));
                    points.Add(new UnitPoint(rect.Left, rect.Top));
                    points.Add(new UnitPoint(rect.Right, rect.Bottom));
                    points.Add(new UnitPoint(rect.Right, rect.Top));
                }
                else if (item is ZigZag)
                {
                    points.Add(((ZigZag)item).P1);
                    points.Add(((ZigZag)item).P2);
                }
                else if (item is EllipseTool)
                {
                    RectangleF rect = ((EllipseTool)item).ClientRect;
                    points.Add(new UnitPoint(rect.Left, rect.Bottom));
                    points.Add(new UnitPoint(rect.Left, rect.Top));
                    points.Add(new UnitPoint(rect.Right, rect.Bottom));
                    points.Add(new UnitPoint(rect.Right, rect.Top));
                }
                else if (item is RectangleTool)
                {
                    RectangleF rect = ((RectangleTool)item).ClientRect;
                    points.Add(new UnitPoint(rect.Left, rect.Bottom));
                    points.Add(new UnitPoint(rect.Left, rect.Top));
                    points.Add(new UnitPoint(rect.Right, rect.Bottom));
                    points.Add(new UnitPoint(rect.Right, rect.Top));
                }
            }
            RectangleF objectrect = ScreenUtils.GetRect(points, 0);
            // The corners are stored in frame order around the box: (Left, Bottom), (Left, Top),
            // (Right, Top), (Right, Bottom). IncludeObjects copies them straight into P1..P4.
            clientP1 = new UnitPoint(objectrect.Left, objectrect.Bottom);
            clientP2 = new UnitPoint(objectrect.Left, objectrect.Top);
            clientP3 = new UnitPoint(objectrect.Right, objectrect.Top);
            clientP4 = new UnitPoint(objectrect.Right, objectrect.Bottom);
        }

        public void IncludeObjects(List<IDrawObject> objects)
        {
            // Replaces the member list with the given objects themselves, not copies, numbering
            // them 0 to n-1 in list order and deselecting each one.
            SubObjects.Clear();
            for (int i = 0; i < objects.Count; i++)
            {
                IDrawObject obj = objects[i];
                obj.No = i;
                obj.Selected = false;
                SubObjects.Add(obj);
            }
            CalculateClientRect(SubObjects);
            // This assignment runs against the corners still held in P1..P4, and any rotation it
            // applies also reaches the members just added. The following lines then replace the
            // corners with the members' axis-aligned box.
            Angle = 0;
            P1 = clientP1;
            P2 = clientP2;
            P3 = clientP3;
            P4 = clientP4;
        }

        private double AnglePointLength(UnitPoint p1, UnitPoint p2)
        {
            // Returns 0.65 of the distance between the two points. A P1–P3 diagonal of 50 puts the
            // handle 32.5 from Center.
            return HitUtil.Distance(p1, p2) * 0.65;
        }
    }
}
