using System.Collections.Generic;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// What the draw objects draw and measure through.
    /// </summary>
    public interface ICanvas
    {
        IModel DataModel { get; }
        UnitPoint ScreenTopLeftToUnitPoint();
        UnitPoint ScreenBottomRightToUnitPoint();
        PointF ToScreen(UnitPoint unitpoint);
        float ToScreen(double unitvalue);
        double ToUnit(float screenvalue);
        UnitPoint ToUnit(PointF screenpoint);
        Graphics Graphics { get; }
        Rectangle ClientRectangle { get; }
        Pen CreatePen(Color color, float unitWidth);
        void DrawLine(ICanvas canvas, Pen pen, UnitPoint p1, UnitPoint p2);
        void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, float radius, float beginangle, float angle);
        void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, UnitPoint start, UnitPoint end, bool clockwise);
        void DrawEllipse(ICanvas canvas, Pen pen, UnitPoint center, List<UnitPoint> points, float startangle, float endangle, float angle);
        void DrawLines(ICanvas canvas, Pen pen, List<UnitPoint> points);
        void DrawRectangle(ICanvas canvas, Pen pen, RectangleF rect);
        void Invalidate(bool dostatic);
        IDrawObject CurrentObject { get; }
        float BackgroundSize { get; }
    }

    /// <summary>
    /// The control that hosts a canvas and shows its status.
    /// </summary>
    public interface ICanvasOwner
    {
        void SetPositionInfo(UnitPoint unitpos);
        void SetSnapInfo(ISnapPoint snap);
    }

    /// <summary>
    /// Receives the prompts of the edit tools (move, copy).
    /// </summary>
    public interface IEditToolOwner
    {
        void SetHint(string text);
    }

    /// <summary>
    /// The document a canvas shows.
    /// </summary>
    public interface IModel
    {
        IEnumerable<ICanvasLayer> Layers { get; }
        BackgroundLayer BackgroundLayer { get; }
        GridLayer GridLayer { get; }
        List<IDrawObject> SelectedObjects { get; }
        bool IsArrayCopying { get; set; }
        List<IDrawObject> SelectedCopyObject { get; set; }
        void CopyObjects(UnitPoint offset, List<IDrawObject> objects, bool multi);
    }

    /// <summary>
    /// A page of the drawing.
    /// </summary>
    public interface ICanvasLayer
    {
        int No { get; }
        bool Visible { get; }
        List<IDrawObject> Objects { get; }
    }
}
