using System;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Pens and grip markers shared by the draw objects. Markers have a fixed size in pixels.
    /// </summary>
    public static class DrawUtils
    {
        private const float NodeSize = 8f;          // 그립 크기(pixel)
        private const float ArrowLength = 12f;      // 화살표 날개 길이(pixel)
        private const float ArrowWingAngle = 25f;   // 화살표 날개 각도(˚)

        private static Pen m_selectedPen = null;

        /// <summary>
        /// Dashed pen drawn over a selected or highlighted object.
        /// </summary>
        public static Pen SelectedPen
        {
            get
            {
                if (m_selectedPen == null)
                {
                    m_selectedPen = new Pen(Color.Magenta, 1f);
                    m_selectedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }
                return m_selectedPen;
            }
        }

        /// <summary>
        /// Square grip centred on the node.
        /// </summary>
        public static void DrawNode(ICanvas canvas, UnitPoint nodepoint)
        {
            PointF p = canvas.ToScreen(nodepoint);
            RectangleF r = new RectangleF(p.X - NodeSize / 2, p.Y - NodeSize / 2, NodeSize, NodeSize);
            canvas.Graphics.FillRectangle(Brushes.White, r);
            canvas.Graphics.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
        }

        /// <summary>
        /// Upward triangle grip centred on the node (end points, group centre).
        /// </summary>
        public static void DrawTriangleNode(ICanvas canvas, UnitPoint nodepoint)
        {
            PointF p = canvas.ToScreen(nodepoint);
            float half = NodeSize / 2;
            PointF[] triangle = new PointF[]
            {
                new PointF(p.X, p.Y - half),
                new PointF(p.X + half, p.Y + half),
                new PointF(p.X - half, p.Y + half),
            };
            canvas.Graphics.FillPolygon(Brushes.White, triangle);
            canvas.Graphics.DrawPolygon(Pens.Black, triangle);
        }

        /// <summary>
        /// Arrow head whose tip is the node, pointing along angle (degrees, counter-clockwise from
        /// +X in units): it shows the weld direction.
        /// </summary>
        public static void DrawArrowNode(ICanvas canvas, UnitPoint nodepoint, float angle, Pen pen)
        {
            PointF tip = canvas.ToScreen(nodepoint);
            // Screen Y grows downwards, so the unit angle turns the other way on screen.
            foreach (float wing in new float[] { 180f - ArrowWingAngle, 180f + ArrowWingAngle })
            {
                double r = -(angle + wing) * Math.PI / 180.0;
                PointF end = new PointF(tip.X + (float)(ArrowLength * Math.Cos(r)), tip.Y + (float)(ArrowLength * Math.Sin(r)));
                canvas.Graphics.DrawLine(pen, tip, end);
            }
        }
    }
}
