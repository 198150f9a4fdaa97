using System.Windows.Forms;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Grip handle that drags one end (P1 or P2) of a ZigZag. The drag edits a clone; the owner's
    /// points change only in Finish, Undo and Redo.
    /// </summary>
    public class NodePointZigZag : INodePoint
    {
        public enum ePoint
        {
            P1,
            P2
        }

        /// <summary>
        /// Static, so the lock toggled with L applies to every zigzag grip until L is pressed again.
        /// </summary>
        private static bool m_angleLocked;
        private ZigZag m_owner;
        private ZigZag m_clone;
        private UnitPoint m_originalPoint;
        private UnitPoint m_endPoint;
        private ePoint m_pointId;

        public NodePointZigZag(ZigZag owner, ePoint id)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as ZigZag;
            m_pointId = id;
            m_originalPoint = GetPoint(m_clone);
        }

        public IDrawObject GetClone()
        {
            return m_clone;
        }

        public IDrawObject GetOriginal()
        {
            return m_owner;
        }

        public void SetPosition(UnitPoint pos)
        {
            // Control snaps the dragged end to 45-degree steps around the other end; the L lock or
            // Control+Shift keeps it on the zigzag's original direction.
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

        public void Undo()
        {
            SetPoint(m_owner, m_originalPoint);
        }

        public void Redo()
        {
            SetPoint(m_owner, m_endPoint);
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.L)
            {
                m_angleLocked = !m_angleLocked;
                e.Handled = true;
            }
        }

        protected UnitPoint GetPoint(ZigZag zigzag)
        {
            return m_pointId == ePoint.P1 ? zigzag.P1 : zigzag.P2;
        }

        protected void SetPoint(ZigZag zigzag, UnitPoint point)
        {
            if (m_pointId == ePoint.P1) zigzag.P1 = point;
            else zigzag.P2 = point;
        }
    }
}
