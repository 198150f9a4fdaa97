using System;
using System.Collections.Generic;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// The Windows Forms control that shows a DataModel and edits it with the mouse and keys.
    /// </summary>
    public class CanvasCtrl : System.Windows.Forms.UserControl
    {
        public enum eCanvasType { Teach, Monitor }

        public delegate float EventHandlerGetOffsetValue();
        public delegate float EventHandlerGetAngleOffsetValue();
        public delegate void EventHandlerChangeSnapMode(bool snapMode);

        public event EventHandlerGetOffsetValue evtGetOffsetValue;
        public event EventHandlerGetAngleOffsetValue evtGetAngleOffsetValue;
        public event EventHandlerChangeSnapMode evtSnapModeChanged;

        public CanvasCtrl(ICanvasOwner owner, DataModel model, eCanvasType canvasType) { throw new NotImplementedException(); }

        public IModel Model { get { throw new NotImplementedException(); } }
        public IDrawObject NewObject { get { throw new NotImplementedException(); } }
        public CanvasWrapper CanvasWrapper { get { throw new NotImplementedException(); } }
        public float BackgroundSize { get; set; }
        public float MinZoom { get; set; }
        public float MaxZoom { get; set; }
        public Type[] RunningSnaps { get; set; }
        public bool RunningSnapsEnabled { get; set; }

        public void RunningSnapsModeChange() { throw new NotImplementedException(); }
        public float ScreenHeight() { throw new NotImplementedException(); }
        public void SetCenter(UnitPoint unitPoint) { throw new NotImplementedException(); }
        public UnitPoint ScreenTopLeftToUnitPoint() { throw new NotImplementedException(); }
        public UnitPoint ScreenBottomRightToUnitPoint() { throw new NotImplementedException(); }
        public PointF ToScreen(UnitPoint point) { throw new NotImplementedException(); }
        public float ToScreen(double value) { throw new NotImplementedException(); }
        public double ToUnit(float screenvalue) { throw new NotImplementedException(); }
        public UnitPoint ToUnit(PointF screenpoint) { throw new NotImplementedException(); }
        public Pen CreatePen(Color color, float unitWidth) { throw new NotImplementedException(); }
        public void DrawLine(ICanvas canvas, Pen pen, UnitPoint p1, UnitPoint p2) { throw new NotImplementedException(); }
        public void DrawArc(ICanvas canvas, Pen pen, UnitPoint center, float radius, float beginangle, float angle) { throw new NotImplementedException(); }
        public void DrawEllipse(ICanvas canvas, Pen pen, UnitPoint center, RectangleF unitrect, float startangle, float endangle, float angle) { throw new NotImplementedException(); }
        public void DrawRectangle(ICanvas canvas, Pen pen, RectangleF rect) { throw new NotImplementedException(); }
        public void DoInvalidate(bool invalidate) { throw new NotImplementedException(); }

        #region Commands
        public void CommandScaleToFit() { throw new NotImplementedException(); }
        public void CommandZoomIn() { throw new NotImplementedException(); }
        public void CommandZoomOut() { throw new NotImplementedException(); }
        public void CommandPan() { throw new NotImplementedException(); }
        public void CommandCenter() { throw new NotImplementedException(); }
        public void CommandSetCenter(UnitPoint center) { throw new NotImplementedException(); }
        public void CommandGroup() { throw new NotImplementedException(); }
        public void CommandUngroup() { throw new NotImplementedException(); }
        public void CommandEscape() { throw new NotImplementedException(); }
        public void CommandSelectAll() { throw new NotImplementedException(); }
        public void CommandDeselectAll() { throw new NotImplementedException(); }
        public void CommandMove() { throw new NotImplementedException(); }
        public void CommandCopy() { throw new NotImplementedException(); }
        public void CommandDeleteSelected() { throw new NotImplementedException(); }
        public void CommandDoUndo() { throw new NotImplementedException(); }
        public void CommandDoRedo() { throw new NotImplementedException(); }
        public void CommandSelectDrawTool(string drawobjectid) { throw new NotImplementedException(); }
        public void CommandChangeLayer(int index) { throw new NotImplementedException(); }
        #endregion
    }
}
