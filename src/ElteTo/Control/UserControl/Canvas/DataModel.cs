using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// The drawing: its pages, the registered draw tools, the selection and the undo history.
    /// Works without a canvas (a recipe can be read into one).
    /// </summary>
    public class DataModel : IModel
    {
        #region 이벤트
        public delegate void EventHandlerAddObject(IDrawObject obj);
        public delegate void EventHandlerCopyObjects(List<IDrawObject> objects);
        public delegate void EventHandlerDeleteObjects(List<IDrawObject> objects);
        public delegate void EventHandlerMoveObjects(List<IDrawObject> originalObjects, List<IDrawObject> newObjects);
        public delegate void EventHandlerMoveNodes(List<INodePoint> nodes);
        public delegate void EventHandlerSelectObjects(List<IDrawObject> objects);
        public delegate void EventHandlerDeselectAllObjects();
        public delegate void EventHandlerRedo();
        public delegate void EventHandlerUndo();

        public event EventHandlerAddObject evtAddObject;
        public event EventHandlerCopyObjects evtCopyObjects;
        public event EventHandlerDeleteObjects evtDeleteObjects;
        public event EventHandlerMoveObjects evtMoveObjects;
        public event EventHandlerMoveNodes evtMoveNodes;
        public event EventHandlerSelectObjects evtSelectObjects;
        public event EventHandlerDeselectAllObjects evtDeselectAllObjects;
        public event EventHandlerRedo evtRedo;
        public event EventHandlerUndo evtUndo;
        #endregion

        #region 속성
        public IEnumerable<ICanvasLayer> Layers { get { throw new NotImplementedException(); } }
        public ICanvasLayer ActiveLayer { get { throw new NotImplementedException(); } }
        public BackgroundLayer BackgroundLayer { get { throw new NotImplementedException(); } }
        public GridLayer GridLayer { get { throw new NotImplementedException(); } }
        public List<IDrawObject> SelectedObjects { get { throw new NotImplementedException(); } }
        public bool IsArrayCopying { get; set; }
        public List<IDrawObject> SelectedCopyObject { get; set; }
        public UnitPoint CenterPoint { get { throw new NotImplementedException(); } }
        public float Zoom { get; set; }
        public float ScaleToFit { get; set; }
        public Bitmap CanvasImage { get; set; }
        public bool CanvasImageEnable { get; set; }
        public SizeF CanvasImageSize { get; set; }
        public bool EnableCanvasGrid { get; set; }
        public bool EnableCanvasColor { get; set; }
        #endregion

        public DataModel() { }

        #region 페이지
        public void CreateLayer() { throw new NotImplementedException(); }
        public void DeleteLayer(int index) { throw new NotImplementedException(); }
        public void CopyLayer(int index) { throw new NotImplementedException(); }
        #endregion

        #region 객체
        public void AddDrawTool(string key, IDrawObject drawtool) { throw new NotImplementedException(); }
        public IDrawObject AddObject(AddObjectParam param) { throw new NotImplementedException(); }
        public IDrawObject AddObject(string type, UnitPoint p1, UnitPoint p2, Color color) { throw new NotImplementedException(); }
        public void AddSelectedObject(IDrawObject drawobject) { throw new NotImplementedException(); }
        public IDrawObject GetLastSelected() { throw new NotImplementedException(); }
        public void CopyObjects(UnitPoint offset, List<IDrawObject> objects, bool multi) { throw new NotImplementedException(); }
        public void MoveObjects(UnitPoint offset, List<IDrawObject> objects, bool undoable) { throw new NotImplementedException(); }
        public void RotateObjects(float angle, List<IDrawObject> objects, bool undoable, bool aroundSelection) { throw new NotImplementedException(); }
        public void DeleteAllObjects() { throw new NotImplementedException(); }
        #endregion

        #region 저장/로드
        public void Save(XmlWriter wr) { throw new NotImplementedException(); }
        public string Save() { throw new NotImplementedException(); }
        public void Load(XmlElement element) { throw new NotImplementedException(); }
        public void Clone(DataModel source) { throw new NotImplementedException(); }
        #endregion
    }
}
