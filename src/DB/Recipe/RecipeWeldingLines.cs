/*
 * Stores a welding-line recipe made of the scanner parameter list in
 * ScannerCanvasUserCtrl.ScannerParams, a DataModel and a list of power profiles. The XML save
 * writes the recipe's own properties, then a WeldingParameters block, then the model if asked.
 * Load reads the welding parameters before the model, in the same order. A JSON save emits the
 * scanner parameters followed by the model's own text, and SubLoad restores only the parameter
 * list. A separate read-only path reads a whole recipe file into ReadOnlyScanParams and Model and
 * leaves ScannerCanvasUserCtrl.ScannerParams untouched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Reflection;

using ElteTo.Common;
using GUI.GUIKENSPWeldingLines;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using System.Windows.Forms;
using System.Linq;
using static IxMilia.Dxf.DxfAcadVersionExtensions;
using ElteTo.Control.UserControl.Feeder;
using AuroraLaser;

namespace DB.Recipe
{
    public class RecipeWeldingLines : Recipe
    {
        #region Field
        public LaserPowerCalibrationParam laserPowerCalibrationParam = new LaserPowerCalibrationParam();
        private DataModel m_model;
        private List<PowerProfile> m_powerProfiles = new List<PowerProfile>();
        #endregion

        #region Property
        public DataModel Model
        {
            get { lock (this) { return m_model; } }
            set { lock (this) { m_model = value; } }
        }
        public List<PowerProfile> PowerProfiles
        {
            get { lock (this) { return m_powerProfiles; } }
            set { lock (this) { m_powerProfiles = value; } }
        }
        #endregion

        #region Method
        public RecipeWeldingLines()
        {

        }
        public void Reset()
        {

        }

        public override void Save(XmlWriter wr, bool includeModel)
        {
            try
            {
                // The order is: this recipe's own properties, then the WeldingParameters block,
                // then the model only when includeModel is true. If includeModel is true while
                // Model is null, the call throws, and the error is logged and rethrown.
                XmlUtil.WriteProperties(this, wr);
                SaveWeldingParam(wr);
                if(includeModel)    Model.Save(wr);
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, so an incomplete output is not taken as saved.
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
                throw;
            }
        }

        public override string Save()
        {
            string json = string.Empty;

            var options = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };

            try
            {
                // The result is the indented JSON of the scanner parameter list followed directly
                // by the text from Model.Save(), with no separator between them. SubLoad reads
                // back only a scanner parameter list.
                json += System.Text.Json.JsonSerializer.Serialize(ScannerCanvasUserCtrl.ScannerParams, options);
                json += Model.Save();
            }
            catch (Exception ex)
            {
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
                throw;
            }

            return json;
        }
        public override void Load(XmlElement xmlElement)
        {
            try
            {
                // Welding parameters load before the model. If Model.Load then fails, the new
                // parameters stay in place, and this includes a null Model because this method
                // does not create one. The error is logged and not rethrown.
                LoadWeldingParam(xmlElement);               
                Model.Load(xmlElement);
            }
            catch (Exception ex)
            {
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
            }
        }
        public override void SubLoad(string json)
        {
            var options = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };
            // Replaces ScannerCanvasUserCtrl.ScannerParams with the deserialized list. Unlike
            // LoadWeldingParam, it does not renumber the entries, pad the list to 128 or update
            // the color list.
            ScannerCanvasUserCtrl.ScannerParams = System.Text.Json.JsonSerializer.Deserialize<List<ScannerParam>>(json, options);
        }

        private void SaveWeldingParam(XmlWriter wr)
        {
            // Writes WeldingParameters, then items, then one WeldingParameter element per scanner
            // parameter. This is the nesting that LoadWeldingParam and LoadWeldingParamReadOnly
            // walk.
            wr.WriteStartElement("WeldingParameters");

            wr.WriteStartElement("items");
            foreach (ScannerParam item in ScannerCanvasUserCtrl.ScannerParams)
            {
                wr.WriteStartElement("WeldingParameter");
                XmlUtil.WriteProperties(item, wr);
                wr.WriteEndElement();
            }
            wr.WriteEndElement();

            wr.WriteEndElement();
        }
        private void LoadWeldingParam(XmlElement root)
        {
            try
            {
                // The list is cleared before reading. A recipe without a WeldingParameters block
                // therefore leaves it empty, and the count check below refills it with defaults.
                ScannerCanvasUserCtrl.ScannerParams.Clear();
                int index = 0;

                foreach (XmlElement item in root.ChildNodes)
                {
                    if (item.Name == "WeldingParameters")
                    {
                        foreach (XmlElement itemsNode in item.ChildNodes)
                        {
                            if (itemsNode.Name == "items")
                            {
                                foreach (XmlElement paramNode in itemsNode.ChildNodes)
                                {
                                    ScannerParam param = new ScannerParam();
                                    XmlUtil.ParseProperties(paramNode, param);
                                    // Stored numbers are overwritten by position. Entries are
                                    // numbered 0, 1, 2 in document order, and the count continues
                                    // across several items blocks.
                                    param.No = index;
                                    index++;
                                    ScannerCanvasUserCtrl.ScannerParams.Add(param);
                                }
                            }
                        }
                    }
                }

                // A count below 128 throws away what was just read. For example, a file with 100
                // parameters ends up as 128 default entries numbered 0 to 127, while a file with
                // 128 or more keeps its entries as read.
                if (ScannerCanvasUserCtrl.ScannerParams.Count < 128)
                {
                    CreateScannerParams();
                }

                for (int i = 0; i < ScannerCanvasUserCtrl.ScannerParams.Count; i++)
                {
                    // Runs after any defaults have replaced the list, passing each entry's index
                    // and Color.
                    WeldingParameterIDEditor.UpdateColorList(i, ScannerCanvasUserCtrl.ScannerParams[i].Color);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public void CreateScannerParams()
        {
            // Clears the list first, so it always ends with exactly 128 default entries numbered 0
            // to 127.
            ScannerCanvasUserCtrl.ScannerParams.Clear();

            for (int i = 0; i < 128; i++)
            {
                ScannerParam item = new ScannerParam();
                item.No = i;

                ScannerCanvasUserCtrl.ScannerParams.Add(item);
            }
        }

        private void AddPowerProfile()
        {
            PowerProfile pp = new PowerProfile();
            // Appends to the backing field directly, without the lock taken by PowerProfiles.
            m_powerProfiles.Add(pp);
        }

        public void LoadPowerProfile(string fileName)
        {

        }

        public void SavePowerProfile(string fileName)
        {

        }

        /// <summary>
        /// Filled by LoadReadOnly and kept apart from ScannerCanvasUserCtrl.ScannerParams, so
        /// reading another file leaves that list unchanged.
        /// </summary>
        public List<ScannerParam> ReadOnlyScanParams { get; private set; }

        public void LoadFileReadOnly(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                string extension = Path.GetExtension(fileName);

                // The extension test is exact and case-sensitive, so ".JSON" goes down the XML
                // branch. JSON is converted into an XML document under a RecipeBody root, so both
                // formats are walked the same way below.
                if (extension == ".json")
                {
                    string json = File.ReadAllText(fileName);
                    doc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(json, "RecipeBody");
                }
                else
                {
                    FileInfo fi = new FileInfo(fileName);
                    using (StreamReader sr = new StreamReader(fileName))
                    {
                        doc.Load(sr);
                    }
                }

                XmlElement root = doc.DocumentElement;

                foreach (XmlElement item in root.ChildNodes)
                {
                    // Each root child goes to every recipe in recipeList whose runtime class name
                    // equals the element name. For example, an element named RecipeWeldingLines
                    // reaches this class's LoadReadOnly.
                    foreach (var recipe in recipeList)
                    {
                        if (item.Name == recipe.GetType().Name)
                        {
                            recipe.LoadReadOnly(item);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        public override void LoadReadOnly(XmlElement xmlElement)
        {
            try
            {
                ReadOnlyScanParams = LoadWeldingParamReadOnly(xmlElement);
                // Unlike Load, this creates a model when none exists. Errors are logged and
                // swallowed, so ReadOnlyScanParams may already be set when Model.Load fails.
                if (Model == null) Model = new DataModel();
                Model.Load(xmlElement);
            }
            catch (Exception ex)
            {
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
            }
        }
        private List<ScannerParam> LoadWeldingParamReadOnly(XmlElement root)
        {
            try
            {
                // Builds a fresh list with the same walk and numbering as LoadWeldingParam, but
                // does not pad it to 128 or update colors. A recipe without the block returns an
                // empty list.
                List<ScannerParam> scanParams = new List<ScannerParam>();

                scanParams.Clear();
                int index = 0;

                foreach (XmlElement item in root.ChildNodes)
                {
                    if (item.Name == "WeldingParameters")
                    {
                        foreach (XmlElement itemsNode in item.ChildNodes)
                        {
                            if (itemsNode.Name == "items")
                            {
                                foreach (XmlElement paramNode in itemsNode.ChildNodes)
                                {
                                    ScannerParam param = new ScannerParam();
                                    XmlUtil.ParseProperties(paramNode, param);
                                    param.No = index;
                                    index++;
                                    scanParams.Add(param);
                                }
                            }
                        }
                    }
                }

                return scanParams;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
