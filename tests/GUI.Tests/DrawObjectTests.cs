/*
 * Drives the draw tools and draw objects through a DataModel the way the canvas does, then checks
 * the shapes they make, hit tests, save and load, cloning, grip drags with undo, and snapping.
 * NewModel registers the tools on a fresh model. Draw feeds clicks to one tool and returns only
 * the objects it added, and the Assert and Ends helpers read the results back. All drawing goes
 * through one shared TestCanvas. Draw sets its Graphics for the length of each call, and the test
 * that draws outside Draw sets it the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using Xunit;

namespace GUI.Tests
{
    /// <summary>
    /// The line, arc and snowman tools and objects, grips and snapping, driven through the model
    /// the way the canvas drives them.
    /// </summary>
    public class DrawObjectTests
    {
        #region 도우미
        /// <summary>
        /// Shared by every test for hit tests and drawing; in this file its Graphics is set only
        /// inside the using blocks that draw, so code that draws must set it first.
        /// </summary>
        private static readonly TestCanvas Canvas = new TestCanvas();

        private static UnitPoint P(double x, double y) => new UnitPoint(x, y);

        /// <summary>
        /// A model with the draw tools the teaching canvas registers (ScannerCanvasUserCtrl).
        /// </summary>
        private static DataModel NewModel()
        {
            DataModel model = new DataModel();
            using (ScannerCanvasUserCtrl owner = new ScannerCanvasUserCtrl())
            {
                // m_data is private, so it is set by reflection before SetupDrawTool so that the
                // tools are registered on this model; the control is disposed afterwards and only
                // the model is returned.
                typeof(ScannerCanvasUserCtrl).GetField("m_data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, model);
                owner.SetupDrawTool();
            }
            return model;
        }

        /// <summary>
        /// Clicks with a draw tool as the canvas does: the first click creates the object from the
        /// tool, each later one moves the mouse there and presses; a finished object is added to
        /// the page, and after DoneRepeat the next one starts at its RepeatStartingPoint. The object
        /// still in progress is drawn after every click, and dropped at the end (Escape).
        /// </summary>
        private static List<IDrawObject> Draw(DataModel model, string tool, params UnitPoint[] clicks)
        {
            // Objects already on the page are counted so that only the ones these clicks add are
            // returned; on a page with 2 objects, a 4-click polyline returns just its 3 new lines.
            int count = model.ActiveLayer.Objects.Count;
            IDrawObject current = null;
            // Draw needs a Graphics; a 16 by 16 bitmap supplies one, and both are disposed when
            // the clicks are done.
            using (Bitmap bitmap = new Bitmap(16, 16))
            using (Canvas.Graphics = Graphics.FromImage(bitmap))
            foreach (UnitPoint click in clicks)
            {
                if (current == null)
                {
                    // The first click only creates the object at that point; OnMouseDown is not
                    // called for it.
                    current = model.CreateObject(tool, click, null);
                }
                else
                {
                    // Move, draw, then press, in the order the canvas sends them for a click.
                    current.OnMouseMove(Canvas, click);
                    current.Draw(Canvas, RectangleF.Empty);
                    eDrawObjectMouseDown result = current.OnMouseDown(Canvas, click, null);
                    // Done and DoneRepeat both finish the object, so it goes on the page; Continue
                    // keeps it in progress for the next click.
                    if (result != eDrawObjectMouseDown.Continue)
                        model.AddObject(model.ActiveLayer, current);
                    if (result == eDrawObjectMouseDown.Done)
                        current = null;
                    // current is still the finished object here, so its RepeatStartingPoint starts
                    // the next one; for PolyLine clicks (0,0), (100,0), (100,100) the second line
                    // starts at (100,0).
                    if (result == eDrawObjectMouseDown.DoneRepeat)
                        current = model.CreateObject(tool, current.RepeatStartingPoint, null);
                }
                current?.Draw(Canvas, RectangleF.Empty);
            }
            // Skipping the earlier count leaves this call's objects; an object still in progress
            // was never added, so it is not returned.
            return model.ActiveLayer.Objects.Skip(count).ToList();
        }

        private static void AssertPoint(UnitPoint expected, UnitPoint actual)
        {
            // Coordinates are compared to 3 decimal places, enough for values such as 70.711,
            // which is 100·cos 45°.
            Assert.Equal(expected.X, actual.X, 3);
            Assert.Equal(expected.Y, actual.Y, 3);
        }

        /// <summary>
        /// An arc of the given type through on, missing off (same circle, outside the sweep).
        /// </summary>
        private static void AssertArc(IDrawObject drawobject, string type, UnitPoint center, float radius, float start, float end, UnitPoint on, UnitPoint off)
        {
            // IsAssignableFrom lets an Arc3Point pass as an Arc; on and off lie on the same
            // circle, so only the sweep decides the two hit tests.
            Arc arc = Assert.IsAssignableFrom<Arc>(drawobject);
            Assert.Equal(type, arc.Type);
            AssertPoint(center, arc.Center);
            Assert.Equal(radius, arc.Radius, 3);
            Assert.Equal(start, arc.StartAngle, 3);
            Assert.Equal(end, arc.EndAngle, 3);
            Assert.True(arc.PointInObject(Canvas, on));
            Assert.False(arc.PointInObject(Canvas, off));
        }

        /// <summary>
        /// Anything that is neither a Line nor a SnowMan is cast to ZigZag, so only these three
        /// types may be passed.
        /// </summary>
        private static UnitPoint[] Ends(IDrawObject drawobject)
        {
            if (drawobject is Line line) return new[] { line.P1, line.P2 };
            if (drawobject is SnowMan snowman) return new[] { snowman.P1, snowman.P2 };
            ZigZag zigzag = (ZigZag)drawobject;
            return new[] { zigzag.P1, zigzag.P2 };
        }

        private static string ObjectXml(IDrawObject drawobject)
        {
            // Fragment conformance lets an object write its data without a root element; the text
            // is used to compare objects by their saved form.
            StringWriter text = new StringWriter();
            using (XmlWriter wr = XmlWriter.Create(text, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
                drawobject.GetObjectData(wr);
            return text.ToString();
        }

        /// <summary>
        /// The nearest running snap point any object of the page offers at point, as the canvas
        /// finds it.
        /// </summary>
        private static ISnapPoint Snap(DataModel model, UnitPoint point)
        {
            // Only vertex, midpoint and intersection snaps are asked for; objects offering none
            // give null and are dropped, and FirstOrDefault gives null when nothing snaps.
            Type[] running = { typeof(VertextSnapPoint), typeof(MidpointSnapPoint), typeof(IntersectSnapPoint) };
            List<IDrawObject> objects = model.ActiveLayer.Objects;
            return objects.Select(o => o.SnapPoint(Canvas, point, objects, running, null)).Where(s => s != null)
                .OrderBy(s => HitUtil.Distance(point, s.SnapPoint)).FirstOrDefault();
        }
        #endregion

        [Fact]
        public void EachToolMakesTheObjectItsNameSaysFromTheClicks()
        {
            DataModel model = NewModel();

            // The first click creates the line at (0,0), the second finishes it at (100,0).
            Line line = Assert.IsAssignableFrom<Line>(Assert.Single(Draw(model, "Line", P(0, 0), P(100, 0))));
            Assert.Equal("Line", line.Type);
            AssertPoint(P(0, 0), line.P1);
            AssertPoint(P(100, 0), line.P2);

            // Each click ends a line and starts the next at its end; the last one, still at the
            // last click, is dropped by Escape.
            List<IDrawObject> polyline = Draw(model, "PolyLine", P(0, 0), P(100, 0), P(100, 100), P(0, 100));
            Assert.Equal(new[] { "Line", "Line", "Line" }, polyline.Select(o => o.Type));
            Assert.Equal("0,0-100,0 100,0-100,100 100,100-0,100", string.Join(" ", polyline.Cast<Line>().Select(l => string.Format("{0},{1}-{2},{3}", l.P1.X, l.P1.Y, l.P2.X, l.P2.Y))));

            // The clicks (100,0), (0,100) and (-100,0) lie on the circle of radius 100 about the
            // origin; the arc runs from 0° to 180° through (0,100), so (0,-100) misses it.
            AssertArc(Assert.Single(Draw(model, "Arc3P123", P(100, 0), P(0, 100), P(-100, 0))), "Arc3Point", P(0, 0), 100, 0, 180, P(0, 100), P(0, -100));
            // Same start and end, but the third click (0,-100) puts the path on the other side:
            // the stored angles are still 0 and 180, Clockwise is set, and (0,-100) is hit while
            // (0,100) is not.
            Arc3Point clockwise = Assert.IsType<Arc3Point>(Assert.Single(Draw(model, "Arc3P132", P(100, 0), P(-100, 0), P(0, -100))));
            AssertArc(clockwise, "Arc3Point", P(0, 0), 100, 0, 180, P(0, -100), P(0, 100));
            Assert.True(clockwise.Clockwise);
            // EndPoint is the second click, not the third.
            AssertPoint(P(-100, 0), clockwise.EndPoint);
            // Centre, then the start point (radius), then the end direction.
            AssertArc(Assert.Single(Draw(model, "ArcCR", P(0, 0), P(100, 0), P(0, 30))), "Arc", P(0, 0), 100, 0, 90, P(70.711, 70.711), P(-70.711, -70.711));
            // Half a circle counter-clockwise from the first point to the second.
            AssertArc(Assert.Single(Draw(model, "Arc2P", P(0, 0), P(100, 0))), "Arc", P(50, 0), 50, 180, 0, P(50, -50), P(50, 50));

            // Two clicks give a SnowMan whose P2 is the second click.
            SnowMan snowman = Assert.IsAssignableFrom<SnowMan>(Assert.Single(Draw(model, "SnowMan", P(0, 0), P(100, 50))));
            Assert.Equal("SnowMan", snowman.Type);
            AssertPoint(P(100, 50), snowman.P2);
        }

        [Fact]
        public void NewObjectsRoundTripAreHitAndMoveRotateAndClone()
        {
            DataModel model = NewModel();
            // One object of each kind, built by clicks as the tools build them.
            Draw(model, "Line", P(0, 0), P(100, 0));
            Draw(model, "Arc3P132", P(100, 0), P(-100, 0), P(0, -100));
            Draw(model, "ArcCR", P(0, 0), P(100, 0), P(0, 100));
            Draw(model, "SnowMan", P(0, 0), P(0, 100));
            List<IDrawObject> objects = model.ActiveLayer.Objects;
            // A non-default ScannerParamID on every object must survive save, load and clone for
            // the XML to stay equal.
            objects.ForEach(o => o.ScannerParamID = 3);
            // A point on each path, and one on the line through it or the circle, off the object.
            UnitPoint[] on = { P(50, 0), P(0, -100), P(70.711, 70.711), P(0, 50) };
            // Arc3Point runs through (0,-100), so (0,100) is off; ArcCR's third click (0,100) ends
            // it at 90°, so 45° is on and 225° off; the SnowMan from (0,0) to (0,100) holds (0,50)
            // but not (0,150).
            UnitPoint[] off = { P(150, 0), P(0, 100), P(-70.711, -70.711), P(0, 150) };

            // The whole model is saved to XML text and loaded into a fresh DataModel, the path a
            // saved page takes.
            StringWriter text = new StringWriter();
            using (XmlWriter wr = XmlWriter.Create(text))
                model.Save(wr);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text.ToString());
            DataModel loaded = new DataModel();
            loaded.Load(doc.DocumentElement);
            // A drawn line loads back as a plain Line.
            Assert.Equal(new[] { typeof(Line), typeof(Arc3Point), typeof(Arc), typeof(SnowMan) }, loaded.ActiveLayer.Objects.Select(o => o.GetType()));
            // Each loaded object must write the same XML as its original, so a property lost or
            // changed on save or load shows up here.
            Assert.Equal(objects.Select(ObjectXml), loaded.ActiveLayer.Objects.Select(ObjectXml));
            Assert.DoesNotContain("", objects.Select(o => o.GetObjectData()));

            UnitPoint offset = P(10, 20);
            for (int i = 0; i < objects.Count; i++)
            {
                IDrawObject drawobject = objects[i];
                Assert.True(drawobject.PointInObject(Canvas, on[i]));
                Assert.False(drawobject.PointInObject(Canvas, off[i]));

                // The clone is taken before the move so it records the original place.
                IDrawObject clone = drawobject.Clone();
                Assert.Equal(ObjectXml(drawobject), ObjectXml(clone));
                // Move comes before Rotate, and the expected point is built in the same order: the
                // offset first, then a 90° turn about the origin.
                drawobject.Move(offset);
                drawobject.Rotate(90, P(0, 0));
                UnitPoint moved = HitUtil.RotatePoint(90, on[i] + offset, P(0, 0));
                Assert.True(drawobject.PointInObject(Canvas, moved));
                Assert.False(drawobject.PointInObject(Canvas, HitUtil.RotatePoint(90, off[i] + offset, P(0, 0))));
                // The clone kept the old place.
                Assert.True(clone.PointInObject(Canvas, on[i]));
                Assert.False(clone.PointInObject(Canvas, moved));
            }
        }

        [Fact]
        public void GripDragMovesThatEndAndUndoPutsItBack()
        {
            DataModel model = NewModel();
            // Three objects on separate rows, y = 0, 50 and 100, each running from x = 0 to x =
            // 100.
            Draw(model, "Line", P(0, 0), P(100, 0));
            Draw(model, "SnowMan", P(0, 50), P(100, 50));
            Draw(model, "ZigZag", P(0, 100), P(100, 100));
            foreach (IDrawObject drawobject in model.ActiveLayer.Objects.ToList())
            {
                UnitPoint[] ends = Ends(drawobject);
                model.AddSelectedObject(drawobject);
                // The middle of the object at x = 50 is not a grip.
                Assert.Null(drawobject.NodePoint(Canvas, P(50, ends[1].Y)));
                // A point 2 across and 1 off the far end still lands on that end's grip.
                INodePoint grip = drawobject.NodePoint(Canvas, P(ends[1].X - 2, ends[1].Y + 1));
                grip.SetPosition(P(120, 70));
                // The drag moves a clone until it is finished.
                Assert.Equal(ends, Ends(drawobject));
                Assert.Equal(P(120, 70), Ends(grip.GetClone())[1]);
                grip.Finish();
                // Finish ends the drag, and MoveNodes applies it to the object as a step that Undo
                // reverses and Redo repeats.
                model.MoveNodes(new List<INodePoint> { grip });
                Assert.Equal(new[] { ends[0], P(120, 70) }, Ends(drawobject));

                model.Undo();
                Assert.Equal(ends, Ends(drawobject));
                model.Redo();
                Assert.Equal(new[] { ends[0], P(120, 70) }, Ends(drawobject));
            }
        }

        [Fact]
        public void ACloneKeepsLockAlignAndParameterSettings()
        {
            // Each object gets values away from their defaults, and the group also gets
            // ScannerParamID 5, so a clone that dropped one would write different XML.
            Dot dot = new Dot(P(1, 2), 0.1f, Color.Red) { Lock = true, AlignType = Dot.eAlignType.X_OFFSET, AlignID = 4 };
            Spline spline = new Spline(P(1, 2), 0.1f, Color.Red) { Lock = true, AlignType = Spline.eAlignType.X_OFFSET, AlignID = 4 };
            Group group = new Group { Lock = true, AlignType = Group.eAlignType.X_OFFSET, AlignID = 4, ScannerParamID = 5 };
            RoiTool roi = new RoiTool { AlignID = 4 };
            foreach (IDrawObject drawobject in new IDrawObject[] { dot, spline, group, roi })
                Assert.Equal(ObjectXml(drawobject), ObjectXml(drawobject.Clone()));
        }

        [Fact]
        public void ASpiralIsHitOnItsOuterArmAndTurnsAboutThePivotAsAWhole()
        {
            // A spiral about (100,0) with Radius 50; (145,0) lies on its outer arm.
            Spline spline = new Spline(P(100, 0), 0.1f, Color.Red) { Radius = 50 };
            Assert.True(spline.PointInObject(Canvas, P(145, 0)));
            // With the crossing flag false, the rectangle must hold the whole spiral: X 40 to 160
            // and Y -60 to 60 does, while X 60 to 140 and Y -40 to 40 leaves out the outer arm.
            Assert.True(spline.ObjectInRectangle(Canvas, new RectangleF(40, -60, 120, 120), false));
            Assert.False(spline.ObjectInRectangle(Canvas, new RectangleF(60, -40, 80, 80), false));

            // Both directions are turned. Every 100th point of P1 must equal that point of the
            // copy turned 90° about the origin, with no points added or lost.
            foreach (bool reverse in new[] { false, true })
            {
                spline.SplineDirection = reverse;
                UnitPoint[] before = spline.P1.ToArray();
                spline.Rotate(90, P(0, 0));
                Assert.Equal(before.Length, spline.P1.Count);
                for (int i = 0; i < before.Length; i += 100)
                    AssertPoint(HitUtil.RotatePoint(90, before[i], P(0, 0)), spline.P1[i]);
            }
        }

        [Fact]
        public void ASpiralThatDoesNotGrowIsDrawnEmptyInsteadOfHanging()
        {
            Spline spline = new Spline(P(0, 0), 0.1f, Color.Red);
            // The setter runs on its own thread so that, if a growth factor of 0 kept it running,
            // the 2 second Join would end the wait instead of the test run stalling.
            System.Threading.Thread thread = new System.Threading.Thread(() => spline.IncreaseFactor = 0);
            thread.Start();
            bool ended = thread.Join(2000);
            if (!ended) thread.Abort();
            Assert.True(ended);
            // With no growth the spiral keeps no points.
            Assert.Empty(spline.P1);
        }

        [Fact]
        public void ACrossingSelectionPicksAFrameCrossedOnlyAtItsTopOrBottom()
        {
            // All three frames span (0,0) to (100,50); the crossing rectangle covers X 40 to 60
            // and Y 40 to 60, so it meets only the edge at Y = 50.
            RectangleTool rectangle = new RectangleTool();
            rectangle.DrawBound(P(0, 0), P(100, 50));
            EllipseTool ellipse = new EllipseTool();
            ellipse.DrawBound(P(0, 0), P(100, 50));
            Group group = new Group();
            // Dots at (0,0) and (100,50) give the group the same extent as the other two frames.
            group.IncludeObjects(new List<IDrawObject> { new Dot(P(0, 0), 0.1f, Color.Red), new Dot(P(100, 50), 0.1f, Color.Red) });
            // across the top edge only, away from both sides
            RectangleF crossing = new RectangleF(40, 40, 20, 20);
            foreach (IDrawObject drawobject in new IDrawObject[] { rectangle, ellipse, group })
                Assert.True(drawobject.ObjectInRectangle(Canvas, crossing, true));
        }

        [Fact]
        public void AZigZagsBoundsTakeInItsPeaks()
        {
            // With Amplitude 40 the peaks lie off the straight line from (0,0) to (100,0).
            ZigZag zigzag = new ZigZag(P(0, 0), P(100, 0), 0.1f, Color.Red) { Amplitude = 40 };
            // It is drawn once, as the canvas would, before its bounds and LineCenterPoints are
            // read.
            using (Bitmap bitmap = new Bitmap(16, 16))
            using (Canvas.Graphics = Graphics.FromImage(bitmap))
                zigzag.Draw(Canvas, RectangleF.Empty);
            RectangleF bounds = zigzag.GetBoundingRect(Canvas);
            Assert.True(zigzag.LineCenterPoints.All(peak => bounds.Contains(peak.Point)));
            // a box around the straight line alone does not hold the whole zigzag
            Assert.False(zigzag.ObjectInRectangle(Canvas, new RectangleF(-10, -10, 120, 20), false));
        }

        [Fact]
        public void ZigZagSnapsToALinesVertexMidpointAndALineIntersection()
        {
            DataModel model = NewModel();
            // A horizontal line, and a vertical one crossing it at (30,0).
            model.AddObject("Line", P(0, 0), P(100, 0), Color.Red);
            model.AddObject("Line", P(30, -20), P(30, 80), Color.Red);

            // Each click lies about 1.4 from the point it should snap to: the end (100,0), the
            // midpoint (50,0), the crossing (30,0) and the end (0,0).
            UnitPoint[] clicks = { P(99, 1), P(51, -1), P(31, 1), P(1, -1) };
            List<ISnapPoint> snaps = new List<ISnapPoint>();
            List<IDrawObject> zigzags = new List<IDrawObject>();
            for (int i = 0; i < clicks.Length; i += 2)
            {
                // Both snaps of a pair are found before that pair's zigzag is drawn, so it never
                // snaps to itself, but the first zigzag is already on the page when the second
                // pair snaps.
                ISnapPoint s1 = Snap(model, clicks[i]), s2 = Snap(model, clicks[i + 1]);
                snaps.Add(s1);
                snaps.Add(s2);
                zigzags.AddRange(Draw(model, "ZigZag", s1.SnapPoint, s2.SnapPoint));
            }

            Assert.Equal(new[] { typeof(VertextSnapPoint), typeof(MidpointSnapPoint), typeof(IntersectSnapPoint), typeof(VertextSnapPoint) }, snaps.Select(s => s.GetType()));
            // Ends gives P1 and P2 of each zigzag in turn, matching the order of the clicks.
            UnitPoint[] ends = zigzags.SelectMany(Ends).ToArray();
            UnitPoint[] expected = { P(100, 0), P(50, 0), P(30, 0), P(0, 0) };
            for (int i = 0; i < ends.Length; i++)
                AssertPoint(expected[i], ends[i]);
        }
    }
}
