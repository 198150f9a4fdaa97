/*
 * Drags one endpoint of a SnowMan interactively. The constructor clones the owner, SetPosition
 * moves the chosen endpoint on the clone only, and Finish copies both endpoints back to the owner
 * and drops the clone. Holding Control snaps to 45° steps around the other endpoint. The shared
 * angle lock, or Control+Shift, keeps the point on the owner's current line. Undo and Redo replay
 * the recorded start and end positions straight onto the owner.
 */
using System.Windows.Forms;

namespace ElteTo.Control.UserControl.Canvas
{
    public class NodePointSnowMan : INodePoint
    {
        public enum ePoint
        {
            P1,
            P2
        }

        /// <summary>
        /// Static, so toggling it with L affects every node point, including ones created later.
        /// </summary>
        private static bool m_angleLocked;
        private SnowMan m_owner;
        private SnowMan m_clone;
        private UnitPoint m_originalPoint;
        private UnitPoint m_endPoint;
        private ePoint m_pointId;

        public UnitPoint OriginalPoint
        {
            get
            {
                lock (this)
                {
                    return m_originalPoint;
                }
            }
            set
            {
                lock (this)
                {
                    m_originalPoint = value;
                }
            }
        }

        public UnitPoint EndPoint
        {
            get
            {
                lock (this)
                {
                    return m_endPoint;
                }
            }
            set
            {
                lock (this)
                {
                    m_endPoint = value;
                }
            }
        }

        public ePoint PointId
        {
            get
            {
                lock (this)
                {
                    return m_pointId;
                }
            }
            set
            {
                lock (this)
                {
                    m_pointId = value;
                }
            }
        }

        public NodePointSnowMan(SnowMan owner, ePoint id)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as SnowMan;
            m_pointId = id;
            // GetPoint reads the clone, which at this moment still holds the owner's unchanged
            // endpoint.
            m_originalPoint = GetPoint(m_pointId);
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
            // ModifierKeys must equal Control exactly, so Control+Shift skips this snap and takes
            // the line projection below. When the lock is on and Control is held, the 45° point is
            // then projected as well.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control) pos = HitUtil.OrthoPointD(OtherPoint(m_pointId), pos, 45);
            // The owner is untouched during the drag, so this projects onto the endpoints'
            // pre-edit line and keeps its angle.
            if (m_angleLocked || System.Windows.Forms.Control.ModifierKeys == (Keys.Control | Keys.Shift)) pos = HitUtil.NearestPointOnLine(m_owner.P1, m_owner.P2, pos, true);

            SetPoint(m_pointId, pos, m_clone);
        }

        public void Finish()
        {
            // Must run before the clone is cleared, since GetPoint reads from the clone.
            m_endPoint = GetPoint(m_pointId);
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_clone = null;
        }

        /// <summary>
        /// There is nothing to restore: SetPosition changes only the clone, so the owner still
        /// holds its original endpoints.
        /// </summary>
        public void Cancel()
        {
        }

        public void Undo()
        {
            SetPoint(m_pointId, m_originalPoint, m_owner);
        }

        public void Redo()
        {
            SetPoint(m_pointId, m_endPoint, m_owner);
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.L)
            {
                m_angleLocked = !m_angleLocked;
                e.Handled = true;
            }
        }

        protected UnitPoint GetPoint(ePoint pointid)
        {
            if (pointid == ePoint.P1) return m_clone.P1;
            if (pointid == ePoint.P2) return m_clone.P2;
            else return m_owner.P1;
        }

        protected UnitPoint OtherPoint(ePoint currentpointid)
        {
            if (currentpointid == ePoint.P1) return GetPoint(ePoint.P2);
            else return GetPoint(ePoint.P1);
        }

        protected void SetPoint(ePoint pointid, UnitPoint point, SnowMan snowMan)
        {
            if (pointid == ePoint.P1) snowMan.P1 = point;
            if (pointid == ePoint.P2) snowMan.P2 = point;
        }
    }
}
