/*
 * Keeps one process-wide list of pages, each with an image file name and a list of row/column
 * field scans, and stores that list as a JSON array. After every add or delete, each page is
 * renamed selectedIndex plus its position, so a page's name is its index. LoadFieldHelper fills
 * the list from the file, UpdateScoutField grows the list or replaces a page's scans, and
 * SaveFieldHelper writes the list back. Name matching ignores case everywhere except in
 * DeleteFieldScanData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using VisionCommon;

namespace DB
{
    public class RecipeFieldScan
    {
        /// <summary>
        /// The public setters, and constructor parameters named like the properties, let
        /// System.Text.Json build this class through the constructor when LoadFieldHelper
        /// deserializes the file.
        /// </summary>
        public class FieldScanData
        {
            public string PageName { get; set; }
            public string FileName { get; set; }
            public List<ChildBufRowCol> FieldScans { get; set; }
            public FieldScanData(string pageName, string fileName, List<ChildBufRowCol> fieldScans)
            {
                PageName = pageName;
                FileName = fileName;
                FieldScans = fieldScans;
            }
        }
        /// <summary>
        /// The instance is created once with the type, and the private constructor prevents a
        /// second one. The empty static constructor keeps the type from being marked
        /// beforefieldinit.
        /// </summary>
        private static readonly RecipeFieldScan instance = new RecipeFieldScan();


        static RecipeFieldScan() { }
        /// <summary>
        /// This image file is given to the first page that UpdateScoutField creates when the list
        /// is empty. It is also the fallback passed to GetPageImageName, which leaves it unchanged.
        /// </summary>
        private string defaultScoutName = @"D:\ILSOSConfig\ILSOS_PrismaticScanner\_vision\FieldScanImage\Default\DefaultFieldScanImage.Jpeg";
        private List<FieldScanData> fieldScanDatas = new List<FieldScanData>();


        private RecipeFieldScan() { }
        public static RecipeFieldScan Instance
        {
            get
            {
                return instance;
            }
        }
        public void UpdateScoutField(List<ChildBufRowCol> fieldScan, int selectedIndex)
        {
            //검출~ReOrder시점에 실재 슬라이드 갯수보다 더 적게 추가 되었을때는 두개 중 하나로 추가
            if (fieldScanDatas.Count() - 1 < selectedIndex)
            {
                // This branch runs when selectedIndex is past the last page. Each pass adds one
                // page, so the list ends with selectedIndex + 1 pages. With 2 pages and
                // selectedIndex 3, i takes the values 1 and 2, adding pages 2 and 3. With an empty
                // list and index 0, i starts at -1 and one page is added.
                for (int i = fieldScanDatas.Count() - 1; i < selectedIndex; i++)
                {
                    if(fieldScanDatas.Count() == 0)
                        AddFieldScanData(GetAutoPageName(selectedIndex), defaultScoutName, fieldScan);
                    else
                    {
                        // Each new page after the first copies the image file name of the current
                        // last page. Every page added in this call shares the one fieldScan list
                        // object, and renumbering overwrites the page name passed in.
                        var beforeImageName = GetPageImageName(GetAutoPageName(fieldScanDatas.Count() - 1), ref defaultScoutName);
                        AddFieldScanData(GetAutoPageName(selectedIndex), beforeImageName, fieldScan);
                    }
                }
            }
            else
            {
                // An existing page only gets its scan list replaced and keeps its image file. A
                // negative selectedIndex names no page, so nothing changes.
                ChangeFieldScan(GetAutoPageName(selectedIndex), fieldScan);
            }
        }

        public void LoadFieldHelper(string fileName, int pageCount,string defaultFileStr = null, List<ChildBufRowCol> defaultChildBufRowCols = null)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                string ext = Path.GetExtension(fileName);

                // For a .json path, a missing file is created empty and loads as no stored pages,
                // so every page gets the defaults.
                if (!File.Exists(fileName))
                    File.WriteAllText(fileName, "");

                if (ext == ".json")
                {
                    var rlt = File.ReadAllText(fileName);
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
                var jsonFile = File.ReadAllText(fileName);
                List<FieldScanData> storedPages = new List<FieldScanData>();

                // Only non-empty text is deserialized. Malformed JSON throws and the list keeps
                // its old pages, because Clear comes after this step.
                if (jsonFile != null && jsonFile != "")
                {
                    storedPages = JsonSerializer.Deserialize<List<FieldScanData>>(jsonFile);
                }
                else
                {
                }
                fieldScanDatas.Clear();

                // Every padded or incomplete page shares this one defaultChildBufRowCols list
                // object and the defaultFileStr name, and either of them may be null.
                var defaultData = new FieldScanData("none", defaultFileStr, defaultChildBufRowCols);
                // For example, 2 stored pages with pageCount 4 give pages 0 and 1 from the file,
                // when their FileName and FieldScans are set, and pages 2 and 3 from the defaults.
                // With 5 stored pages and pageCount 3, only selectedIndex0 to selectedIndex2 are
                // kept.
                if (storedPages.Count != pageCount)
                {
                    for (int pageNo = 0; pageNo < pageCount; pageNo++)
                    {
                        var pageData = storedPages.FirstOrDefault(f => f.PageName.Equals(GetAutoPageName(pageNo), StringComparison.OrdinalIgnoreCase));

                        if (pageData != null && pageData.FieldScans != null && pageData.FileName != null)
                            AddFieldScanData(pageData.PageName, pageData.FileName, pageData.FieldScans);
                        else
                            AddFieldScanData(GetAutoPageName(pageNo), defaultData.FileName, defaultData.FieldScans);
                    }
                }
                else
                {
                    //data is exist
                    foreach (var data in storedPages)
                    {
                        // When the counts match, every stored page is kept in file order whatever
                        // its name, then renamed by position. A page missing its file name or its
                        // scans gets the defaults.
                        if (data != null && data.FieldScans != null && data.FileName != null)
                            AddFieldScanData(data.PageName, data.FileName, data.FieldScans);
                        else
                            AddFieldScanData(data.PageName, defaultData.FileName, defaultData.FieldScans);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveFieldHelper(string fileName,string defaultFileStr = null)
        {

            try
            {
                using (var stream = new MemoryStream())
                {
                    XmlTextWriter w = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
                    w.Formatting = System.Xml.Formatting.Indented;
                    w.Flush();

                    foreach (var pageData in fieldScanDatas)
                    {
                        var sortedScans = pageData.FieldScans.OrderBy(row => row.RowIdx).ThenBy(col => col.ColIdx).Select(param => param.Clone() as ChildBufRowCol).ToList();
                    }

    
                    // The page list is written as it stands, in list order, as the indented array
                    // LoadFieldHelper reads. Any exception, including a failed write, is caught
                    // and dropped, so the caller gets no signal.
                    var jsonString = JsonSerializer.Serialize(fieldScanDatas, new JsonSerializerOptions() { WriteIndented = true });
                    File.WriteAllText(fileName, jsonString);
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Returns a new list ordered by RowIdx, then ColIdx, built from each scan's Clone() as
        /// ChildBufRowCol. Returns null when no page has that name.
        /// </summary>
        public List<ChildBufRowCol> GetPageFieldScan(string pageName)
        {
            var pageData = fieldScanDatas.FirstOrDefault(f => f.PageName.Equals(pageName, StringComparison.OrdinalIgnoreCase));

            if (pageData != null)
            {
                //CLONE 필수
                return pageData.FieldScans.OrderBy(row => row.RowIdx).ThenBy(col => col.ColIdx).Select(param => param.Clone() as ChildBufRowCol).ToList();
            }
            return null;
        }


        /// <summary>
        /// For example, 2 gives selectedIndex2. Because pages are renumbered by position, this is
        /// how a page index becomes its lookup key.
        /// </summary>
        public string GetAutoPageName(int pageNo)
        {
            return string.Format("selectedIndex{0}", pageNo);
        }
        /// <summary>
        /// Adding to 3 pages makes the new page selectedIndex3 whatever pageName was passed,
        /// because every page is renamed by position after the add.
        /// </summary>
        private void AddFieldScanData(string pageName, string fileName, List<ChildBufRowCol> childBuf)
        {
            fieldScanDatas.Add(new FieldScanData(pageName, fileName, childBuf));
            for(int i = 0; i < fieldScanDatas.Count();i ++)
            {
                fieldScanDatas[i].PageName = GetAutoPageName(i);
            }

        }
        public void DeleteFieldScanData(string pageName)
        {
            // Removal compares names exactly, including case. Later pages then shift down, so
            // deleting selectedIndex1 of 3 turns the old selectedIndex2 into selectedIndex1.
            fieldScanDatas = fieldScanDatas.Where(f => f.PageName != pageName).Select(s => s).ToList();

            for (int i = 0; i < fieldScanDatas.Count(); i++)
            {
                fieldScanDatas[i].PageName = GetAutoPageName(i);
            }
        }
        /// <summary>
        /// Stores the childBuf list object itself, so later changes to that list show in the page.
        /// An unknown name returns false and changes nothing.
        /// </summary>
        private bool ChangeFieldScan(string pageName, List<ChildBufRowCol> childBuf)
        {
            var pageData = fieldScanDatas.FirstOrDefault(f => f.PageName.Equals(pageName, StringComparison.OrdinalIgnoreCase));

            if (pageData != null)
            {
                pageData.FieldScans = childBuf;
                return true;
            }
            return false;
        }
        public bool ChangeFieldString(string pageName, string fileName)
        {
            var pageData = fieldScanDatas.FirstOrDefault(f => f.PageName.Equals(pageName, StringComparison.OrdinalIgnoreCase));

            if (pageData != null)
            {
                pageData.FileName = fileName;
                return true;
            }
            return false;
        }

        //** Gets & Sets
        public string GetPageImageName(string pageName, ref string defaultStr)
        {
            // When no page matches, defaultStr is returned and is not modified, even though it is
            // passed by ref.
            var pageData = fieldScanDatas.FirstOrDefault(f => f.PageName.Equals(pageName, StringComparison.OrdinalIgnoreCase));

            if (pageData != null)
            {
                return pageData.FileName;
            }
            return defaultStr;
        }


    }
}
