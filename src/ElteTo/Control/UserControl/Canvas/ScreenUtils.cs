using System;
using System.Collections.Generic;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Rectangles in unit space (Y = minY, so Bottom is the maximum Y) and their screen forms.
    /// </summary>
    public static class ScreenUtils
    {
        /// <summary>
        /// Box around both points, widened by width on every side.
        /// </summary>
        public static RectangleF GetRect(UnitPoint p1, UnitPoint p2, double width)
        {
            return GetRect(new List<UnitPoint>() { p1, p2 }, width);
        }

        /// <summary>
        /// Box around all points, widened by width on every side; empty for no points.
        /// </summary>
        public static RectangleF GetRect(List<UnitPoint> points, double width)
        {
            if (points.Count == 0)
                return RectangleF.Empty;

            double minX = double.MaxValue, minY = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue;
            foreach (UnitPoint p in points)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            return new RectangleF((float)(minX - width), (float)(minY - width), (float)(maxX - minX + 2 * width), (float)(maxY - minY + 2 * width));
        }

        /// <summary>
        /// Box from its left edge x, its top edge y (the maximum Y) and its size.
        /// </summary>
        public static RectangleF GetRect(double x, double y, double w, double h)
        {
            return new RectangleF((float)x, (float)(y - h), (float)w, (float)h);
        }

        /// <summary>
        /// The unit rectangle on screen, with a positive width and height.
        /// </summary>
        public static RectangleF ToScreenNormalized(ICanvas canvas, RectangleF unitrect)
        {
            PointF p1 = canvas.ToScreen(new UnitPoint(unitrect.Left, unitrect.Top));
            PointF p2 = canvas.ToScreen(new UnitPoint(unitrect.Right, unitrect.Bottom));
            return RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
        }

        public static Rectangle ConvertRect(RectangleF r)
        {
            return new Rectangle((int)Math.Round(r.X), (int)Math.Round(r.Y), (int)Math.Round(r.Width), (int)Math.Round(r.Height));
        }
    }
}
