/*
 * Keeps the list of recipe models (number, name, file name, laser focus position and waiting
 * position) and stores it as an XML file. Save writes a RecipeModelList root holding an items
 * element with one ModelList element per entry. Load reads the same shape back and replaces the
 * list with it. The parameterless Load uses the path in Settings.Default.ModelListParamFile; if no
 * file exists there, it first writes the current list to that path and then loads it.
 * ModelListsToStringArray turns the entries into display strings.
 */
using ElteTo.Common;
using GUI.Properties;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DB.Recipe
{
    /// <summary>
    /// 모델 리스트를 관리합니다.
    ///- 리스트에 모델 번호와 이름을 추가/삭제/수정
    ///- 모델에 해당하는 파일의 파일명 필드.
    ///- 모델 파일 로드/세이브
    /// </summary>
    public class RecipeModelList
    {
        #region Filed
        List<ModelListParam> m_modelListParam = new List<ModelListParam>();
        #endregion

        #region Property
        /// <summary>
        /// The lock covers only fetching or swapping the list reference. Add, Clear and iteration
        /// on the returned list run outside it.
        /// </summary>
        public List<ModelListParam> ModelListParams
        {
            get { lock (this) { return m_modelListParam; } }
            set { lock (this) { m_modelListParam = value; } }
        }
        #endregion

        #region Method
        public void Reset()
        { }
        public void Load(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                using (StreamReader sr = new StreamReader(fileName))
                {
                    doc.Load(sr);
                }

                XmlElement root = doc.DocumentElement;

                // Every child of the root is cast to XmlElement. Insignificant whitespace is
                // dropped by XmlDocument by default, so indentation in the file does not reach
                // this loop.
                foreach (XmlElement item in root.ChildNodes)
                {
                    if (item.Name == "property")
                    {
                        // Save never writes a property element, so files that Save produces skip
                        // this branch.
                        XmlUtil.ParseProperty(item, this);
                    }
                    if (item.Name == "items")
                    {
                        // The list is cleared only when an items element is found, so a file
                        // without one leaves the previous entries in place. Every child of items
                        // becomes an entry, whatever its element name.
                        ModelListParams.Clear();
                        foreach (XmlElement item2 in item.ChildNodes)
                        {
                            ModelListParam param = new ModelListParam();
                            XmlUtil.ParseProperties(item2, param);
                            ModelListParams.Add(param);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        public void Load()
        {
            FileInfo fi = new FileInfo(Settings.Default.ModelListParamFile);

            if (fi.Exists) 
            {
                Load(Settings.Default.ModelListParamFile);
            }
            else
            {
                // When there is no file, the current list is written out and read straight back.
                // On a fresh instance that list is empty, which leaves a file with an empty items
                // element.
                Save();
                Load(Settings.Default.ModelListParamFile);
            }
        }
        public void Save()
        {
            Save(Settings.Default.ModelListParamFile);
        }
        public void Save(string fileName)
        {
            try
            {
                // A null encoding gives UTF-8. An existing file is overwritten, and no XML
                // declaration is written because WriteStartDocument is not called.
                XmlTextWriter xmlWr = new XmlTextWriter(fileName, null);
                xmlWr.Formatting = Formatting.Indented;

                xmlWr.WriteStartElement("RecipeModelList");

                xmlWr.WriteStartElement("items");
                foreach (ModelListParam item in ModelListParams)
                {
                    xmlWr.WriteStartElement("ModelList");
                    XmlUtil.WriteProperties(item, xmlWr);
                    xmlWr.WriteEndElement();
                }
                xmlWr.WriteEndElement();

                xmlWr.WriteEndElement();
                xmlWr.Close();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        public string[] ModelListsToStringArray()
        {
            string[] arrString = new string[ModelListParams.Count];
            string item = null;

            for (int i = 0; i < ModelListParams.Count; i++)
            {
                // Each entry becomes number, dot, name. For example, ModelNo 3 with ModelName
                // "Cell" gives "3.Cell", and a null name gives "3.".
                item = ModelListParams[i].ModelNo.ToString() + "." + ModelListParams[i].ModelName;
                arrString[i] = item;
            }

            return arrString;
        }

        #endregion

        #region ModlistParam
        public class ModelListParam
        {
            #region Field

            int m_modelNo;
            string m_modelName;
            string m_modelFileName;
            double m_modelLaserFocusPos;
            double m_modelWaitingPos;
            #endregion

            #region Property
            [XmlSerializable]
            public int ModelNo
            {
                get { return m_modelNo; }
                set { m_modelNo = value; }
            }
            [XmlSerializable]
            public string ModelName
            {
                get { return m_modelName; }
                set { m_modelName = value; }
            }
            [XmlSerializable]
            public string ModelFileName
            {
                get { return m_modelFileName; }
                set { m_modelFileName = value; }
            }
            [XmlSerializable]
            public double ModelLaserFocusPos
            {
                get { return m_modelLaserFocusPos; }
                set { m_modelLaserFocusPos = value; }
            }
            [XmlSerializable]
            public double ModelWaitingPos
            {
                get { return m_modelWaitingPos; }
                set { m_modelWaitingPos = value; }
            }
            #endregion

            #region method
            /// <summary>
            /// A new entry starts at number 0, with null name and file name and both positions at
            /// 0.0, so ModelListsToStringArray shows an untouched entry as "0.".
            /// </summary>
            public ModelListParam()
            {
                m_modelNo = 0;
                m_modelName = null;
                m_modelFileName = null;
                m_modelLaserFocusPos = 0.0;
                m_modelWaitingPos = 0.0;
            }

            #endregion
        }
        #endregion  // End of class ModelListParam

    }
}
