using ElteTo.Common;
using System.Text.Json;
using System.Windows.Forms;
using static ElteTo.Common.SerializeObject;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Group counterpart of the ellipse centre handle. SubObjects are also taken from the clone in
    /// Finish.
    /// </summary>
    class NodePointGroupCenter : INodePoint
    {
        Group m_owner;
        Group m_clone;
        UnitPoint m_originalPoint;
        UnitPoint m_endPoint;

        public UnitPoint OriginalPoint
        {
            get { lock (this) { return m_originalPoint; } }
            set { lock (this) { m_originalPoint = value; } }
        }

        public UnitPoint EndPoint
        {
            get { lock (this) { return m_endPoint; } }
            set { lock (this) { m_endPoint = value; } }
        }

        public NodePointGroupCenter(Group owner)
        {
            m_owner = owner;
            // The clone is taken before the owner is deselected, so it is drawn with the selection
            // pen during the drag.
            m_clone = m_owner.Clone() as Group;
            m_owner.Selected = false;
            m_originalPoint = GetPoint();
        }
        public IDrawObject GetClone() { return m_clone; }

        public IDrawObject GetOriginal() { return m_owner; }

        public void SetPosition(UnitPoint pos)
        {
            SetPoint(pos);
        }

        public void Finish()
        {
            m_endPoint = GetPoint();

            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;
            m_owner.P4 = m_clone.P4;
            // Child objects are taken from the clone, because moving the clone moved its children.
            m_owner.SubObjects = m_clone.SubObjects;
            m_owner.Selected = true;
            m_clone = null;
        }

        public void Cancel()
        {
            m_owner.Selected = true;
        }

        public void Undo()
        {
            // Undo moves the whole group back through Center, children included.
            m_owner.Center = m_originalPoint;
        }

        public void Redo()
        {
            m_owner.Center = m_endPoint;
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        protected UnitPoint GetPoint()
        {
            return m_clone.Center;
        }

        protected void SetPoint(UnitPoint point)
        {
            m_clone.Center = point;
        }
    }

    /// <summary>
    /// Rotation handle for a group. It uses the same angle formula and commit order as the ellipse.
    /// </summary>
    class NodePointGroupAngle : INodePoint
    {
        protected Group m_owner;
        protected Group m_clone;
        protected float m_originalAngle;
        protected float m_endAngle;

        public NodePointGroupAngle(Group owner)
        {
            m_owner = owner;
            m_clone = m_owner.Clone() as Group;
            m_clone.Angle = m_owner.Angle;
            m_originalAngle = m_owner.Angle;
            m_owner.Selected = false;
        }
        public IDrawObject GetClone()
        {
            return m_clone;
        }

        public IDrawObject GetOriginal()
        {
            return m_owner;
        }

        public virtual void SetPosition(UnitPoint pos)
        {
            // Same -90 offset as the ellipse: a cursor along +Y from the centre means 0 degrees.
            m_clone.Angle = (float)(HitUtil.RadiansToDegrees(HitUtil.LineAngleR(m_clone.Center, pos)) - 90);
        }

        public virtual void Finish()
        {
            m_endAngle = m_clone.Angle;
            m_owner.P1 = m_clone.P1;
            m_owner.P2 = m_clone.P2;
            m_owner.P3 = m_clone.P3;
            m_owner.P4 = m_clone.P4;
            // The rotated children are taken from the clone along with the corners.
            m_owner.SubObjects = m_clone.SubObjects;
            m_owner.Selected = true;
            m_clone = null;
        }

        public void Cancel()
        {
            m_owner.Selected = true;
        }

        public virtual void Undo()
        {
            m_owner.Angle = m_originalAngle;
        }

        public virtual void Redo()
        {
            m_owner.Angle = m_endAngle;
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }
    }
}
