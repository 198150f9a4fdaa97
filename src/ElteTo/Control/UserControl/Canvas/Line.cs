using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Grip handle that drags one end (P1 or P2) of a Line. The drag edits a clone; the owner's
    /// points change only in Finish, Undo and Redo.
    /// </summary>
    public class NodePointLine : INodePoint
    {
        public enum ePoint { P1, P2 }

        /// <summary>
        /// Static, so the lock toggled with L applies to every line grip until L is pressed again.
        /// </summary>
        private static bool m_angleLocked;
        private Line m_owner;
        private Line m_clone;
        private UnitPoint m_originalPoint;
        private UnitPoint m_endPoint;
        private ePoint m_pointId;

        public NodePointLine(Line owner, ePoint id)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as Line;
            m_pointId = id;
            m_originalPoint = GetPoint(m_clone);
        }

        public IDrawObject GetClone() { return m_clone; }

        public IDrawObject GetOriginal() { return m_owner; }

        public void SetPosition(UnitPoint pos)
        {
            // Control snaps the dragged end to 45-degree steps around the other end; the L lock or
            // Control+Shift keeps it on the line's original direction.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control) pos = HitUtil.OrthoPointD(m_pointId == ePoint.P1 ? m_clone.P2 : m_clone.P1, pos, 45);
            if (m_angleLocked || System.Windows.Forms.Control.ModifierKeys == (Keys.Control | Keys.Shift)) pos = HitUtil.NearestPointOnLine(m_owner.P1, m_owner.P2, pos, true);
            SetPoint(m_clone, pos);
        }

        public void Finish()
        {
            m_endPoint = GetPoint(m_clone);
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_clone = null;
        }

        public void Cancel()
        {
        }

        public void Undo() { SetPoint(m_owner, m_originalPoint); }

        public void Redo() { SetPoint(m_owner, m_endPoint); }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.L)
            {
                m_angleLocked = !m_angleLocked;
                e.Handled = true;
            }
        }

        protected UnitPoint GetPoint(Line line)
        {
            return m_pointId == ePoint.P1 ? line.P1 : line.P2;
        }

        protected void SetPoint(Line line, UnitPoint point)
        {
            if (m_pointId == ePoint.P1) line.P1 = point;
            else line.P2 = point;
        }
    }

    /// <summary>
    /// A straight weld line from P1 to P2; the weld runs from P1 (square grip) to P2 (triangle).
    /// The shared two-point members are in TwoPointObject.
    /// </summary>
    public class Line : TwoPointObject
    {
        public static string ObjectType { get { return "Line"; } }

        public Line()
        {
        }

        protected override string ObjectTypeName { get { return ObjectType; } }

        /// <summary>
        /// Hit tolerance in units: half the pen width, but never less than pixelwidth screen pixels.
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            double threshold = canvas.ToUnit(pixelwidth);
            return (float)Math.Max(objectwidth / 2, threshold);
        }

        #region IDrawObject
        public override IDrawObject Clone()
        {
            Line acopy = new Line();
            acopy.Copy(this);
            return acopy;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // The welding parameter's colour overrides the layer colour.
            Color color = WeldingParameterIDEditor.weldingColorList[(int)WeldingParameterID - 1];
            Pen pen = canvas.CreatePen(color, Width);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            canvas.DrawLine(canvas, pen, P1, P2);

            if (Highlighted || Selected)
                canvas.DrawLine(canvas, DrawUtils.SelectedPen, P1, P2);
            // Grips are drawn only while unlocked, as NodePoint hands them out only then.
            if (Selected && !Locked)
            {
                if (!P1.IsEmpty) DrawUtils.DrawNode(canvas, P1);
                if (!P2.IsEmpty) DrawUtils.DrawTriangleNode(canvas, P2);
            }
        }

        protected override INodePoint CreateNodePoint(bool p1)
        {
            return new NodePointLine(this, p1 ? NodePointLine.ePoint.P1 : NodePointLine.ePoint.P2);
        }
        #endregion
    }

    /// <summary>
    /// The Line (one line) and PolyLine (connected lines) tools. The tool object itself is the
    /// finished line the canvas adds to the model: its Type, tree label and XML element are "Line",
    /// and a saved drawing loads back as plain Lines. The PolyLine tool answers DoneRepeat, so the
    /// canvas adds the line and starts the next one at its end point until the command is escaped.
    /// </summary>
    public class LineEdit : Line
    {
        private bool m_singleLine;

        public LineEdit(bool singleLine)
        {
            m_singleLine = singleLine;
        }

        public override IDrawObject Clone()
        {
            LineEdit acopy = new LineEdit(m_singleLine);
            acopy.Copy(this);
            return acopy;
        }

        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            base.OnMouseDown(canvas, point, snappoint);
            return m_singleLine ? eDrawObjectMouseDown.Done : eDrawObjectMouseDown.DoneRepeat;
        }
    }
}
