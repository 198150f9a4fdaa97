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
        public static RectangleF GetRect(UnitPoint p1, UnitPoint p2, double width) { throw new NotImplementedException(); }
        public static RectangleF GetRect(List<UnitPoint> points, double width) { throw new NotImplementedException(); }
        public static RectangleF GetRect(double x, double y, double w, double h) { throw new NotImplementedException(); }
        public static RectangleF ToScreenNormalized(ICanvas canvas, RectangleF unitrect) { throw new NotImplementedException(); }
        public static Rectangle ConvertRect(RectangleF r) { throw new NotImplementedException(); }
    }
}
