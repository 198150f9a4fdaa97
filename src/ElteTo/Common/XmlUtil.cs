/*
 * Saves and restores object properties as XML "property" elements. WriteProperties picks the
 * properties marked with XmlSerializable and writes each non-null one through AddProperty as a
 * name and value attribute pair. ParseProperties reads them back, and ParseProperty converts each
 * value string with PropertyUtil.ChangeType to the property's type before setting it.
 */
using System;
using System.Xml;
using System.Reflection;

namespace ElteTo.Common
{
    [AttributeUsage(System.AttributeTargets.All)]
    public class XmlSerializable : System.Attribute
    {
        public XmlSerializable()
        {
        }
    }

    public class XmlUtil
    {
        /// <summary>
        /// Strings are written as they are; float and double are rounded to 8 decimals and written
        /// by XmlConvert in the invariant form; other values use ToString. A float is widened to
        /// double before rounding, so 0.1f, which widens to 0.10000000149011612, is written as
        /// "0.1". An empty string falls through to ToString, which again gives "".
        /// </summary>
        public static void AddProperty(string name, object value, XmlWriter wr)
        {
            string stringvalue = string.Empty;

            if (value is string)
            {
                stringvalue = value as string;
            }

            if (stringvalue.Length == 0 && value.GetType() == typeof(float))
            {
                stringvalue = XmlConvert.ToString(Math.Round((float)value, 8));
            }

            if (stringvalue.Length == 0 && value.GetType() == typeof(double))
            {
                stringvalue = XmlConvert.ToString(Math.Round((double)value, 8));
            }

            if (stringvalue.Length == 0)
            {
                stringvalue = value.ToString();
            }

            wr.WriteStartElement("property");
            wr.WriteAttributeString("name", name);

            wr.WriteAttributeString("value", stringvalue);

            wr.WriteEndElement();
        }

        public static void ParseProperty(XmlElement node, object dataobject)
        {
            if (node.Name != "property")
                return;

            string fieldname = node.GetAttribute("name");
            string svalue = node.GetAttribute("value");

            // A property saved with an empty value is skipped here, so it keeps whatever the
            // object already holds.
            if (fieldname.Length == 0 || svalue.Length == 0)
                return;

            PropertyInfo propertyinfo = CommonPropertyUtil.GetProperty(dataobject, fieldname);
            if (propertyinfo == null || !propertyinfo.CanWrite)
                return;

            try
            {
                object value = PropertyUtil.ChangeType(svalue, propertyinfo.PropertyType);
                if (value != null)
                    propertyinfo.SetValue(dataobject, value, null);
            }
            catch
            {
            }
        }

        public static void ParseProperties(XmlElement itemnode, object dataobject)
        {
            // Every child node must be an element, because the foreach casts each one to
            // XmlElement, and a comment or text node throws InvalidCastException.
            foreach (XmlElement node in itemnode.ChildNodes)
                ParseProperty(node, dataobject);
        }

        public static void WriteProperties(object dataobject, XmlWriter wr)
        {
            // Includes non-public instance properties. Null values are not written, so those
            // properties are not restored either.
            foreach (PropertyInfo propertyinfo in dataobject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic))
            {
                XmlSerializable attr = (XmlSerializable)Attribute.GetCustomAttribute(propertyinfo, typeof(XmlSerializable));
                if (attr != null)
                {
                    string fieldname = propertyinfo.Name;
                    object memberobject = propertyinfo.GetValue(dataobject, null);
                    if (memberobject != null)
                    {
                        AddProperty(fieldname, memberobject, wr);
                    }
                }
            }
        }
    }
}
