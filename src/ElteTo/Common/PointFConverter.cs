/*
 * Lets a property grid and the form designer handle PointF values. Text goes in and out as X and Y
 * joined by the culture's list separator. The converter also exposes X and Y as child entries, and
 * whenever one of them is edited it builds a new PointF from both. For designer code it describes
 * the value as a PointF constructor call through an InstanceDescriptor.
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
    /// <summary>
    /// Edits a PointF in a property grid as "X, Y" text and as expandable X and Y entries.
    /// </summary>
    public class PointFConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only text is read here; any other source type goes to the base converter.
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Designer serialization asks for an InstanceDescriptor; string output is already
            // allowed by the base class.
            return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string str)
            {
                str = str.Trim();
                // Blank or whitespace-only text gives null rather than a point.
                if (str.Length == 0) return null;
                if (culture == null) culture = CultureInfo.CurrentCulture;
                // Only the first character of the list separator splits the text. With a ";"
                // separator, "1,5; 2" under a comma-decimal culture gives X 1.5 and Y 2.
                char[] sep = new char[1] { culture.TextInfo.ListSeparator[0] };
                string[] tokens = str.Split(sep);
                float[] values = new float[tokens.Length];
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(float));
                // Every token is parsed before the count is checked, so a bad number throws from
                // the float converter before the count is looked at.
                for (int i = 0; i < values.Length; i++)
                    values[i] = (float)converter.ConvertFromString(context, culture, tokens[i]);
                // Exactly two numbers are accepted; "1, 2, 3" throws here.
                if (values.Length != 2) throw new ArgumentException("Invalid format");
                return new PointF(values[0], values[1]);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null) throw new ArgumentNullException("destinationType");
            if (value is PointF pt)
            {
                if (destinationType == typeof(string))
                {
                    if (culture == null) culture = CultureInfo.CurrentCulture;
                    // The separator plus a space joins the two numbers, so PointF(1.5, 2) under
                    // en-US reads "1.5, 2", which ConvertFrom reads back.
                    string sep = culture.TextInfo.ListSeparator + " ";
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(float));
                    string[] args = new string[] {
                                    converter.ConvertToString(context, culture, pt.X),
                                    converter.ConvertToString(context, culture, pt.Y)
                                    };

                    return string.Join(sep, args);
                }
                if (destinationType == typeof(InstanceDescriptor))
                {
                    // Describes the PointF(float, float) constructor with the current X and Y, so
                    // designer code can rebuild the value.
                    ConstructorInfo ctor = typeof(PointF).GetConstructor(new Type[] { typeof(float), typeof(float) });
                    if (ctor != null) return new InstanceDescriptor(ctor, new object[] { pt.X, pt.Y });
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            if (propertyValues == null) throw new ArgumentNullException("propertyValues");
            object x = propertyValues["X"];
            object y = propertyValues["Y"];
            // Both entries must be boxed floats; a missing entry or another numeric type such as
            // double throws.
            if (x == null || y == null || !(x is float) || !(y is float))
            {
                throw new ArgumentException("Invalid property value entry");
            }
            return new PointF((float)x, (float)y);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            // PointF is a value type, so after a child edit the grid rebuilds it through
            // CreateInstance instead of changing it in place.
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // X is listed before Y instead of in the default order.
            return TypeDescriptor.GetProperties(typeof(PointF), attributes).Sort(new string[] { "X", "Y" });
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
