using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DB;
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;

namespace GUI.Tests
{
    /// <summary>
    /// A real MainPage started as Program.Main starts it, from the program's own working folder
    /// (src/bin/&lt;config&gt;/net48, where the README starts it), on a first start: the settings
    /// file under the tests' DATA_PATH (TestData) is removed, so the program copies it from the
    /// real template; the work recipe is then pointed into TestData/_config_recipe (emptied).
    /// The page is shown (Load runs); the working folder, the message box and the parameter
    /// colours are restored on Dispose.
    /// Private handlers are driven through Call/Click, the teaching canvas through mouse events,
    /// MessageDlg questions are answered by Messages.
    /// </summary>
    public sealed class MainPageHarness : IDisposable
    {
        /// <summary>
        /// Stands in for the message box: answers questions with Answer and records every text.
        /// </summary>
        public class TestMessageDlg : ElteTo.Control.Dialog.MessageDlg
        {
            public DialogResult Answer = DialogResult.Yes;
            public readonly List<string> Messages = new List<string>();

            public override DialogResult RunDlg(string message, bool isNotice, DialogMode mode, string title = "")
            {
                Messages.Add(message);
                return isNotice ? DialogResult.OK : Answer;
            }
        }

        private readonly string m_previousFolder;
        private readonly ElteTo.Control.Dialog.MessageDlg m_previousMessageDlg = ElteTo.Control.Dialog.MessageDlg.messageDlg;
        private readonly List<Color> m_previousColors = new List<Color>(WeldingParameterIDEditor.weldingColorList);

        public readonly MainPage Page;
        public readonly TestMessageDlg Messages = new TestMessageDlg();
        /// <summary> Full paths of DATA_PATH, the settings file, the work recipe folder and file </summary>
        public readonly string DataPath, SettingsFile, RecipeFolder, WorkRecipeFile;

        public MainPageHarness()
        {
            string testFolder = AppDomain.CurrentDomain.BaseDirectory;
            string config = new DirectoryInfo(testFolder).Parent.Name;
            m_previousFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(testFolder, "..", "..", "..", "..", "..", "src", "bin", config, "net48"));

            try
            {
                DataPath = Path.GetFullPath(ConfigurationManager.AppSettings.Get("DATA_PATH"));
                SettingsFile = Path.Combine(DataPath, RecipeExIds.SETTING_DIR, RecipeExIds.SYSTEM_PARAMETER);
                RecipeFolder = Path.Combine(DataPath, RecipeExIds.RECIPE_DIR);
                WorkRecipeFile = Path.Combine(RecipeFolder, RecipeExIds.TEACHING_EDITOR_RECIPE);
                File.Delete(SettingsFile);
                if (Directory.Exists(RecipeFolder)) Directory.Delete(RecipeFolder, true);
                Directory.CreateDirectory(RecipeFolder);
                // the field-scan data is a singleton: none is left from an earlier MainPage, as in a new process
                RecipeFieldScan.Instance.LoadFieldHelper(Path.Combine(RecipeFolder, "FieldHelper.json"), 0);
                UtilUnit.logUnit.LogBuffer.Clear();
                ElteTo.Control.Dialog.MessageDlg.messageDlg = Messages;

                // as Program.Main
                new Dao().Initialize();
                Dao.SystemRecipe.WorkRecipeFile = WorkRecipeFile;
                Dao.WeldingLinesRecipe.CreateScannerParams();
                for (int i = 0; i < ScannerCanvasUserCtrl.ScannerParams.Count; i++)
                    WeldingParameterIDEditor.UpdateColorList(i, ScannerCanvasUserCtrl.ScannerParams[i].Color);
                Page = new MainPage();
                Page.UpdateDefaultField(new List<VisionCommon.ChildBufRowCol>());
                Page.Show();
                Application.DoEvents();
            }
            catch
            {
                Restore();
                throw;
            }
        }

        public void Dispose()
        {
            Page.Close();
            Page.Dispose();
            Messages.Dispose();
            Restore();
        }

        private void Restore()
        {
            ElteTo.Control.Dialog.MessageDlg.messageDlg = m_previousMessageDlg;
            WeldingParameterIDEditor.weldingColorList = m_previousColors;
            Environment.CurrentDirectory = m_previousFolder;
        }

        public ScannerCanvasUserCtrl Teaching { get { return Page.ScannerCanvasCtrlTeaching; } }
        public CanvasCtrl Canvas { get { return Teaching.Canvas; } }
        public DataModel Model { get { return (DataModel)Canvas.Model; } }
        public List<IDrawObject> Objects { get { return Teaching.Objects; } }
        public TreeView Tree { get { return Field<TreeView>("drawObjectsTreeView"); } }

        #region MainPage's private members
        /// <summary> Calls a private (or public) method of target, unwrapping its exception </summary>
        public static object Call(object target, Type type, string name, params object[] args)
        {
            MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public object Call(string name, params object[] args)
        {
            return Call(Page, typeof(MainPage), name, args);
        }

        /// <summary> A button press: the private click handler, as the button calls it </summary>
        public void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
            Application.DoEvents();
        }

        public T Field<T>(string name)
        {
            return Field<T>(Page, name);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
        #endregion

        #region Teaching canvas input
        public void Mouse(string name, double x, double y)
        {
            PointF p = Canvas.ToScreen(new UnitPoint(x, y));
            Call(Canvas, typeof(System.Windows.Forms.Control), name, new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0));
        }

        /// <summary> Mouse clicks at the points (mm) on the teaching canvas </summary>
        public void Click(params UnitPoint[] points)
        {
            foreach (UnitPoint point in points)
            {
                Mouse("OnMouseMove", point.X, point.Y);
                Mouse("OnMouseDown", point.X, point.Y);
                Mouse("OnMouseUp", point.X, point.Y);
            }
        }

        public void Drag(double x1, double y1, double x2, double y2)
        {
            Mouse("OnMouseDown", x1, y1);
            Mouse("OnMouseMove", x2, y2);
            Mouse("OnMouseUp", x2, y2);
        }

        /// <summary> Paints the teaching canvas into a bitmap, as a repaint would </summary>
        public void Paint()
        {
            using (Bitmap bmp = new Bitmap(Canvas.Width, Canvas.Height))
            using (Graphics g = Graphics.FromImage(bmp))
                Call(Canvas, typeof(System.Windows.Forms.Control), "OnPaint", new PaintEventArgs(g, Canvas.ClientRectangle));
        }
        #endregion

        #region Modal windows
        // Runs the code while a UI timer hands each modal window it opens to answer, once each
        // (windows open before are left alone), and returns those windows. Mono runs one timer's
        // Tick at a time, so a window opened from inside answer needs its own WithModal. A failure
        // inside answer closes the window and is rethrown here.
        public static List<Form> WithModal(Action run, Action<Form> answer)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<Form>();
            Exception error = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f) && !seen.Contains(f)).ToList())
                    {
                        seen.Add(f);
                        try { answer(f); }
                        catch (Exception ex) { error = ex; f.Close(); }
                    }
                };
                timer.Start();
                run();
            }
            if (error != null) throw error;
            return seen;
        }
        #endregion

        #region Keyboard modifiers
        /// <summary>
        /// Holds Ctrl and/or Shift (Control.ModifierKeys) until disposed, by setting Mono's X11
        /// keyboard state as a key press would.
        /// </summary>
        public static IDisposable Hold(Keys modifiers)
        {
            Assembly forms = typeof(System.Windows.Forms.Control).Assembly;
            object driver = forms.GetType("System.Windows.Forms.XplatUI").GetField("driver", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            object keyboard = driver.GetType().GetField("Keyboard", BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(driver);
            byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            int[] keys = { (int)Keys.ControlKey, (int)Keys.ShiftKey };
            state[keys[0]] = (byte)((modifiers & Keys.Control) != 0 ? 0x80 : 0);
            state[keys[1]] = (byte)((modifiers & Keys.Shift) != 0 ? 0x80 : 0);
            return new Release(() => { state[keys[0]] = 0; state[keys[1]] = 0; });
        }

        private class Release : IDisposable
        {
            private readonly Action m_action;
            public Release(Action action) { m_action = action; }
            public void Dispose() { m_action(); }
        }
        #endregion
    }
}
