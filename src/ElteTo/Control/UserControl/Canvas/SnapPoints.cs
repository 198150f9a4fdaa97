using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    // Each snap kind draws the base class's 14-pixel box in its own fill colour.
    /// <summary>End point of an object.</summary>
    public class VertextSnapPoint : SnapPointBase
    {
        public VertextSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }

        public override void Draw(ICanvas canvas)
        {
            DrawPoint(canvas, Pens.White, Brushes.YellowGreen);
        }
    }

    /// <summary>Centre of an arc.</summary>
    public class CenterSnapPoint : SnapPointBase
    {
        public CenterSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }

        public override void Draw(ICanvas canvas)
        {
            DrawPoint(canvas, Pens.White, Brushes.Red);
        }
    }

    /// <summary>Middle of a straight path.</summary>
    public class MidpointSnapPoint : SnapPointBase
    {
        public MidpointSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }

        public override void Draw(ICanvas canvas)
        {
            DrawPoint(canvas, Pens.White, Brushes.Cyan);
        }
    }

    /// <summary>Crossing of two straight paths.</summary>
    public class IntersectSnapPoint : SnapPointBase
    {
        public IntersectSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }

        public override void Draw(ICanvas canvas)
        {
            DrawPoint(canvas, Pens.White, Brushes.Orange);
        }
    }

    /// <summary>Point of the path nearest the cursor.</summary>
    public class NearestSnapPoint : SnapPointBase
    {
        public NearestSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }

        public override void Draw(ICanvas canvas)
        {
            DrawPoint(canvas, Pens.White, Brushes.Blue);
        }
    }

    /// <summary>Foot of the perpendicular from the cursor to the path.</summary>
    public class PerpendicularSnapPoint : SnapPointBase
    {
        public PerpendicularSnapPoint(ICanvas canvas, IDrawObject owner, UnitPoint snappoint)
            : base(canvas, owner, snappoint)
        {
        }

        public override void Draw(ICanvas canvas)
        {
            DrawPoint(canvas, Pens.White, Brushes.Magenta);
        }
    }
}
