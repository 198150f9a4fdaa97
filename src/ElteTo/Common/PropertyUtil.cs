/*
 * Turns text into typed property values and assigns them by reflection. PropertyUtil.ChangeType
 * sends RectangleF, Rectangle and PointF through CommonPropertyUtil.Parse, reads float and double
 * in the invariant culture, and hands every other type to CommonPropertyUtil.ChangeType. That
 * method tries, in order, an exact-type return, an enum parse, a text parse into a drawing struct
 * or Color, and Convert.ChangeType. Text such as "{X=1, Y=2}" is split into Name=value pairs by
 * Parse(object, string), and each pair is set on the target through ParseProperty, which calls
 * back into ChangeType for that property's type.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace ElteTo.Common
{
    public class PropertyUtil
    {
        public static object ChangeType(object value, Type type)
        {
            // These three types are matched before the exact-type check in
            // CommonPropertyUtil.ChangeType, so even a value already of the type is rebuilt from
            // its ToString text.
            if (type == typeof(RectangleF))
                return CommonPropertyUtil.Parse(value.ToString(), type);

            if (type == typeof(System.Drawing.Rectangle))
                return CommonPropertyUtil.Parse(value.ToString(), type);

            if (type == typeof(System.Drawing.PointF))
                return CommonPropertyUtil.Parse(value.ToString(), type);

            // Floats and doubles are read in the invariant form that XmlUtil.AddProperty writes.
            if (type == typeof(float) || type == typeof(double))
                return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);

            return CommonPropertyUtil.ChangeType(value, type);
        }
    }

    public class CommonPropertyUtil
    {
        /// <summary>
        /// Resolves one dotted segment per call: it looks up the property named
        /// nestedfields[curindex] on dataobject, reads its value and recurses on that value.
        /// nestedDataObject is overwritten at each step, so it ends as the object that owns the
        /// final property; for "Frame.Location" it holds the Frame value and Location's
        /// PropertyInfo is returned. A missing name or a null intermediate value returns null.
        /// </summary>
        private static PropertyInfo GetNestedProperty(object dataobject, string[] nestedfields, int curindex, ref object nestedDataObject)
        {
            nestedDataObject = dataobject;

            string fullfieldname = nestedfields[curindex];
            PropertyInfo propertyinfo = GetProperty(dataobject, fullfieldname);
            if (propertyinfo == null)
                return null;

            dataobject = propertyinfo.GetValue(dataobject, null);

            curindex++;

            if (curindex == nestedfields.Length)
                return propertyinfo;

            return GetNestedProperty(dataobject, nestedfields, curindex, ref nestedDataObject);
        }

        public static PropertyInfo GetNestedProperty(object dataobject, ref object nestedDataObject, string fullFieldname)
        {
            string[] nestedfields = fullFieldname.Split(new char[] { '.' });
            return GetNestedProperty(dataobject, nestedfields, 0, ref nestedDataObject);
        }

        /// <summary>
        /// The same variable is passed as both the start object and the ref output, so on return
        /// the caller's dataobject has been replaced by the object on which the last lookup ran.
        /// </summary>
        public static PropertyInfo GetNestedProperty(ref object dataobject, string fullFieldname)
        {
            return GetNestedProperty(dataobject, ref dataobject, fullFieldname);
        }

        public static PropertyInfo GetProperty(object dataobject, string propertyname)
        {
            if (dataobject == null)
                return null;

            return GetProperty(dataobject.GetType(), propertyname);
        }

        /// <summary>
        /// Type.GetMember(string) matches public members by exact, case-sensitive name; fields and
        /// methods with that name are passed over, and the first PropertyInfo found is returned, or
        /// null when there is none.
        /// </summary>
        public static PropertyInfo GetProperty(Type dataobjecttype, string propertyname)
        {
            var propInfos = dataobjecttype.GetMember(propertyname);
            foreach (var propInfo in propInfos)
            {
                var prop = propInfo as PropertyInfo;
                if (prop != null)
                    return prop;
            }
            return null;
        }

        /// <summary>
        /// True for primitive, enum and string values; false for null.
        /// </summary>
        private static bool IsPrimitive(object obj)
        {
            if (obj == null)
                return false;

            Type type = obj.GetType();
            if (type.IsPrimitive || type.IsEnum || type == typeof(string))
                return true;
            return false;
        }


        /// <summary>
        /// Tries each conversion in order and falls through when it fails: the value itself when
        /// its type already matches, a case-sensitive Enum.Parse from string to enum, Parse of the
        /// ToString text for any non-primitive target such as Point or Color, and finally
        /// Convert.ChangeType in the current culture. Returns null when all of them fail, e.g.
        /// "abc" to int. A null value throws at the first GetType call.
        /// </summary>
        public static object ChangeType(object value, Type type)
        {
            if (value.GetType() == type)
                return value;

            if (value.GetType() == typeof(string) && type.IsEnum)
            {
                try
                {
                    return Enum.Parse(type, value.ToString());
                }
                catch
                {
                }
            }

            // A null from Parse means the type is not one it handles, so the generic conversion
            // below still gets its turn.
            if (type.IsPrimitive == false)
            {
                object newValue = Parse(value.ToString(), type);
                if (newValue != null)
                    return newValue;
            }

            try
            {
                return Convert.ChangeType(value, type);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Builds a starting instance of the matched type and lets Parse(object, string) overwrite
        /// the fields named in the text. The struct is boxed once when passed, the property setters
        /// act on that box, and the box is what comes back. Rectangle starts at 10 by 10, so "{X=5,
        /// Y=5}" yields a 10 by 10 rectangle at (5, 5). Unlisted types return null.
        /// </summary>
        public static object Parse(string value, Type type)
        {
            if (type == typeof(SizeF))
                return Parse(new SizeF(0.0f, 0.0f), value);
            if (type == typeof(Size))
                return Parse(new Size(0, 0), value);
            if (type == typeof(PointF))
                return Parse(new PointF(0.0f, 0.0f), value);
            if (type == typeof(Point))
                return Parse(new Point(0, 0), value);
            if (type == typeof(Rectangle))
                return Parse(new Rectangle(0, 0, 10, 10), value);
            if (type == typeof(Color))
            {
                // Strips the wrapper that Color.ToString adds: "Color [Red]" becomes "Red", and
                // "Color [A=255, R=10, G=20, B=30]" becomes the component list handled below.
                value = value.Replace("Color ", "");
                value = value.Trim(new char[] { '[', ']' });
                Color rgbColor = Color.FromName(value);

                if(rgbColor.IsKnownColor)
                {
                    return rgbColor;
                }
                else
                {
                    // A name that is not a known color is read as A/R/G/B pairs. Components
                    // missing from the text stay 0, so text with no pairs gives FromArgb(0, 0, 0,
                    // 0), and a component outside 0 to 255 makes FromArgb throw ArgumentException.
                    ColorWrapper colorWrapper = new ColorWrapper();
                    Parse(colorWrapper, value);
                    return colorWrapper.Color;
                }
            }
            if (type == typeof(RectangleF))
            {
                return Parse(new RectangleF(0.0f, 0.0f, 0.0f, 0.0f), value);
            }
            return null;
        }

        /// <summary>
        /// Converts through CommonPropertyUtil.ChangeType, where float and double targets are
        /// primitive and so go through Convert.ChangeType in the current culture. An empty name or
        /// value, a missing or read-only property, a failed conversion and an exception thrown by
        /// the setter all leave the object unchanged without raising an error.
        /// </summary>
        public static void ParseProperty(string fieldname, string svalue, object dataobject)
        {
            if (fieldname.Length == 0 || svalue.Length == 0)
                return;

            PropertyInfo propertyinfo = GetProperty(dataobject, fieldname);
            if (propertyinfo == null || propertyinfo.CanWrite == false)
                return;

            try
            {
                object value = ChangeType(svalue, propertyinfo.PropertyType);
                if (value != null)
                    propertyinfo.SetValue(dataobject, value, null);
            }
            catch
            {
            }
        }

        public static object Parse(object obj, string valuestring)
        {
            // Splits at each ',' that starts the next "Name=" field, so a decimal comma stays in its
            // value, then on '='; a field without exactly one '=' is ignored.
            valuestring = valuestring.Trim(new char[] { '{', '}' });
            string[] properties = System.Text.RegularExpressions.Regex.Split(valuestring, @",(?=\s*[A-Za-z]+=)");
            // For "{X=1.5, Y=2}" on a PointF, the split gives the pairs "X=1.5" and " Y=2", and
            // each is trimmed before it is set.
            foreach (string property in properties)
            {
                string[] keyvalue = property.Split(new char[] { '=' });
                if (keyvalue.Length != 2)
                    continue;
                string fieldname = keyvalue[0].Trim();
                string svalue = keyvalue[1].Trim();

                CommonPropertyUtil.ParseProperty(fieldname, svalue, obj);
            }
            return obj;
        }

        /// <summary>
        /// Gives Parse settable A, R, G and B properties, so a component list can be assigned by
        /// name before Color combines the four values.
        /// </summary>
        internal class ColorWrapper
        {
            public int A
            {
                get { return a; }
                set { a = value; }
            }
            public int R
            {
                get { return r; }
                set { r = value; }
            }
            public int G
            {
                get { return g; }
                set { g = value; }
            }
            public int B
            {
                get { return b; }
                set { b = value; }
            }
            public System.Drawing.Color Color
            {
                get { return System.Drawing.Color.FromArgb(a, r, g, b); }
            }
            private int a = 0;
            private int r = 0;
            private int g = 0;
            private int b = 0;
        }
    }
}
