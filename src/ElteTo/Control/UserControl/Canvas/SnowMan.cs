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
    /// A snowman weld path from P1 to P2: the scanner wobbles the snowman figure of the welding
    /// parameter along it. Drawn as the path with a small head-and-body mark at its middle.
    /// Edited by NodePointSnowMan.
    /// </summary>
    public class SnowMan : DrawObjectBase, IDrawObject, ISerialize
    {
        static int ThresholdPixel = 6;

        protected UnitPoint m_p1;
        protected UnitPoint m_p2;
        private int m_no;
        private string m_type;
        private bool m_enabled = true;
        private int m_scannerParamNo = 0;

        public static string ObjectType { get { return "SnowMan"; } }

        public SnowMan()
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
            return Line.ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        public virtual void Copy(SnowMan acopy)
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
            SnowMan acopy = new SnowMan();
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
            Color color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];
            Pen pen = canvas.CreatePen(color, Width);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            DrawSnowMan(canvas, pen);

            if (Highlighted || Selected)
                DrawSnowMan(canvas, DrawUtils.SelectedPen);
            if (Selected && !Locked)
            {
                if (!P1.IsEmpty) DrawUtils.DrawNode(canvas, P1);
                if (!P2.IsEmpty) DrawUtils.DrawTriangleNode(canvas, P2);
            }
        }

        /// <summary>
        /// The path, and at its middle a head circle on the left of the path and a larger body circle
        /// on the right, sized in screen pixels like the hit threshold.
        /// </summary>
        private void DrawSnowMan(ICanvas canvas, Pen pen)
        {
            canvas.DrawLine(canvas, pen, P1, P2);
            float r = (float)canvas.ToUnit(ThresholdPixel);
            double a = HitUtil.LineAngleR(P1, P2, 0) + Math.PI / 2;
            UnitPoint mid = HitUtil.LineMidpoint(P1, P2);
            canvas.DrawArc(canvas, pen, new UnitPoint(mid.X + r * Math.Cos(a), mid.Y + r * Math.Sin(a)), r, 0, 360);
            canvas.DrawArc(canvas, pen, new UnitPoint(mid.X - 1.5 * r * Math.Cos(a), mid.Y - 1.5 * r * Math.Sin(a)), 1.5f * r, 0, 360);
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                point = HitUtil.OrthoPointD(P1, point, 45);
            P2 = point;
        }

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
            if (HitUtil.CircleHitPoint(P1, threshold, point)) return new NodePointSnowMan(this, NodePointSnowMan.ePoint.P1);
            if (HitUtil.CircleHitPoint(P2, threshold, point)) return new NodePointSnowMan(this, NodePointSnowMan.ePoint.P2);
            return null;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            return Line.SnapPoint(canvas, this, P1, P2, ThresholdWidth(canvas, Width), point, otherobjs, runningsnaptypes, usersnaptype);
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
            try
            {
                jsondata += System.Text.Json.JsonSerializer.Serialize<SnowMan>(this, options);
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
    /// The SnowMan tool. Like LineEdit, the tool object is the finished SnowMan; with singleLine
    /// false it would answer DoneRepeat and chain snowmen end to start (the program registers only
    /// the single one).
    /// </summary>
    public class SnowManEdit : SnowMan
    {
        private bool m_singleLine;

        public SnowManEdit(bool singleLine)
        {
            m_singleLine = singleLine;
        }

        public override IDrawObject Clone()
        {
            SnowManEdit acopy = new SnowManEdit(m_singleLine);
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
