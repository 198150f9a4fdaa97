using System;
using System.Windows.Forms;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;

namespace GUI
{
    static class Program
    {
        /// <summary>
        /// Opens the settings store and the recipes, fills the 128 welding parameter sets and
        /// their colours, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            new DB.Dao().Initialize();

            DB.Dao.WeldingLinesRecipe.CreateScannerParams();
            for (int i = 0; i < ScannerCanvasUserCtrl.ScannerParams.Count; i++)
            {
                WeldingParameterIDEditor.UpdateColorList(i, ScannerCanvasUserCtrl.ScannerParams[i].Color);
            }

            Application.Run(new GUI.MainPage());
        }
    }
}
