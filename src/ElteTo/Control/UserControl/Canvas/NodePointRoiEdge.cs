/*
 * Lets a user drag one of nine handles of a RoiTool (a corner, an edge midpoint or the center) and
 * then commit or replay that change. Construction clones the owner, and SetPosition reshapes only
 * that clone while the drag goes on. Finish copies the clone's four corners back into the owner,
 * records where the handle ended up and drops the clone. Undo and Redo reapply the recorded start
 * or end position to the owner through the same SetPoint geometry. A corner drag rebuilds the
 * rectangle from the opposite corner, and an edge drag moves one side.
 */
using System;


namespace ElteTo.Control.UserControl.Canvas
{
	public class NodePointRoiEdge : INodePoint
    {
        /// <summary>
        /// Static, so one toggle is shared by every handle instance; OnKeyDown flips it on each L
        /// press.
        /// </summary>
        private static bool m_angleLocked;
        private RoiTool m_owner;
        /// <summary>
        /// Scratch copy that receives every drag step while the owner stays untouched; Finish sets
        /// this to null after copying it back.
        /// </summary>
        private RoiTool m_clone;

        /// <summary>
        /// Position of the dragged handle when this object was built, read from the fresh clone, so
        /// it equals the owner's position at that moment; Undo restores it.
        /// </summary>
        private UnitPoint m_originalPoint;

        /// <summary>
        /// Handle position captured by Finish and replayed by Redo; it keeps its default value
        /// until Finish runs.
        /// </summary>
        private UnitPoint m_endPoint;


        private ePoint m_pointId;
        /// <summary>
        /// Each accessor of this property and the next two locks on the instance itself around a
        /// single field read or write.
        /// </summary>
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

        public NodePointRoiEdge(RoiTool owner, ePoint id)
        {
            this.m_owner = owner;
            // The clone must exist before the GetPoint call below, which reads handle positions
            // from m_clone.
            this.m_clone = this.m_owner.Clone() as RoiTool;
            this.m_pointId = id;
            this.m_originalPoint = this.GetPoint(this.m_pointId);
        }

        public IDrawObject GetClone()
        {
            return this.m_clone;
        }

        public IDrawObject GetOriginal()
        {
            return this.m_owner;
        }

        public void SetPosition(UnitPoint pos)
        {
            // Only the clone is reshaped during the drag; the owner keeps its corners until
            // Finish.
            this.SetPoint(this.m_pointId,pos, this.m_clone);
        }

        public void Finish()
        {
            // The final handle position must be read before m_clone is cleared, because GetPoint
            // dereferences m_clone and would fail once it is null.
            this.m_endPoint = this.GetPoint(this.m_pointId);
            // Copying the four corners carries every handle across, because the midpoints and the
            // center are all derived from P1 to P4.
            this.m_owner.P1 = this.m_clone.P1;
            this.m_owner.P2 = this.m_clone.P2;
            this.m_owner.P3 = this.m_clone.P3;
            this.m_owner.P4 = this.m_clone.P4;
            this.m_clone = null;
        }

        public void Cancel()
        {
        }

        public void Undo()
        {
            // Undo and Redo act on the owner directly, reapplying the drag rule with a stored
            // position rather than restoring a saved set of corners.
            this.SetPoint(this.m_pointId, this.m_originalPoint,this.m_owner);
        }

        public void Redo()
        {
            this.SetPoint(this.m_pointId,this.m_endPoint,this.m_owner);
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
            
            // Reads from the clone, so it only works while m_clone is set; an id that matches
            // nothing falls back to the owner's P1.
            if (pointid == ePoint.P1)
                return this.m_clone.P1;
            else if (pointid == ePoint.P2)
                return this.m_clone.P2;
            else if (pointid == ePoint.P3)
                return this.m_clone.P3;

            else if (pointid == ePoint.P4)
                return this.m_clone.P4;

            else if (pointid == ePoint.P12)
                return this.m_clone.P12;

            else if (pointid == ePoint.P23)
                return this.m_clone.P23;

            else if (pointid == ePoint.P34)
                return this.m_clone.P34;

            else if (pointid == ePoint.P41)
                return this.m_clone.P41;

            else if (pointid == ePoint.Center)
                return this.m_clone.Center;

            return this.m_owner.P1;
        }

        protected void SetPoint(ePoint pointid, UnitPoint point, RoiTool rect)
        {
            UnitPoint another = new UnitPoint(0, 0);
            UnitPoint p = point;

            // Corner drag: the diagonally opposite corner stays fixed, and the dragged point
            // becomes its new partner.
            if (pointid == ePoint.P1 || pointid == ePoint.P2 || pointid == ePoint.P3 || pointid == ePoint.P4)
            {
                //다른 한점 찾기
                if (pointid == ePoint.P1)
                {
                    another = rect.P3;
                }else if(pointid == ePoint.P2)
                {
                    another = rect.P4;
                }
                else if (pointid == ePoint.P3)
                {
                    another = rect.P1;
                }
                else if (pointid == ePoint.P4)
                {
                    another = rect.P2;
                }


                // Rebuilds an axis-aligned rectangle from the two points, with P1 at min X and max
                // Y and then P2, P3, P4 around it. Example: dragging P1 to (15,3) with P3 fixed at
                // (10,0) gives P1 (10,3), P2 (10,0), P3 (15,0) and P4 (15,3). Dragging past the
                // opposite corner therefore changes which corner the handle lands on instead of
                // inverting the shape.
                rect.P1 = new UnitPoint(Math.Min(another.X, p.X), Math.Max(another.Y, p.Y));
                rect.P2 = new UnitPoint(Math.Min(another.X, p.X), Math.Min(another.Y, p.Y));
                rect.P3 = new UnitPoint(Math.Max(another.X, p.X), Math.Min(another.Y, p.Y));
                rect.P4 = new UnitPoint(Math.Max(another.X, p.X), Math.Max(another.Y, p.Y));
            }
            else if (pointid == ePoint.P12 || pointid == ePoint.P23 || pointid == ePoint.P34 || pointid == ePoint.P41)
            {
                //다른 한점 찾기
                if (pointid == ePoint.P12)
                {
                    // An edge drag moves only the two corners of that side along one axis, clamped
                    // by the opposite edge midpoint. P12 is the min-X side. With the opposite side
                    // at X 10, dragging to X 4 sets both corners to 4, while dragging to X 12
                    // stops them at 10 and leaves the width at zero.
                    another = rect.P34;
                    rect.P1 = new UnitPoint(Math.Min(another.X, p.X), rect.P1.Y);
                    rect.P2 = new UnitPoint(Math.Min(another.X, p.X), rect.P2.Y);
                }
                else if (pointid == ePoint.P23)
                {
                    another = rect.P41;
                    // P23 is the smaller-Y side, so its Y cannot rise above the opposite side's Y;
                    // P34 and P41 below mirror this with Math.Max.
                    rect.P2 = new UnitPoint(rect.P2.X, Math.Min(another.Y, p.Y));
                    rect.P3 = new UnitPoint(rect.P3.X, Math.Min(another.Y, p.Y));
                }
                else if (pointid == ePoint.P34)
                {
                    another = rect.P12;
                    rect.P3 = new UnitPoint(Math.Max(another.X, p.X), rect.P3.Y);
                    rect.P4 = new UnitPoint(Math.Max(another.X, p.X), rect.P4.Y);
                }
                else if (pointid == ePoint.P41)
                {
                    another = rect.P23;
                    rect.P1 = new UnitPoint(rect.P1.X, Math.Max(another.Y, p.Y));
                    rect.P4 = new UnitPoint(rect.P4.X, Math.Max(another.Y, p.Y));
                }

            }
            else if (pointid == ePoint.Center)
            {
                // Setting Center goes through MiddlePoint, which shifts all four corners by the
                // same offset, so the size does not change.
                rect.Center = p;
            }
        }

        /// <summary>
        /// Handle ids: the four corners, the midpoints of edges P1-P2, P2-P3, P3-P4 and P4-P1, and
        /// the center of the P2-P4 diagonal.
        /// </summary>
        public enum ePoint
        {
            P1, P2, P3, P4, P12, P23, P34, P41, Center
        }
    }
}
