using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>Canvas wrapper forwarding drawing calls to the canvas control</summary>
    public class CanvasWrapper : ICanvas
    {
        CanvasCtrl m_canvas;
        Graphics m_graphics;
        Rectangle m_rect;

        #region Construction and Destruction
        /// <summary>
        /// With no Graphics, the Graphics property returns null and the client rectangle is empty
        /// until it is set.
        /// </summary>
        public CanvasWrapper(CanvasCtrl canvas)
        {
            m_canvas = canvas;
            m_graphics = null;
            m_rect = new Rectangle();
        }
        public CanvasWrapper(CanvasCtrl canvas, Graphics graphics, Rectangle clientrect)
        {
            m_canvas = canvas;
            m_graphics = graphics;
            m_rect = clientrect;

        }

        #endregion
        public IModel Model
        {
            get
            {
                return m_canvas.Model;
            }
        }

        public CanvasCtrl CanvasCtrl
        {
            get
            {
                return m_canvas;
            }
        }
        public void Dispose()
        {
            // Only drops the reference; the Graphics object itself is not disposed here.
            m_graphics = null;
        }

        #region ICanvas

        /// <summary>
        /// Get data model.
        /// </summary>
        public IModel DataModel
        {
            get
            {
                return m_canvas.Model;
            }
        }

        /// <summary>
        /// Converts the top-left screen corner to a unit point.
        /// </summary>
        public UnitPoint ScreenTopLeftToUnitPoint()
        {
            return m_canvas.ScreenTopLeftToUnitPoint();
        }

        public UnitPoint ScreenBottomRightToUnitPoint()
        {
            return m_canvas.ScreenBottomRightToUnitPoint();
        }

        /// <summary>
        /// Converts the specified unit point to a screen point.
        /// </summary>
        public PointF ToScreen(UnitPoint unitpoint)
        {
            return m_canvas.ToScreen(unitpoint);
        }

        /// <summary>
        /// Converts the specified unit value to a screen value.
        /// </summary>
        public float ToScreen(double unitvalue)
        {
            return m_canvas.ToScreen(unitvalue);
        }

        /// <summary>
        /// Converts the specified screen value to a unit value.
        /// </summary>
        public double ToUnit(float screenvalue)
        {
            return m_canvas.ToUnit(screenvalue);
        }

        /// <summary>
        /// Converts the specified screen point to a unit point.
        /// </summary>
        public UnitPoint ToUnit(PointF screenpoint)
        {
            return m_canvas.ToUnit(screenpoint);
        }

        /// <summary>
        /// Get graphics object.
        /// </summary>
        public Graphics Graphics
        {
            get
            {
                return m_graphics;
            }
        }

        /// <summary>
        /// Get client rectangle.
        /// </summary>
        public Rectangle ClientRectangle
        {
            get
            {
                return m_rect;
            }
            set
            {
                m_rect = value;
            }
        }

        /// <summary>
        /// Creates a pen of unit width.
        /// </summary>
        /// <param name="color">color of pen.</param>
        /// <param name="unitWidth">width of pen to create.</param>
        public Pen CreatePen(Color color, float unitWidth)
        {
            return m_canvas.CreatePen(color, unitWidth);
        }

        /// <summary>
        /// Draws a line from the specified start point to the specified end point.
        /// </summary>
        public void DrawLine(ICanvas canvas, Pen pen, UnitPoint p1, UnitPoint p2)
        {
            m_canvas.DrawLine(canvas, pen, p1, p2);
        }

        /// <summary>
        /// Draws the specified portion of the specified arc.
        /// </summary>
        /// <param name="beginangle">The starting angle of the arc.</param>
        /// <param name="angle">Measured in degrees and defines 
        /// the ending point of the arc as the distance that the arc spans.</param>
        public void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, float radius, float beginangle, float angle)
        {
            m_canvas.DrawArc(canvas, pen, center, radius, beginangle, angle);
        }

        /// <summary>
        /// Draws the arc from the start point to the end point around the center.
        /// </summary>
        public void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, UnitPoint start, UnitPoint end, bool clockwise)
        {
            // The radius comes from the start point only. The end point just sets the final angle,
            // so it need not lie on the circle.
            float radius = (float)HitUtil.Distance(center, start);

            float beginAngle = (float)(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(center, start, 0.0)));

            float finalAngle = (float)(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(center, end, 0.0)));

            float sweepAngle = 0.0f;

            // The sweep runs from the begin angle to the final angle in the direction the flag
            // asks, the long way round if need be. For example, begin 10 and end 300 give -70
            // when clockwise and 290 otherwise.
            if (clockwise)
            {
                sweepAngle = (finalAngle - beginAngle) % 360.0f;

                if (sweepAngle > 0.0f)
                {
                    sweepAngle -= 360.0f;
                }

                m_canvas.DrawArc(canvas, pen, center, radius, beginAngle, sweepAngle);
            }
            else
            {
                sweepAngle = (finalAngle - beginAngle) % 360.0f;

                if (sweepAngle < 0.0f)
                {
                    sweepAngle += 360.0f;
                }

                m_canvas.DrawArc(canvas, pen, center, radius, beginAngle, sweepAngle);
            }
        }

        /// <summary>
        /// Draws ellipse.
        /// </summary>
        public void DrawEllipse(ICanvas canvas, Pen pen, UnitPoint center, List<UnitPoint> points, float startangle, float endangle, float angle)
        {
            // Rotating the points by -angle around the centre aligns the ellipse with the axes, so
            // a plain bounding box can be taken. The query is lazy and is re-evaluated by each Min
            // and Max below. An empty list makes Min throw InvalidOperationException.
            var ptAfterRot = points.Select(pt => HitUtil.RotatePoint(-angle, pt, center));

            double dMinX = ptAfterRot.Min(pt => pt.X);
            double dMinY = ptAfterRot.Min(pt => pt.Y);

            double dMaxX = ptAfterRot.Max(pt => pt.X);
            double dMaxY = ptAfterRot.Max(pt => pt.Y);

            double dWidth = Math.Abs(dMaxX - dMinX);

            double dHeight = Math.Abs(dMaxY - dMinY);

            // A flat set of points gives zero width or height; substituting 1.0 keeps the
            // rectangle from being empty.
            dWidth = dWidth == 0.0 ? 1.0 : dWidth;
            dHeight = dHeight == 0.0 ? 1.0 : dHeight;


            // The second argument is the top edge, minY plus height (the maximum Y), not minY.
            var rtUnit = ScreenUtils.GetRect(dMinX, dMinY + dHeight, dWidth, dHeight);
            m_canvas.DrawEllipse(canvas, pen, center, rtUnit, startangle, endangle, angle);
        }

        /// <summary>
        /// Draws a closed series of line segments that connect an array of unit points.
        /// </summary>
        public void DrawLines(ICanvas canvas, Pen pen, List<UnitPoint> points)
        {
            // Requires at least two points. The last point connects back to the first to close the
            // shape.
            for (int i = 0; i < points.Count; i++)
            {
                // The term i / (Count - 1) is 0 for every index except the last, where it is 1.
                // For example, with 4 points, i = 3 gives 3 + 1 - 4 = 0.
                DrawLine(canvas, pen, points[i], points[i + 1 - (i / (points.Count - 1)) * points.Count]);
            }
        }

        /// <summary>
        /// Draws a rectangle specified by a RectangleF structure.
        /// </summary>
        public void DrawRectangle(ICanvas canvas, Pen pen, RectangleF rect)
        {
            m_canvas.DrawRectangle(canvas, pen, rect);
        }

        /// <summary>
        /// Invalidates the canvas.
        /// </summary>
        public void Invalidate(bool dostatic)
        {
            m_canvas.DoInvalidate(dostatic);
        }

        /// <summary>
        /// Get the current object.
        /// </summary>
        public IDrawObject CurrentObject
        {
            get
            {
                return m_canvas.NewObject;
            }
        }

        /// <summary>
        /// Get background size.
        /// </summary>
        public Single BackgroundSize
        {
            get
            {
                return m_canvas.BackgroundSize;
            }
        }

        /// <summary>
        /// Update all objects color.
        /// </summary>
        /// <param name="color"></param>
        public void UpdateObjectsColor(Color color)
        {
            // Hidden layers are skipped, so their objects keep their old colour.
            foreach (ICanvasLayer layer in Model.Layers)
            {
                if (layer.Visible == false)
                    continue;

                LoopUpdateObjectColor(layer.Objects, color);
            }

            Invalidate(true);
        }


        public void UpdateObjectsColor(Color color, int index)
        {
            foreach (ICanvasLayer layer in Model.Layers)
            {
                if (layer.Visible == false)
                    continue;

                LoopUpdateObjectColor(layer.Objects, color, index);
            }

            Invalidate(true);
            m_canvas.DoInvalidate(true);
        }

        /// <summary>
        /// Only Line, Dot, Spline, SnowMan and Arc objects are recoloured, and groups are searched
        /// recursively. Any other type is left untouched.
        /// </summary>
        private void LoopUpdateObjectColor(List<IDrawObject> objects, Color color)
        {
            foreach (IDrawObject obj in objects)
            {
                if (obj is Line)
                {
                    obj.Color = color;
                }
                else if (obj is Dot)
                {
                    obj.Color = color;
                }
                else if (obj is Spline)
                {
                    obj.Color = color;
                }
                else if (obj is SnowMan)
                {
                    obj.Color = color;
                }
                else if (obj is Arc)
                {
                    obj.Color = color;
                }
                else if (obj is Group)
                {
                    LoopUpdateObjectColor(((Group)obj).SubObjects, color);
                }
            }
        }

        /// <summary>
        /// The index is zero-based while ScannerParamID counts from 1, so index 0 matches objects
        /// whose ScannerParamID is 1.
        /// </summary>
        private void LoopUpdateObjectColor(List<IDrawObject> objects, Color color, int index)
        {
            foreach (IDrawObject obj in objects)
            {
                if (obj is Line)
                {
                    if (obj.ScannerParamID == index + 1)
                    {
                        obj.Color = color;
                    }
                }
                else if (obj is Dot)
                {
                    if (obj.ScannerParamID == index + 1)
                    {
                        obj.Color = color;
                    }
                }
                else if (obj is Spline)
                {
                    if (obj.ScannerParamID == index + 1)
                    {
                        obj.Color = color;
                    }
                }
                else if (obj is SnowMan)
                {
                    if (obj.ScannerParamID == index + 1)
                    {
                        obj.Color = color;
                    }
                }
                else if (obj is Arc)
                {
                    if (obj.ScannerParamID == index + 1)
                    {
                        obj.Color = color;
                    }
                }
                else if (obj is Group)
                {
                    LoopUpdateObjectColor(((Group)obj).SubObjects, color, index);
                }
            }
        }
        #endregion ICanvas
    }
}
