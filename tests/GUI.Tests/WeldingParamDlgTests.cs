/*
 * Tests WeldingParamDlg and its SnowMan and Zigzag editors by reflection. Get reads private
 * controls, Click runs a private handler with a null sender, and Type sets a text box and runs the
 * Leave handler, which commits the text to the dialog's working list (read with Sets).
 * ScannerCanvasUserCtrl.ScannerParams is the static list the program uses; the tests check that OK
 * writes it and Cancel leaves it alone. WithModal, from MainPageHarness, runs an action and hands
 * each modal window it opens to a callback, returning those windows so a test can count message
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DB.Recipe;
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.Canvas.Dialog;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using Xunit;
using static GUI.Tests.MainPageHarness;

namespace GUI.Tests
{
    /// <summary>
    /// The welding parameter dialog and its SnowMan and Zigzag editors, driven as a user would:
    /// field text plus the Leave/Click handlers. Modal windows the handlers open (file and colour
    /// dialogs, message boxes, the editors) are answered by a UI timer while their modal loop runs.
    /// </summary>
    public class WeldingParamDlgTests : IDisposable
    {
        #region Helpers
        /// <summary>
        /// Finds both private and public instance members, because the controls and handlers are
        /// private fields and methods.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // OK rewrites the shared colours; other tests expect the defaults.
        private readonly List<Color> m_colors = WeldingParameterIDEditor.weldingColorList.ToList();

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so each test ends
        /// with the colour list restored to the copy taken when it began.
        /// </summary>
        public void Dispose() => WeldingParameterIDEditor.weldingColorList = m_colors;

        // The 128 sets the program makes at start, and a dialog shown on set no.
        private static WeldingParamDlg Open(int no = 1)
        {
            // Rebuilds the static list of sets, so edits made by an earlier test do not leak in; a
            // fresh set shows a draw speed of "100.000".
            new RecipeWeldingLines().CreateScannerParams();
            var dlg = new WeldingParamDlg(no);
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// GetField returns null for a wrong name, so a misspelt field fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, Any).GetValue(form);

        /// <summary>
        /// The handlers ignore their sender. Invoke wraps any exception in a
        /// TargetInvocationException, which is why the refused OK in the first test goes through
        /// Call.
        /// </summary>
        private static void Click(object form, string handler) => form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });

        // Types text into a field and leaves it.
        private static void Type(WeldingParamDlg dlg, string field, string text)
        {
            Get<TextBox>(dlg, field).Text = text;
            Click(dlg, "textBoxScannerParam_Leave");
        }

        private static List<ScannerParam> Sets(WeldingParamDlg dlg) => Get<List<ScannerParam>>(dlg, "m_scannerParams");

        // Every field but No, the set's own number.
        private static string Fields(ScannerParam p) => string.Join("|", typeof(ScannerParam).GetProperties().Where(pi => pi.Name != "No").Select(pi => pi.GetValue(p)));

        private static string LastLog() => UtilUnit.logUnit.LogBuffer.Last().msg;

        // The file or colour dialog behind a modal window.
        private static object CommonDialogOf(Form f) => f.GetType().GetField("owner", Any).GetValue(f);

        // Types a file name into a file dialog and presses Open/Save.
        private static void PickFile(Form f, string name)
        {
            // Fills the file name box and presses Open/Save as a user would, so the dialog closes
            // with that file chosen.
            object dialog = CommonDialogOf(f);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = name;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
        }
        #endregion

        [Fact]
        public void DrawSpeedIsKeptOnOkOnlyAndTextThatIsNoNumberIsRefused()
        {
            var dlg = Open(1);
            Type(dlg, "tbDrawSpeed", "250");
            Click(dlg, "btnOk_Click");
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            // Set 1 lives at index 0, and OK copies the typed 250 into it.
            Assert.Equal(250.0, ScannerCanvasUserCtrl.ScannerParams[0].MarkSpeed);

            dlg = new WeldingParamDlg(1);
            dlg.Show();
            // A reopened dialog shows the stored value with three decimals.
            Assert.Equal("250.000", Get<TextBox>(dlg, "tbDrawSpeed").Text);
            Type(dlg, "tbDrawSpeed", "300");
            Click(dlg, "btnCancel_Click");
            Assert.Equal(250.0, ScannerCanvasUserCtrl.ScannerParams[0].MarkSpeed);

            // Leaving a field that is no number shows the message; OK commits nothing and stays.
            dlg = new WeldingParamDlg(1);
            dlg.Show();
            // The text is set without leaving the box, so 300 is still uncommitted when the jump
            // speed check fails.
            Get<TextBox>(dlg, "tbDrawSpeed").Text = "300";
            // Leaving a box that holds "abc" opens exactly one message box, which the callback
            // closes.
            Assert.Single(WithModal(() => Type(dlg, "tbJumpSpeed", "abc"), box => box.Close()));
            Assert.Equal("Please Check Value", LastLog());
            // OK then fails to parse the field and throws a FormatException, so DialogResult stays
            // unset and the static set keeps 250.
            Assert.Throws<FormatException>(() => Call(dlg, typeof(WeldingParamDlg), "btnOk_Click", null, EventArgs.Empty));
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(250.0, ScannerCanvasUserCtrl.ScannerParams[0].MarkSpeed);
            dlg.Close();
        }

        [Fact]
        public void CopiedSetPastesIntoAnotherAndColourChangeRecoloursItsID()
        {
            var dlg = Open(1);
            Type(dlg, "tbDrawSpeed", "123");
            // Copies set 1 while it holds the 123 just committed.
            Click(dlg, "btnCopyParam_Click");
            // Checking the radio button switches the dialog to set 2, which still shows the
            // default.
            Get<RadioButton>(dlg, "rbParam2").Checked = true;
            Assert.Equal("100.000", Get<TextBox>(dlg, "tbDrawSpeed").Text);
            Click(dlg, "btnPasteParam_Click");
            // Paste copies every field but No: set 2 keeps No 1, its list index.
            Assert.Equal(Fields(Sets(dlg)[0]), Fields(Sets(dlg)[1]));
            Assert.Equal(1, Sets(dlg)[1].No);
            Assert.Equal("123.000", Get<TextBox>(dlg, "tbDrawSpeed").Text);

            // Objects draw in weldingColorList[ID - 1], so the list is what recolours ID-2 objects.
            WithModal(() => Click(dlg, "buttonSelectColor_Click"), f =>
            {
                ((ColorDialog)CommonDialogOf(f)).Color = Color.Blue;
                // Sets the colour and the result the colour dialog returns, as if the user had
                // picked blue and pressed OK.
                f.DialogResult = DialogResult.OK;
            });
            // The colour list for ID 2 and the radio button change at once, before OK; after OK
            // the set takes the colour too, and ID 1 keeps red.
            Assert.Equal(Color.Blue.ToArgb(), WeldingParameterIDEditor.weldingColorList[1].ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Get<RadioButton>(dlg, "rbParam2").ForeColor.ToArgb());
            Click(dlg, "btnOk_Click");
            Assert.Equal(Color.Blue.ToArgb(), ScannerCanvasUserCtrl.ScannerParams[1].Color.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), WeldingParameterIDEditor.weldingColorList[1].ToArgb());
            Assert.Equal(Color.Red.ToArgb(), WeldingParameterIDEditor.weldingColorList[0].ToArgb());
        }

        [Fact]
        public void ExportAndImportMoveAllSetsOrOneAndRefuseFilesThatAreNotLsp()
        {
            // A fresh folder under the configured data path keeps .lsp files from earlier runs out
            // of the picks.
            string folder = Path.GetFullPath(Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), "Lsp"));
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            string all = Path.Combine(folder, "all.lsp"), one = Path.Combine(folder, "one.lsp"), moved = Path.Combine(folder, "moved");
            var dlg = Open(1);
            // Runs a handler and answers its file dialog with the given path.
            void Pick(string handler, string file) => WithModal(() => Click(dlg, handler), f => PickFile(f, file));

            Type(dlg, "tbDrawSpeed", "250");
            Type(dlg, "tbLaserOnDelay", "-20");
            string[] before = Sets(dlg).Select(Fields).ToArray();
            // Exports all 128 sets, then changes set 1, so the import must bring 250 back.
            Pick("btnExportAll_Click", all);
            Type(dlg, "tbDrawSpeed", "1");
            Pick("btnImportAll_Click", all);
            // Committing the fields again after the import keeps the sets equal to the snapshot
            // only if the import also refreshed the text shown.
            Click(dlg, "textBoxScannerParam_Leave");
            Assert.Equal(before, Sets(dlg).Select(Fields).ToArray());

            // Export set 1, Import it into set 5; the other sets stay.
            Pick("btnExport_Click", one);
            Get<RadioButton>(dlg, "rbParam5").Checked = true;
            Pick("btnImport_Click", one);
            Assert.Equal(128, Sets(dlg).Count);
            Assert.Equal(before[0], Fields(Sets(dlg)[4]));
            // The imported content lands at index 4, but No stays 4, and index 5 does not change.
            Assert.Equal(4, Sets(dlg)[4].No);
            Assert.Equal(before[5], Fields(Sets(dlg)[5]));
            Assert.Equal("250.000", Get<TextBox>(dlg, "tbDrawSpeed").Text);

            // A name not ending in ".lsp" is refused, on the way out and in.
            File.Copy(one, moved + ".txt");
            Get<RadioButton>(dlg, "rbParam6").Checked = true;
            foreach (string handler in new[] { "btnExport_Click", "btnExportAll_Click", "btnImport_Click", "btnImportAll_Click" })
            {
                // Exports are given "moved.LSP" and imports "moved.txt". Both are refused, so the
                // upper-case extension counts as not ending in ".lsp", and no file is written.
                Pick(handler, moved + (handler.StartsWith("btnExport") ? ".LSP" : ".txt"));
                Assert.Equal("ERR_MAIN_PAGE_NOT_TELVIZO_TYPE_FILE", LastLog());
                Assert.False(File.Exists(moved + ".LSP"));
            }
            Assert.Equal(before[5], Fields(Sets(dlg)[5]));
            Assert.Equal(128, Sets(dlg).Count);
            dlg.Close();
        }

        [Fact]
        public void ImportAllOfAOneSetFileReplacesSetOneAndKeepsTheOthers()
        {
            string file = Path.GetFullPath(Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), "OneSet.lsp"));
            File.Delete(file);
            var dlg = Open(1);
            Type(dlg, "tbDrawSpeed", "250");
            // The file holds set 1 alone, at speed 250.
            WithModal(() => Click(dlg, "btnExport_Click"), f => PickFile(f, file));
            // After the export, set 1 is changed to 1 and set 5 to 5, so the import all below can
            // be seen to touch set 1 only.
            Type(dlg, "tbDrawSpeed", "1");
            Get<RadioButton>(dlg, "rbParam5").Checked = true;
            Type(dlg, "tbDrawSpeed", "5");
            // Importing all from a file with one set replaces set 1 only: the list keeps 128 sets,
            // and set 5 keeps 5 and still shows it.
            WithModal(() => Click(dlg, "btnImportAll_Click"), f => PickFile(f, file));
            Assert.Equal(128, Sets(dlg).Count);
            Assert.Equal(250.0, Sets(dlg)[0].MarkSpeed);
            Assert.Equal("5.000", Get<TextBox>(dlg, "tbDrawSpeed").Text);
            Click(dlg, "btnOk_Click");
            Assert.Equal(128, ScannerCanvasUserCtrl.ScannerParams.Count);
        }

        [Fact]
        public void SnowManEditorOpenedOnSetZeroWritesSetOne()
        {
            new RecipeWeldingLines().CreateScannerParams();
            // An editor opened with 0 writes to index 0, the same set as set 1.
            var ed = new SnowmanEditorDlg(0);
            ed.Show();
            Get<TextBox>(ed, "tbHeadWidth").Text = "12";
            // A width of 12 is accepted with no message box and stored as a horizontal head radius
            // of 6, half the width.
            Assert.Empty(WithModal(() => Click(ed, "btnOk_Click"), box => box.Close()));
            Assert.Equal(6.0, ScannerCanvasUserCtrl.ScannerParams[0].HorizontalRadiusOfHead);
        }

        [Fact]
        public void SnowManEditorStaysOpenOnAVelocityThatIsNoNumber()
        {
            new RecipeWeldingLines().CreateScannerParams();
            var ed = new SnowmanEditorDlg(1);
            ed.Show();
            // A velocity that is not a number opens one message box, and the editor does not close
            // with OK.
            Get<TextBox>(ed, "tbHeadVelocity").Text = "abc";
            Assert.Single(WithModal(() => Click(ed, "btnOk_Click"), box => box.Close())); // "Check the Paramter Value"
            Assert.NotEqual(DialogResult.OK, ed.DialogResult);
            ed.Close();
        }

        [Fact]
        public void SnowManEditorAppliesHeadWidthAndAngleAndRefusesAnAngleOutOfRange()
        {
            var dlg = Open(1);
            // Turns SnowMan on before the editor opens; the editor then runs as a modal window,
            // and the callback drives it.
            Get<CheckBox>(dlg, "ckbSnowManEnabled").Checked = true;
            List<Form> boxes = null;
            string angleShown = null;
            WithModal(() => Click(dlg, "btnOpenSnowManEditor_Click"), ed =>
            {
                Get<TextBox>(ed, "tbHeadWidth").Text = "12";
                Click(ed, "btnApplySize_Click");
                Get<TextBox>(ed, "tbRotationAngle").Text = "45";
                Click(ed, "btnApplyRotationAngle_Click");
                Get<TextBox>(ed, "tbRotationAngle").Text = "400";
                // An angle of 400 is refused with one message box, and the label still shows the
                // 45 applied before it.
                boxes = WithModal(() => Click(ed, "btnApplyRotationAngle_Click"), box => box.Close());
                angleShown = Get<Label>(ed, "lbAngle").Text;
                Click(ed, "btnOk_Click");
            });
            Assert.Single(boxes); // "Check the Paramter Value"
            Assert.Equal("45", angleShown);
            Assert.Equal(6.0, ScannerCanvasUserCtrl.ScannerParams[0].HorizontalRadiusOfHead);
            Assert.Equal(45, ScannerCanvasUserCtrl.ScannerParams[0].TiltingAngle);
            // After the editor's OK, the angle is in both the static list and the dialog's working
            // list, without the dialog's own OK.
            Assert.Equal(45, Sets(dlg)[0].TiltingAngle);
            dlg.Close();
        }

        [Fact]
        public void ZigzagEditorSettingReachesTheSetOnOkNotOnCancel()
        {
            new RecipeWeldingLines().CreateScannerParams();
            // Zigzag is turned on in set 3 (index 2), which the dialog then opens.
            ScannerCanvasUserCtrl.ScannerParams[2].ZigzagWobbelEnable = true;
            var dlg = new WeldingParamDlg(3);
            dlg.Show();
            foreach (string button in new[] { "btnCancel_Click", "btnOk_Click" })
            {
                WithModal(() => Click(dlg, "btnOpenZigzagEditor_Click"), f =>
                {
                    Get<CheckBox>(f, "ckbZigzagWobbelEnable").Checked = false;
                    Click(f, button);
                });
                // Cancel leaves the static set enabled; the editor's OK turns it off at once,
                // before the dialog's own OK.
                Assert.Equal(button == "btnCancel_Click", ScannerCanvasUserCtrl.ScannerParams[2].ZigzagWobbelEnable);
            }
            Click(dlg, "btnOk_Click");
            Assert.False(ScannerCanvasUserCtrl.ScannerParams[2].ZigzagWobbelEnable);
        }

        [Fact]
        public void LaserProgramFillsPrfFromTheWaveformTable()
        {
            string csv = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), "External", "Tables", "waveFormTable.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(csv));
            // Rows exist only for programs 0 and 2, so program 1 has no row.
            File.WriteAllText(csv, "ProgramNo,PRF0,PRFmax\n0,100,5000\n2,250,4000\n");

            var dlg = Open(1);
            var program = Get<ComboBox>(dlg, "cbLaserProgramNo");
            // Choosing program 2 fills PRF0 and PRFmax from the row whose ProgramNo is 2: 250 and
            // 4000.
            program.SelectedIndex = 2;
            Assert.Equal("250", Get<TextBox>(dlg, "tbPRF0").Text);
            Assert.Equal("4000", Get<TextBox>(dlg, "tbPRFmax").Text);
            program.SelectedIndex = 1; // no row: the fields keep what they show
            Assert.Equal("250", Get<TextBox>(dlg, "tbPRF0").Text);
            dlg.Close();
        }
    }
}
