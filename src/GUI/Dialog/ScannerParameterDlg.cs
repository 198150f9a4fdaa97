using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DB;
using ElteTo.Common;
using ElteTo.Scanner;
using ElteTo.Scanner.UserControl;

namespace GUI.Dialog
{
    /// <summary>
    /// Edits the scanner head parameters (ScannerUnit.ScannerUnitParam) with
    /// ScannerParamSettingUserCtrl: reset from the file, save to the file, initialise the board.
    /// MainPage keeps one instance in its dialog table, so closing it only hides it.
    /// </summary>
    public class ScannerParameterDlg : FormBase
    {
        /// <summary>
        /// The scanner parameter file, in the settings folder under DATA_PATH.
        /// </summary>
        private const string SCANNER_PARAM_FILE = "ScannerParam.xml";

        private ScannerUnit m_scannerUnit = null;

        private ScannerParamSettingUserCtrl scannerParamSettingUserCtrl;

        private System.ComponentModel.IContainer components = null;

        public ScannerParameterDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The scanner unit is made when the dialog is first shown: its constructor loads the
        /// parameter file, and when the file is missing it tells the user and creates it.
        /// </summary>
        private void ScannerParameterDlg_Load(object sender, EventArgs e)
        {
            try
            {
                string fileName = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), RecipeExIds.SETTING_DIR, SCANNER_PARAM_FILE);
                m_scannerUnit = new ScannerUnitStandIn(fileName);
                scannerParamSettingUserCtrl.Initialize(m_scannerUnit);
            }
            catch (Exception ex)
            {
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void ScannerParameterDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.scannerParamSettingUserCtrl = new ElteTo.Scanner.UserControl.ScannerParamSettingUserCtrl();
            this.SuspendLayout();
            // 
            // scannerParamSettingUserCtrl
            // 
            this.scannerParamSettingUserCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scannerParamSettingUserCtrl.Location = new System.Drawing.Point(0, 0);
            this.scannerParamSettingUserCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.scannerParamSettingUserCtrl.Name = "scannerParamSettingUserCtrl";
            this.scannerParamSettingUserCtrl.Size = new System.Drawing.Size(485, 693);
            this.scannerParamSettingUserCtrl.TabIndex = 0;
            // 
            // ScannerParameterDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 693);
            this.Controls.Add(this.scannerParamSettingUserCtrl);
            this.Name = "ScannerParameterDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scanner Parameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScannerParameterDlg_FormClosing);
            this.Load += new System.EventHandler(this.ScannerParameterDlg_Load);
            this.ResumeLayout(false);

        }
    }
}
