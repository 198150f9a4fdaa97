using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>An arc by two points or by centre and radius (skeleton: to be written).</summary>
    public class Arc : DrawObjectBase, IDrawObject, ISerialize
    {
        public enum eArcType { type2point, typeCenterRadius }
        public static string ObjectType { get { return "Arc"; } }
        public Arc(eArcType arctype) { throw new NotImplementedException(); }
        public UnitPoint Center { get; set; }
        public float Radius { get; set; }
        public float StartAngle { get; set; }
        public float EndAngle { get; set; }
        public RectangleF ClientRect { get { throw new NotImplementedException(); } }

        #region IDrawObject (skeleton: to be written)
        public int No { get; set; }
        public string Type { get { return ObjectType; } }
        public bool Enabled { get; set; }
        public float Angle { get; set; }
        public PointF MiddlePoint { get; set; }
        public UnitPoint RepeatStartingPoint { get { throw new NotImplementedException(); } }
        public override void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap) { throw new NotImplementedException(); }
        public virtual IDrawObject Clone() { throw new NotImplementedException(); }
        public RectangleF GetBoundingRect(ICanvas canvas) { throw new NotImplementedException(); }
        public bool PointInObject(ICanvas canvas, UnitPoint point) { throw new NotImplementedException(); }
        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint) { throw new NotImplementedException(); }
        public void Draw(ICanvas canvas, RectangleF unitrect) { throw new NotImplementedException(); }
        public void OnMouseMove(ICanvas canvas, UnitPoint point) { throw new NotImplementedException(); }
        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint) { throw new NotImplementedException(); }
        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint) { throw new NotImplementedException(); }
        public void OnKeyDown(ICanvas canvas, KeyEventArgs e) { throw new NotImplementedException(); }
        public INodePoint NodePoint(ICanvas canvas, UnitPoint point) { throw new NotImplementedException(); }
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype) { throw new NotImplementedException(); }
        public void Move(UnitPoint offset) { throw new NotImplementedException(); }
        public void Rotate(float angle, UnitPoint center) { throw new NotImplementedException(); }
        public void MakeLength(float length) { throw new NotImplementedException(); }
        public string GetInfoAsString() { throw new NotImplementedException(); }
        public void GetObjectData(XmlWriter wr) { throw new NotImplementedException(); }
        public string GetObjectData() { throw new NotImplementedException(); }
        public void AfterSerializedIn() { throw new NotImplementedException(); }
        #endregion
    }
}
