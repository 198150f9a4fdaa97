/*
 * Tests a real MainPage through MainPageHarness: they draw on the teaching canvas through menu
 * handlers, call the page's recipe, monitor and field-scan methods, then check the files on disk,
 * the static ScannerCanvasUserCtrl.ScannerParams list and Dao.SystemRecipe.WorkRecipeFile.
 * DrawTwoPages builds a known two-page drawing and Drawing turns any model into a string, so a
 * saved drawing and a reloaded one compare as plain text. The first test saves in one harness and
 * reloads in a second, fresh one, so whatever the second sees must have come from the files
 * written.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DB;
using DB.Recipe;
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using Newtonsoft.Json.Linq;
using VisionCommon;
using Xunit;

namespace GUI.Tests
{
    /// <summary>
    /// MainPage's public calls for recipes, the monitoring canvas and the per-page field-scan
    /// data (FieldHelper.json), through a real MainPage (MainPageHarness).
    /// </summary>
    public class RecipeTests
    {
        #region helpers
        private static UnitPoint P(double x, double y) { return new UnitPoint(x, y); }

        /// <summary>
        /// Presses and releases the mouse at one point with the dot tool, then returns to the
        /// select tool so later clicks and menu actions do not add more dots.
        /// </summary>
        private static void DrawDot(MainPageHarness h, double x, double y)
        {
            h.Click("dotToolStripMenuItem_Click");
            h.Click(P(x, y), P(x, y));
            h.Click("selectToolStripMenuItem_Click");
        }

        /// <summary> Page 1: a dot; page 2: a group of two dots and a dot </summary>
        private static void DrawTwoPages(MainPageHarness h)
        {
            DrawDot(h, 0, 0);
            // The new page becomes the current one, so the next dots land on page 2, not page 1.
            h.Click("newPageToolStripMenuItem_Click");
            DrawDot(h, 10, 0);
            DrawDot(h, 20, 0);
            // Select all and group come before the last dot, so only the two earlier dots of page
            // 2 end up inside the group.
            h.Click("selectAllToolStripMenuItem_Click");
            h.Click("groupToolStripMenuItem_Click");
            DrawDot(h, 30, 10);
        }

        /// <summary> Each page's objects: type and place, group members in brackets </summary>
        private static string Drawing(DataModel model)
        {
            // Recursive: a group prints its members in brackets. Anything that is neither a Group
            // nor a Dot fails the cast, so this only fits drawings made of dots and groups.
            string Of(IDrawObject o)
            {
                Group group = o as Group;
                if (group != null) return "Group[" + string.Join(" ", group.SubObjects.Select(Of)) + "]";
                Dot dot = (Dot)o;
                // The "0" format rounds each coordinate to a whole number, so the dot at (10,0)
                // prints as "Dot(10,0)".
                return string.Format("Dot({0:0},{1:0})", dot.P1.X, dot.P1.Y);
            }
            // Pages are joined with " | ", so a one-page model with a dot at the origin prints as
            // "Dot(0,0)".
            return string.Join(" | ", model.Layers.Cast<DrawingLayer>().Select(layer => string.Join(" ", layer.Objects.Select(Of))));
        }

        private static string ScratchFolder(MainPageHarness h)
        {
            // The folder is emptied first so that a FieldHelper.json left over from an earlier run
            // cannot satisfy the checks.
            string folder = Path.Combine(h.DataPath, "RecipeTests");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder;
        }
        #endregion

        [Fact]
        public void SaveRecipeWritesParametersAndDrawingAFreshPageReloadsThemAndAPreviewLeavesThemAlone()
        {
            string folder, recipe, noModel, fewSets, drawing;
            using (var h = new MainPageHarness())
            {
                folder = ScratchFolder(h);
                recipe = Path.Combine(folder, "demo.json");
                noModel = Path.Combine(folder, "params.json");
                fewSets = Path.Combine(folder, "few.json");
                DrawTwoPages(h);
                drawing = Drawing(h.Model);
                // Set 6 (index 5) gets an unusual speed, so finding it again after a reload proves
                // it came from the recipe file.
                ScannerCanvasUserCtrl.ScannerParams[5].MarkSpeed = 1234.5;

                // Writes the recipe and also a FieldHelper.json in the same folder, holding one
                // entry per page.
                h.Page.SaveRecipe(recipe);
                JObject json = JObject.Parse(File.ReadAllText(recipe));
                JToken body = json["RecipeWeldingLines"];
                // All 128 sets are written, not just the ones in use.
                Assert.Equal(128, ((JArray)body["WeldingParameters"]["items"]["WeldingParameter"]).Count);
                Assert.Equal(2, ((JArray)body["DataModel"]["Layer"]).Count);
                JArray helper = JArray.Parse(File.ReadAllText(Path.Combine(folder, "FieldHelper.json")));
                Assert.Equal(new[] { "selectedIndex0", "selectedIndex1" }, helper.Select(p => (string)p["PageName"]));

                // With false as the second argument, the recipe is written without a DataModel
                // node.
                h.Page.SaveRecipe(noModel, false);
                Assert.Null(JObject.Parse(File.ReadAllText(noModel))["RecipeWeldingLines"]["DataModel"]);

                // a file of 3 sets, their speed changed, and the first page only
                JArray sets = (JArray)json["RecipeWeldingLines"]["WeldingParameters"]["items"]["WeldingParameter"];
                while (sets.Count > 3) sets.Last.Remove();
                // Each set is a list of "@name"/"@value" properties; MarkSpeed is rewritten to
                // "77" in each of the three sets kept, and the second page is dropped.
                foreach (JObject set in sets)
                    set["property"].First(p => (string)p["@name"] == "MarkSpeed")["@value"] = "77";
                ((JArray)json["RecipeWeldingLines"]["DataModel"]["Layer"]).Last.Remove();
                File.WriteAllText(fewSets, json.ToString());
            }

            using (var h = new MainPageHarness())
            {
                // Reloading restores the drawing and the sets, records the path as the work
                // recipe, and rebuilds the page list as "Page 01", "Page 02".
                h.Page.ReloadRecipe(recipe);
                Assert.Equal(drawing, Drawing(h.Model));
                Assert.Equal(1234.5, ScannerCanvasUserCtrl.ScannerParams[5].MarkSpeed);
                Assert.Equal(recipe, Dao.SystemRecipe.WorkRecipeFile);
                Assert.Equal(new[] { "Page 01", "Page 02" }, h.Field<ToolStripComboBox>("toolStripComboBoxPage").Items.Cast<string>());

                // getRecipeInfo only reads: the preview holds the file's three sets at 77 and page
                // 1 alone, while the live drawing, the sets and the work recipe stay as they were.
                RecipeWeldingLines preview = h.Page.getRecipeInfo(fewSets);
                Assert.Equal(new[] { 77.0, 77.0, 77.0 }, preview.ReadOnlyScanParams.Select(p => p.MarkSpeed));
                Assert.Equal("Dot(0,0)", Drawing(preview.Model));
                Assert.Equal(drawing, Drawing(h.Model));
                Assert.Equal(1234.5, ScannerCanvasUserCtrl.ScannerParams[5].MarkSpeed);
                Assert.Equal(recipe, Dao.SystemRecipe.WorkRecipeFile);

                // The default speed of a new ScannerParam, for comparing against after the next
                // reload.
                double coded = new ScannerParam().MarkSpeed;
                // A file with only 3 sets still leaves 128 sets, all at the default speed, so none
                // of the three 77s is taken. Its single page still loads, and no alarm is logged.
                h.Page.ReloadRecipe(fewSets);
                Assert.Equal(128, ScannerCanvasUserCtrl.ScannerParams.Count);
                Assert.All(ScannerCanvasUserCtrl.ScannerParams, p => Assert.Equal(coded, p.MarkSpeed));
                Assert.Equal("Dot(0,0)", Drawing(h.Model));
                Assert.DoesNotContain(UtilUnit.logUnit.LogBuffer, item => item.type == LogUnit.eLogType.ALARM);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UpdateAutoRunPageMirrorsTheTeachingDrawingUntilTheNextCall()
        {
            using (var h = new MainPageHarness())
            {
                DrawTwoPages(h);
                // Copies the teaching drawing into the auto-run page's canvas model.
                h.Page.UpdateAutoRunPage();
                DataModel monitor = h.Page.ScannerCanvasCtrlAutoPage.Model;
                string drawing = Drawing(h.Model);
                Assert.Equal(drawing, Drawing(monitor));
                // After the copy, the monitor's active layer has No 1.
                Assert.Equal(1, monitor.ActiveLayer.No);

                // A dot drawn after the copy does not reach the monitor until UpdateAutoRunPage
                // runs again, so the monitor holds a snapshot.
                DrawDot(h, 40, 40);
                Assert.Equal(drawing, Drawing(monitor));
                h.Page.UpdateAutoRunPage();
                Assert.Equal(Drawing(h.Model), Drawing(monitor));
                // The last object on the monitor is a different instance from the teaching
                // canvas's last object, so the copy does not share objects.
                Assert.NotSame(h.Objects.Last(), monitor.ActiveLayer.Objects.Last());
            }
        }

        [Fact]
        public void FieldScanCallsKeepEachPagesTilesAndImageInFieldHelper()
        {
            using (var h = new MainPageHarness())
            {
                string helper = Path.Combine(h.RecipeFolder, "FieldHelper.json");
                ChildBufRowCol Tile(int row, int col) { return new ChildBufRowCol { RowIdx = row, ColIdx = col }; }
                JArray Stored() { return JArray.Parse(File.ReadAllText(helper)); }
                ToolStripComboBox pages = h.Field<ToolStripComboBox>("toolStripComboBoxPage");

                // Adds a second page, which becomes current, so the tiles below are stored under
                // index 1.
                h.Click("newPageToolStripMenuItem_Click");
                // The tiles are passed out of order on purpose.
                h.Page.UpdateScoutField(new List<ChildBufRowCol> { Tile(1, 0), Tile(0, 1), Tile(0, 0) });
                JArray stored = Stored();
                Assert.Equal(new[] { "selectedIndex0", "selectedIndex1" }, stored.Select(p => (string)p["PageName"]));
                Assert.Empty(stored[0]["FieldScans"]);
                Assert.Equal(3, stored[1]["FieldScans"].Count());
                // LoadScoutField returns them sorted by row and then column: (1,0),(0,1),(0,0)
                // come back as (0,0),(0,1),(1,0).
                Assert.Equal(new[] { (0, 0), (0, 1), (1, 0) }, h.Page.LoadScoutField().Select(t => (t.RowIdx, t.ColIdx)));

                // the page's image becomes the configured one
                string image = Path.Combine(h.DataPath, "field2.png");
                using (var bmp = new Bitmap(200, 100)) bmp.Save(image);
                Dao.SystemRecipe.ScannerFieldImageFile = image;
                // ReloadSetting takes the configured image: it becomes the current page's FileName
                // in FieldHelper.json and is loaded into both the teaching canvas and the auto-run
                // canvas, here at 200×100.
                h.Page.ReloadSetting();
                Assert.Equal(image, (string)Stored()[1]["FileName"]);
                Assert.Equal(new Size(200, 100), h.Model.CanvasImage.Size);
                Assert.Equal(new Size(200, 100), h.Page.ScannerCanvasCtrlAutoPage.Model.CanvasImage.Size);

                pages.SelectedIndex = 0;
                // Deleting page 1 leaves one entry, named "selectedIndex0", which now holds the
                // former page 2's three tiles and image; entries are named by their index.
                h.Click("deletePageToolStripMenuItem_Click");
                stored = Stored();
                Assert.Equal(new[] { "selectedIndex0" }, stored.Select(p => (string)p["PageName"]));
                Assert.Equal(3, stored[0]["FieldScans"].Count());
                Assert.Equal(image, (string)stored[0]["FileName"]);
                File.Delete(image);
            }
        }

        [Fact]
        public void ARecipeInAFolderThatDoesNotExistFailsWithoutWritingAnything()
        {
            using (var h = new MainPageHarness())
            {
                DrawDot(h, 0, 0);
                string folder = Path.Combine(h.DataPath, "NoSuchFolder");
                string recipe = Path.Combine(folder, "demo.json");
                // The helper file's text is kept so it can be compared after the failed save.
                string helper = File.ReadAllText(Path.Combine(h.RecipeFolder, "FieldHelper.json"));
                // The folder is not created on demand, so the save throws
                // DirectoryNotFoundException.
                Assert.Throws<DirectoryNotFoundException>(() => h.Page.SaveRecipe(recipe));
                Assert.False(Directory.Exists(folder));
                // This relative path checks the working directory, so a helper file written there
                // instead of in the missing folder would also fail the test.
                Assert.False(File.Exists("FieldHelper.json"));
                Assert.Equal(helper, File.ReadAllText(Path.Combine(h.RecipeFolder, "FieldHelper.json")));
                // Loading from the missing path throws an IOException, and neither the work recipe
                // nor the drawing (still one dot) changes.
                Assert.ThrowsAny<IOException>(() => h.Page.ReloadRecipe(recipe));
                Assert.Equal(h.WorkRecipeFile, Dao.SystemRecipe.WorkRecipeFile);
                Assert.Single(h.Objects);
            }
        }

        [Fact]
        public void IndependantParametersLoadWhatSaveWrote()
        {
            // Saves a non-default HeightZ to a temp file and loads it into a new instance, so the
            // value can only have come from the file.
            string file = Path.GetTempFileName();
            var saved = new RecipeIndependant();
            saved.Param.HeightZ = 1.5;
            saved.Save(file);
            var loaded = new RecipeIndependant();
            loaded.Load(file);
            File.Delete(file);
            Assert.Equal(1.5, loaded.Param.HeightZ);
        }
    }
}
