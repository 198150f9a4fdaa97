/*
 * Base for recipe sections that share one recipe file, where each section writes and reads its own
 * XML element named after its runtime type. Save(fileName) builds those elements as XML in memory
 * and stores them as indented JSON. Load(fileName) either turns JSON back into XML under a
 * RecipeBody root or reads XML directly, then passes each matching element to its section. The
 * last successfully loaded path is static, so every Recipe subclass shares it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using ElteTo.Common;

namespace DB.Recipe
{
    public abstract class Recipe
    {
        static private string m_selectedRecipeFile = "";
        static private bool m_isDirty = false;

        /// <summary>
        /// The list starts with only this instance, which the constructor adds. Save and Load walk
        /// this list, so each section in it gets its own element.
        /// </summary>
        public List<Recipe> recipeList = new List<Recipe>();

        #region abstracts

        #region .save
        public abstract void Save(XmlWriter wr, bool includeModel = true);
        public abstract void Load(XmlElement root);
        #endregion

        #region .load
        public abstract string Save();
        public abstract void SubLoad(string json);
        public abstract void LoadReadOnly(XmlElement root);
        #endregion

        #endregion

        public Recipe()
        {
            recipeList.Add(this);
        }

        public static string SelectedRecipeFile
        {
            get => m_selectedRecipeFile;
            set => m_selectedRecipeFile = value;
        }

        public static bool IsDirty
        {
            get => m_isDirty;
            set => m_isDirty = value;
        }
        #region .recipe file

        public void Load(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                string ext = Path.GetExtension(fileName);

                if (ext == ".json")
                {
                    var rlt = File.ReadAllText(fileName);

                    // Wrapping in a RecipeBody root undoes the shape that Save writes. A file
                    // saved as an object with one property named after the type becomes a
                    // RecipeBody element with a child of that type name, which the loop below then
                    // matches.
                    doc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(rlt, "RecipeBody");
                }
                else
                {
                    FileInfo fi = new FileInfo(fileName);
                    using (StreamReader file = new StreamReader(fileName))
                    {
                        doc.Load(file);
                    }
                }

                XmlElement root = doc.DocumentElement;
                foreach (XmlElement node in root.ChildNodes)
                    foreach (Recipe recipe in recipeList)
                        if (node.Name == recipe.GetType().Name)
                        {
                            recipe.Load(node);
                        }
                // The path is set only after every matching section has loaded, so an exception
                // leaves the previous path in place.
                SelectedRecipeFile = fileName;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Load()
        {
            // Before any successful Load(string), the path is the initial empty string and this
            // call throws.
            Load(SelectedRecipeFile);
        }

        public void Save(string fileName, bool includeModel = true)
        {
            try
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    XmlTextWriter w = new XmlTextWriter(stream, Encoding.UTF8);
                    w.Formatting = System.Xml.Formatting.Indented;

                    foreach (Recipe recipe in recipeList)
                    {
                        w.WriteStartElement(recipe.GetType().Name);
                        recipe.Save(w, includeModel);
                        w.WriteEndElement();
                    }

                    w.Flush();

                    XmlDocument xmlDoc = new XmlDocument();

                    // Rewinding is needed because XmlDocument.Load reads from the stream's current
                    // position, which sits at the end after writing.
                    stream.Position = 0;
                    xmlDoc.Load(stream);

                    // The file on disk is written as JSON for any fileName, with the elements
                    // built above as its content.
                    string json = Newtonsoft.Json.JsonConvert.SerializeXmlNode(xmlDoc, Newtonsoft.Json.Formatting.Indented);
                    File.WriteAllText(fileName, json);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
