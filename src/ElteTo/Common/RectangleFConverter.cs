/*
 * Converts RectangleF values to and from text of the form "left, top, right, bottom" for property
 * editing, and into an InstanceDescriptor for designer code. Text parsing and formatting both use
 * the culture's list separator and the float converter, so the two directions use the same field
 * order. GetProperties exposes only the four edges, and CreateInstance rebuilds a rectangle from
 * those same four keys after one is edited.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace ElteTo.Common
{
    public class RectangleFConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string str)
            {
                str = str.Trim();
                // Blank or whitespace-only text gives null, not an empty rectangle.
                if (str.Length == 0) return null;
                if (culture == null) culture = CultureInfo.CurrentCulture;
                // Only the first character of the culture's list separator is used for splitting,
                // so a longer separator is cut to its first character.
                char[] sep = new char[1] { culture.TextInfo.ListSeparator[0] };
                string[] tokens = str.Split(sep);
                float[] values = new float[tokens.Length];
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(float));
                // Every token is parsed before the count is checked, so a bad number fails here,
                // before the four-value check.
                for (int i = 0; i < values.Length; i++)
                    values[i] = (float)converter.ConvertFromString(context, culture, tokens[i]);
                // The text holds edges, not a size: with a comma separator, "1, 2, 5, 6" gives
                // Left 1, Top 2, Right 5, Bottom 6, so Width and Height are both 4.
                if (values.Length != 4) throw new ArgumentException("Invalid format");
                return RectangleF.FromLTRB(values[0], values[1], values[2], values[3]);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null) throw new ArgumentNullException("destinationType");
            if (value is RectangleF rect)
            {
                string[] args;
                // The separator is followed by a space, so output looks like "1, 2, 5, 6" and
                // ConvertFrom reads it back with the same separator.
                if (destinationType == typeof(string))
                {
                    if (culture == null) culture = CultureInfo.CurrentCulture;
                    string sep = culture.TextInfo.ListSeparator + " ";
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(float));
                    args = new string[] {
                                    converter.ConvertToString(context, culture, rect.Left),
                                    converter.ConvertToString(context, culture, rect.Top),
                                    converter.ConvertToString(context, culture, rect.Right),
                                    converter.ConvertToString(context, culture, rect.Bottom)
                                    };

                    return string.Join(sep, args);
                }
                // Designer code is built with the (x, y, width, height) constructor, so the edges
                // are turned back into position and size here.
                if (destinationType == typeof(InstanceDescriptor))
                {
                    ConstructorInfo ctor = typeof(RectangleF).GetConstructor(new Type[] { typeof(float), typeof(float), typeof(float), typeof(float) });
                    if (ctor != null) return new InstanceDescriptor(ctor, new object[] { rect.X, rect.Y, rect.Width, rect.Height });
                }
            }
            // Values that are not a RectangleF, or unsupported target types, go to the base
            // converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            if (propertyValues == null) throw new ArgumentNullException("propertyValues");
            object left = propertyValues["Left"];
            object Top = propertyValues["Top"];
            object Right = propertyValues["Right"];
            object Bottom = propertyValues["Bottom"];
            // Each edge must be present and already a boxed float; a missing key, a null or
            // another numeric type such as double throws ArgumentException.
            if (left == null || Top == null || Right == null || Bottom == null
                || !(left is float) || !(Top is float) || !(Right is float) || !(Bottom is float))
            {
                throw new ArgumentException("Invalid property value entry");
            }
            // The same edge order as ConvertFrom is used, so Right must be at least Left for a
            // non-negative width.
            return RectangleF.FromLTRB((float)left, (float)Top, (float)Right, (float)Bottom);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Only the four edges, in the order of the string form: they are the keys read by
            // CreateInstance, so position and size are not offered for editing.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(RectangleF));
            return new PropertyDescriptorCollection(new PropertyDescriptor[] { properties["Left"], properties["Top"], properties["Right"], properties["Bottom"] });
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
