/*
 * Drives the teaching canvas the way a user would. Mouse and key input is given in unit
 * coordinates, turned into screen pixels and handed to the CanvasCtrl's protected Control
 * handlers. Commands are called directly, and the tests then check the resulting objects,
 * selection and view. Each test gets a fresh form and ScannerCanvasUserCtrl from the constructor,
 * and Dispose closes them, so drawings, zoom, tools and selection do not carry over between tests.
 * Paint renders into an offscreen bitmap, which runs the drawing code without a visible repaint.
 * The dialog tests reach private controls and handlers through the harness helpers and check both
 * the canvas and the stored system settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DB;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Control.UserControl.Canvas.Dialog;
using ElteTo.Control.UserControl.Utils;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using Xunit;
using static GUI.Tests.MainPageHarness;

namespace GUI.Tests
{
    /// <summary>
    /// The teaching canvas as the main page builds it: a ScannerCanvasUserCtrl in a form, 100 x 100 mm
    /// work area on a 600 pixel high canvas (6 px/mm), mouse and keys sent to the CanvasCtrl.
    /// </summary>
    public class CanvasCtrlTests : IDisposable
    {
        /// <summary>
        /// Hosts the canvas control; its 800 x 600 client area gives the control room for the 600
        /// px high canvas.
        /// </summary>
        private readonly Form m_form;
        private readonly ScannerCanvasUserCtrl m_scu;
        /// <summary>
        /// Kept as a field so the snap test can read the text the canvas writes into it; the other
        /// labels passed to Initialize are not looked at.
        /// </summary>
        private readonly ToolStripLabel m_snapLabel = new ToolStripLabel();

        public CanvasCtrlTests()
        {
            m_form = new Form { ClientSize = new Size(800, 600) };
            m_scu = new ScannerCanvasUserCtrl(false);
            m_form.Controls.Add(m_scu);
            // The third label is m_snapLabel, and it is the one that receives the "Snap@" text.
            // The 100 x 100 mm work area on a 600 px canvas is where the 6 px/mm fit scale checked
            // in the zoom test comes from.
            m_scu.Initialize(new SizeF(100, 100), 600, new ToolStripLabel(), new ToolStripLabel(), m_snapLabel, new ToolStripLabel(), new ToolStripLabel(),
                CanvasCtrl.eCanvasType.Teach, Color.White, Color.Black, Color.White, 120f);
            // The form is shown and the message queue pumped once, so the control has its
            // on-screen size before the first coordinate conversion.
            m_form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Close before Dispose, so the form goes through its normal closing path before its
            // resources are released.
            m_form.Close();
            m_form.Dispose();
        }

        private CanvasCtrl Canvas { get { return m_scu.Canvas; } }
        private List<IDrawObject> Objects { get { return m_scu.Objects; } }

        #region helpers
        /// <summary>
        /// Converts the unit point to screen pixels and rounds to whole pixels, because
        /// MouseEventArgs holds integers. At 6 px/mm a step of 0.5 mm is exactly 3 px, so the
        /// half-millimetre points used in the tests survive the rounding.
        /// </summary>
        private void Mouse(string name, double x, double y)
        {
            PointF p = Canvas.ToScreen(new UnitPoint(x, y));
            Call(Canvas, typeof(System.Windows.Forms.Control), name, new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0));
        }

        /// <summary>
        /// The move comes before the press, as with a real pointer, so hover and snap handling see
        /// the click point before the button goes down and up there.
        /// </summary>
        private void Click(double x, double y)
        {
            Mouse("OnMouseMove", x, y);
            Mouse("OnMouseDown", x, y);
            Mouse("OnMouseUp", x, y);
        }

        /// <summary>
        /// The press is at the start, there is one move to the end, and the release is at the end;
        /// the canvas sees no intermediate points.
        /// </summary>
        private void Drag(double x1, double y1, double x2, double y2)
        {
            Mouse("OnMouseDown", x1, y1);
            Mouse("OnMouseMove", x2, y2);
            Mouse("OnMouseUp", x2, y2);
        }

        /// <summary>
        /// Only a KeyDown is sent, which is all the arrow-nudge and Ctrl+S handling in these tests
        /// needs.
        /// </summary>
        private void Key(Keys keys)
        {
            Call(Canvas, typeof(System.Windows.Forms.Control), "OnKeyDown", new KeyEventArgs(keys));
        }

        /// <summary> Paints the canvas into a bitmap, as a repaint would </summary>
        private void Paint()
        {
            // The bitmap has the canvas size, so the paint code gets the same clip rectangle a
            // repaint would.
            using (Bitmap bmp = new Bitmap(Canvas.Width, Canvas.Height))
            using (Graphics g = Graphics.FromImage(bmp))
                Call(Canvas, typeof(System.Windows.Forms.Control), "OnPaint", new PaintEventArgs(g, Canvas.ClientRectangle));
        }

        /// <summary>
        /// The two clicks give the line's ends. Escape then ends the tool, so later clicks select
        /// instead of starting another line. The new line is read from the end of the object list.
        /// </summary>
        private Line DrawLine(double x1, double y1, double x2, double y2)
        {
            Canvas.CommandSelectDrawTool("Line");
            Click(x1, y1);
            Click(x2, y2);
            Canvas.CommandEscape();
            return (Line)Objects.Last();
        }

        /// <summary>
        /// Same pattern as DrawLine, with both clicks on one point, so the dot's P1 is (x, y).
        /// </summary>
        private Dot DrawDot(double x, double y)
        {
            Canvas.CommandSelectDrawTool("Dot");
            Click(x, y);
            Click(x, y);
            Canvas.CommandEscape();
            return (Dot)Objects.Last();
        }

        /// <summary>
        /// Compares to three decimals, which absorbs floating error from the pixel round trip.
        /// </summary>
        private static void Near(double x, double y, UnitPoint p)
        {
            Assert.Equal(x, p.X, 3);
            Assert.Equal(y, p.Y, 3);
        }
        #endregion

        [Fact]
        public void ZoomStaysWithinLimitsFitRestoresAndPanAndCenterMoveTheView()
        {
            // 600 px for 100 mm gives 6 px per unit at fit.
            float fit = ((DataModel)Canvas.Model).ScaleToFit;
            Assert.Equal(6f, fit);
            // The zoom limits are factors of the fit scale. MaxZoom 2 caps zooming in at 2 x 6 =
            // 12 px/mm, and MinZoom 0.5 floors zooming out at 3 px/mm; the loop counts are there
            // to run past each limit.
            Canvas.MinZoom = 0.5f;
            Canvas.MaxZoom = 2f;
            for (int i = 0; i < 10; i++) Canvas.CommandZoomIn();
            Assert.Equal(12f, Canvas.ToScreen(1.0), 3);
            for (int i = 0; i < 20; i++) Canvas.CommandZoomOut();
            Assert.Equal(3f, Canvas.ToScreen(1.0), 3);
            Canvas.CommandScaleToFit();
            Assert.Equal(6f, Canvas.ToScreen(1.0), 3);

            // The canvas middle is the fixed screen point used to read where the view is looking.
            PointF middle = new PointF(Canvas.Width / 2f, Canvas.Height / 2f);
            UnitPoint before = Canvas.ToUnit(middle);
            Canvas.CommandPan();
            Drag(0, 0, 10, 5);                       // the drawing follows the mouse
            Canvas.CommandEscape();
            // Dragging by (+10, +5) mm moves the drawing with the mouse, so the unit point under
            // the middle shifts by (-10, -5).
            Near(before.X - 10, before.Y - 5, Canvas.ToUnit(middle));

            // CommandSetCenter puts the given unit point under the middle of the canvas.
            Canvas.CommandSetCenter(new UnitPoint(30, -20));
            Near(30, -20, Canvas.ToUnit(middle));
            Canvas.CommandCenter();
            Click(12, 8);                            // the next click becomes the centre
            Near(12, 8, Canvas.ToUnit(middle));
            Paint();
        }

        [Fact]
        public void ToolsDrawClickAndRectangleSelectDeleteUndoRedo()
        {
            Line line = DrawLine(0, 0, 20, 0);
            Near(0, 0, line.P1);
            Near(20, 0, line.P2);
            Dot dot = DrawDot(10, 20);
            Near(10, 20, dot.P1);
            Assert.Equal(2, Objects.Count);
            Paint();

            Canvas.CommandDeselectAll();
            // (10,0) is the middle of the 20 mm line and far from the dot at (10,20), so only the
            // line is hit.
            Click(10, 0);
            Assert.Equal(new IDrawObject[] { line }, Canvas.Model.SelectedObjects);
            Click(50, 50);                           // a click on nothing clears the selection
            Assert.Empty(Canvas.Model.SelectedObjects);

            // The rectangle from (-5,-5) to (30,30) encloses both the line and the dot.
            Drag(-5, -5, 30, 30);
            Assert.Equal(2, Canvas.Model.SelectedObjects.Count);
            Paint();

            // Delete, undo and redo each act on both objects as a single step.
            Canvas.CommandDeleteSelected();
            Assert.Empty(Objects);
            Canvas.CommandDoUndo();
            Assert.Equal(2, Objects.Count);
            Canvas.CommandDoRedo();
            Assert.Empty(Objects);
        }

        [Fact]
        public void GripDragEditsTheSelectedObjectAndUndoRestoresIt()
        {
            Line line = DrawLine(0, 0, 20, 0);
            Drag(20, 0, 20, 10);                     // not selected: a rectangle select, no edit
            Near(20, 0, line.P2);
            // Clicking the middle selects the line, so the same drag now grabs its end grip at
            // (20,0) and moves P2 to (20,10). One undo puts the end back.
            Click(10, 0);
            Drag(20, 0, 20, 10);
            Near(20, 10, line.P2);
            Canvas.CommandDoUndo();
            Near(20, 0, line.P2);
        }

        [Fact]
        public void MoveAndCopyGoFromBasePointToTargetPointAndArrowsNudge()
        {
            Dot dot = DrawDot(0, 0);
            Canvas.CommandDeselectAll();
            Click(0, 0);

            // Move and copy each take two clicks, a base point and a target, and apply the offset
            // between them. Moving from (0,0) to (10,5) shifts the dot by (10,5).
            Canvas.CommandMove();
            Click(0, 0);
            Click(10, 5);
            Near(10, 5, ((Dot)Objects.Single()).P1);

            // Copying from (10,5) to (10,15) leaves the moved dot in place and adds one 10 mm
            // higher, so the Y values are 5 and 15.
            Canvas.CommandCopy();
            Click(10, 5);
            Click(10, 15);
            Assert.Equal(new[] { 5.0, 15.0 }, Objects.Cast<Dot>().Select(d => Math.Round(d.P1.Y, 3)).OrderBy(y => y));

            Canvas.CommandDeselectAll();
            Click(10, 15);
            // Arrow keys nudge the selection by the value this event returns. With 2 mm, Right
            // then Up takes the dot at (10,15) to (12,17), so Up increases Y.
            Canvas.evtGetOffsetValue += () => 2f;
            Key(Keys.Right);
            Key(Keys.Up);
            Assert.Contains(Objects.Cast<Dot>(), d => Math.Abs(d.P1.X - 12) < 1e-3 && Math.Abs(d.P1.Y - 17) < 1e-3);
        }

        [Fact]
        public void GroupThenUngroupTwoObjects()
        {
            DrawDot(0, 0);
            DrawLine(5, 5, 15, 5);
            Canvas.CommandSelectAll();
            // Grouping the two selected objects leaves a single Group in the object list, with
            // both as sub-objects.
            Canvas.CommandGroup();
            Group group = (Group)Objects.Single();
            Assert.Equal(2, group.SubObjects.Count);
            Paint();

            Canvas.CommandDeselectAll();
            ((DataModel)Canvas.Model).AddSelectedObject(group);
            Canvas.CommandUngroup();
            Assert.Equal(2, Objects.Count);
            Assert.DoesNotContain(Objects, o => o is Group);
        }

        [Fact]
        public void SnapModeTogglesAndSnapsToALineEnd()
        {
            // Every change of the snap mode is logged, so the order of the reported modes can be
            // checked.
            var modes = new List<bool>();
            Canvas.evtSnapModeChanged += mode => modes.Add(mode);
            Canvas.RunningSnaps = new Type[] { typeof(VertextSnapPoint), typeof(CenterSnapPoint) };
            // Ctrl+S and RunningSnapsModeChange each flip snapping and report the new mode.
            // Starting from off, the two calls give true, then false.
            Key(Keys.Control | Keys.S);
            Canvas.RunningSnapsModeChange();
            Assert.Equal(new[] { true, false }, modes);

            DrawLine(0, 0, 20, 0);
            // Snapping is turned back on with vertex and centre snaps. A start clicked at (20.5,
            // 0.5), half a millimetre from the first line's end, is placed on (20,0).
            Canvas.RunningSnapsModeChange();
            Line snapped = DrawLine(20.5, 0.5, 30, 20);
            Near(20, 0, snapped.P1);
            // Hovering near (0,0), the first line's start, makes the canvas write a text starting
            // with "Snap@" into the snap label.
            Mouse("OnMouseMove", 0.5, -0.5);
            Assert.StartsWith("Snap@", m_snapLabel.Text);

            Key(Keys.Control | Keys.S);
            Line free = DrawLine(0.5, -0.5, -10, -10);
            Near(0.5, -0.5, free.P1);               // snapping off: the point is kept
            Paint();
        }

        [Fact]
        public void CanvasDialogAppliesZoomColoursAndGridAndStoresThem()
        {
            // The settings file is written before the system recipe is rebuilt, so the dialog
            // starts from known values. Every value is a string, and the final check finds the
            // stored grid spacing as the text "2.5".
            string settings = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), RecipeExIds.SETTING_DIR, RecipeExIds.SYSTEM_PARAMETER);
            Directory.CreateDirectory(Path.GetDirectoryName(settings));
            File.WriteAllText(settings, "{ \"CanvasZoomMin\": \"0.1\", \"CanvasZoomMax\": \"10\", \"CanvasGridSpace\": \"10\", \"EnableCanvasGrid\": \"False\", "
                + "\"CanvasBackgroundColor\": \"255,255,255,255\", \"CanvasFieldColor\": \"255,0,0,0\", \"CanvasGridColor\": \"255,255,255,255\" }");
            Dao.SystemRecipe = new DB.Recipe.RecipeSystem(new Dao());

            using (var dialog = new CanvasCtrlDialog(Canvas))
            {
                // Each sub-control applies its values only in its own OK handler, which is called
                // here directly.
                var zoom = Field<ZoomCtrl>(dialog, "zoomCtrl");
                Field<TextBox>(zoom, "tbMinZoom").Text = "0.5";
                Field<TextBox>(zoom, "tbMaxZoom").Text = "4";
                Call(zoom, typeof(ZoomCtrl), "btnOK_Click", null, EventArgs.Empty);

                var grid = Field<GridCtrl>(dialog, "gridCtrl");
                Field<TextBox>(grid, "tbGridSpacing").Text = "2.5";
                Call(grid, typeof(GridCtrl), "btnOK_Click", null, EventArgs.Empty);
                Field<TextBox>(grid, "tbGridSpacing").Text = "x";   // refused: the accepted 2.5 stays
                // The refused value raises one modal window, which the callback closes so the test
                // does not block.
                Assert.Single(WithModal(() => Call(grid, typeof(GridCtrl), "btnOK_Click", null, EventArgs.Empty), box => box.Close()));

                var layers = Field<LayerColorCtrl>(dialog, "layerCtrl");
                // The arguments are background, field and grid colour, then grid on. The asserts
                // below find Navy on the background layer and Yellow on the grid layer; Gray is
                // checked only in the stored field colour.
                layers.InitializeVariable(Color.Navy, Color.Gray, Color.Yellow, true);
                foreach (string picker in new[] { "btnBackgroundColor_Click", "btnFieldColor_Click", "btnGridColor_Click" })   // each cancelled: the colours stay
                    Assert.Single(WithModal(() => Call(layers, typeof(LayerColorCtrl), picker, null, EventArgs.Empty), colorDialog => colorDialog.Close()));
                Call(layers, typeof(LayerColorCtrl), "btnOK_Click", null, EventArgs.Empty);

                Assert.Equal(0.5f, Canvas.MinZoom);
                Assert.Equal(4f, Canvas.MaxZoom);
                Assert.Equal(new SizeF(2.5f, 2.5f), Canvas.Model.GridLayer.Spacing);
                Assert.Equal(Color.Navy.ToArgb(), Canvas.Model.BackgroundLayer.BackgroundColor.ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), Canvas.Model.GridLayer.BackgroundColor.ToArgb());
                Assert.True(((DataModel)Canvas.Model).EnableCanvasGrid);
                Paint();

                // The handler writes the current values to Dao.SystemRecipe and to the settings
                // file. The asserts after the using block read both.
                Call(dialog, typeof(CanvasCtrlDialog), "CanvasCtrlDialog_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            Assert.Equal(0.5, Dao.SystemRecipe.CanvasZoomMin);
            Assert.Equal(4.0, Dao.SystemRecipe.CanvasZoomMax);
            Assert.Equal(2.5, Dao.SystemRecipe.CanvasGridSpace);
            Assert.Equal(Color.Gray.ToArgb(), Dao.SystemRecipe.CanvasFieldColor.ToArgb());
            Assert.True(Dao.SystemRecipe.EnableCanvasGrid);
            Assert.Contains("\"CanvasGridSpace\": \"2.5\"", File.ReadAllText(settings));
        }

        [Fact]
        public void AnArcFromAStartToAnEndPointRunsTheWayAskedAlsoTheLongWayRound()
        {
            // Draws one arc about the origin with a 3 px red pen into a blank bitmap and reports
            // whether the pixel under the given point turned red. A point at radius 10 is 60 px
            // from the centre at 6 px/mm, and the wide pen covers the rounding to a whole pixel.
            bool Passes(UnitPoint start, UnitPoint end, bool clockwise, UnitPoint through)
            {
                using (Bitmap bmp = new Bitmap(Canvas.Width, Canvas.Height))
                using (Graphics g = Graphics.FromImage(bmp))
                using (Pen pen = new Pen(Color.Red, 3))
                {
                    CanvasWrapper wrapper = new CanvasWrapper(Canvas, g, Canvas.ClientRectangle);
                    wrapper.DrawArc(wrapper, pen, new UnitPoint(0, 0), start, end, clockwise);
                    PointF p = Canvas.ToScreen(through);
                    return bmp.GetPixel((int)Math.Round(p.X), (int)Math.Round(p.Y)).ToArgb() == Color.Red.ToArgb();
                }
            }
            // three quarters of a circle of radius 10, from 0° to 270°, through 180°
            Assert.True(Passes(new UnitPoint(10, 0), new UnitPoint(0, -10), false, new UnitPoint(-10, 0)));
            // The same three-quarter arc stated from the other end: clockwise from 270° through
            // 180° and 90° to 0°.
            Assert.True(Passes(new UnitPoint(0, -10), new UnitPoint(10, 0), true, new UnitPoint(-10, 0)));
            // the short way stays short
            Assert.False(Passes(new UnitPoint(10, 0), new UnitPoint(0, 10), false, new UnitPoint(-10, 0)));
        }

        /// <summary>
        /// de-DE uses a comma as the decimal separator, yet "2.5" has to be read as 2.5, so with
        /// two columns the copy starts at x 2.5.
        /// </summary>
        [Fact]
        public void ArrayCopyReadsADottedOffsetAlsoUnderACommaCulture()
        {
            DrawLine(0, 0, 2, 0);
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                using (var dialog = new ArrayCopyDialog())
                {
                    Field<TextBox>(dialog, "tbLineArrayColumnCount").Text = "2";
                    Field<TextBox>(dialog, "tbWidthPerArray").Text = "2.5";
                    // The dialog takes the canvas from its private m_canvas field, which is set
                    // here directly.
                    SetField(dialog, "m_canvas", Canvas);
                    Canvas.CommandSelectAll();
                    Call(dialog, typeof(ArrayCopyDialog), "btnCopyLineArray_Click", null, EventArgs.Empty);
                }
            }
            finally
            {
                // CurrentCulture belongs to the running thread, so it is put back even if the copy
                // throws, to keep it from leaking into later tests.
                CultureInfo.CurrentCulture = culture;
            }
            Assert.Equal(new[] { 0.0, 2.5 }, Objects.Cast<Line>().Select(l => Math.Round(l.P1.X, 3)).OrderBy(x => x));
        }

        [Fact]
        public void ArrayCopyPlacesColumnsAndRowsOfCopiesOfTheSelection()
        {
            Line line = DrawLine(0, 0, 2, 0);
            using (var dialog = new ArrayCopyDialog())
            {
                // 3 columns by 2 rows at 10 mm and 5 mm spacing give starts at x 0, 10 and 20 on y
                // 0 and 5. The original fills the first cell, making six lines, each still 2 mm
                // long.
                Field<TextBox>(dialog, "tbLineArrayColumnCount").Text = "3";
                Field<TextBox>(dialog, "tbLineArrayRowCount").Text = "2";
                Field<TextBox>(dialog, "tbWidthPerArray").Text = "10";
                Field<TextBox>(dialog, "tbHeightPerArray").Text = "5";
                SetField(dialog, "m_canvas", Canvas);

                Canvas.CommandDeselectAll();
                // With nothing selected the copy handler throws, and no object is added.
                Assert.ThrowsAny<Exception>(() => Call(dialog, typeof(ArrayCopyDialog), "btnCopyLineArray_Click", null, EventArgs.Empty));
                Assert.Single(Objects);

                Canvas.CommandSelectAll();
                Call(dialog, typeof(ArrayCopyDialog), "btnCopyLineArray_Click", null, EventArgs.Empty);
            }
            // The starts are sorted by y, then x, so the comparison does not depend on the order
            // the copies were added.
            var starts = Objects.Cast<Line>().Select(l => (Math.Round(l.P1.X, 3), Math.Round(l.P1.Y, 3))).OrderBy(p => p.Item2).ThenBy(p => p.Item1);
            Assert.Equal(new[] { (0.0, 0.0), (10.0, 0.0), (20.0, 0.0), (0.0, 5.0), (10.0, 5.0), (20.0, 5.0) }, starts);
            Assert.All(Objects.Cast<Line>(), l => Assert.Equal(2.0, l.P2.X - l.P1.X, 3));
        }
    }
}
