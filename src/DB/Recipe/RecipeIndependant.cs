/*
 * Holds one parameter set, a height on Z, and keeps it in the XML file named by the
 * DependantListParamFile setting. Load() writes a default file first when none exists, then reads
 * it. Save writes Param's properties inside an items element under a DependantList root.
 */
using System;
using System.Xml;
using System.IO;
using ElteTo.Common;
using GUI.Properties;

namespace DB.Recipe
{
    public class RecipeIndependant
    {
        public class IndependantParam
        {
            private double m_heightZ = 0;

            [XmlSerializable]
            public double HeightZ
            {
                get => m_heightZ;
                set => m_heightZ = value;
            }

            public IndependantParam()
            {
                m_heightZ = 0;
            }
        }

        private IndependantParam m_param = null;

        public IndependantParam Param
        {
            get => m_param;
            set => m_param = value;
        }

        public RecipeIndependant()
        {
            m_param = new IndependantParam();
        }

        #region .recipe file

        public void Load()
        {
            FileInfo fi = new FileInfo(Settings.Default.DependantListParamFile);
            // When there is no file yet, Save writes one with the default Param values, so the
            // load that follows reads back HeightZ 0 instead of failing on a missing file.
            if (!fi.Exists)
            {
                Save();
                Load(Settings.Default.DependantListParamFile);
            }
            else
            {
                Load(Settings.Default.DependantListParamFile);
            }
        }

        public void Load(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                using (StreamReader file = new StreamReader(fileName))
                {
                    doc.Load(file);
                }

                XmlElement root = doc.DocumentElement;
                foreach (XmlElement node in root.ChildNodes)
                {
                    // Top-level property elements are parsed onto this object itself, not onto
                    // Param.
                    if (node.Name == "property")
                    {
                        XmlUtil.ParseProperty(node, this);
                    }
                    // Each property element under "items" is parsed into Param, as Save writes it.
                    if (node.Name == "items")    // array class
                    {
                        foreach (XmlElement itemNode in node.ChildNodes)
                        {
                            XmlUtil.ParseProperty(itemNode, Param);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        public void Save()
        {
            Save(Settings.Default.DependantListParamFile);
        }
        public void Save(string fileName)
        {
            try
            {
                // Creating the writer on fileName overwrites any existing file. Its directory must
                // already exist, because nothing here creates it.
                XmlTextWriter w = new XmlTextWriter(fileName, null);
                w.Formatting = System.Xml.Formatting.Indented;


                // Writes a "DependantList" element containing "items" with the properties of Param,
                // which Load reads back through its "items" branch.
                w.WriteStartElement("DependantList");
                w.WriteStartElement("items");

                XmlUtil.WriteProperties(Param, w);
                w.WriteEndElement();
                w.WriteEndElement();
                // Close flushes the elements and releases the file, so Load can open it right
                // afterwards, as Load() does after writing the default file.
                w.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
