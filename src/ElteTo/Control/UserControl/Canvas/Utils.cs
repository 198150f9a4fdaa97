using System;
using System.Collections.Generic;

namespace ElteTo.Control.UserControl.Canvas
{
    public static class Utils
    {
        public static IDrawObject FindObjectTypeInList(IDrawObject caller, List<IDrawObject> list, Type type) { throw new NotImplementedException(); }
    }
}
