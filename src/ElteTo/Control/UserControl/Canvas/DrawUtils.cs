using System;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Pens and grip markers shared by the draw objects.
    /// </summary>
    public static class DrawUtils
    {
        public static Pen SelectedPen { get { throw new NotImplementedException(); } }
        public static void DrawNode(ICanvas canvas, UnitPoint nodepoint) { throw new NotImplementedException(); }
        public static void DrawTriangleNode(ICanvas canvas, UnitPoint nodepoint) { throw new NotImplementedException(); }
        public static void DrawArrowNode(ICanvas canvas, UnitPoint nodepoint, float angle, Pen pen) { throw new NotImplementedException(); }
    }
}
