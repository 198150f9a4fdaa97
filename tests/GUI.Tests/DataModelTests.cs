/*
 * Exercises DataModel on its own, with no canvas. Objects added to a page get running numbers,
 * save to text and read back from a recipe-shaped XML element that has been round-tripped through
 * JSON. Every edit (move, rotate, copy, delete, group, ungroup, grip drag) is undone and redone,
 * and the events raised along the way are logged. Page handling, copying one model into another,
 * adding imported shapes by type name and the colour looked up from a parameter ID are covered as
 * well. The edit tests compare a compact text of each object's number and middle point before and
 * after every step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using ElteTo.Control.UserControl.Canvas;
using Xunit;

namespace GUI.Tests
{
    /// <summary>
    /// The drawing model without a canvas: pages, numbering, XML, edits with undo/redo, colours.
    /// </summary>
    public class DataModelTests
    {
        #region 도우미
        /// <summary>
        /// Object number i of a type, with parameter ID 3 + i; a group holds dots, an ellipse
        /// and a nested group of two dots.
        /// </summary>
        private static IDrawObject MakeObject(string type, int i)
        {
            // Objects of index i sit 20 mm apart in X. For i = 0 the bounds run from (1,2) to
            // (5,4), with middle (3,3), the value the grip test returns to after undo.
            UnitPoint p = new UnitPoint(1 + 20 * i, 2);
            UnitPoint q = new UnitPoint(5 + 20 * i, 4);
            IDrawObject drawobject;
            switch (type)
            {
                case "Dot": drawobject = new Dot(p, 0.1f, Color.Red); break;
                case "Spline": drawobject = new Spline(p, 0.1f, Color.Red) { Radius = 2 + i }; break;
                case "Ellipse": EllipseTool e = new EllipseTool(); e.DrawBound(p, q); drawobject = e; break;
                case "Rectangle": RectangleTool r = new RectangleTool(); r.DrawBound(p, q); drawobject = r; break;
                case "ZigZag": drawobject = new ZigZag(p, q, 0.1f, Color.Red); break;
                default:
                    Group inner = new Group();
                    // Any other type name builds a group of four members, one of them a nested
                    // group of two dots; the clone test counts those four.
                    inner.IncludeObjects(new List<IDrawObject> { MakeObject("Dot", i + 2), MakeObject("Dot", i + 3) });
                    Group group = new Group();
                    group.IncludeObjects(new List<IDrawObject> { MakeObject("Dot", i), inner, MakeObject("Ellipse", i), MakeObject("Dot", i + 4) });
                    drawobject = group;
                    break;
            }
            // The ID is set on every object made here, nested members included, each from its own
            // index.
            drawobject.ScannerParamID = 3 + i;
            return drawobject;
        }

        /// <summary>
        /// The dots lie on the X axis in the order given and are numbered from 0 on the active
        /// page.
        /// </summary>
        private static DataModel ModelWithDots(params double[] xs)
        {
            DataModel model = new DataModel();
            foreach (double x in xs)
                model.AddObject(model.ActiveLayer, new Dot(new UnitPoint(x, 0), 0.1f, Color.Red));
            return model;
        }

        /// <summary>
        /// Gives one "No:x,y" entry per object, for example "0:1,2 1:11,2" after a move by (1,2).
        /// </summary>
        private static string Positions(DataModel model)
        {
            // Rounded, and + 0 turns a rounded -0 into 0.
            return string.Join(" ", model.ActiveLayer.Objects.Select(o => string.Format("{0}:{1},{2}", o.No, Math.Round(o.MiddlePoint.X, 2) + 0, Math.Round(o.MiddlePoint.Y, 2) + 0)));
        }

        /// <summary>
        /// The model saved inside a recipe element, after the welding parameter table.
        /// </summary>
        private static XmlElement SaveInRecipe(DataModel model)
        {
            // A WeldingParameters table with one item is written before the model, so Load has to
            // find the model's data after other recipe content, not at the start.
            StringWriter text = new StringWriter();
            using (XmlWriter wr = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                wr.WriteStartElement("RecipeWeldingLines");
                wr.WriteStartElement("WeldingParameters");
                wr.WriteStartElement("items");
                wr.WriteElementString("Dot", "");
                wr.WriteEndElement();
                wr.WriteEndElement();
                model.Save(wr);
                wr.WriteEndElement();
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text.ToString());
            // A recipe file holds this XML turned into JSON, and is read back as XML (Recipe.Save/Load).
            string json = Newtonsoft.Json.JsonConvert.SerializeXmlNode(doc);
            // Converting the JSON back needs a root name. The recipe element is the first child of
            // that root.
            return (XmlElement)Newtonsoft.Json.JsonConvert.DeserializeXmlNode(json, "RecipeBody").DocumentElement.FirstChild;
        }

        private static string ObjectXml(IDrawObject drawobject)
        {
            // Fragment conformance lets GetObjectData write its elements without a single document
            // root.
            StringWriter text = new StringWriter();
            using (XmlWriter wr = XmlWriter.Create(text, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
                drawobject.GetObjectData(wr);
            return text.ToString();
        }
        #endregion

        [Theory]
        [InlineData("Dot")]
        [InlineData("Spline")]
        [InlineData("Ellipse")]
        [InlineData("Rectangle")]
        [InlineData("ZigZag")]
        [InlineData("Group")]
        public void ObjectsOnAPageAreNumberedAndReadBackFromTheirXml(string type)
        {
            DataModel model = new DataModel();
            IDrawObject[] objects = { MakeObject(type, 0), MakeObject(type, 1) };
            foreach (IDrawObject drawobject in objects)
                model.AddObject(model.ActiveLayer, drawobject);
            Assert.Equal(objects, model.ActiveLayer.Objects);
            Assert.Equal(new[] { 0, 1 }, objects.Select(o => o.No));
            // The JSON text is the objects' own JSON, none of it lost (an empty point is NaN).
            Assert.DoesNotContain("", objects.Select(o => o.GetObjectData()));
            // Save with no writer returns the objects' own texts joined with nothing in between.
            Assert.Equal(string.Concat(objects.Select(o => o.GetObjectData())), model.Save());

            // Load works in place: the earlier pages of the reading model are replaced.
            DataModel loaded = new DataModel();
            // This extra page must be gone after Load, which the Single check below confirms.
            loaded.CreateLayer();
            loaded.Load(SaveInRecipe(model));

            List<IDrawObject> read = Assert.Single(loaded.Layers).Objects;
            Assert.Equal(objects.Select(o => o.GetType()), read.Select(o => o.GetType()));
            Assert.Equal(new[] { type, type }, read.Select(o => o.Type));
            Assert.Equal(new[] { 0, 1 }, read.Select(o => o.No));
            // IDs 3 and 4 come from MakeObject's 3 + i and survive the round trip.
            Assert.Equal(new[] { 3, 4 }, read.Select(o => o.ScannerParamID));
            Assert.Equal(objects.Select(o => o.MiddlePoint), read.Select(o => o.MiddlePoint));
            // Everything each object writes, members of a group included, reads back the same.
            Assert.Equal(objects.Select(ObjectXml), read.Select(ObjectXml));
        }

        [Fact]
        public void CopyMoveRotateAndDeleteOfASelectionAreUndoneAndRedone()
        {
            // Events are logged in order, so the final list shows each edit, undo and redo raising
            // one event; a rotation is reported as a move.
            DataModel model = ModelWithDots(0, 10);
            List<string> events = new List<string>();
            model.evtMoveObjects += (before, after) => events.Add("move");
            model.evtCopyObjects += objects => events.Add("copy " + objects.Count);
            model.evtDeleteObjects += objects => events.Add("delete " + objects.Count);
            model.evtUndo += () => events.Add("undo");
            model.evtRedo += () => events.Add("redo");
            model.SelectAll();

            string start = Positions(model);
            // The offset (1,2) is applied to the dots at (0,0) and (10,0).
            model.MoveObjects(new UnitPoint(1, 2), model.SelectedObjects, true);
            string moved = Positions(model);
            Assert.Equal("0:1,2 1:11,2", moved);
            Assert.True(model.Undo());
            Assert.Equal(start, Positions(model));
            Assert.True(model.Redo());
            Assert.Equal(moved, Positions(model));
            // Undoing here returns to the start, so the next edit begins from the same two dots.
            model.Undo();

            // 90 degrees counter-clockwise about the centre of the selection, (5,0).
            model.RotateObjects(90, model.SelectedObjects, true, true);
            // (0,0) is (-5,0) from the centre and turns to (0,-5), giving (5,-5); (10,0) gives
            // (5,5).
            string rotated = Positions(model);
            Assert.Equal("0:5,-5 1:5,5", rotated);
            model.Undo();
            Assert.Equal(start, Positions(model));
            model.Redo();
            Assert.Equal(rotated, Positions(model));
            model.Undo();

            // The copies, 20 mm higher, are appended as numbers 2 and 3 and replace the originals
            // as the selection.
            model.CopyObjects(new UnitPoint(0, 20), model.SelectedObjects, false);
            string copied = Positions(model);
            Assert.Equal("0:0,0 1:10,0 2:0,20 3:10,20", copied);
            Assert.Equal(model.ActiveLayer.Objects.Skip(2), model.SelectedObjects);
            model.Undo();
            Assert.Equal(start, Positions(model));
            model.Redo();
            Assert.Equal(copied, Positions(model));

            // Deleting the copies' originals renumbers what is left; undo puts them back.
            model.DeleteObjects(model.ActiveLayer.Objects.Take(2).ToList());
            Assert.Equal("0:0,20 1:10,20", Positions(model));
            model.Undo();
            Assert.Equal(copied, Positions(model));
            model.Redo();
            Assert.Equal("0:0,20 1:10,20", Positions(model));
            Assert.Equal(new[] { "move", "undo", "redo", "undo", "move", "undo", "redo", "undo",
                "copy 2", "undo", "redo", "delete 2", "undo", "redo" }, events);
            // The last redo has been used, so another one reports false.
            Assert.False(model.Redo());
        }

        [Fact]
        public void GroupingAndGripDragsAreUndoneAndRedone()
        {
            DataModel model = ModelWithDots(0, 10, 20);
            model.AddSelectedObject(model.ActiveLayer.Objects[1]);
            model.AddSelectedObject(model.ActiveLayer.Objects[2]);
            // The group takes the place of dots 1 and 2, its members are renumbered from 0 inside
            // it, and it becomes the selection.
            Group group = model.GroupSelected();
            Assert.Equal(new IDrawObject[] { model.ActiveLayer.Objects[0], group }, model.ActiveLayer.Objects);
            Assert.Equal(new[] { 0, 1 }, group.SubObjects.Select(o => o.No));
            Assert.Equal(new IDrawObject[] { group }, model.SelectedObjects);
            model.Undo();
            Assert.Equal("0:0,0 1:10,0 2:20,0", Positions(model));
            // Redo puts back the same group instance, not a new one.
            model.Redo();
            Assert.Equal(group, model.ActiveLayer.Objects[1]);

            model.AddSelectedObject(group);
            model.UngroupSelected();
            Assert.Equal("0:0,0 1:10,0 2:20,0", Positions(model));
            model.Undo();
            // Undoing the ungroup restores the same group, with its members still numbered 0 and
            // 1.
            Assert.Equal(group, model.ActiveLayer.Objects[1]);
            Assert.Equal(new[] { 0, 1 }, group.SubObjects.Select(o => o.No));

            // Dragging a rectangle's centre grip, then undo and redo.
            RectangleTool rectangle = (RectangleTool)MakeObject("Rectangle", 0);
            model.AddObject(model.ActiveLayer, rectangle);
            // The grip is moved and finished on the node itself, then handed to MoveNodes, after
            // which undo and redo work. The centre goes from (3,3) to (50,50).
            INodePoint node = rectangle.NodePoint(new TestCanvas(), rectangle.Center);
            node.SetPosition(new UnitPoint(50, 50));
            node.Finish();
            model.MoveNodes(new List<INodePoint> { node });
            Assert.Equal(new PointF(50, 50), rectangle.MiddlePoint);
            model.Undo();
            Assert.Equal(new PointF(3, 3), rectangle.MiddlePoint);
            model.Redo();
            Assert.Equal(new PointF(50, 50), rectangle.MiddlePoint);
        }

        [Fact]
        public void AGroupIsAsWideAndAsHighAsItsMembers()
        {
            DataModel model = ModelWithDots(0, 10);
            // The dots end at (0,0) and (10,20); the group is 10 by 20, so a dot's own size adds
            // nothing to the extent.
            model.ActiveLayer.Objects[1].Move(new UnitPoint(0, 20));
            model.SelectAll();
            Group group = model.GroupSelected();
            Assert.Equal(10f, group.ObjectWidth);
            Assert.Equal(20f, group.ObjectHeight);
        }

        [Fact]
        public void PagesAreCreatedCopiedDeletedAndSwitched()
        {
            DataModel model = ModelWithDots(1);
            // Page 0 holds a dot at (1,0). CreateLayer adds page 1 and makes it active.
            model.CreateLayer();
            Assert.Equal(1, model.ActiveLayer.No);
            model.AddObject(model.ActiveLayer, new Dot(new UnitPoint(7, 7), 0.1f, Color.Red));

            // CopyLayer appends a copy of page 1 as page 2 and activates it. The copied dot is a
            // separate object, so moving it leaves the original at (7,7).
            model.CopyLayer(1);
            Assert.Equal(new[] { 0, 1, 2 }, model.Layers.Select(l => l.No));
            Assert.Equal(2, model.ActiveLayer.No);
            IDrawObject original = model.Layers.ElementAt(1).Objects[0];
            IDrawObject copy = model.ActiveLayer.Objects[0];
            Assert.NotSame(original, copy);
            Assert.Equal(original.MiddlePoint, copy.MiddlePoint);
            copy.Move(new UnitPoint(1, 0));
            Assert.Equal(new PointF(7, 7), original.MiddlePoint);

            // Deleting page 1 renumbers the pages to 0 and 1, so the copy now lies on page 1.
            model.DeleteLayer(1);
            Assert.Equal(new[] { 0, 1 }, model.Layers.Select(l => l.No));
            Assert.Same(copy, model.Layers.ElementAt(1).Objects[0]);

            model.ActiveLayer = model.Layers.ElementAt(0);
            Assert.Equal("0:1,0", Positions(model));
        }

        [Fact]
        public void CloneCopiesPagesAndObjectsIntoAnotherModel()
        {
            DataModel teach = ModelWithDots(1, 2);
            teach.CreateLayer();
            teach.AddObject(teach.ActiveLayer, MakeObject("Group", 0));
            DataModel monitor = ModelWithDots(9);

            // The monitor's own dot at 9 is replaced by teach's two pages, and the page it ends on
            // is numbered 1. The group is a new instance that still holds four members.
            monitor.Clone(teach);

            Assert.Equal(2, monitor.Layers.Count());
            Assert.Equal(1, monitor.ActiveLayer.No);
            Assert.Equal(teach.Layers.SelectMany(l => l.Objects).Select(o => o.Type + o.MiddlePoint), monitor.Layers.SelectMany(l => l.Objects).Select(o => o.Type + o.MiddlePoint));
            Group group = (Group)monitor.ActiveLayer.Objects[0];
            Assert.NotSame(teach.ActiveLayer.Objects[0], group);
            Assert.Equal(4, group.SubObjects.Count);
        }

        [Fact]
        public void ImportedShapesAreAddedAndUnknownTypesAreNot()
        {
            DataModel model = new DataModel();
            // An unknown type name and a parameter with no type both return null and add nothing.
            Assert.Null(model.AddObject(new AddObjectParam { ObjectType = "Insert", Point1 = new UnitPoint(1, 1) }));
            Assert.Null(model.AddObject(new AddObjectParam()));
            Dot dot = (Dot)model.AddObject(new AddObjectParam { ObjectType = "Dot", Point1 = new UnitPoint(1, 2) });
            EllipseTool ellipse = (EllipseTool)model.AddObject(new AddObjectParam
            {
                ObjectType = "Ellipse", Point1 = new UnitPoint(-5, -2), Point2 = new UnitPoint(5, 2), EndAngle = 360, RotateAngle = 90,
            });
            // A PolyLine given two points is added as a Line, and the last object added is left
            // selected.
            IDrawObject segment = model.AddObject(new AddObjectParam { ObjectType = "PolyLine", Point1 = new UnitPoint(0, 0), Point2 = new UnitPoint(1, 0) });

            Assert.Equal(new IDrawObject[] { dot, ellipse, segment }, model.ActiveLayer.Objects);
            Assert.Equal(new UnitPoint(1, 2), dot.P1);
            // Turned a quarter about its centre: the long axis now runs along Y.
            Assert.Equal(new RectangleF(-2, -5, 4, 10), ellipse.ClientRect);
            Assert.Equal(90f, ellipse.Angle);
            Assert.Equal(360f, ellipse.EndAngle);
            Assert.IsType<Line>(segment);
            Assert.Equal(new[] { segment }, model.SelectedObjects);
        }

        [Fact]
        public void AnObjectIsDrawnInTheColourOfItsParameterID()
        {
            // The colour list is static and shared with other tests, so entry 4 is saved here and
            // restored in finally.
            Color before = WeldingParameterIDEditor.weldingColorList[4];
            try
            {
                TestCanvas canvas = new TestCanvas();
                // ScannerParamID 5 is drawn in entry 4 of the list, which holds 128 distinct
                // colours.
                Dot dot = new Dot(new UnitPoint(0, 0), 0.1f, Color.Red) { ScannerParamID = 5 };
                dot.Draw(canvas, RectangleF.Empty);
                Assert.Equal(before, canvas.PenColor);
                Assert.Equal(128, WeldingParameterIDEditor.weldingColorList.Distinct().Count());

                // Changing entry 4 changes the pen colour at the next draw.
                WeldingParameterIDEditor.UpdateColorList(4, Color.Orange);
                dot.Draw(canvas, RectangleF.Empty);
                Assert.Equal(Color.Orange, canvas.PenColor);

                // Setting WeldingParameterID to ID6 moves the lookup to entry 5.
                dot.WeldingParameterID = WeldingParameterIDEditor.eWeldingParamterID.ID6;
                dot.Draw(canvas, RectangleF.Empty);
                Assert.Equal(WeldingParameterIDEditor.weldingColorList[5], canvas.PenColor);
            }
            finally
            {
                WeldingParameterIDEditor.UpdateColorList(4, before);
            }
        }
    }
}
