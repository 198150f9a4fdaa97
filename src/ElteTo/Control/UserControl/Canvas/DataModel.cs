using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Xml;
using ElteTo.Common;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// The drawing: its pages, the registered draw tools, the selection and the undo history.
    /// Works without a canvas (a recipe can be read into one).
    /// Objects on a list (a page, or a group's members) are numbered by their position (No).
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

        #region 상수 정의
        private const string ModelElementName = "DataModel";
        private const string LayerElementName = "Layer";
        private const float DefaultLayerWidth = 0f;
        private static readonly Color DefaultLayerColor = Color.White;

        /// <summary>
        /// The draw object classes a file may hold; each one's static ObjectType is its element
        /// name.
        /// </summary>
        private static readonly Type[] m_serializedTypes = new Type[]
        {
            typeof(Line), typeof(Arc), typeof(Arc3Point), typeof(SnowMan), typeof(Dot), typeof(Spline),
            typeof(EllipseTool), typeof(RectangleTool), typeof(RoiTool), typeof(ZigZag), typeof(Group),
        };
        #endregion

        #region 필드
        private List<DrawingLayer> m_layers = new List<DrawingLayer>();
        private DrawingLayer m_activeLayer = null;
        private BackgroundLayer m_backgroundLayer = new BackgroundLayer();
        private GridLayer m_gridLayer = new GridLayer();
        private Dictionary<string, IDrawObject> m_drawObjectTypes = new Dictionary<string, IDrawObject>();
        private List<IDrawObject> m_selection = new List<IDrawObject>();
        private Stack<EditCommand> m_undoBuffer = new Stack<EditCommand>();
        private Stack<EditCommand> m_redoBuffer = new Stack<EditCommand>();
        #endregion

        #region 속성
        public IEnumerable<ICanvasLayer> Layers { get { return m_layers; } }

        /// <summary>
        /// The current page: new, copied and grouped objects go here. Switching pages clears the
        /// selection.
        /// </summary>
        public ICanvasLayer ActiveLayer
        {
            get { return m_activeLayer; }
            set
            {
                if (value == m_activeLayer)
                    return;
                ClearSelectedObjects();
                m_activeLayer = (DrawingLayer)value;
            }
        }

        public BackgroundLayer BackgroundLayer { get { return m_backgroundLayer; } }
        public GridLayer GridLayer { get { return m_gridLayer; } }
        public List<IDrawObject> SelectedObjects { get { return m_selection; } }
        public bool IsArrayCopying { get; set; }
        public List<IDrawObject> SelectedCopyObject { get; set; }
        public UnitPoint CenterPoint { get; set; } = new UnitPoint(0, 0);
        public float Zoom { get; set; } = 1f;
        public float ScaleToFit { get; set; } = 1f;
        public Bitmap CanvasImage { get; set; }
        public bool CanvasImageEnable { get; set; }
        public SizeF CanvasImageSize { get; set; }
        public bool EnableCanvasGrid { get; set; }
        public bool EnableCanvasColor { get; set; }
        #endregion

        public DataModel()
        {
            m_activeLayer = NewLayer();
            m_layers.Add(m_activeLayer);
        }

        #region 페이지
        /// <summary>
        /// Adds an empty page at the end and makes it the current page.
        /// </summary>
        public void CreateLayer()
        {
            DrawingLayer layer = NewLayer();
            m_layers.Add(layer);
            ActiveLayer = layer;
        }

        /// <summary>
        /// Removes the page at index; the pages after it move up one number. Deleting the last
        /// page leaves one empty page.
        /// </summary>
        public void DeleteLayer(int index)
        {
            DrawingLayer layer = m_layers[index];
            m_layers.RemoveAt(index);
            if (m_layers.Count == 0)
                m_layers.Add(NewLayer());
            for (int i = 0; i < m_layers.Count; i++)
                m_layers[i].No = i;
            if (layer == m_activeLayer)
                ActiveLayer = m_layers[Math.Min(index, m_layers.Count - 1)];
        }

        /// <summary>
        /// Appends a copy of the page at index, with clones of its objects, and makes it the
        /// current page.
        /// </summary>
        public void CopyLayer(int index)
        {
            DrawingLayer layer = CopyOf(m_layers[index], m_layers.Count);
            m_layers.Add(layer);
            ActiveLayer = layer;
        }
        #endregion

        #region 객체
        public void AddDrawTool(string key, IDrawObject drawtool)
        {
            m_drawObjectTypes[key] = drawtool;
        }

        /// <summary>
        /// A new object of the draw tool registered as type, started at point on the current
        /// page; null for an unknown tool. The canvas adds it with AddObject when it is done.
        /// </summary>
        public IDrawObject CreateObject(string type, UnitPoint point, ISnapPoint snap)
        {
            IDrawObject drawtool;
            if (!m_drawObjectTypes.TryGetValue(type, out drawtool))
                return null;
            IDrawObject newobject = drawtool.Clone();
            newobject.InitializeFromModel(point, m_activeLayer, snap);
            return newobject;
        }

        /// <summary>
        /// Adds an imported shape to the current page. PolyLine segments are Lines added selected,
        /// so that the canvas can group them; other types add nothing and give null.
        /// </summary>
        public IDrawObject AddObject(AddObjectParam param)
        {
            IDrawObject drawobject;
            switch (param.ObjectType)
            {
                case "Line":
                case "PolyLine":
                    Line line = new Line();
                    line.P1 = param.Point1;
                    line.P2 = param.Point2;
                    drawobject = line;
                    break;
                case "ArcCR":
                    Arc arc = new Arc(Arc.eArcType.typeCenterRadius);
                    arc.Center = param.Center;
                    arc.Radius = param.MajorRadius;
                    arc.StartAngle = param.StartAngle;
                    arc.EndAngle = param.EndAngle;
                    drawobject = arc;
                    break;
                case "Ellipse":
                    // Point1 and Point2 are the corners before the ellipse turns about its centre.
                    EllipseTool ellipse = new EllipseTool();
                    ellipse.DrawBound(param.Point1, param.Point2);
                    ellipse.StartAngle = param.StartAngle;
                    ellipse.EndAngle = param.EndAngle;
                    ellipse.Rotate(param.RotateAngle, ellipse.Center);
                    drawobject = ellipse;
                    break;
                case "Dot":
                    drawobject = new Dot(param.Point1, m_activeLayer.Width, m_activeLayer.Color);
                    break;
                default:
                    return null;
            }
            drawobject.Width = m_activeLayer.Width;
            drawobject.Color = m_activeLayer.Color;
            if (param.ObjectType == "PolyLine")
                AddSelectedObject(drawobject);
            AddObject(m_activeLayer, drawobject);
            return drawobject;
        }

        /// <summary>
        /// Adds a "Line" from p1 to p2, or an empty "Group" frame spanning them, to the current
        /// page; other types add nothing and give null.
        /// </summary>
        public IDrawObject AddObject(string type, UnitPoint p1, UnitPoint p2, Color color)
        {
            IDrawObject drawobject;
            if (type == Line.ObjectType)
            {
                Line line = new Line();
                line.P1 = p1;
                line.P2 = p2;
                drawobject = line;
            }
            else if (type == Group.ObjectType)
            {
                // Corner order as in Group: (Left,Bottom), (Left,Top), (Right,Top), (Right,Bottom).
                RectangleF rect = ScreenUtils.GetRect(p1, p2, 0);
                Group group = new Group();
                group.P1 = new UnitPoint(rect.Left, rect.Bottom);
                group.P2 = new UnitPoint(rect.Left, rect.Top);
                group.P3 = new UnitPoint(rect.Right, rect.Top);
                group.P4 = new UnitPoint(rect.Right, rect.Bottom);
                drawobject = group;
            }
            else
            {
                return null;
            }
            drawobject.Width = m_activeLayer.Width;
            drawobject.Color = color;
            AddObject(m_activeLayer, drawobject);
            return drawobject;
        }

        /// <summary>
        /// Adds a finished object at the end of the page, numbered by its position.
        /// </summary>
        public void AddObject(ICanvasLayer layer, IDrawObject drawobject)
        {
            drawobject.No = layer.Objects.Count;
            layer.Objects.Add(drawobject);
            AddToUndo(new AddCommand(layer.Objects, new List<IDrawObject>() { drawobject }));
            evtAddObject?.Invoke(drawobject);
        }

        /// <summary>
        /// Adds clones of the objects, moved by offset, to the current page. A single copy
        /// (multi false) selects the new copies; repeated copies (multi true, e.g. paste or
        /// array copy) leave the selection alone, so the same objects can be copied again.
        /// </summary>
        public void CopyObjects(UnitPoint offset, List<IDrawObject> objects, bool multi)
        {
            List<IDrawObject> copies = new List<IDrawObject>();
            foreach (IDrawObject drawobject in objects)
            {
                IDrawObject copy = drawobject.Clone();
                copy.Move(offset);
                copy.Selected = false;
                copy.No = m_activeLayer.Objects.Count;
                m_activeLayer.Objects.Add(copy);
                copies.Add(copy);
            }
            if (!multi)
            {
                DeselectAll();
                foreach (IDrawObject copy in copies)
                    AddSelectedObject(copy);
            }
            AddToUndo(new AddCommand(m_activeLayer.Objects, copies));
            evtCopyObjects?.Invoke(copies);
        }

        /// <summary>
        /// Moves the objects by offset. evtMoveObjects gets copies of the objects as they were
        /// before, and the moved objects.
        /// </summary>
        public void MoveObjects(UnitPoint offset, List<IDrawObject> objects, bool undoable)
        {
            List<IDrawObject> moved = new List<IDrawObject>(objects);
            if (moved.Count == 0)
                return;
            List<IDrawObject> originals = moved.Select(o => o.Clone()).ToList();
            foreach (IDrawObject drawobject in moved)
                drawobject.Move(offset);
            if (undoable)
                AddToUndo(new MoveCommand(moved, offset));
            evtMoveObjects?.Invoke(originals, moved);
        }

        /// <summary>
        /// Turns the objects by angle degrees (counter-clockwise), all about the centre of the
        /// box around them (aroundSelection), or each about its own middle point.
        /// </summary>
        public void RotateObjects(float angle, List<IDrawObject> objects, bool undoable, bool aroundSelection)
        {
            List<IDrawObject> rotated = new List<IDrawObject>(objects);
            if (rotated.Count == 0)
                return;
            List<IDrawObject> originals = rotated.Select(o => o.Clone()).ToList();
            UnitPoint selectionCenter = GetCenter(rotated);
            List<UnitPoint> centers = rotated.Select(o => aroundSelection ? selectionCenter : new UnitPoint(o.MiddlePoint)).ToList();
            for (int i = 0; i < rotated.Count; i++)
                rotated[i].Rotate(angle, centers[i]);
            if (undoable)
                AddToUndo(new RotateCommand(rotated, angle, centers));
            evtMoveObjects?.Invoke(originals, rotated);
        }

        /// <summary>
        /// Records grip drags the canvas has finished, so they can be undone.
        /// </summary>
        public void MoveNodes(List<INodePoint> nodes)
        {
            AddToUndo(new NodeMoveCommand(nodes));
            evtMoveNodes?.Invoke(nodes);
        }

        /// <summary>
        /// Removes the objects from the current page, or from the group holding them, and
        /// renumbers what remains.
        /// </summary>
        public void DeleteObjects(IEnumerable<IDrawObject> objects)
        {
            List<IDrawObject> targets = objects.ToList();
            List<List<IDrawObject>> lists = new List<List<IDrawObject>>();
            foreach (IDrawObject drawobject in targets)
            {
                List<IDrawObject> owner = FindOwnerList(m_activeLayer.Objects, drawobject);
                if (owner != null && !lists.Contains(owner))
                    lists.Add(owner);
            }
            if (lists.Count == 0)
                return;

            ListsCommand command = new ListsCommand(lists);
            List<IDrawObject> deleted = new List<IDrawObject>();
            foreach (IDrawObject drawobject in targets)
            {
                List<IDrawObject> owner = FindOwnerList(m_activeLayer.Objects, drawobject);
                if (owner == null)
                    continue;
                owner.Remove(drawobject);
                drawobject.Selected = false;
                m_selection.Remove(drawobject);
                deleted.Add(drawobject);
            }
            foreach (List<IDrawObject> list in lists)
                Renumber(list);
            command.SetAfter(lists);
            AddToUndo(command);
            evtDeleteObjects?.Invoke(deleted);
        }

        /// <summary>
        /// Removes every object of the current page.
        /// </summary>
        public void DeleteAllObjects()
        {
            DeleteObjects(m_activeLayer.Objects);
        }

        /// <summary>
        /// Replaces the selected objects of the current page by one new, selected group in
        /// the place of the first of them; null when none is selected.
        /// </summary>
        public Group GroupSelected()
        {
            List<IDrawObject> objects = m_activeLayer.Objects;
            List<IDrawObject> members = objects.Where(o => m_selection.Contains(o)).ToList();
            if (members.Count == 0)
                return null;

            ListsCommand command = new ListsCommand(new List<IDrawObject>[] { objects });
            int index = objects.IndexOf(members[0]);
            foreach (IDrawObject member in members)
                objects.Remove(member);
            Group group = new Group();
            group.Width = m_activeLayer.Width;
            group.Color = m_activeLayer.Color;
            group.IncludeObjects(members);
            objects.Insert(index, group);
            Renumber(objects);
            DeselectAll();
            AddSelectedObject(group);
            command.SetAfter(new List<IDrawObject>[] { objects, group.SubObjects });
            AddToUndo(command);
            evtAddObject?.Invoke(group);
            return group;
        }

        /// <summary>
        /// Replaces each selected group of the current page by its members, which become the
        /// selection.
        /// </summary>
        public void UngroupSelected()
        {
            List<IDrawObject> objects = m_activeLayer.Objects;
            List<Group> groups = objects.OfType<Group>().Where(g => m_selection.Contains(g)).ToList();
            if (groups.Count == 0)
                return;

            ListsCommand command = new ListsCommand(new List<IDrawObject>[] { objects }.Concat(groups.Select(g => g.SubObjects)));
            foreach (Group group in groups)
            {
                int index = objects.IndexOf(group);
                objects.RemoveAt(index);
                objects.InsertRange(index, group.SubObjects);
                group.Selected = false;
                m_selection.Remove(group);
                foreach (IDrawObject member in group.SubObjects)
                    AddSelectedObject(member);
            }
            Renumber(objects);
            command.SetAfter(new List<IDrawObject>[] { objects });
            AddToUndo(command);
            evtDeleteObjects?.Invoke(groups.Cast<IDrawObject>().ToList());
        }
        #endregion

        #region 선택
        /// <summary>
        /// Adds an object to the selection without raising an event (the tree selects node by
        /// node).
        /// </summary>
        public void AddSelectedObject(IDrawObject drawobject)
        {
            if (!m_selection.Contains(drawobject))
                m_selection.Add(drawobject);
            drawobject.Selected = true;
        }

        /// <summary>
        /// Adds the objects to the selection and raises evtSelectObjects.
        /// </summary>
        public void SelectObjects(IEnumerable<IDrawObject> objects)
        {
            foreach (IDrawObject drawobject in objects)
                AddSelectedObject(drawobject);
            evtSelectObjects?.Invoke(m_selection);
        }

        public IDrawObject GetLastSelected()
        {
            return m_selection.Count > 0 ? m_selection[m_selection.Count - 1] : null;
        }

        /// <summary>
        /// Selects every object of the current page.
        /// </summary>
        public void SelectAll()
        {
            SelectObjects(m_activeLayer.Objects);
        }

        public void ClearSelectedObjects()
        {
            DeselectAll();
            evtDeselectAllObjects?.Invoke();
        }
        #endregion

        #region 실행 취소
        /// <summary>
        /// Undoes the last change; false when there is none.
        /// </summary>
        public bool Undo()
        {
            if (m_undoBuffer.Count == 0)
                return false;
            EditCommand command = m_undoBuffer.Pop();
            command.Undo();
            m_redoBuffer.Push(command);
            DropGoneFromSelection();
            evtUndo?.Invoke();
            return true;
        }

        /// <summary>
        /// Does the last undone change again; false when there is none.
        /// </summary>
        public bool Redo()
        {
            if (m_redoBuffer.Count == 0)
                return false;
            EditCommand command = m_redoBuffer.Pop();
            command.Redo();
            m_undoBuffer.Push(command);
            DropGoneFromSelection();
            evtRedo?.Invoke();
            return true;
        }
        #endregion

        #region 저장/로드
        /// <summary>
        /// Writes the pages as a DataModel element: one Layer element per page, holding the
        /// page's pen and its objects as written by their own GetObjectData.
        /// </summary>
        public void Save(XmlWriter wr)
        {
            wr.WriteStartElement(ModelElementName);
            foreach (DrawingLayer layer in m_layers)
            {
                wr.WriteStartElement(LayerElementName);
                XmlUtil.WriteProperties(layer, wr);
                foreach (IDrawObject drawobject in layer.Objects)
                    drawobject.GetObjectData(wr);
                wr.WriteEndElement();
            }
            wr.WriteEndElement();
        }

        /// <summary>
        /// The JSON text of all objects of all pages, one after another.
        /// </summary>
        public string Save()
        {
            string json = string.Empty;
            foreach (DrawingLayer layer in m_layers)
                foreach (IDrawObject drawobject in layer.Objects)
                    json += drawobject.GetObjectData();
            return json;
        }

        /// <summary>
        /// Replaces the pages with those of the DataModel element that is, or is a child of,
        /// element (other children, such as WeldingParameters, are skipped). The first page
        /// becomes current; selection and undo history are cleared.
        /// </summary>
        public void Load(XmlElement element)
        {
            XmlElement modelElement = element.Name == ModelElementName ? element : ChildElements(element).FirstOrDefault(e => e.Name == ModelElementName);

            ResetLayers();
            if (modelElement != null)
            {
                foreach (XmlElement layerElement in ChildElements(modelElement).Where(e => e.Name == LayerElementName))
                {
                    DrawingLayer layer = NewLayer();
                    XmlUtil.ParseProperties(layerElement, layer);
                    layer.Objects.AddRange(LoadObjects(layerElement, layer));
                    m_layers.Add(layer);
                }
            }
            if (m_layers.Count == 0)
                m_layers.Add(NewLayer());
            m_activeLayer = m_layers[0];
        }

        /// <summary>
        /// Makes this model's pages copies of the source's pages, with clones of their objects,
        /// and the same current page.
        /// </summary>
        public void Clone(DataModel source)
        {
            ResetLayers();
            foreach (DrawingLayer layer in source.m_layers)
                m_layers.Add(CopyOf(layer, layer.No));
            m_activeLayer = m_layers[source.m_layers.IndexOf(source.m_activeLayer)];
        }
        #endregion

        #region 내부 함수
        private DrawingLayer NewLayer()
        {
            return new DrawingLayer(m_layers.Count, DefaultLayerColor, DefaultLayerWidth);
        }

        private static DrawingLayer CopyOf(DrawingLayer source, int no)
        {
            DrawingLayer layer = new DrawingLayer(no, source.Color, source.Width);
            layer.Visible = source.Visible;
            foreach (IDrawObject drawobject in source.Objects)
            {
                IDrawObject copy = drawobject.Clone();
                copy.Selected = false;
                layer.Objects.Add(copy);
            }
            return layer;
        }

        /// <summary>
        /// Drops all pages, the selection and the undo history (before a load or clone).
        /// </summary>
        private void ResetLayers()
        {
            DeselectAll();
            m_undoBuffer.Clear();
            m_redoBuffer.Clear();
            m_layers.Clear();
        }

        private void DeselectAll()
        {
            foreach (IDrawObject drawobject in m_selection)
                drawobject.Selected = false;
            m_selection.Clear();
        }

        /// <summary>
        /// After an undo or redo, objects no longer on the current page leave the selection.
        /// </summary>
        private void DropGoneFromSelection()
        {
            foreach (IDrawObject drawobject in m_selection.ToList())
            {
                if (FindOwnerList(m_activeLayer.Objects, drawobject) == null)
                {
                    drawobject.Selected = false;
                    m_selection.Remove(drawobject);
                }
            }
        }

        private void AddToUndo(EditCommand command)
        {
            m_undoBuffer.Push(command);
            m_redoBuffer.Clear();
        }

        private static void Renumber(List<IDrawObject> objects)
        {
            for (int i = 0; i < objects.Count; i++)
                objects[i].No = i;
        }

        /// <summary>
        /// The list (objects, or the members of a group in it, at any depth) that holds
        /// drawobject; null when none does.
        /// </summary>
        private static List<IDrawObject> FindOwnerList(List<IDrawObject> objects, IDrawObject drawobject)
        {
            if (objects.Contains(drawobject))
                return objects;
            foreach (Group group in objects.OfType<Group>())
            {
                List<IDrawObject> owner = FindOwnerList(group.SubObjects, drawobject);
                if (owner != null)
                    return owner;
            }
            return null;
        }

        /// <summary>
        /// Centre of the box around the objects, measured the way a group measures its members.
        /// </summary>
        private static UnitPoint GetCenter(List<IDrawObject> objects)
        {
            Group bounds = new Group();
            bounds.CalculateClientRect(objects);
            RectangleF rect = bounds.ClientRect;
            return new UnitPoint(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        private static IEnumerable<XmlElement> ChildElements(XmlElement element)
        {
            return element.ChildNodes.OfType<XmlElement>();
        }

        /// <summary>
        /// The objects among the children of element, in the order of their numbers: a recipe
        /// file kept as JSON gathers elements of the same name, so the file order may differ.
        /// </summary>
        private static IEnumerable<IDrawObject> LoadObjects(XmlElement element, DrawingLayer layer)
        {
            return ChildElements(element).Select(e => LoadObject(e, layer)).Where(o => o != null).OrderBy(o => o.No).ToList();
        }

        /// <summary>
        /// Builds the object an element describes (its name is the class's ObjectType), with the
        /// page's pen, its properties and, for a group, its members; null for a foreign element.
        /// </summary>
        private static IDrawObject LoadObject(XmlElement element, DrawingLayer layer)
        {
            Type type = m_serializedTypes.FirstOrDefault(t => (string)t.GetProperty("ObjectType", BindingFlags.Public | BindingFlags.Static).GetValue(null, null) == element.Name);
            if (type == null)
                return null;

            IDrawObject drawobject = (IDrawObject)Activator.CreateInstance(type);
            drawobject.Width = layer.Width;
            drawobject.Color = layer.Color;
            XmlUtil.ParseProperties(element, drawobject);
            Group group = drawobject as Group;
            if (group != null)
            {
                group.SubObjects.AddRange(LoadObjects(element, layer));
                group.CalculateClientRect(group.SubObjects);
            }
            drawobject.AfterSerializedIn();
            return drawobject;
        }
        #endregion

        #region 실행 취소 단위
        private abstract class EditCommand
        {
            public abstract void Undo();
            public abstract void Redo();
        }

        /// <summary>
        /// Contents and numbers of a list of objects at one moment.
        /// </summary>
        private class ListState
        {
            private List<IDrawObject> m_list;
            private IDrawObject[] m_objects;
            private int[] m_numbers;

            public ListState(List<IDrawObject> list)
            {
                m_list = list;
                m_objects = list.ToArray();
                m_numbers = m_objects.Select(o => o.No).ToArray();
            }

            public void Restore()
            {
                m_list.Clear();
                m_list.AddRange(m_objects);
                for (int i = 0; i < m_objects.Length; i++)
                    m_objects[i].No = m_numbers[i];
            }
        }

        /// <summary>
        /// Objects appended to the end of a list (add, copy).
        /// </summary>
        private class AddCommand : EditCommand
        {
            private List<IDrawObject> m_list;
            private List<IDrawObject> m_objects;

            public AddCommand(List<IDrawObject> list, List<IDrawObject> objects)
            {
                m_list = list;
                m_objects = objects;
            }

            public override void Undo()
            {
                m_objects.ForEach(o => m_list.Remove(o));
            }

            public override void Redo()
            {
                m_list.AddRange(m_objects);
            }
        }

        /// <summary>
        /// A change of which objects are on which lists (delete, group, ungroup):
        /// undo and redo put the lists back as they were before and after it.
        /// </summary>
        private class ListsCommand : EditCommand
        {
            private List<ListState> m_before;
            private List<ListState> m_after;

            public ListsCommand(IEnumerable<List<IDrawObject>> lists)
            {
                m_before = lists.Select(l => new ListState(l)).ToList();
            }

            public void SetAfter(IEnumerable<List<IDrawObject>> lists)
            {
                m_after = lists.Select(l => new ListState(l)).ToList();
            }

            public override void Undo()
            {
                m_before.ForEach(s => s.Restore());
            }

            public override void Redo()
            {
                m_after.ForEach(s => s.Restore());
            }
        }

        private class MoveCommand : EditCommand
        {
            private List<IDrawObject> m_objects;
            private UnitPoint m_offset;

            public MoveCommand(List<IDrawObject> objects, UnitPoint offset)
            {
                m_objects = objects;
                m_offset = offset;
            }

            public override void Undo()
            {
                UnitPoint back = new UnitPoint(-m_offset.X, -m_offset.Y);
                m_objects.ForEach(o => o.Move(back));
            }

            public override void Redo()
            {
                m_objects.ForEach(o => o.Move(m_offset));
            }
        }

        private class RotateCommand : EditCommand
        {
            private List<IDrawObject> m_objects;
            private float m_angle;
            private List<UnitPoint> m_centers;

            public RotateCommand(List<IDrawObject> objects, float angle, List<UnitPoint> centers)
            {
                m_objects = objects;
                m_angle = angle;
                m_centers = centers;
            }

            public override void Undo()
            {
                for (int i = 0; i < m_objects.Count; i++)
                    m_objects[i].Rotate(-m_angle, m_centers[i]);
            }

            public override void Redo()
            {
                for (int i = 0; i < m_objects.Count; i++)
                    m_objects[i].Rotate(m_angle, m_centers[i]);
            }
        }

        /// <summary>
        /// Grip drags: each grip replays its own start or end position on its owner.
        /// </summary>
        private class NodeMoveCommand : EditCommand
        {
            private List<INodePoint> m_nodes;

            public NodeMoveCommand(List<INodePoint> nodes)
            {
                m_nodes = new List<INodePoint>(nodes);
            }

            public override void Undo()
            {
                for (int i = m_nodes.Count - 1; i >= 0; i--)
                    m_nodes[i].Undo();
            }

            public override void Redo()
            {
                m_nodes.ForEach(n => n.Redo());
            }
        }
        #endregion
    }
}
