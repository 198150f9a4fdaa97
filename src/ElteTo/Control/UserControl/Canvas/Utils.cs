using System;
using System.Collections.Generic;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// Lookups over object lists. Declared in this namespace so that an unqualified Utils here
    /// means this class, not the namespace ElteTo.Control.UserControl.Utils.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// First object of the given type (subclasses included) in list other than caller, or
        /// null.
        /// </summary>
        public static IDrawObject FindObjectTypeInList(IDrawObject caller, List<IDrawObject> list, Type type)
        {
            if (list == null)
                return null;
            foreach (IDrawObject obj in list)
            {
                if (obj != caller && type.IsInstanceOfType(obj))
                    return obj;
            }
            return null;
        }
    }
}
