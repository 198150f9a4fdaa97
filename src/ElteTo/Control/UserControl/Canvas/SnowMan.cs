using System;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// A snowman weld path from P1 to P2: the scanner wobbles the snowman figure of the welding
    /// parameter along it. Drawn as the path with a small head-and-body mark at its middle.
    /// Edited by NodePointSnowMan.
    /// </summary>
    public class SnowMan : TwoPointObject
    {
        public static string ObjectType { get { return "SnowMan"; } }

        public SnowMan()
        {
        }

        protected override string ObjectTypeName { get { return ObjectType; } }

        #region IDrawObject
        public override IDrawObject Clone()
        {
            SnowMan acopy = new SnowMan();
            acopy.Copy(this);
            return acopy;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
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

        protected override INodePoint CreateNodePoint(bool p1)
        {
            return new NodePointSnowMan(this, p1 ? NodePointSnowMan.ePoint.P1 : NodePointSnowMan.ePoint.P2);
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
