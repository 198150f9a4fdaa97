/*
 * Drives the drag of one resize handle of an EllipseTool, either a corner (P1 to P4) or an edge
 * midpoint (P12 to P41). The constructor clones the owner and records the handle's starting
 * position. SetPosition reshapes only the clone while dragging, and Finish copies the clone's four
 * corners onto the owner, records the end position and drops the clone. Undo and Redo then replay
 * the start or end position onto the owner through the same SetPoint resize, so Redo needs Finish
 * to have run first.
 */
using System;
namespace ElteTo.Control.UserControl.Canvas
{
    public class NodePointEllipseEdge : INodePoint
    {
        // Angle Lock Mode Attributes
        static bool m_angleLocked = false;

        private EllipseTool m_owner;
        private EllipseTool m_clone;

        private UnitPoint m_originalPoint;
        public UnitPoint OriginalPoint 
        {
            get { lock (this) { return m_originalPoint; } }
            set { lock (this) { m_originalPoint = value; }  }
        }
        private UnitPoint m_endPoint;
        public UnitPoint EndPoint 
        {
            get { lock (this) { return m_endPoint; } }
            set { lock (this) { m_endPoint = value; } }
        }
        
        private ePoint m_pointId = ePoint.P1;
        public ePoint PointId 
        { 
            get { lock (this) { return m_pointId; } }
            set { lock (this) { m_pointId = value; } }
        }

        public enum ePoint { P1, P2, P3, P4, P12, P23, P34, P41 }

        public NodePointEllipseEdge(EllipseTool owner, ePoint id)
        {
            m_owner = owner;
            // The clone must exist before GetPoint runs, because GetPoint reads handle positions
            // from it.
            m_clone =  m_owner.Clone() as EllipseTool;
            m_pointId = id;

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
            SetPoint(m_pointId, pos, m_clone);
        }

        public void Finish()
        {
            // Read before m_clone is cleared, since GetPoint reads the clone; after Finish,
            // GetClone returns null and SetPosition has no clone to work on.
            m_endPoint = GetPoint(m_pointId);
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;
            m_owner.P4 = m_clone.P4;
            m_clone = null;
        }

        public void Cancel()
        {
        }

        public void Undo()
        {
            // Resizes the owner so the dragged handle returns to its start, pivoting on the
            // opposite corner or edge as during the drag.
            SetPoint(m_pointId, m_originalPoint, m_owner);
        }

        public void Redo()
        {
            SetPoint(m_pointId, m_endPoint, m_owner);
        }

        public void OnKeyDown(ICanvas canvas, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.L)
            {
                m_angleLocked = !m_angleLocked;
                e.Handled = true;
            }
        }

        protected UnitPoint GetPoint(ePoint pointid)
        {
            if (pointid == ePoint.P1) return m_clone.P1;
            else if (pointid == ePoint.P2) return m_clone.P2;
            else if (pointid == ePoint.P3) return m_clone.P3;
            else if (pointid == ePoint.P4) return m_clone.P4;
            else if (pointid == ePoint.P12) return m_clone.P12;
            else if (pointid == ePoint.P23) return m_clone.P23;
            else if (pointid == ePoint.P34) return m_clone.P34;
            else if (pointid == ePoint.P41) return m_clone.P41;
            else return m_owner.P1;
        }

        protected void SetPoint(ePoint pointid, UnitPoint point, EllipseTool rect)
        {
            //if the angle is set, calculate all points as if the rect was not rotated.
            float angle = rect.Angle;
            // Angle and center are taken before any change, so un-rotating and rotating back use
            // the same center.
            UnitPoint center = rect.Center;
            UnitPoint pivot = new UnitPoint(0, 0);

            rect.P1 = HitUtil.RotatePoint(-angle, rect.P1, center);
            rect.P2 = HitUtil.RotatePoint(-angle, rect.P2, center);
            rect.P3 = HitUtil.RotatePoint(-angle, rect.P3, center);
            rect.P4 = HitUtil.RotatePoint(-angle, rect.P4, center);
            UnitPoint point2 = HitUtil.RotatePoint(-angle, point, center);

            // Corner drag: the opposite corner stays fixed and the four corners are rebuilt from
            // min and max, so P1 is (minX, maxY), P2 (minX, minY), P3 (maxX, minY) and P4 (maxX,
            // maxY). Example: pivot (10, 0) and point (2, 5) give P1 (2, 5), P2 (2, 0), P3 (10,
            // 0), P4 (10, 5). Dragging past the pivot swaps which handle sits where.
            if (pointid == ePoint.P1 || pointid == ePoint.P2
                || pointid == ePoint.P3 || pointid == ePoint.P4)
            {
                if (pointid == ePoint.P1) pivot = rect.P3;
                else if (pointid == ePoint.P2) pivot = rect.P4;
                else if (pointid == ePoint.P3) pivot = rect.P1;
                else if (pointid == ePoint.P4) pivot = rect.P2;

                rect.P1 = new UnitPoint(Math.Min(pivot.X, point2.X), Math.Max(pivot.Y, point2.Y));
                rect.P2 = new UnitPoint(Math.Min(pivot.X, point2.X), Math.Min(pivot.Y, point2.Y));
                rect.P3 = new UnitPoint(Math.Max(pivot.X, point2.X), Math.Min(pivot.Y, point2.Y));
                rect.P4 = new UnitPoint(Math.Max(pivot.X, point2.X), Math.Max(pivot.Y, point2.Y));
            }
            else if (pointid == ePoint.P12 || pointid == ePoint.P23
                || pointid == ePoint.P34 || pointid == ePoint.P41)
            {
                // An edge drag moves one side only and clamps it at the opposite edge midpoint,
                // which is read after un-rotation. For P12 with pivot x 10, dragging the left edge
                // to x 12 leaves it at 10, giving zero width.
                if (pointid == ePoint.P12)
                {
                    pivot = rect.P34;
                    rect.P1 = new UnitPoint(Math.Min(pivot.X, point2.X), rect.P1.Y);
                    rect.P2 = new UnitPoint(Math.Min(pivot.X, point2.X), rect.P2.Y);
                }
                else if (pointid == ePoint.P23)
                {
                    pivot = rect.P41;
                    rect.P2 = new UnitPoint(rect.P2.X, Math.Min(pivot.Y, point2.Y));
                    rect.P3 = new UnitPoint(rect.P3.X, Math.Min(pivot.Y, point2.Y));
                }
                else if (pointid == ePoint.P34)
                {
                    pivot = rect.P12;
                    rect.P3 = new UnitPoint(Math.Max(pivot.X, point2.X), rect.P3.Y);
                    rect.P4 = new UnitPoint(Math.Max(pivot.X, point2.X), rect.P4.Y);
                }
                else if (pointid == ePoint.P41)
                {
                    pivot = rect.P23;
                    rect.P1 = new UnitPoint(rect.P1.X, Math.Max(pivot.Y, point2.Y));
                    rect.P4 = new UnitPoint(rect.P4.X, Math.Max(pivot.Y, point2.Y));
                }
            }

            //reverse rotate.
            rect.P1 = HitUtil.RotatePoint(angle, rect.P1, center);
            rect.P2 = HitUtil.RotatePoint(angle, rect.P2, center);
            rect.P3 = HitUtil.RotatePoint(angle, rect.P3, center);
            rect.P4 = HitUtil.RotatePoint(angle, rect.P4, center);
        }
    }
}
