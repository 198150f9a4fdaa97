/*
 * Gives typed access to keys in the system-parameter JSON store, and holds two static recipe
 * objects that Initialize builds. Each getter asks TELVIZORecipeHelper.GetValue for a key, turns
 * the result into text and parses that text into the requested type. Only some getters fall back
 * to the passed default when the text does not parse. The setters pass a key and a value to
 * SaveValues. Every getter and setter goes through the helper, which reads the file again on each
 * call, so nothing is cached here.
 */
using System;
using System.Data;
using System.Drawing;
using ElteTo.Common;

namespace DB
{
    public class Dao
    {
        #region Property

        public static DB.Recipe.RecipeWeldingLines WeldingLinesRecipe;

        public static DB.Recipe.RecipeSystem SystemRecipe;

        #endregion Property

        public void Initialize()
        {
            try
            {
                WeldingLinesRecipe = new DB.Recipe.RecipeWeldingLines();

                SystemRecipe = new DB.Recipe.RecipeSystem(this);
                SystemRecipe.Initialize();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        public string GetSystemRecipeValue(string ID, object defaultValue)
        {
            return TELVIZORecipeHelper.GetValue(ID, defaultValue).ToString();
        }


        /// <summary>
        /// Only the exact, case-sensitive text False gives false, and that is what bool.ToString
        /// produces for a false default. Any other stored text, such as false or 0, reads as true.
        /// </summary>
        public bool GetSystemRecipeBooleanValue(string ID, bool defaultValue)
        {
            string value = TELVIZORecipeHelper.GetValue(ID, defaultValue).ToString();

            return value != "False";
        }

        public double GetSystemRecipeDoubleValue(string ID, double defaultValue)
        {
            string value = TELVIZORecipeHelper.GetValue(ID, defaultValue).ToString();

            double outResult;

            // TryParse uses the current culture. Text such as abc, or a number it cannot read,
            // returns defaultValue instead of throwing.
            if (double.TryParse(value, out outResult) == false)
                return defaultValue;

            return outResult;
        }

        public Enum GetSystemRecipeEnumValue(string ID, Type enumType, Enum defaultValue)
        {
            string value = TELVIZORecipeHelper.GetValue(ID, defaultValue).ToString();

            // Enum.Parse throws when the stored text names no member of enumType. Only the double,
            // uint, int and SizeF getters fall back on bad text.
            return (Enum)Enum.Parse(enumType, value);
        }

        public string GetSystemRecipeStringValue(string ID, string defaultValue)
        {
            return TELVIZORecipeHelper.GetValue(ID, defaultValue).ToString();
        }

        public uint GetSystemRecipeUintValue(string ID, uint defaultValue)
        {
            string value = TELVIZORecipeHelper.GetValue(ID, defaultValue).ToString();

            uint outResult;

            // Negative text does not parse as uint, so -1 returns defaultValue rather than
            // wrapping around.
            if (uint.TryParse(value, out outResult) == false)
                return defaultValue;

            return outResult;
        }

        public int GetSystemRecipeIntValue(string ID, int defaultValue)
        {
            string value = TELVIZORecipeHelper.GetValue(ID, defaultValue).ToString();

            int outResult;

            // Out-of-range text also fails to parse: 3000000000 exceeds int.MaxValue, so
            // defaultValue is returned.
            if (int.TryParse(value, out outResult) == false)
                return defaultValue;

            return outResult;
        }

        public PointF GetSystemRecipePointFValue(string ID, PointF defaultValue)
        {
            string value = TELVIZORecipeHelper.GetValue(ID, string.Format("{0},{1}", defaultValue.X, defaultValue.Y)).ToString();
            return new PointF((float)Convert.ToDouble(value.Split(',')[0]), (float)Convert.ToDouble(value.Split(',')[1]));
        }

        public SizeF GetSystemRecipeSizeFValue(string ID, SizeF defaultValue)
        {
            // The stored value must be a JSON object with Width and Height. A default passed
            // through as SizeF is no JToken, so value is null then and the default's width and
            // height are returned.
            var value = TELVIZORecipeHelper.GetValue(ID, defaultValue) as Newtonsoft.Json.Linq.JToken;
            var width = value.GetValue("Width", (double)defaultValue.Width);
            var height = value.GetValue("Height", (double)defaultValue.Height);
            return new SizeF((float)width, (float)height);
        }

        public Color GetSystemRecipeColorValue(string ID, Color defaultValue)
        {
            // The default is sent as text in A,R,G,B order, and whatever text comes back is passed
            // to UtilUnit.ConvertColorFromStringStream to build the Color.
            string value = TELVIZORecipeHelper.GetValue(ID, string.Format("{0},{1},{2},{3}", defaultValue.A, defaultValue.R, defaultValue.G, defaultValue.B)).ToString();
            return UtilUnit.ConvertColorFromStringStream(value);
        }

        public DateTime GetSystemRecipeDateTimeValue(string ID, DateTime defaultValue)
        {
            // The default is written with the invariant culture as six comma-separated fields:
            // year, month, day, hour, minute and second. Its milliseconds are therefore dropped.
            // Convert.ToInt16 reads each field back, and text with fewer than six fields or with
            // out-of-range values throws.
            string value = TELVIZORecipeHelper.GetValue(ID, defaultValue.ToString("yyyy,M,d,H,m,s", System.Globalization.CultureInfo.InvariantCulture)).ToString();
            return new DateTime(Convert.ToInt16(value.Split(',')[0]), Convert.ToInt16(value.Split(',')[1]), Convert.ToInt16(value.Split(',')[2]), Convert.ToInt16(value.Split(',')[3]), Convert.ToInt16(value.Split(',')[4]), Convert.ToInt16(value.Split(',')[5]));
        }


        #region


        public string GetSystemRecipeValueForDescription(string description)
        {
            return TELVIZORecipeHelper.GetValue(description, string.Empty).ToString();
        }

        /// <summary>
        /// This does the same lookup as GetSystemRecipeValueForDescription, so it returns the value
        /// stored under the description used as a key.
        /// </summary>
        public string GetSystemRecipeIdForDescription(string description)
        {
            return TELVIZORecipeHelper.GetValue(description, string.Empty).ToString();
        }

        public void SetSystemRecipeValueForID(string ID, object value)
        {
             TELVIZORecipeHelper.SaveValues(ID, value);
        }

        public void SetSystemRecipeValueForDescription(string description, object value)
        {
            TELVIZORecipeHelper.SaveValues(description, value);
        }




        #endregion 


    }
}
