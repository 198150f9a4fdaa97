/*
 * Implements ICanvas with unit and screen values equal and drawing calls that do nothing, so a
 * draw object can be rendered onto a Graphics a test sets and its pen colour read back afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using ElteTo.Control.UserControl.Canvas;

namespace GUI.Tests
{
    /// <summary>
    /// Canvas with a 1:1 unit/pixel transform (6 px hit threshold = 6 units) that draws nothing
    /// but the grip markers, on the Graphics it is given; it keeps the colour of the last pen.
    /// </summary>
    internal class TestCanvas : ICanvas
    {
        /// <summary>
        /// Set by each CreatePen call, so after a draw it holds the colour the object last asked
        /// for.
        /// </summary>
        public Color PenColor;
        public IModel DataModel => null;
        public UnitPoint ScreenTopLeftToUnitPoint() => new UnitPoint(0, 0);
        public UnitPoint ScreenBottomRightToUnitPoint() => new UnitPoint(0, 0);
        /// <summary>
        /// Identity mapping: the unit point (3,4) lands on screen pixel (3,4).
        /// </summary>
        public PointF ToScreen(UnitPoint unitpoint) => unitpoint.Point;
        public float ToScreen(double unitvalue) => (float)unitvalue;
        public double ToUnit(float screenvalue) => screenvalue;
        public UnitPoint ToUnit(PointF screenpoint) => new UnitPoint(screenpoint);
        public Graphics Graphics { get; set; }
        public Rectangle ClientRectangle => Rectangle.Empty;
        /// <summary>
        /// Returns a new Pen each time; the caller owns it and disposes it.
        /// </summary>
        public Pen CreatePen(Color color, float unitWidth) { PenColor = color; return new Pen(color, unitWidth); }
        public void DrawLine(ICanvas canvas, Pen pen, UnitPoint p1, UnitPoint p2) { }
        public void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, float radius, float beginangle, float angle) { }
        public void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, UnitPoint start, UnitPoint end, bool clockwise) { }
        public void DrawEllipse(ICanvas canvas, Pen pen, UnitPoint center, List<UnitPoint> points, float startangle, float endangle, float angle) { }
        public void DrawLines(ICanvas canvas, Pen pen, List<UnitPoint> points) { }
        public void DrawRectangle(ICanvas canvas, Pen pen, RectangleF rect) { }
        public void Invalidate(bool dostatic) { }
        public IDrawObject CurrentObject => null;
        public float BackgroundSize => 0;
    }
}
