using System.Collections.Generic;
using System.Drawing;
using ElteTo.Common;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// A page of the drawing: its objects and the pen new objects start with. No is the page's
    /// position among the model's pages.
    /// </summary>
    public class DrawingLayer : ICanvasLayer
    {
        private int m_no;
        private bool m_visible = true;
        private List<IDrawObject> m_objects = new List<IDrawObject>();
        private float m_width;
        private Color m_color;

        public DrawingLayer(int no, Color color, float width)
        {
            m_no = no;
            m_color = color;
            m_width = width;
        }

        public int No
        {
            get { return m_no; }
            internal set { m_no = value; }
        }

        [XmlSerializable]
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }

        public List<IDrawObject> Objects
        {
            get { return m_objects; }
        }

        /// <summary>
        /// Pen width (mm) of new objects.
        /// </summary>
        [XmlSerializable]
        public float Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        /// <summary>
        /// Colour of new objects; drawing uses the colour of the object's parameter ID.
        /// </summary>
        [XmlSerializable]
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }
    }

    /// <summary>
    /// The grid drawn over the field; BackgroundColor is the grid line colour.
    /// </summary>
    public class GridLayer
    {
        public SizeF Spacing { get; set; } = new SizeF(10f, 10f);
        public Color BackgroundColor { get; set; } = Color.DimGray;
    }

    /// <summary>
    /// The canvas background and the scanner field area.
    /// </summary>
    public class BackgroundLayer
    {
        public Color BackgroundColor { get; set; } = Color.Black;
        public Color FieldColor { get; set; } = Color.FromArgb(40, 40, 40);
    }
}
