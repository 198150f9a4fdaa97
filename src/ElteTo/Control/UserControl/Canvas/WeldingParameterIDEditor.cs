using System;
using System.Collections.Generic;
using System.Drawing;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// The colours of the 128 welding parameter sets (index = parameter ID - 1) and the
    /// property-grid editor that picks a parameter ID.
    /// </summary>
    public class WeldingParameterIDEditor
    {
        public enum eWeldingParamterID { ID1 = 1 /* .. 128: to be filled */ }

        public static List<Color> weldingColorList = new List<Color>();

        public static void UpdateColorList(int index, Color color) { throw new NotImplementedException(); }

        public class WeldingParamterNoUITypeEditor : System.Drawing.Design.UITypeEditor
        {
        }
    }
}
