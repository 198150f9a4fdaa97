using System;
using System.Collections.Generic;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// A page of the drawing: its objects and the pen new objects start with.
    /// </summary>
    public class DrawingLayer : ICanvasLayer
    {
        public int No { get { throw new NotImplementedException(); } }
        public bool Visible { get { throw new NotImplementedException(); } }
        public List<IDrawObject> Objects { get { throw new NotImplementedException(); } }
        public float Width { get { throw new NotImplementedException(); } }
        public Color Color { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// The grid drawn over the field; BackgroundColor is the grid line colour.
    /// </summary>
    public class GridLayer
    {
        public SizeF Spacing { get; set; }
        public Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// The canvas background and the scanner field area.
    /// </summary>
    public class BackgroundLayer
    {
        public Color BackgroundColor { get; set; }
        public Color FieldColor { get; set; }
    }
}
