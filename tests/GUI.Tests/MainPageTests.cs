using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DB;
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using Xunit;

namespace GUI.Tests
{
    /// <summary>
    /// The main window's jobs, through a real MainPage as the program starts it (MainPageHarness):
    /// its buttons' handlers, mouse on the teaching canvas, the tree's handlers and keys.
    /// </summary>
    public class MainPageTests : IDisposable
    {
        /// <summary>
        /// Built in the field initializer, so the MainPage is already shown and loaded before the
        /// test body runs.
        /// </summary>
        private readonly MainPageHarness h = new MainPageHarness();

        /// <summary>
        /// Closes the page and restores the shared static state the harness replaced, so the next
        /// test's harness starts from the same state.
        /// </summary>
        public void Dispose()
        {
            h.Dispose();
        }

        #region helpers
        private static UnitPoint P(double x, double y) { return new UnitPoint(x, y); }

        /// <summary> The tree's node texts below Root, depth first, indented by level </summary>
        private string[] TreeTexts()
        {
            // Walk recurses depth first and indents each text by Level - 1 spaces, so Root's
            // children get no indent. For example, a group holding a dot gives "001\t[Group]" and
            // then " 001\t[Dot]".
            var texts = new List<string>();
            void Walk(TreeNodeCollection nodes)
            {
                foreach (TreeNode node in nodes)
                {
                    texts.Add(new string(' ', node.Level - 1) + node.Text);
                    Walk(node.Nodes);
                }
            }
            // Starts below Nodes[0], the Root node, so Root itself is never listed and an empty
            // page gives an empty array.
            Walk(h.Tree.Nodes[0].Nodes);
            return texts.ToArray();
        }

        /// <summary>
        /// The dot tool is given two clicks at the same point, as in the tools table of the drawing
        /// test. The select tool then ends the tool, and the new dot is read as the last entry of
        /// Objects.
        /// </summary>
        private Dot DrawDot(double x, double y)
        {
            h.Click("dotToolStripMenuItem_Click");
            h.Click(P(x, y), P(x, y));
            h.Click("selectToolStripMenuItem_Click");
            return (Dot)h.Objects.Last();
        }

        /// <summary> Within a pixel of the view at fit (mouse points fall on whole pixels) </summary>
        private static void Near(double x, double y, UnitPoint p)
        {
            // The third argument is a tolerance, so a click that lands on the nearest pixel still
            // passes, for example an x of 19.97 for 20.
            Assert.Equal(x, p.X, 0.1);
            Assert.Equal(y, p.Y, 0.1);
        }
        #endregion

        /// <summary>
        /// The harness deleted the settings file before start, so finding the key in it shows the
        /// program wrote it again from the template. The final Paint asserts nothing; it only fails
        /// the test if painting throws.
        /// </summary>
        [Fact]
        public void StartOpensTheTeachingEditorFromTheSettingsTemplate()
        {
            // the first start copied the settings template, which names the work recipe and the image
            Assert.Contains("ScannerFieldImageFile", File.ReadAllText(h.SettingsFile));
            // both canvases show the field image: the placeholder, at the default ratio 1
            Assert.Equal(new Size(400, 400), h.Model.CanvasImage.Size);
            // The auto page canvas is checked as well, so the placeholder image reaches both
            // canvases and not only the teaching one.
            Assert.Equal(new Size(400, 400), h.Page.ScannerCanvasCtrlAutoPage.Model.CanvasImage.Size);
            Assert.Equal(new[] { "Root" }, h.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            ToolStripComboBox pages = h.Field<ToolStripComboBox>("toolStripComboBoxPage");
            Assert.Equal("Page 01", pages.Text);
            Assert.Equal("Snap Mode : ON", h.Field<ToolStripButton>("toolStripButtonSnapMode").Text);
            Assert.True(File.Exists(Path.Combine(h.RecipeFolder, "FieldHelper.json")));
            // The harness cleared the log buffer before start, so any ALARM entry here was logged
            // during this start.
            Assert.DoesNotContain(UtilUnit.logUnit.LogBuffer, item => item.type == LogUnit.eLogType.ALARM);
            h.Paint();
        }

        [Fact]
        public void EachDrawToolButtonDrawsOnTheTeachingCanvasAndTheTreeListsIt()
        {
            // Each entry pairs a tool handler with the clicks that draw one shape. The polyline's
            // three clicks come out as two Line entries, which is why the expected type list has
            // twelve names for eleven tools.
            var tools = new (string, UnitPoint[])[]
            {
                ("dotToolStripMenuItem_Click", new[] { P(0, 0), P(0, 0) }),
                ("lineToolStripMenuItem_Click", new[] { P(0, 0), P(20, 0) }),
                ("polylineToolStripButton_Click", new[] { P(0, 10), P(20, 10), P(20, 20) }),
                ("splineToolStripButton_Click", new[] { P(-20, -20), P(-20, -20) }),
                ("Arc3P123ToolStripButton_Click", new[] { P(10, 0), P(0, 10), P(-10, 0) }),
                ("Arc3P132ToolStripButton_Click", new[] { P(10, 0), P(-10, 0), P(0, -10) }),
                ("ArcCRToolStripButton_Click", new[] { P(0, 0), P(10, 0), P(0, 5) }),
                ("Arc2PToolStripButton_Click", new[] { P(0, 0), P(10, 0) }),
                ("zigZagToolStripButton_Click", new[] { P(-30, 0), P(-10, 0) }),
                ("rectangleToolStripMenuItem_Click", new[] { P(5, 5), P(15, 15) }),
                ("ellipseToolStripButton_Click", new[] { P(-5, -5), P(-15, -10) }),
            };
            foreach (var (button, clicks) in tools)
            {
                h.Click(button);
                h.Click(clicks);
                h.Click("selectToolStripMenuItem_Click");
            }
            string[] types = { "Dot", "Line", "Line", "Line", "Spline", "Arc3Point", "Arc3Point", "Arc", "Arc", "ZigZag", "Rectangle", "Ellipse" };
            // The format pads the running number to three digits: the first entry is "001\t[Dot]"
            // and the twelfth is "012\t[Ellipse]".
            Assert.Equal(types.Select((type, i) => string.Format("{0:D3}\t[{1}]", i + 1, type)), TreeTexts());
            // Objects[1] is the line clicked from (0,0) to (20,0), so its end point shows that
            // clicks land on the model points given.
            Near(20, 0, ((Line)h.Objects[1]).P2);
            h.Paint();
        }

        [Fact]
        public void ZoomButtonsStopAtTheLimitsFitPanAndCentreMoveTheView()
        {
            // ToScreen(1.0) is the pixel length of one model unit, so its ratio to the fit value
            // measures the zoom. Forty zoom-ins and eighty zoom-outs are more than enough steps to
            // reach the maximum and minimum.
            float fit = h.Canvas.ToScreen(1.0);
            for (int i = 0; i < 40; i++) h.Click("zoomInToolStripMenuItem_Click");
            Assert.Equal(fit * 10, h.Canvas.ToScreen(1.0), 2);          // CanvasZoomMax
            for (int i = 0; i < 80; i++) h.Click("zoomOutToolStripMenuItem_Click");
            Assert.Equal(fit * 0.1f, h.Canvas.ToScreen(1.0), 2);        // CanvasZoomMin
            h.Click("scaleToFitToolStripMenuItem_Click");
            Assert.Equal(fit, h.Canvas.ToScreen(1.0), 3);

            // The model point shown at the canvas centre is the reference for the pan and centre
            // checks.
            PointF middle = new PointF(h.Canvas.Width / 2f, h.Canvas.Height / 2f);
            UnitPoint before = h.Canvas.ToUnit(middle);
            h.Click("panToolStripMenuItem_Click");
            // The pan drag moves the content with the pointer, by (10,5) mm, so the centre then
            // shows before minus (10,5).
            h.Drag(0, 0, 10, 5);
            h.Click("selectToolStripMenuItem_Click");
            Near(before.X - 10, before.Y - 5, h.Canvas.ToUnit(middle));
            // With the centre tool, one click at (12,8) brings that model point to the middle of
            // the canvas.
            h.Click("centerToolStripMenuItem_Click");
            h.Click(P(12, 8));
            Near(12, 8, h.Canvas.ToUnit(middle));
        }

        [Fact]
        public void SelectEditButtonsAndUndoRedoKeepTheTreeInStep()
        {
            // One click starts a dot but does not finish it.
            h.Click("dotToolStripMenuItem_Click");
            h.Click(P(30, 30));
            h.Click("selectToolStripMenuItem_Click");                  // drops the dot not yet placed
            Assert.Empty(h.Objects);
            DrawDot(0, 0);
            DrawDot(10, 0);

            // Each step is followed through both the tree and the model, so the tree has to follow
            // undo and redo as well.
            h.Click("selectAllToolStripMenuItem_Click");
            Assert.Equal(2, h.Model.SelectedObjects.Count);
            h.Click("deleteToolStripMenuItem_Click");
            Assert.Empty(TreeTexts());
            h.Click("undoToolStripMenuItem_Click");
            Assert.Equal(2, TreeTexts().Length);
            h.Click("redoToolStripMenuItem_Click");
            Assert.Empty(h.Objects);
            h.Click("undoToolStripMenuItem_Click");
            h.Click("deselectAllToolStripMenuItem_Click");
            Assert.Empty(h.Model.SelectedObjects);

            // In select mode, a click on the dot selects it. The move tool then takes a base point
            // and a target, here (0,0) to (5,5).
            h.Click(P(0, 0));                                            // select the first dot
            h.Click("moveToolStripMenuItem_Click");
            h.Click(P(0, 0), P(5, 5));
            Near(5, 5, ((Dot)h.Objects[0]).P1);
            // Reselects the moved dot at (5,5) and copies it to (5,15), keeping the original. The
            // sorted Y values are 0 (the dot at 10,0), 5 and 15.
            h.Click(P(5, 5));
            h.Click("copyToolStripMenuItem_Click");
            h.Click(P(5, 5), P(5, 15));
            Assert.Equal(new[] { 0.0, 5.0, 15.0 }, h.Objects.Cast<Dot>().Select(d => Math.Round(d.P1.Y)).OrderBy(y => y));
            Assert.Equal(3, TreeTexts().Length);
        }

        [Fact]
        public void GroupAndUngroupOnlyAtTheTopLevel()
        {
            // Two dots are grouped; select all then takes that group and a third dot, so the
            // second group holds the first one.
            DrawDot(0, 0);
            DrawDot(10, 0);
            h.Click("selectAllToolStripMenuItem_Click");
            h.Click("groupToolStripMenuItem_Click");
            DrawDot(20, 0);
            h.Click("selectAllToolStripMenuItem_Click");
            h.Click("groupToolStripMenuItem_Click");
            string[] nested = TreeTexts();
            Assert.Equal(new[] { "001\t[Group]", " 001\t[Group]", "  001\t[Dot]", "  002\t[Dot]", " 002\t[Dot]" }, nested);

            // Ungrouping the inner group must be refused with exactly one message, and the tree
            // must stay as it was.
            h.Tree.SelectedNode = h.Tree.Nodes[0].Nodes[0].Nodes[0];   // the inner group
            h.Click("unGroupToolStripMenuItem_Click");
            Assert.Equal("그룹 객체의 ungroup 작업은 최상위 수준에서만 가능합니다.!!!", h.Messages.Messages.Single());
            Assert.Equal(nested, TreeTexts());

            h.Tree.SelectedNode = h.Tree.Nodes[0].Nodes[0];
            // Ungrouping the outer group leaves its two members at the top, the inner group and
            // the third dot, and adds no further message.
            h.Click("unGroupToolStripMenuItem_Click");
            Assert.Equal(new[] { "Dot", "Group" }, h.Objects.Select(o => o.Type).OrderBy(t => t));
            Assert.Equal(1, h.Messages.Messages.Count);
        }

        [Fact]
        public void ArrayCopyButtonCopiesTheSelectionIntoColumnsAndRows()
        {
            // Only one dot is selected. Offsets are checked against its actual point, so snapping
            // on the original point does not change the result.
            UnitPoint first = DrawDot(0, 0).P1;
            h.Click("selectAllToolStripMenuItem_Click");
            // the dialog is modal: it is filled and its copy button pressed while it is open
            var opened = MainPageHarness.WithModal(() => h.Click("arrayCopyToolStripMenuItem_Click"), dialog =>
            {
                // Three columns, two rows, 10 mm across and 5 mm down give offsets (0,0), (10,0),
                // (20,0), (0,5), (10,5) and (20,5): the original plus five copies.
                string[] values = { "3", "2", "10", "5" };
                string[] boxes = { "tbLineArrayColumnCount", "tbLineArrayRowCount", "tbWidthPerArray", "tbHeightPerArray" };
                for (int i = 0; i < boxes.Length; i++)
                    ((TextBox)dialog.Controls.Find(boxes[i], true).Single()).Text = values[i];
                // The dialog's copy handler is called directly. Closing the dialog afterwards ends
                // its modal loop, so the Click inside run can return.
                MainPageHarness.Call(dialog, dialog.GetType(), "btnCopyLineArray_Click", null, EventArgs.Empty);
                dialog.Close();
            });
            // Single also checks that this button opened exactly one modal window.
            Assert.IsType<ElteTo.Control.UserControl.Canvas.Dialog.ArrayCopyDialog>(Assert.Single(opened));
            // Sorting by Y and then X puts the rows in the order of the expected list, whatever
            // order the copies were added in.
            var points = h.Objects.Cast<Dot>().Select(d => (Math.Round(d.P1.X - first.X, 3), Math.Round(d.P1.Y - first.Y, 3))).OrderBy(p => p.Item2).ThenBy(p => p.Item1);
            Assert.Equal(new[] { (0.0, 0.0), (10.0, 0.0), (20.0, 0.0), (0.0, 5.0), (10.0, 5.0), (20.0, 5.0) }, points);
            Assert.Equal(6, TreeTexts().Length);
        }

        [Fact]
        public void PagesAreMadeCopiedSwitchedAndDeletedAfterConfirmation()
        {
            // The combo box lists the pages by name, and its selected index is the current page.
            ToolStripComboBox pages = h.Field<ToolStripComboBox>("toolStripComboBoxPage");
            DrawDot(0, 0);
            // A new page is selected at once and starts empty, so the tree shows none of the first
            // page's dots.
            h.Click("newPageToolStripMenuItem_Click");
            Assert.Equal(new[] { "Page 01", "Page 02" }, pages.Items.Cast<string>());
            Assert.Equal(1, pages.SelectedIndex);
            Assert.Empty(TreeTexts());
            DrawDot(1, 1);
            DrawDot(2, 2);
            // Copying the page adds a third page holding both dots of page two and selects it.
            h.Click("copyPageToolStripMenuItem_Click");
            Assert.Equal(2, pages.SelectedIndex);
            Assert.Equal(2, TreeTexts().Length);

            // Changing the combo selection alone switches the canvas and the tree back to the
            // first page's single dot.
            pages.SelectedIndex = 0;
            Assert.Equal(new[] { "001\t[Dot]" }, TreeTexts());
            Near(0, 0, ((Dot)h.Objects.Single()).P1);

            pages.SelectedIndex = 1;
            // With No as the answer, the question is asked once and the three pages stay.
            h.Messages.Answer = DialogResult.No;
            h.Click("deletePageToolStripMenuItem_Click");
            Assert.Equal("현재 선택된 Page 02를 삭제하시겠습니까?", h.Messages.Messages.Single());
            Assert.Equal(3, pages.Items.Count);
            h.Messages.Answer = DialogResult.Yes;
            // After Yes, the remaining pages are named "Page 01" and "Page 02" again, so the
            // copied page takes the second name. The model's layer count matches the two pages
            // left.
            h.Click("deletePageToolStripMenuItem_Click");
            Assert.Equal(new[] { "Page 01", "Page 02" }, pages.Items.Cast<string>());
            Assert.Equal(2, h.Model.Layers.Count());
            Assert.DoesNotContain(UtilUnit.logUnit.LogBuffer, item => item.type == LogUnit.eLogType.ALARM);
        }

        [Fact]
        public void TreeSelectionFollowsTheCanvasCtrlAndShiftSelectAndDropReordersSiblings()
        {
            // A canvas click on b marks its tree node with the Highlight back colour.
            Dot a = DrawDot(0, 0), b = DrawDot(10, 0), c = DrawDot(20, 0);
            h.Click(P(10, 0));                                           // a click on the canvas
            TreeNode[] nodes = h.Tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
            Assert.Equal(SystemColors.Highlight, nodes[1].BackColor);

            // Setting SelectedNode runs the tree's selection handlers. A plain selection replaces
            // the model selection, Ctrl toggles the node, and Shift selects the range from the
            // last plain selection.
            h.Tree.SelectedNode = nodes[0];
            Assert.Equal(new IDrawObject[] { a }, h.Model.SelectedObjects);
            // Hold sets the modifier state the handler reads, as if Ctrl were held during a click.
            using (MainPageHarness.Hold(Keys.Control)) h.Tree.SelectedNode = nodes[2];
            Assert.Equal(new IDrawObject[] { a, c }, h.Model.SelectedObjects);
            using (MainPageHarness.Hold(Keys.Control)) h.Tree.SelectedNode = nodes[0];
            Assert.Equal(new IDrawObject[] { c }, h.Model.SelectedObjects);    // Ctrl on a selected node drops it
            // nodes[1] and then nodes[0] make a the range anchor, so the Shift selection of
            // nodes[2] takes a, b and c.
            h.Tree.SelectedNode = nodes[1];
            h.Tree.SelectedNode = nodes[0];
            using (MainPageHarness.Hold(Keys.Shift)) h.Tree.SelectedNode = nodes[2];
            Assert.Equal(new IDrawObject[] { a, b, c }, h.Model.SelectedObjects);

            // drag 003 onto 001: it becomes the first, the others move down
            Rectangle target = nodes[0].Bounds;
            // DragEventArgs carries screen coordinates, so the centre of the target node is turned
            // into a screen point. DragOver runs before DragDrop, in the order a real drag raises
            // them.
            Point screen = h.Tree.PointToScreen(new Point(target.X + target.Width / 2, target.Y + target.Height / 2));
            var drop = new DragEventArgs(new DataObject(nodes[2]), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            h.Call("drawObjectsTreeView_DragOver", h.Tree, drop);
            h.Call("drawObjectsTreeView_DragDrop", h.Tree, drop);
            // c moves to the front, the No values are renumbered from zero, and the tree numbers
            // follow from 001.
            Assert.Equal(new[] { 20.0, 0.0, 10.0 }, h.Objects.Cast<Dot>().Select(d => Math.Round(d.P1.X)));
            Assert.Equal(new[] { 0, 1, 2 }, h.Objects.Select(o => o.No));
            Assert.Equal(new[] { "001\t[Dot]", "002\t[Dot]", "003\t[Dot]" }, TreeTexts());
        }

        [Fact]
        public void ADropOnANodeOfAnotherGroupChangesNothing()
        {
            // Three dots are grouped first; the next two dots are then picked in the tree, nodes 1
            // and 2 with Ctrl, and grouped.
            DrawDot(0, 0);
            DrawDot(10, 0);
            DrawDot(20, 0);
            h.Click("selectAllToolStripMenuItem_Click");
            h.Click("groupToolStripMenuItem_Click");
            DrawDot(0, 10);
            DrawDot(10, 10);
            h.Tree.SelectedNode = h.Tree.Nodes[0].Nodes[1];
            using (MainPageHarness.Hold(Keys.Control)) h.Tree.SelectedNode = h.Tree.Nodes[0].Nodes[2];
            h.Click("groupToolStripMenuItem_Click");
            Assert.Equal(new[] { "001\t[Group]", " 001\t[Dot]", " 002\t[Dot]", " 003\t[Dot]", "002\t[Group]", " 001\t[Dot]", " 002\t[Dot]" }, TreeTexts());
            // The members of both groups, in order, are compared after the drop.
            IDrawObject[] before = h.Objects.Cast<Group>().SelectMany(g => g.SubObjects).ToArray();

            // drag the second group's 001 onto the first group's 003
            TreeNode dragged = h.Tree.Nodes[0].Nodes[1].Nodes[0];
            Rectangle target = h.Tree.Nodes[0].Nodes[0].Nodes[2].Bounds;
            Point screen = h.Tree.PointToScreen(new Point(target.X + target.Width / 2, target.Y + target.Height / 2));
            var drop = new DragEventArgs(new DataObject(dragged), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            // Only DragDrop is called here. Dropping across groups must leave every group's
            // members and their order unchanged.
            h.Call("drawObjectsTreeView_DragDrop", h.Tree, drop);
            Assert.Equal(before, h.Objects.Cast<Group>().SelectMany(g => g.SubObjects));
        }

        [Fact]
        public void OldLogsArePurgedAgainAfterTheMonthRollsOver()
        {
            // last purged on 31 December: no later day of the month is larger
            MainPageHarness.SetField(h.Page, "m_initDateTime", new DateTime(DateTime.Today.Year - 1, 12, 31));
            // The stored date lies in the year before. After the call it holds today's date, which
            // shows the purge ran again and stamped the new date.
            h.Call("DeleteLogOverUserPeriod");
            Assert.Equal(DateTime.Today, h.Field<DateTime>("m_initDateTime").Date);
        }

        [Fact]
        public void TreeKeysMoveByTheOffsetRotateCopyPasteAndDelete()
        {
            // Two dots at (0,0) and (10,0). The offset box sets how far each arrow key moves the
            // selection.
            DrawDot(0, 0);
            DrawDot(10, 0);
            ToolStripTextBox offset = h.Field<ToolStripTextBox>("toolStripTextBoxMoveOffset");
            void Key(Keys keys) { h.Call("drawObjectsTreeView_KeyDown", h.Tree, new KeyEventArgs(keys)); }
            void Press(char key) { h.Call("drawObjectsTreeView_KeyPress", h.Tree, new KeyPressEventArgs(key)); }
            string Places() { return string.Join(" ", h.Objects.Cast<Dot>().Select(d => string.Format("{0:0},{1:0}", d.P1.X, d.P1.Y))); }

            h.Click("selectAllToolStripMenuItem_Click");
            offset.Text = "2";
            // Up adds the offset to Y and Right adds it to X, so both dots move by (2,2).
            Key(Keys.Up);
            Key(Keys.Right);
            Assert.Equal("2,2 12,2", Places());
            // The turn is about the middle (7,2): (2,2) is (-5,0) from it and goes to (0,-5),
            // giving 7,-3; (12,2) gives 7,7.
            Press('e');                                                  // +90 degrees about the middle
            Assert.Equal("7,-3 7,7", Places());
            // The capital 'Q' turns the other way, so the dots return to 2,2 and 12,2.
            Press('Q');
            Assert.Equal("2,2 12,2", Places());
            // Ctrl is held through Hold as well as set in the key data, as a real press would have
            // both.
            using (MainPageHarness.Hold(Keys.Control))
            {
                Key(Keys.Control | Keys.C);
                Key(Keys.Control | Keys.V);
                Key(Keys.Control | Keys.V);
            }
            // Each paste lands 3 mm right and 3 mm up from the one before: 2,2 becomes 5,5 and
            // then 8,8.
            Assert.Equal("2,2 12,2 5,5 15,5 8,8 18,8", Places());
            Assert.Equal(6, TreeTexts().Length);
            // Delete removes the dots still selected, the originals, and leaves both pastes.
            Key(Keys.Delete);                                            // the copied ones
            Assert.Equal("5,5 15,5 8,8 18,8", Places());

            // On Leave, a text that is not a number is replaced by "0", so Down then moves
            // nothing.
            offset.Text = "abc";
            h.Call("toolStripTextBoxMoveOffset_Leave", offset, EventArgs.Empty);
            Assert.Equal("0", offset.Text);
            h.Click("selectAllToolStripMenuItem_Click");
            Key(Keys.Down);
            Assert.Equal("5,5 15,5 8,8 18,8", Places());
        }

        [Fact]
        public void PropertyGridEditsRedrawAndANewParameterIdRecolours()
        {
            // A dot, a line and a two-point arc each get a colour from their parameter ID.
            // ScannerParams[2] is then recoloured so that a later ID change can be seen.
            Dot dot = DrawDot(0, 0);
            h.Click("lineToolStripMenuItem_Click");
            h.Click(P(10, 0), P(20, 0));
            h.Click("Arc2PToolStripButton_Click");
            h.Click(P(30, 0), P(40, 0));
            h.Click("selectToolStripMenuItem_Click");
            Color line = h.Objects[1].Color, arc = h.Objects[2].Color;
            ElteTo.Scanner.UserControl.ScannerCanvas.ScannerCanvasUserCtrl.ScannerParams[2].Color = Color.Magenta;
            h.Click(P(0, 0));
            PropertyGrid grid = h.Field<PropertyGrid>("drawObjectPropertyGrid");
            Assert.Same(dot, grid.SelectedObject);

            // an edit as the grid makes it: the new value through the property, then the event
            void Edit(string label, object value)
            {
                // Climbs to the grid's root and searches the items under each category. Labels may
                // start with tabs, so they are trimmed before comparing.
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                GridItem item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).Single(i => i.Label.TrimStart('\t') == label);
                object old = item.Value;
                item.PropertyDescriptor.SetValue(dot, value);
                // The canvas dirty flag is cleared first, so setting it again proves the change
                // handler asked for a redraw.
                MainPageHarness.SetField(h.Canvas, "m_staticDirty", false);
                h.Call("drawObjectPropertyGrid_PropertyValueChanged", grid, new PropertyValueChangedEventArgs(item, old));
                Assert.True(MainPageHarness.Field<bool>(h.Canvas, "m_staticDirty"));   // redrawn
            }
            Edit("중심점[X,Y](mm)", new PointF(5, 5));
            Near(5, 5, dot.P1);
            // ID3 gives ScannerParamID 3 and the colour of ScannerParams[2], which is Magenta. The
            // line and the arc were not edited, so they keep their earlier colours.
            Edit("Parameter ID", WeldingParameterIDEditor.eWeldingParamterID.ID3);
            Assert.Equal(3, dot.ScannerParamID);
            Assert.Equal(Color.Magenta, dot.Color);
            Assert.Equal(line, h.Objects[1].Color);                     // ID 1 keeps its colour
            Assert.Equal(arc, h.Objects[2].Color);
            Assert.DoesNotContain(UtilUnit.logUnit.LogBuffer, item => item.type == LogUnit.eLogType.ALARM);
            h.Paint();
        }

        [Fact]
        public void CanvasParamButtonOpensTheCanvasDialogOnTheTeachingCanvas()
        {
            // The dialog is still open after Click returns, so it is found among the open forms
            // rather than through WithModal.
            h.Click("canvasParamToolStripMenuItem_Click");
            using (var dialog = Application.OpenForms.OfType<ElteTo.Control.UserControl.Canvas.Dialog.CanvasCtrlDialog>().Single())
            {
                var zoom = MainPageHarness.Field<ElteTo.Control.UserControl.Utils.ZoomCtrl>(dialog, "zoomCtrl");
                MainPageHarness.Field<TextBox>(zoom, "tbMaxZoom").Text = "3";
                MainPageHarness.Call(zoom, zoom.GetType(), "btnOK_Click", null, EventArgs.Empty);
                // The zoom control's OK sets the canvas limit, and the system recipe's
                // CanvasZoomMax follows it.
                Assert.Equal(3f, h.Canvas.MaxZoom);
                dialog.Close();
            }
            Assert.Equal(3.0, Dao.SystemRecipe.CanvasZoomMax);
        }

        [Fact]
        public void SnapButtonTogglesSnapModeAndTheStatusBarShowsThePointer()
        {
            // Each press flips the text and the back colour: red for ON, black for OFF.
            ToolStripButton snap = h.Field<ToolStripButton>("toolStripButtonSnapMode");
            h.Click("toolStripButtonSnapMode_Click");
            Assert.Equal("Snap Mode : OFF", snap.Text);
            Assert.Equal(Color.Black, snap.BackColor);
            h.Click("toolStripButtonSnapMode_Click");
            Assert.Equal("Snap Mode : ON", snap.Text);
            Assert.Equal(Color.Red, snap.BackColor);

            // A mouse move writes the pointer's model position into the status label as "x,y". It
            // is split and compared within the pixel tolerance.
            h.Mouse("OnMouseMove", 10, 20);
            double[] shown = h.Field<ToolStripLabel>("toolStripMousePos").Text.Split(',').Select(double.Parse).ToArray();
            Near(10, 20, P(shown[0], shown[1]));
        }
    }
}
