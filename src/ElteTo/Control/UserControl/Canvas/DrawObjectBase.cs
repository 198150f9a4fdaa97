/*
 * Holds the state every draw object shares: pen width, colour, selection, hover, lock and welding
 * parameter set. Each property only reads or writes its field, and all of them are hidden from
 * property grids. Subclasses place a new object through InitializeFromModel and use Copy to take
 * this state over when they clone.
 */
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// State every draw object shares: pen width and colour, selection and hover, lock, and the
    /// welding parameter set it uses.
    /// </summary>
    public abstract class DrawObjectBase
    {
        float m_width;
        Color m_color;
        bool m_selected = false;
        bool m_highlighted = false;
        bool m_locked = false;
        /// <summary>
        /// New objects start with parameter set 1.
        /// </summary>
        int m_scannerParamID = 1;

        #region 공통 속성
        [System.ComponentModel.Browsable(false)]
        public float Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        /// <summary>
        /// Colour, selection and hover are left out of JSON, while width, lock and parameter ID are
        /// written.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool Selected
        {
            get { return m_selected; }
            set { m_selected = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool Highlighted
        {
            get { return m_highlighted; }
            set { m_highlighted = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Locked
        {
            get { return m_locked; }
            set { m_locked = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public int ScannerParamID
        {
            get { return m_scannerParamID; }
            set { m_scannerParamID = value; }
        }
        #endregion

        public abstract void InitializeFromModel(UnitPoint point, DrawingLayer layer, ISnapPoint snap);

        /// <summary>
        /// Selection is not copied, so a clone of a selected object starts unselected while its
        /// hover state carries over.
        /// </summary>
        public virtual void Copy(DrawObjectBase acopy)
        {
            m_width = acopy.m_width;
            m_color = acopy.m_color;
            m_locked = acopy.m_locked;
            m_highlighted = acopy.m_highlighted;
            m_scannerParamID = acopy.m_scannerParamID;
        }
    }
}
