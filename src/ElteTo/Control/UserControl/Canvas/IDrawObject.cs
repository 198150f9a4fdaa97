using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Result of a mouse press on an object being drawn.
    /// </summary>
    public enum eDrawObjectMouseDown
    {
        Done,           // the object is complete
        DoneRepeat,     // the object is complete, and a new one starts at its RepeatStartingPoint
        Continue,       // the object needs more points
    }

    /// <summary>
    /// XML and JSON persistence of a draw object.
    /// </summary>
    public interface ISerialize
    {
        void GetObjectData(XmlWriter wr);
        string GetObjectData();
        void AfterSerializedIn();
    }

    /// <summary>
    /// A weld path object on a page of the canvas.
    /// </summary>
    public interface IDrawObject
    {
        int No { get; set; }
        string Type { get; }
        Color Color { get; set; }
        float Width { get; set; }
        bool Selected { get; set; }
        bool Highlighted { get; set; }
        bool Enabled { get; set; }
        int ScannerParamID { get; set; }
        float Angle { get; set; }
        PointF MiddlePoint { get; set; }
        UnitPoint RepeatStartingPoint { get; }

        IDrawObject Clone();
        void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap);
        RectangleF GetBoundingRect(ICanvas canvas);
        bool PointInObject(ICanvas canvas, UnitPoint point);
        bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint);
        void Draw(ICanvas canvas, RectangleF unitrect);
        void OnMouseMove(ICanvas canvas, UnitPoint point);
        eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint);
        void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint);
        void OnKeyDown(ICanvas canvas, KeyEventArgs e);
        INodePoint NodePoint(ICanvas canvas, UnitPoint point);
        ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype);
        void Move(UnitPoint offset);
        void Rotate(float angle, UnitPoint center);
        void MakeLength(float length);
        string GetInfoAsString();
        void GetObjectData(XmlWriter wr);
        string GetObjectData();
        void AfterSerializedIn();
    }

    /// <summary>
    /// A point the cursor snaps to.
    /// </summary>
    public interface ISnapPoint
    {
        IDrawObject Owner { get; }
        UnitPoint SnapPoint { get; }
        RectangleF BoundingRect { get; }
        void Draw(ICanvas canvas);
    }

    /// <summary>
    /// A grip of a selected object: a drag edits a clone, Finish commits it to the owner.
    /// </summary>
    public interface INodePoint
    {
        IDrawObject GetClone();
        IDrawObject GetOriginal();
        void SetPosition(UnitPoint pos);
        void Finish();
        void Cancel();
        void Undo();
        void Redo();
        void OnKeyDown(ICanvas canvas, KeyEventArgs e);
    }
}
