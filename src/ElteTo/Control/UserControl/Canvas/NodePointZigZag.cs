using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>A ZigZag end grip (skeleton: to be written).</summary>
    public class NodePointZigZag : INodePoint
    {
        public enum ePoint { P1, P2 }
        public NodePointZigZag(ZigZag owner, ePoint id) { throw new NotImplementedException(); }
        public IDrawObject GetClone() { throw new NotImplementedException(); }
        public IDrawObject GetOriginal() { throw new NotImplementedException(); }
        public void SetPosition(UnitPoint pos) { throw new NotImplementedException(); }
        public void Finish() { throw new NotImplementedException(); }
        public void Cancel() { throw new NotImplementedException(); }
        public void Undo() { throw new NotImplementedException(); }
        public void Redo() { throw new NotImplementedException(); }
        public void OnKeyDown(ICanvas canvas, KeyEventArgs e) { throw new NotImplementedException(); }
    }
}
