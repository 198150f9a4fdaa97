/*
 * Reads and writes keys of one JSON object kept in a settings file whose location comes from the
 * DATA_PATH app setting. Every call first makes sure the file exists by copying a template, then
 * reads and parses the whole file again. GetValue returns the caller's default on blank text or on
 * any parse or lookup error. SaveValues rewrites the whole file after each change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ElteTo.Common;

namespace DB
{
    public class TELVIZORecipeHelper
    {
        private static string mSystemParameterPath = string.Empty;
        private static string SytemParameterPath
        {
            get
            {
                // The path is built once and cached. A missing DATA_PATH setting makes
                // AppSettings.Get return null, which Path.Combine rejects with an exception.
                if (string.IsNullOrWhiteSpace(mSystemParameterPath))
                {

                    mSystemParameterPath = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), RecipeExIds.SETTING_DIR, RecipeExIds.SYSTEM_PARAMETER);
                }
                return mSystemParameterPath;
            }
        }

        private static bool CopyIfNotExist(string path)
        {
            if (!File.Exists(path))
            {
                var dir = Path.GetDirectoryName(path);
                if(!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                // The template path is relative, so it resolves against the process's working
                // directory. File.Copy throws if the template is not there.
                File.Copy(@"..\..\..\External\LaserScanner\SystemRecipe.json", path);
                return true;
            }
            else
                return false;
        }

        public static object GetValue(string ID, object defaultValue)
        {
            CopyIfNotExist(SytemParameterPath);

            // The read sits outside the try, so a read failure reaches the caller instead of
            // returning defaultValue.
            string systemRecipe = File.ReadAllText(SytemParameterPath);

            try
            {
                if (!string.IsNullOrWhiteSpace(systemRecipe))
                {
                    JObject jobj = JObject.Parse(systemRecipe);
                    return jobj.FirstOrDefault(ID);
                }
            }
            catch(Exception ex)
            {
                var str = ex.Message;
            }
     
            return defaultValue;
        }

        public static void SaveValues(string ID, object value)
        {
            CopyIfNotExist(SytemParameterPath);

            try
            {
                string systemRecipe = File.ReadAllText(SytemParameterPath);

                if (!string.IsNullOrWhiteSpace(systemRecipe))
                {
                    JObject jobj = JObject.Parse(systemRecipe);

                    var findToken = jobj.FindTokens(ID);


                    // Either way the value is stored as its ToString text. An update removes the
                    // old property and adds it again, which moves it to the end: for an object
                    // with keys A then B, saving A as 5 leaves B then A with the text 5.
                    if (findToken.Count() == 0) // Not fount
                    {
                        jobj.Add(ID, value.ToString());

                        File.WriteAllText(SytemParameterPath, jobj.ToString());
                    }
                    else
                    {
                        jobj.Remove(ID);
                        jobj.Add(ID, value.ToString());

                        File.WriteAllText(SytemParameterPath, jobj.ToString());
                    }
                }
                else
                {
                    // A blank file gets a new object with value as the property's content, not its
                    // ToString text as in the branches above.
                    var itemInfo = new JObject();
                    itemInfo.Add(new JProperty(ID, value));

                    File.WriteAllText(SytemParameterPath, itemInfo.ToString());           
                }
            }
            catch(Exception ex)
            {
                // Read, parse and write errors are all dropped here, so a failed save never
                // reaches the caller.
                var str = ex.Message;
            }
        }
    }
}
