using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;

namespace GUI
{
    static class Program
    {
        /// <summary>
        /// Opens the settings store and the recipes, fills the 128 welding parameter sets and
        /// their colours, then runs the main window. Its pages start on the default field: the
        /// configured field image, with no scout tiles (no camera scouts the field here).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error that leaves an event handler is shown as a notice, and the program goes on.
            Application.ThreadException += (sender, e) => ElteTo.Control.Dialog.MessageDlg.messageDlg.RunDlg(e.Exception.Message, true, ElteTo.Control.Dialog.MessageDlg.DialogMode.MODAL);

            new DB.Dao().Initialize();

            DB.Dao.WeldingLinesRecipe.CreateScannerParams();
            for (int i = 0; i < ScannerCanvasUserCtrl.ScannerParams.Count; i++)
            {
                WeldingParameterIDEditor.UpdateColorList(i, ScannerCanvasUserCtrl.ScannerParams[i].Color);
            }

            GUI.MainPage mainPage = new GUI.MainPage();
            mainPage.UpdateDefaultField(new List<VisionCommon.ChildBufRowCol>());
            Application.Run(mainPage);
        }
    }
}
