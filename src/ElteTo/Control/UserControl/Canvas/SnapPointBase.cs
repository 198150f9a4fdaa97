/*
 * Represents a snap target: a point on an owner object plus a square bounding area 14 screen
 * pixels wide, centered on that point and converted to drawing units at construction. Subclasses
 * override Draw and can use DrawPoint to render the square.
 */
using System.Drawing;


namespace ElteTo.Control.UserControl.Canvas
{
    public class SnapPointBase : ISnapPoint
    {
        protected UnitPoint m_snappoint;
        protected RectangleF m_boundingRect;
        protected IDrawObject m_owner;

        public IDrawObject Owner
        {
            get
            {
                return this.m_owner;
            }
        }

        public SnapPointBase(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
        {
            this.m_owner = owner;
            this.m_snappoint = snappoint;
            // Converted once at construction, so the square keeps the size that matches the canvas
            // scale at that moment.
            float snapWidth = (float)canvas.ToUnit(14f);
            this.m_boundingRect.X = (float)(snappoint.X - (snapWidth / 2f));
            this.m_boundingRect.Y = (float)(snappoint.Y - (snapWidth / 2f));
            this.m_boundingRect.Width = snapWidth;
            this.m_boundingRect.Height = snapWidth;
        }

        public virtual UnitPoint SnapPoint
        {
            get
            {
                return this.m_snappoint;
            }
        }

        public virtual RectangleF BoundingRect
        {
            get
            {
                return this.m_boundingRect;
            }
        }

        public virtual void Draw(ICanvas canvas)
        {
        }

        protected void DrawPoint(ICanvas canvas, Pen pen, Brush fillBrush)
        {
            // The outline is drawn first, then the fill rectangle is shrunk by one pixel on the
            // top and left; a screen rect of (10,10,14,14) is filled as (11,11,13,13). Without a
            // brush, only the outline is drawn.
            Rectangle r = ScreenUtils.ConvertRect(ScreenUtils.ToScreenNormalized(canvas, this.m_boundingRect));
            canvas.Graphics.DrawRectangle(pen, r);
            ++r.X;
            ++r.Y;
            --r.Width;
            --r.Height;
            if (fillBrush != null)
                canvas.Graphics.FillRectangle(fillBrush, r);
        }
    }
}
