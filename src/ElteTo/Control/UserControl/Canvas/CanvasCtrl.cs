/*
 * Turns mouse and key input into edits of a DataModel and paints it, mapping between pixels and
 * millimetre unit points around m_center at the model's zoom. Painting has two layers. OnPaint
 * redraws the background, field, field image, grid and active-page objects into a cached bitmap
 * only when m_staticDirty is set, then draws the mouse-following parts on top of it each time. A
 * left press is routed by m_commandType: pan and center work on any canvas, while select, grip
 * drags, draw, move and copy run only on a Teach canvas. Press, move and release share the gesture
 * fields (m_nodePoint, m_selecting, m_newObject, m_editBasePoint), and CommandEscape resets them
 * all.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ElteTo.ScannerCanvasElteTo;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// The Windows Forms control that shows a DataModel and edits it with the mouse and keys.
    /// Units are millimetres with Y up; Model.Zoom is pixels per millimetre and m_center is the
    /// unit point shown in the middle of the control. MinZoom and MaxZoom bound the zoom as a
    /// factor of the fit zoom (Model.ScaleToFit).
    /// </summary>
    public class CanvasCtrl : System.Windows.Forms.UserControl
    {
        #region 열거형, 이벤트
        /// <summary>
        /// Teach allows editing through CanEdit. Monitor can still pan, centre, zoom and take
        /// Escape, but it ignores selection, drawing, move, copy and the editing keys.
        /// </summary>
        public enum eCanvasType { Teach, Monitor }

        /// <summary> What a left press does </summary>
        private enum eCommandType
        {
            select,     // click selects, drag selects by rectangle or moves a grip
            pan,        // drag moves the view
            center,     // the next click centres the view
            draw,       // clicks go to the object being drawn
            move,       // base point, then target point moves the selection
            copy,       // base point, then target point places a copy of the selection
        }

        /// <summary>
        /// MoveSelected asks for this step and multiplies it by -1, 0 or 1 per axis; with no
        /// subscriber the arrow keys do nothing.
        /// </summary>
        public delegate float EventHandlerGetOffsetValue();
        /// <summary>
        /// RotateSelected asks for this step and multiplies it by +1 (E) or -1 (Q); with no
        /// subscriber E and Q do nothing.
        /// </summary>
        public delegate float EventHandlerGetAngleOffsetValue();
        /// <summary>
        /// Raised with the new state after each toggle in RunningSnapsModeChange, including Ctrl+S.
        /// </summary>
        public delegate void EventHandlerChangeSnapMode(bool snapMode);

        public event EventHandlerGetOffsetValue evtGetOffsetValue;
        public event EventHandlerGetAngleOffsetValue evtGetAngleOffsetValue;
        public event EventHandlerChangeSnapMode evtSnapModeChanged;
        #endregion

        #region 상수
        /// <summary> One zoom step </summary>
        private const float ZOOM_STEP = 1.25f;
        /// <summary> A press and release closer than this many pixels is a click, not a drag </summary>
        private const int CLICK_PIXELS = 3;
        /// <summary> Grid lines closer than this many pixels are not drawn </summary>
        private const float MIN_GRID_PIXELS = 4f;
        #endregion

        #region 멤버
        /// <summary>
        /// Gets position and snap info on every mouse move. When it also implements IEditToolOwner,
        /// it gets the move and copy hints.
        /// </summary>
        private ICanvasOwner m_owner;
        /// <summary>
        /// Also holds the zoom, so the private Zoom property reads and writes the model rather than
        /// a field here.
        /// </summary>
        private DataModel m_model;
        private eCanvasType m_canvasType;
        private CanvasWrapper m_canvaswrapper;
        /// <summary>
        /// Keyed by command type; SetCommand picks the cursor from here whenever the command
        /// changes.
        /// </summary>
        private CursorCollection m_cursors = new CursorCollection();

        /// <summary>
        /// The unit point drawn at the control's centre. SetCenter, pan drags and CommandScaleToFit
        /// change it.
        /// </summary>
        private UnitPoint m_center = new UnitPoint(0, 0);
        /// <summary>
        /// m_minZoom and m_maxZoom are multiples of FitZoom applied in SetZoom. With a fit of 4
        /// px/mm, the defaults allow 0.4 to 40 px/mm. CommandScaleToFit writes the zoom without
        /// this clamp.
        /// </summary>
        private float m_minZoom = 0.1f;
        private float m_maxZoom = 10f;
        /// <summary>
        /// A null array turns snapping off in GetMousePoint even while m_runningSnapsEnabled is
        /// true.
        /// </summary>
        private Type[] m_runningSnaps = null;
        private bool m_runningSnapsEnabled = false;

        // static layers (background, field, image, grid, page objects) are kept in a bitmap
        private Bitmap m_staticImage = null;
        /// <summary>
        /// Set by DoInvalidate(true) and when the bitmap is recreated, and cleared after OnPaint
        /// redraws the bitmap. Anything that changes what DrawStatic draws must set it, or the old
        /// bitmap stays on screen.
        /// </summary>
        private bool m_staticDirty = true;

        private eCommandType m_commandType = eCommandType.select;
        /// <summary>
        /// Passed to m_model.CreateObject on the first press of each new object and again for
        /// DoneRepeat.
        /// </summary>
        private string m_drawObjectId = string.Empty;
        /// <summary>
        /// Created on the first draw press, then fed every later press, move, release and key. It
        /// reaches the active layer only when it reports Done or DoneRepeat.
        /// </summary>
        private IDrawObject m_newObject = null;
        /// <summary>
        /// The grip of a selected object found on press. SetPosition moves it during the drag, and
        /// the release commits it.
        /// </summary>
        private INodePoint m_nodePoint = null;
        /// <summary>
        /// The snap found by the last GetMousePoint call. It is drawn as a marker, passed to new
        /// objects and reported to the host.
        /// </summary>
        private ISnapPoint m_snappoint = null;
        /// <summary>
        /// Empty until the first press or move. The dashed move/copy guide is drawn only once it is
        /// set.
        /// </summary>
        private UnitPoint m_mousePoint = UnitPoint.Empty;

        // select by rectangle (screen points)
        private bool m_selecting = false;
        /// <summary>
        /// m_selectStart and m_selectEnd are screen pixels. NormalizedRect orders them, so a drag
        /// in any direction draws a proper rectangle.
        /// </summary>
        private Point m_selectStart;
        private Point m_selectEnd;

        // pan drag
        private bool m_panning = false;
        /// <summary>
        /// m_panStart and m_panStartCenter record the pixel and view centre at the press. Each move
        /// recomputes the centre from this anchor, so rounding does not pile up over a long drag.
        /// </summary>
        private Point m_panStart;
        private UnitPoint m_panStartCenter;

        // move / copy
        private UnitPoint m_editBasePoint = UnitPoint.Empty;
        /// <summary>
        /// Clones of the selection shown while the target point is chosen. They are never added to
        /// the model.
        /// </summary>
        private List<IDrawObject> m_editPreview = new List<IDrawObject>();
        /// <summary>
        /// The offset already applied to the previews, so each mouse move shifts them only by the
        /// change since the last move.
        /// </summary>
        private UnitPoint m_editOffset = new UnitPoint(0, 0);
        #endregion

        #region 생성자
        public CanvasCtrl(ICanvasOwner owner, DataModel model, eCanvasType canvasType)
        {
            m_owner = owner;
            m_model = model;
            // Only set here, so a control stays Teach or Monitor for its whole life.
            m_canvasType = canvasType;
            m_canvaswrapper = new CanvasWrapper(this);

            m_cursors.AddCursor(eCommandType.select, Cursors.Arrow);
            m_cursors.AddCursor(eCommandType.pan, Cursors.Hand);
            m_cursors.AddCursor(eCommandType.center, Cursors.Cross);
            m_cursors.AddCursor(eCommandType.draw, Cursors.Cross);
            m_cursors.AddCursor(eCommandType.move, Cursors.SizeAll);
            m_cursors.AddCursor(eCommandType.copy, Cursors.SizeAll);

            // UserPaint with AllPaintingInWmPaint and an empty OnPaintBackground leaves all
            // drawing to OnPaint. Double buffering avoids flicker between the bitmap copy and the
            // dynamic layer.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.Name = "CanvasCtrl";
        }

        protected override void Dispose(bool disposing)
        {
            // The cached static bitmap belongs to this control and is released with it.
            if (disposing && m_staticImage != null)
            {
                m_staticImage.Dispose();
                m_staticImage = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 속성
        public IModel Model { get { return m_model; } }

        /// <summary> The object being drawn, or null </summary>
        public IDrawObject NewObject { get { return m_newObject; } }

        /// <summary> A wrapper without Graphics, for calls that need no drawing </summary>
        public CanvasWrapper CanvasWrapper
        {
            get
            {
                // Refreshed on each read because the control may have been resized since the
                // wrapper was last used.
                m_canvaswrapper.ClientRectangle = this.ClientRectangle;
                return m_canvaswrapper;
            }
        }

        /// <summary> Side of the square background area (mm), centred on the origin </summary>
        public float BackgroundSize { get; set; }

        public float MinZoom
        {
            get { return m_minZoom; }
            set { m_minZoom = value; }
        }
        public float MaxZoom
        {
            get { return m_maxZoom; }
            set { m_maxZoom = value; }
        }

        /// <summary> Snap point types offered while running snaps are enabled </summary>
        public Type[] RunningSnaps
        {
            get { return m_runningSnaps; }
            set { m_runningSnaps = value; }
        }
        public bool RunningSnapsEnabled
        {
            get { return m_runningSnapsEnabled; }
            set { m_runningSnapsEnabled = value; }
        }
        #endregion

        #region 좌표 변환
        private float Zoom
        {
            get { return m_model.Zoom; }
            set { m_model.Zoom = value; }
        }

        public void RunningSnapsModeChange()
        {
            m_runningSnapsEnabled = !m_runningSnapsEnabled;
            // Turning snaps off drops the current snap, so the marker and the host's snap display
            // clear at once.
            if (m_runningSnapsEnabled == false)
            {
                m_snappoint = null;
                m_owner.SetSnapInfo(null);
            }
            evtSnapModeChanged?.Invoke(m_runningSnapsEnabled);
            // false is enough because the snap marker belongs to the dynamic layer.
            DoInvalidate(false);
        }

        /// <summary> Height of the drawing area in pixels </summary>
        public float ScreenHeight()
        {
            return this.ClientRectangle.Height;
        }

        /// <summary> Puts the unit point in the middle of the control </summary>
        public void SetCenter(UnitPoint unitPoint)
        {
            m_center = unitPoint;
            // true because every static layer shifts with the view.
            DoInvalidate(true);
        }

        public UnitPoint ScreenTopLeftToUnitPoint()
        {
            return ToUnit(new PointF(0, 0));
        }

        public UnitPoint ScreenBottomRightToUnitPoint()
        {
            return ToUnit(new PointF(this.ClientRectangle.Width, this.ClientRectangle.Height));
        }

        public PointF ToScreen(UnitPoint point)
        {
            // Example: with centre (10,0), zoom 2 and a 200x100 client, the point (15,5) maps to x
            // = 5*2+100 = 110 and y = 50-5*2 = 40. Y is subtracted, so larger unit Y appears
            // higher on screen.
            float x = (float)((point.X - m_center.X) * Zoom + this.ClientRectangle.Width / 2.0);
            float y = (float)(this.ClientRectangle.Height / 2.0 - (point.Y - m_center.Y) * Zoom);
            return new PointF(x, y);
        }

        public float ToScreen(double value)
        {
            // A length, not a position: it scales only and adds no offset, as used for pen widths,
            // radii and grid spacing.
            return (float)(value * Zoom);
        }

        public double ToUnit(float screenvalue)
        {
            return screenvalue / Zoom;
        }

        public UnitPoint ToUnit(PointF screenpoint)
        {
            // The exact inverse of ToScreen(UnitPoint). In the example above, the pixel (110,40)
            // maps back to (15,5).
            double x = (screenpoint.X - this.ClientRectangle.Width / 2.0) / Zoom + m_center.X;
            double y = (this.ClientRectangle.Height / 2.0 - screenpoint.Y) / Zoom + m_center.Y;
            return new UnitPoint(x, y);
        }

        /// <summary> The visible area in units (Y = minY, so Bottom is the top edge) </summary>
        private RectangleF VisibleUnitRect()
        {
            // Built from the units under the top-left and bottom-right pixels, so it follows both
            // m_center and Zoom.
            return ScreenUtils.GetRect(ScreenTopLeftToUnitPoint(), ScreenBottomRightToUnitPoint(), 0);
        }

        /// <summary> Zoom of the fitted view; the zoom limits are factors of it </summary>
        private float FitZoom()
        {
            // A model without a positive ScaleToFit counts as 1 px/mm, so MinZoom and MaxZoom then
            // act as absolute zooms.
            return m_model.ScaleToFit > 0 ? m_model.ScaleToFit : 1f;
        }

        private void SetZoom(float zoom)
        {
            float fit = FitZoom();
            // Example with fit 4, min 0.1 and max 10: a request for 50 becomes 40, and a request
            // for 0.2 becomes 0.4.
            Zoom = Math.Min(Math.Max(zoom, m_minZoom * fit), m_maxZoom * fit);
            DoInvalidate(true);
        }
        #endregion

        #region 그리기
        public Pen CreatePen(Color color, float unitWidth)
        {
            // The width is in millimetres, so lines thicken as the view zooms in. Each call
            // returns a new Pen.
            return new Pen(color, ToScreen(unitWidth));
        }

        public void DrawLine(ICanvas canvas, Pen pen, UnitPoint p1, UnitPoint p2)
        {
            canvas.Graphics.DrawLine(pen, ToScreen(p1), ToScreen(p2));
        }

        /// <summary> Arc around center; angles in degrees, counter-clockwise with Y up </summary>
        public void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, float radius, float beginangle, float angle)
        {
            // Example: a unit arc from 0 with sweep 90 (counter-clockwise, upward) is passed as
            // start 0 and sweep -90. On the Y-down screen that also turns upward.
            PointF c = ToScreen(center);
            float r = ToScreen(radius);
            // A zero screen radius, including one from a degenerate arc, draws nothing.
            if (r <= 0)
                return;
            // the screen Y axis points down, so the angles turn the other way
            canvas.Graphics.DrawArc(pen, c.X - r, c.Y - r, 2 * r, 2 * r, -beginangle, -angle);
        }

        /// <summary>
        /// Ellipse arc in unitrect (the ellipse before rotation), turned by angle degrees around
        /// center, from startangle to endangle.
        /// </summary>
        public void DrawEllipse(ICanvas canvas, Pen pen, UnitPoint center, RectangleF unitrect, float startangle, float endangle, float angle)
        {
            PointF c = ToScreen(center);
            float zoom = Zoom;
            // The rectangle is relative to the centre, and its screen top comes from the unit
            // Bottom (the top edge). Example: unitrect X -5..5, Y -2..2, centre (0,0), zoom 10
            // gives (-50,-20,100,40).
            RectangleF rect = new RectangleF(
                (float)((unitrect.Left - center.X) * zoom),
                (float)(-(unitrect.Bottom - center.Y) * zoom),
                unitrect.Width * zoom,
                unitrect.Height * zoom);
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            Graphics g = canvas.Graphics;
            // The transform is saved before translating to the centre and rotating by -angle, then
            // restored. Without the restore, every later drawing on this Graphics would be shifted
            // and turned.
            GraphicsState state = g.Save();
            g.TranslateTransform(c.X, c.Y);
            g.RotateTransform(-angle);
            g.DrawArc(pen, rect, -startangle, -(endangle - startangle));
            g.Restore(state);
        }

        /// <summary> Rectangle in units (Y = minY, Bottom the top edge) </summary>
        public void DrawRectangle(ICanvas canvas, Pen pen, RectangleF rect)
        {
            RectangleF screen = ScreenUtils.ToScreenNormalized(canvas, rect);
            canvas.Graphics.DrawRectangle(pen, screen.X, screen.Y, screen.Width, screen.Height);
        }

        /// <summary>
        /// Repaints the canvas. With invalidate true the static layers (background, field image,
        /// grid and the page objects) are drawn again as well; false repaints only what follows
        /// the mouse.
        /// </summary>
        public void DoInvalidate(bool invalidate)
        {
            if (invalidate)
                m_staticDirty = true;
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A new size changes both the bitmap size and the visible unit rectangle, so the
            // static layers must be redrawn.
            DoInvalidate(true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // everything is painted in OnPaint
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle client = this.ClientRectangle;
            // new Bitmap rejects a zero width or height, so a collapsed control paints nothing.
            if (client.Width <= 0 || client.Height <= 0)
                return;

            // The bitmap is kept the same size as the client, which lets DrawImageUnscaled copy it
            // 1:1 at the origin.
            if (m_staticImage == null || m_staticImage.Width != client.Width || m_staticImage.Height != client.Height)
            {
                if (m_staticImage != null)
                    m_staticImage.Dispose();
                m_staticImage = new Bitmap(client.Width, client.Height);
                m_staticDirty = true;
            }
            if (m_staticDirty)
            {
                using (Graphics g = Graphics.FromImage(m_staticImage))
                {
                    CanvasWrapper staticCanvas = new CanvasWrapper(this, g, client);
                    DrawStatic(staticCanvas);
                    staticCanvas.Dispose();
                }
                m_staticDirty = false;
            }
            e.Graphics.DrawImageUnscaled(m_staticImage, 0, 0);

            // The dynamic layer is drawn straight onto the screen Graphics on every paint, over
            // the copied bitmap.
            CanvasWrapper dc = new CanvasWrapper(this, e.Graphics, client);
            DrawDynamic(dc);
            dc.Dispose();
        }

        /// <summary> Background, field, field image, grid and the objects of the current page </summary>
        private void DrawStatic(CanvasWrapper dc)
        {
            Graphics g = dc.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Clearing with BackColor fills whatever lies outside the background square.
            g.Clear(this.BackColor);

            // Example: BackgroundSize 400 gives a square from -200 to 200 mm on both axes. A size
            // of 0 leaves only BackColor.
            float half = BackgroundSize / 2;
            RectangleF background = ScreenUtils.GetRect(new UnitPoint(-half, -half), new UnitPoint(half, half), 0);
            using (SolidBrush brush = new SolidBrush(m_model.BackgroundLayer.BackgroundColor))
                g.FillRectangle(brush, ScreenUtils.ToScreenNormalized(dc, background));

            SizeF fieldSize = m_model.CanvasImageSize;
            RectangleF field = ScreenUtils.GetRect(new UnitPoint(-fieldSize.Width / 2, -fieldSize.Height / 2), new UnitPoint(fieldSize.Width / 2, fieldSize.Height / 2), 0);
            using (SolidBrush brush = new SolidBrush(m_model.BackgroundLayer.FieldColor))
                g.FillRectangle(brush, ScreenUtils.ToScreenNormalized(dc, field));

            if (m_model.CanvasImageEnable && m_model.CanvasImage != null)
            {
                // The image is stretched to fill the field rectangle, whatever its own aspect
                // ratio.
                g.DrawImage(m_model.CanvasImage, ScreenUtils.ToScreenNormalized(dc, field));
            }

            if (m_model.EnableCanvasGrid)
            {
                // The grid covers the background square, not just the visible area.
                DrawGrid(dc, background);
            }

            // each page has its own field image, so only the current page is shown
            RectangleF unitrect = VisibleUnitRect();
            ICanvasLayer page = m_model.ActiveLayer;
            // A hidden active page shows no objects, even though the background, field and grid
            // still appear.
            if (page.Visible)
            {
                foreach (IDrawObject drawobject in page.Objects)
                {
                    drawobject.Draw(dc, unitrect);
                }
            }
        }

        /// <summary> Grid lines through the origin every Spacing mm, over the background area </summary>
        private void DrawGrid(CanvasWrapper dc, RectangleF area)
        {
            SizeF spacing = m_model.GridLayer.Spacing;
            // Example: a 1 mm spacing at 3 px/mm gives 3 px, below 4, so no grid is drawn. A zero
            // spacing also ends here, which keeps the loops below from running forever.
            if (ToScreen(spacing.Width) < MIN_GRID_PIXELS || ToScreen(spacing.Height) < MIN_GRID_PIXELS)
                return;

            // The colour comes from GridLayer.BackgroundColor. The pen is one pixel wide at any
            // zoom.
            using (Pen pen = new Pen(m_model.GridLayer.BackgroundColor, 1))
            {
                // The first line is at the smallest multiple of the spacing not below the left
                // edge, so lines pass through the origin. Example: left -203 with spacing 10 gives
                // ceil(-20.3)*10 = -200.
                for (double x = Math.Ceiling(area.Left / spacing.Width) * spacing.Width; x <= area.Right; x += spacing.Width)
                {
                    dc.Graphics.DrawLine(pen, ToScreen(new UnitPoint(x, area.Top)), ToScreen(new UnitPoint(x, area.Bottom)));
                }
                // Top is the smaller Y here, so the loop runs upward from the lowest line to
                // Bottom.
                for (double y = Math.Ceiling(area.Top / spacing.Height) * spacing.Height; y <= area.Bottom; y += spacing.Height)
                {
                    dc.Graphics.DrawLine(pen, ToScreen(new UnitPoint(area.Left, y)), ToScreen(new UnitPoint(area.Right, y)));
                }
            }
        }

        /// <summary> What follows the mouse: grip drags, the new object, move previews, the selection rectangle, the snap marker </summary>
        private void DrawDynamic(CanvasWrapper dc)
        {
            Graphics g = dc.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            RectangleF unitrect = VisibleUnitRect();

            if (m_nodePoint != null)
            {
                // During a grip drag a clone from the node point is drawn. The original object
                // stays in the static bitmap until the release commits the change.
                IDrawObject clone = m_nodePoint.GetClone();
                if (clone != null)
                    clone.Draw(dc, unitrect);
            }
            if (m_newObject != null)
            {
                m_newObject.Draw(dc, unitrect);
            }
            // Move and copy previews, plus the dashed guide from the base point to the cursor.
            if (m_editBasePoint.IsEmpty == false)
            {
                foreach (IDrawObject preview in m_editPreview)
                {
                    preview.Draw(dc, unitrect);
                }
                if (m_mousePoint.IsEmpty == false)
                {
                    using (Pen pen = new Pen(Color.Gray, 1) { DashStyle = DashStyle.Dash })
                        g.DrawLine(pen, ToScreen(m_editBasePoint), ToScreen(m_mousePoint));
                }
            }
            if (m_selecting)
            {
                using (Pen pen = new Pen(Color.Gray, 1) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, NormalizedRect(m_selectStart, m_selectEnd));
            }
            if (m_snappoint != null)
            {
                m_snappoint.Draw(dc);
            }
        }

        private static Rectangle NormalizedRect(Point p1, Point p2)
        {
            return new Rectangle(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y));
        }
        #endregion

        #region 마우스, 키
        /// <summary> Editing belongs to the teaching canvas; a monitor canvas only shows its model </summary>
        private bool CanEdit
        {
            get { return m_canvasType == eCanvasType.Teach; }
        }

        /// <summary> The point under the mouse, moved to a running snap point when one is found </summary>
        private UnitPoint GetMousePoint(Point screenpoint)
        {
            UnitPoint point = ToUnit(new PointF(screenpoint.X, screenpoint.Y));
            // Reset on every call, so a snap from an earlier position is never kept.
            m_snappoint = null;
            if (m_runningSnapsEnabled && m_runningSnaps != null && CanEdit)
            {
                ICanvas canvas = this.CanvasWrapper;
                List<IDrawObject> objects = m_model.ActiveLayer.Objects;
                double nearest = double.MaxValue;
                foreach (IDrawObject drawobject in objects)
                {
                    // Each object on the active page may offer a snap of the allowed types, and
                    // the one nearest the cursor wins. On a tie, the earlier object keeps it
                    // because the test is strict.
                    ISnapPoint snap = drawobject.SnapPoint(canvas, point, objects, m_runningSnaps, null);
                    if (snap == null)
                        continue;
                    double distance = HitUtil.Distance(point, snap.SnapPoint);
                    if (distance < nearest)
                    {
                        nearest = distance;
                        m_snappoint = snap;
                    }
                }
                if (m_snappoint != null)
                    point = m_snappoint.SnapPoint;
            }
            return point;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets the arrow, Delete, E and Q keys reach OnKeyDown after a click.
            this.Focus();
            if (e.Button != MouseButtons.Left)
                return;

            UnitPoint point = GetMousePoint(e.Location);
            m_mousePoint = point;
            ICanvas canvas = this.CanvasWrapper;

            // Pan and center are handled before the CanEdit check, so a Monitor canvas can use
            // them too.
            switch (m_commandType)
            {
                case eCommandType.pan:
                    m_panning = true;
                    m_panStart = e.Location;
                    m_panStartCenter = m_center;
                    return;
                case eCommandType.center:
                    // Centre is one-shot: the command returns to select before the view moves.
                    SetCommand(eCommandType.select);
                    SetCenter(point);
                    return;
            }
            if (CanEdit == false)
                return;

            switch (m_commandType)
            {
                case eCommandType.select:
                    // The first selected object that reports a grip under the point starts a grip
                    // drag. If none does, the press starts a rubber-band selection.
                    m_nodePoint = null;
                    foreach (IDrawObject selected in m_model.SelectedObjects)
                    {
                        m_nodePoint = selected.NodePoint(canvas, point);
                        if (m_nodePoint != null)
                            break;
                    }
                    if (m_nodePoint == null)
                    {
                        m_selecting = true;
                        m_selectStart = m_selectEnd = e.Location;
                    }
                    break;

                case eCommandType.draw:
                    if (m_newObject == null)
                    {
                        // The first press only creates the object at the point, with the current
                        // snap. Later presses go to the object itself.
                        m_newObject = m_model.CreateObject(m_drawObjectId, point, m_snappoint);
                    }
                    else
                    {
                        eDrawObjectMouseDown result = m_newObject.OnMouseDown(canvas, point, m_snappoint);
                        switch (result)
                        {
                            case eDrawObjectMouseDown.Done:
                                m_model.AddObject(m_model.ActiveLayer, m_newObject);
                                m_newObject = null;
                                break;
                            case eDrawObjectMouseDown.DoneRepeat:
                                m_model.AddObject(m_model.ActiveLayer, m_newObject);
                                // DoneRepeat chains objects: the next one starts at
                                // RepeatStartingPoint, read before m_newObject is replaced, and
                                // gets no snap.
                                m_newObject = m_model.CreateObject(m_drawObjectId, m_newObject.RepeatStartingPoint, null);
                                break;
                            case eDrawObjectMouseDown.Continue:
                                break;
                        }
                    }
                    // true because a finished object now belongs to the page drawn into the static
                    // bitmap.
                    DoInvalidate(true);
                    break;

                case eCommandType.move:
                case eCommandType.copy:
                    if (m_editBasePoint.IsEmpty)
                    {
                        // The first press fixes the base point and clones the selection as it
                        // stands at that moment.
                        m_editBasePoint = point;
                        m_editOffset = new UnitPoint(0, 0);
                        m_editPreview = m_model.SelectedObjects.Select(o => o.Clone()).ToList();
                        SetHint("Select the target point");
                    }
                    else
                    {
                        // Example: base (10,10) and target (25,5) give an offset of (15,-5).
                        UnitPoint offset = new UnitPoint(point.X - m_editBasePoint.X, point.Y - m_editBasePoint.Y);
                        // The model gets a snapshot list rather than the live selection.
                        List<IDrawObject> objects = new List<IDrawObject>(m_model.SelectedObjects);
                        if (m_commandType == eCommandType.move)
                            m_model.MoveObjects(offset, objects, true);
                        else
                            m_model.CopyObjects(offset, objects, false);
                        // One move or copy ends the command, clears the previews and hint, and
                        // returns to select.
                        CommandEscape();
                    }
                    DoInvalidate(true);
                    break;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_panning)
            {
                float zoom = Zoom;
                // The centre moves against the drag so the content follows the cursor. Dragging 20
                // px right at zoom 2 lowers X by 10; Y is added because screen Y points down.
                m_center = new UnitPoint(m_panStartCenter.X - (e.X - m_panStart.X) / zoom, m_panStartCenter.Y + (e.Y - m_panStart.Y) / zoom);
                DoInvalidate(true);
                return;
            }

            UnitPoint point = GetMousePoint(e.Location);
            m_mousePoint = point;
            ICanvas canvas = this.CanvasWrapper;

            if (m_nodePoint != null)
            {
                // The grip follows the (possibly snapped) cursor.
                m_nodePoint.SetPosition(point);
            }
            if (m_selecting)
            {
                m_selectEnd = e.Location;
            }
            if (m_newObject != null)
            {
                m_newObject.OnMouseMove(canvas, point);
            }
            if (m_editBasePoint.IsEmpty == false)
            {
                // Example: if the previews were already shifted by (5,0) and the new offset is
                // (8,2), they move by (3,2).
                UnitPoint offset = new UnitPoint(point.X - m_editBasePoint.X, point.Y - m_editBasePoint.Y);
                UnitPoint step = new UnitPoint(offset.X - m_editOffset.X, offset.Y - m_editOffset.Y);
                foreach (IDrawObject preview in m_editPreview)
                    preview.Move(step);
                m_editOffset = offset;
            }

            // The host is updated on every move, even with no command running.
            m_owner.SetPositionInfo(point);
            m_owner.SetSnapInfo(m_snappoint);
            // false: only grips, previews, the rubber band and the snap marker changed.
            DoInvalidate(false);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            // Releasing ends the drag, but the pan command stays until Escape.
            if (m_panning)
            {
                m_panning = false;
                return;
            }
            if (CanEdit == false)
                return;

            UnitPoint point = GetMousePoint(e.Location);
            ICanvas canvas = this.CanvasWrapper;

            if (m_nodePoint != null)
            {
                // The grip is set to the release point and finished, then handed to the model's
                // MoveNodes.
                m_nodePoint.SetPosition(point);
                m_nodePoint.Finish();
                m_model.MoveNodes(new List<INodePoint> { m_nodePoint });
                m_nodePoint = null;
                DoInvalidate(true);
            }
            if (m_selecting)
            {
                m_selecting = false;
                m_selectEnd = e.Location;
                // With Ctrl or Shift held, the new hits are added to the existing selection
                // instead of replacing it.
                bool add = (System.Windows.Forms.Control.ModifierKeys & (Keys.Control | Keys.Shift)) != Keys.None;
                if (add == false)
                    m_model.ClearSelectedObjects();

                // Moving less than 3 px on both axes counts as a click, which picks one object
                // under the point.
                if (Math.Abs(m_selectEnd.X - m_selectStart.X) < CLICK_PIXELS && Math.Abs(m_selectEnd.Y - m_selectStart.Y) < CLICK_PIXELS)
                {
                    // the last object drawn lies on top, so it is found first
                    IDrawObject hit = m_model.ActiveLayer.Objects.LastOrDefault(o => o.PointInObject(canvas, point));
                    if (hit != null)
                        m_model.SelectObjects(new List<IDrawObject> { hit });
                }
                else
                {
                    // The rubber band is converted from its pixel corners; the snapped point plays
                    // no part here.
                    UnitPoint p1 = ToUnit(new PointF(m_selectStart.X, m_selectStart.Y));
                    UnitPoint p2 = ToUnit(new PointF(m_selectEnd.X, m_selectEnd.Y));
                    RectangleF rect = ScreenUtils.GetRect(p1, p2, 0);
                    // dragged right to left: objects touching the rectangle; otherwise objects inside it
                    bool anyPoint = m_selectEnd.X < m_selectStart.X;
                    // Example: dragging from x=300 to x=100 sets anyPoint true, so objects merely
                    // touching the rectangle are selected.
                    List<IDrawObject> hits = m_model.ActiveLayer.Objects.Where(o => o.ObjectInRectangle(canvas, rect, anyPoint)).ToList();
                    if (hits.Count > 0)
                        m_model.SelectObjects(hits);
                }
                DoInvalidate(true);
            }
            if (m_newObject != null)
            {
                // The object being drawn also gets the release, for tools that react to it.
                m_newObject.OnMouseUp(canvas, point, m_snappoint);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Marking the arrow keys as input keys makes them reach OnKeyDown instead of moving
            // focus to another control.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Escape ends any command, Ctrl+S toggles the running snaps; editing keys (teaching canvas):
        /// Delete removes the selection, the arrows move it by the host's offset (mm, up is +Y),
        /// E and Q rotate it by the host's angle step (E counter-clockwise).
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Escape is checked before CanEdit, so it works on a Monitor canvas as well.
            if (e.KeyCode == Keys.Escape)
            {
                CommandEscape();
                return;
            }
            if (CanEdit == false)
                return;
            if (e.Control && e.KeyCode == Keys.S)
            {
                RunningSnapsModeChange();
                return;
            }

            ICanvas canvas = this.CanvasWrapper;
            if (m_newObject != null)
            {
                // The object being drawn and the dragged grip see the key first. If either sets
                // Handled, the canvas actions below are skipped.
                m_newObject.OnKeyDown(canvas, e);
            }
            if (m_nodePoint != null)
            {
                m_nodePoint.OnKeyDown(canvas, e);
            }
            // A held Control blocks the move, rotate and delete keys, so Ctrl combinations never
            // trigger them.
            if (e.Handled || e.Control)
                return;

            switch (e.KeyCode)
            {
                case Keys.Delete:
                    CommandDeleteSelected();
                    break;
                case Keys.Up:
                    MoveSelected(0, 1);
                    break;
                case Keys.Down:
                    MoveSelected(0, -1);
                    break;
                case Keys.Right:
                    MoveSelected(1, 0);
                    break;
                case Keys.Left:
                    MoveSelected(-1, 0);
                    break;
                case Keys.E:
                    RotateSelected(1);
                    break;
                case Keys.Q:
                    RotateSelected(-1);
                    break;
            }
        }

        private void MoveSelected(int dx, int dy)
        {
            if (evtGetOffsetValue == null)
                return;
            float offset = evtGetOffsetValue();
            // Example: a host offset of 0.5 with the Up key moves the selection by (0, 0.5).
            m_model.MoveObjects(new UnitPoint(dx * offset, dy * offset), m_model.SelectedObjects, true);
            DoInvalidate(true);
        }

        private void RotateSelected(int direction)
        {
            if (evtGetAngleOffsetValue == null)
                return;
            float angle = evtGetAngleOffsetValue();
            // E passes +angle and Q passes -angle.
            m_model.RotateObjects(direction * angle, m_model.SelectedObjects, true, true);
            DoInvalidate(true);
        }

        private void SetCommand(eCommandType command)
        {
            m_commandType = command;
            this.Cursor = m_cursors.GetCursor(command);
        }

        private void SetHint(string text)
        {
            // Hints reach only hosts that implement IEditToolOwner; other hosts get none.
            IEditToolOwner editToolOwner = m_owner as IEditToolOwner;
            if (editToolOwner != null)
                editToolOwner.SetHint(text);
        }
        #endregion

        #region Commands
        public void CommandScaleToFit()
        {
            // The zoom is set straight to the fit value; SetCenter then repaints everything.
            Zoom = FitZoom();
            SetCenter(m_model.CenterPoint);
        }

        public void CommandZoomIn()
        {
            // Example: zoom 2 becomes 2.5 on zoom in and 1.6 on zoom out, before the clamp in
            // SetZoom.
            SetZoom(Zoom * ZOOM_STEP);
        }

        public void CommandZoomOut()
        {
            SetZoom(Zoom / ZOOM_STEP);
        }

        /// <summary> Drags move the view until Escape </summary>
        public void CommandPan()
        {
            // Escape first, so an unfinished object, grip drag or move is dropped before the new
            // command begins.
            CommandEscape();
            SetCommand(eCommandType.pan);
        }

        /// <summary> The next click becomes the centre of the view </summary>
        public void CommandCenter()
        {
            CommandEscape();
            SetCommand(eCommandType.center);
        }

        public void CommandSetCenter(UnitPoint center)
        {
            SetCenter(center);
        }

        public void CommandGroup()
        {
            m_model.GroupSelected();
            DoInvalidate(true);
        }

        public void CommandUngroup()
        {
            m_model.UngroupSelected();
            DoInvalidate(true);
        }

        /// <summary> Ends the command in progress (an unfinished object is dropped) and returns to selecting </summary>
        public void CommandEscape()
        {
            // Read before SetCommand resets the command, because only move and copy set a hint
            // that needs clearing.
            bool hint = m_commandType == eCommandType.move || m_commandType == eCommandType.copy;
            if (m_nodePoint != null)
            {
                // The grip is cancelled rather than finished, so a drag stopped by Escape changes
                // nothing.
                m_nodePoint.Cancel();
                m_nodePoint = null;
            }
            // An unfinished object is dropped without ever being added to the model.
            m_newObject = null;
            m_selecting = false;
            m_panning = false;
            m_editBasePoint = UnitPoint.Empty;
            m_editPreview = new List<IDrawObject>();
            SetCommand(eCommandType.select);
            if (hint)
                SetHint(string.Empty);
            DoInvalidate(true);
        }

        public void CommandSelectAll()
        {
            m_model.SelectAll();
            DoInvalidate(true);
        }

        public void CommandDeselectAll()
        {
            m_model.ClearSelectedObjects();
            DoInvalidate(true);
        }

        /// <summary> Moves the selection from a base point to a target point, both clicked </summary>
        public void CommandMove()
        {
            CommandEscape();
            SetCommand(eCommandType.move);
            SetHint("Select the base point");
        }

        /// <summary> Places a copy of the selection, offset from a base point to a target point </summary>
        public void CommandCopy()
        {
            CommandEscape();
            SetCommand(eCommandType.copy);
            SetHint("Select the base point");
        }

        public void CommandDeleteSelected()
        {
            // A copy of the selection is passed, not the live collection.
            m_model.DeleteObjects(new List<IDrawObject>(m_model.SelectedObjects));
            DoInvalidate(true);
        }

        public void CommandDoUndo()
        {
            m_model.Undo();
            DoInvalidate(true);
        }

        public void CommandDoRedo()
        {
            m_model.Redo();
            DoInvalidate(true);
        }

        /// <summary> Clicks draw with the tool registered under drawobjectid until Escape </summary>
        public void CommandSelectDrawTool(string drawobjectid)
        {
            CommandEscape();
            m_drawObjectId = drawobjectid;
            SetCommand(eCommandType.draw);
        }

        /// <summary> Page #index (its position in Model.Layers) becomes the active page </summary>
        public void CommandChangeLayer(int index)
        {
            CommandEscape();
            // ElementAt throws for an index outside Model.Layers.
            m_model.ActiveLayer = m_model.Layers.ElementAt(index);
            DoInvalidate(true);
        }
        #endregion
    }
}
