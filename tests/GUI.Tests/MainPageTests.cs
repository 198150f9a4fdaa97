using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DB;
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using Xunit;

namespace GUI.Tests
{
    /// <summary>
    /// The main window's jobs, through a real MainPage as the program starts it (MainPageHarness):
    /// its buttons' handlers, mouse on the teaching canvas, the tree's handlers and keys.
    /// </summary>
    public class MainPageTests : IDisposable
    {
        private readonly MainPageHarness h = new MainPageHarness();

        public void Dispose()
        {
            h.Dispose();
        }

        #region helpers
        private static UnitPoint P(double x, double y) { return new UnitPoint(x, y); }

        /// <summary> The tree's node texts below Root, depth first, indented by level </summary>
        private string[] TreeTexts()
        {
            var texts = new List<string>();
            void Walk(TreeNodeCollection nodes)
            {
                foreach (TreeNode node in nodes)
                {
                    texts.Add(new string(' ', node.Level - 1) + node.Text);
                    Walk(node.Nodes);
                }
            }
            Walk(h.Tree.Nodes[0].Nodes);
            return texts.ToArray();
        }

        private Dot DrawDot(double x, double y)
        {
            h.Click("dotToolStripMenuItem_Click");
            h.Click(P(x, y), P(x, y));
            h.Click("selectToolStripMenuItem_Click");
            return (Dot)h.Objects.Last();
        }

        private static void Near(double x, double y, UnitPoint p)
        {
            Assert.Equal(x, p.X, 3);
            Assert.Equal(y, p.Y, 3);
        }
        #endregion

        [Fact]
        public void StartOpensTheTeachingEditorFromTheSettingsTemplate()
        {
            // the first start copied the settings template, which names the work recipe and the image
            Assert.Contains("ScannerFieldImageFile", File.ReadAllText(h.SettingsFile));
            Assert.NotNull(h.Page.ScannerCanvasCtrlAutoPage.Canvas);
            Assert.Equal(new Size(400, 400), h.Model.CanvasImage.Size);      // the placeholder, at the default ratio 1
            Assert.Equal(new[] { "Root" }, h.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            ToolStripComboBox pages = h.Field<ToolStripComboBox>("toolStripComboBoxPage");
            Assert.Equal("Page 01", pages.Text);
            Assert.Equal("Snap Mode : ON", h.Field<ToolStripButton>("toolStripButtonSnapMode").Text);
            Assert.True(File.Exists(Path.Combine(h.RecipeFolder, "FieldHelper.json")));
            Assert.DoesNotContain(UtilUnit.logUnit.LogBuffer, item => item.type == LogUnit.eLogType.ALARM);
            h.Paint();
        }
    }
}
