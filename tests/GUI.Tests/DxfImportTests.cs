/*
 * Writes small ASCII DXF files into the harness's recipe folder, imports them with
 * MainPage.DxfParser, then reads back the canvas objects, the tree texts and the view. WriteDxf
 * lays out the group codes, and TreeTexts, At, ArcAt and Segments turn the results into plain
 * values for comparison. Each test gets a new MainPageHarness, which Dispose releases, so every
 * import starts on an empty page. The expected positions show block contents shifted by the insert
 * point plus the scanner area's corner, (5,8) in these files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteTo.Control.UserControl.Canvas;
using Xunit;

namespace GUI.Tests
{
    /// <summary>
    /// DXF import (MainPage.DxfParser) of files the tests write, through a real MainPage
    /// (MainPageHarness): the objects on the teaching canvas's active page, the tree and the view.
    /// </summary>
    public class DxfImportTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own harness, disposed
        /// after it.
        /// </summary>
        private readonly MainPageHarness h = new MainPageHarness();

        public void Dispose()
        {
            h.Dispose();
        }

        #region helpers
        /// <summary>
        /// Writes an ASCII DXF file: a HEADER, the blocks (name, entities), the top-level entities.
        /// Each entity is "TYPE code value code value ...", one word per value.
        /// </summary>
        private string WriteDxf(string[] entities, params (string Name, string[] Entities)[] blocks)
        {
            var lines = new List<string>();
            void Add(string record)
            {
                string[] words = record.Split(' ');
                lines.Add("0");
                lines.Add(words[0]);
                lines.AddRange(words.Skip(1));
            }
            Add("SECTION 2 HEADER 9 $ACADVER 1 AC1015");
            Add("ENDSEC");
            Add("SECTION 2 BLOCKS");
            foreach (var block in blocks)
            {
                // A block header carries its name under group codes 2 and 3 with a base point of
                // (0,0,0); its entities follow until ENDBLK.
                Add("BLOCK 8 0 2 " + block.Name + " 70 0 10 0 20 0 30 0 3 " + block.Name);
                block.Entities.ToList().ForEach(Add);
                Add("ENDBLK 8 0");
            }
            Add("ENDSEC");
            Add("SECTION 2 ENTITIES");
            entities.ToList().ForEach(Add);
            Add("ENDSEC");
            Add("EOF");
            // Every call writes the same file name, so a later file in one test replaces the
            // earlier one.
            string path = Path.Combine(h.RecipeFolder, "import.dxf");
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary> The tree's node texts below Root and one level further (indented), in order </summary>
        private string[] TreeTexts()
        {
            // Only the first root node's children and grandchildren are read; grandchildren get a
            // leading space so a group's lines can be told from top-level objects.
            return h.Tree.Nodes[0].Nodes.Cast<TreeNode>()
                .SelectMany(n => new[] { n.Text }.Concat(n.Nodes.Cast<TreeNode>().Select(c => " " + c.Text))).ToArray();
        }

        private static void At(double x, double y, UnitPoint p)
        {
            Assert.Equal(x, p.X, 3);
            Assert.Equal(y, p.Y, 3);
        }

        private static void ArcAt(IDrawObject obj, double x, double y, float radius, float start, float end)
        {
            Arc arc = Assert.IsType<Arc>(obj);
            At(x, y, arc.Center);
            // Radius and angles are compared as exact floats.
            Assert.Equal(new[] { radius, start, end }, new[] { arc.Radius, arc.StartAngle, arc.EndAngle });
        }

        /// <summary> The segments of a group of polyline Lines, as (x1, y1, x2, y2) </summary>
        private static double[][] Segments(IDrawObject obj)
        {
            // Each sub-object must be a Line; coordinates are rounded to 3 places before
            // comparison.
            return Assert.IsType<Group>(obj).SubObjects.Cast<Line>().Select(l => new[] { l.P1.X, l.P1.Y, l.P2.X, l.P2.Y }.Select(v => Math.Round(v, 3)).ToArray()).ToArray();
        }
        #endregion

        [Fact]
        public void EntitiesImportAsCanvasObjectsAndTheViewCentresOnTheScannerArea()
        {
            // In DXF, 10/20 and 11/21 are points, 40 is a radius, 50/51 are arc angles, 90 is a
            // vertex count and 70 holds the polyline flags (1 closed). For ELLIPSE, 11/21 is the
            // major axis from the centre, 40 the minor-to-major ratio and 41/42 the start and end
            // parameters in radians.
            h.Page.DxfParser(WriteDxf(new[]
            {
                "LINE 8 0 10 10 20 20 30 0 11 60 21 20 31 0",
                "CIRCLE 8 0 10 30 20 40 30 0 40 5",
                "ARC 8 0 10 50 20 40 30 0 40 8 50 30 51 120",
                "LWPOLYLINE 8 0 90 4 70 1 10 5 20 8 10 25 20 8 10 25 20 18 10 5 20 18",
                "ELLIPSE 8 0 10 70 20 60 30 0 11 0 21 6 31 0 210 0 220 0 230 1 40 0.5 41 0 42 6.283185307179586",
                "POINT 8 0 10 12 20 65 30 0",
            }));

            // Entries are numbered from 001 with the type in brackets, and the polyline's four
            // segments are listed under its Group.
            Assert.Equal(new[] { "001\t[Line]", "002\t[Arc]", "003\t[Arc]", "004\t[Group]", " 001\t[Line]", " 002\t[Line]", " 003\t[Line]", " 004\t[Line]", "005\t[Ellipse]", "006\t[Dot]" }, TreeTexts());
            List<IDrawObject> objects = h.Objects;
            Line line = Assert.IsType<Line>(objects[0]);
            At(10, 20, line.P1);
            At(60, 20, line.P2);
            ArcAt(objects[1], 30, 40, 5, 0, 360);        // the circle
            ArcAt(objects[2], 50, 40, 8, 30, 120);
            // the closed polyline: a segment per vertex, the last back to the first
            Assert.Equal(new[] { new double[] { 5, 8, 25, 8 }, new double[] { 25, 8, 25, 18 }, new double[] { 25, 18, 5, 18 }, new double[] { 5, 18, 5, 8 } }, Segments(objects[3]));
            // major axis 6 along +Y, minor 3: turned 90° about its centre
            EllipseTool ellipse = Assert.IsType<EllipseTool>(objects[4]);
            At(70, 60, ellipse.Center);
            Assert.Equal(90, ellipse.Angle, 3);
            // A half major axis of 6 along Y and a half minor axis of 6 × 0.5 = 3 give a box from
            // (70-3, 60-6) = (67,54), 6 wide and 12 high.
            Assert.Equal(new RectangleF(67, 54, 6, 12), ellipse.ClientRect);
            // Parameters 0 to 2π become 0° to 360°.
            Assert.Equal(new[] { 0f, 360f }, new[] { ellipse.StartAngle, ellipse.EndAngle });
            At(12, 65, Assert.IsType<Dot>(objects[5]).P1);

            // the view centres on the scanner area's corner, (5, 8) from the polyline
            UnitPoint centre = h.Canvas.ToUnit(new PointF(h.Canvas.Width / 2f, h.Canvas.Height / 2f));
            Assert.Equal(5, centre.X, 0);
            Assert.Equal(8, centre.Y, 0);
            // Painting the page runs the draw code of every imported object.
            h.Paint();
        }

        [Fact]
        public void ABlockInsertedInABlockIsPlacedAtTheInsertPlusTheScannerAreaCorner()
        {
            h.Page.DxfParser(WriteDxf(new[]
            {
                "LINE 8 0 10 5 20 8 30 0 11 105 21 108 31 0",   // scanner area from (5, 8)
                "INSERT 8 0 2 FRAME 10 40 20 40 30 0",           // a top-level INSERT adds nothing
            },
            ("FRAME", new[] { "INSERT 8 0 2 PART 10 10 20 5 30 0" }),
            ("PART", new[]
            {
                "LINE 8 0 10 0 20 0 30 0 11 4 21 0 31 0",
                "CIRCLE 8 0 10 2 20 2 30 0 40 1.5",
                "LWPOLYLINE 8 0 90 3 70 1 10 0 20 0 10 4 20 0 10 2 20 3",
                "TEXT 8 0 10 0 20 0 30 0 40 2 1 PART",
            }),
            ("GENAXEH", new[] { "LINE 8 0 10 0 20 0 30 0 11 1 21 1 31 0" })));

            // The PART objects appear once; the TEXT in PART and the line in the GENAXEH block are
            // absent.
            Assert.Equal(new[] { "001\t[Line]", "002\t[Line]", "003\t[Arc]", "004\t[Group]", " 001\t[Line]", " 002\t[Line]", " 003\t[Line]" }, TreeTexts());
            // offset = insert (10, 5) + scanner area corner (5, 8) = (15, 13)
            Line line = Assert.IsType<Line>(h.Objects[1]);
            At(15, 13, line.P1);
            At(19, 13, line.P2);
            ArcAt(h.Objects[2], 17, 15, 1.5f, 0, 360);       // the offset plus the circle's own centre (2, 2)
            // The triangle (0,0), (4,0), (2,3) shifted by (15,13) and closed back to its first
            // vertex by flag 70 = 1.
            Assert.Equal(new[] { new double[] { 15, 13, 19, 13 }, new double[] { 19, 13, 17, 16 }, new double[] { 17, 16, 15, 13 } }, Segments(h.Objects[3]));
        }

        [Fact]
        public void ABlockArcAndEllipseKeepTheirOwnCentreAndAngles()
        {
            h.Page.DxfParser(WriteDxf(new[]
            {
                "LINE 8 0 10 5 20 8 30 0 11 105 21 108 31 0",   // scanner area from (5, 8)
            },
            ("FRAME", new[] { "INSERT 8 0 2 PART 10 10 20 5 30 0" }),
            ("PART", new[]
            {
                "ARC 8 0 10 2 20 3 30 0 40 1.5 50 30 51 120",
                "ELLIPSE 8 0 10 6 20 3 30 0 11 2 21 0 31 0 210 0 220 0 230 1 40 0.5 41 0 42 3.141592653589793",
            })));

            // offset (15, 13): the arc's centre (2, 3) lands at (17, 16), its sweep 30-120 kept
            ArcAt(h.Objects[1], 17, 16, 1.5f, 30, 120);
            EllipseTool ellipse = Assert.IsType<EllipseTool>(h.Objects[2]);
            // The ellipse centre (6,3) shifted by (15,13).
            At(21, 16, ellipse.Center);
            // Parameters 0 to π give 0° to 180°.
            Assert.Equal(new[] { 0f, 180f }, new[] { ellipse.StartAngle, ellipse.EndAngle });
        }

        [Fact]
        public void AnOpenPolylineGetsNoClosingSegment()
        {
            h.Page.DxfParser(WriteDxf(new[]
            {
                "LWPOLYLINE 8 0 90 3 70 0 10 0 20 0 10 10 20 0 10 10 20 5",
                "POINT 8 0 10 50 20 50 30 0",
                "LWPOLYLINE 8 0 90 4 70 0 10 20 20 0 10 30 20 0 10 30 20 5 10 20 20 0",   // ends on its first vertex
            }));

            // With flag 70 = 0, three vertices give two segments.
            Assert.Equal(new[] { new double[] { 0, 0, 10, 0 }, new double[] { 10, 0, 10, 5 } }, Segments(h.Objects[0]));
            // Objects[1] is the point between the polylines; four vertices ending on the first
            // give three segments, with nothing added to close it.
            Assert.Equal(new[] { new double[] { 20, 0, 30, 0 }, new double[] { 30, 0, 30, 5 }, new double[] { 30, 5, 20, 0 } }, Segments(h.Objects[2]));
        }

        [Fact]
        public void TextIsSkippedAndAFileThatIsNotDxfFailsWithoutAddingAnything()
        {
            h.Page.DxfParser(WriteDxf(new[] { "TEXT 8 0 10 1 20 2 30 0 40 2.5 1 Weld", "POINT 8 0 10 3 20 4 30 0" }));
            Assert.Equal(new[] { "001\t[Dot]" }, TreeTexts());

            string path = Path.Combine(h.RecipeFolder, "notes.dxf");
            File.WriteAllText(path, "A drawing, but not DXF\n");
            // A file without DXF structure makes DxfParser throw, and the page and tree keep only
            // the Dot from the first import.
            Assert.ThrowsAny<Exception>(() => h.Page.DxfParser(path));
            Assert.Single(h.Objects);
            Assert.Equal(new[] { "001\t[Dot]" }, TreeTexts());
        }
    }
}
