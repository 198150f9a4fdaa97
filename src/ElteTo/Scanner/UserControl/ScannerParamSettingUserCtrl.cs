/*
 * Shows a scanner unit's parameter object in a PropertyGrid, so that edits change that object
 * directly. Three confirmed actions are offered: reload the values from file, save them, and open
 * and initialize the scan board. Initialize(scannerUnit) has to be called before any button is
 * used. Failures in each action are logged as alarms with the method name and are not rethrown.
 */
using ElteTo.Common;
using System;
using System.Windows.Forms;

namespace ElteTo.Scanner.UserControl
{
    public partial class ScannerParamSettingUserCtrl : System.Windows.Forms.UserControl
    {
        ScannerUnit m_scannerUnit = null;

        public ScannerParamSettingUserCtrl()
        {
            InitializeComponent();

        }

        public void Initialize(ScannerUnit scannerUnit)
        {
            m_scannerUnit = scannerUnit;

            // The grid edits the parameter object in place, so changes exist only in memory until
            // Save is called.
            paramSettingPropertyGrid.SelectedObject = m_scannerUnit.ScannerUnitParamObj;
        }


        private void ParamSettingUserCtrl_Load(object sender, EventArgs e)
        {

        }

        private void btnResetScannerParam_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult ReturnDlg = Control.Dialog.MessageDlg.messageDlg.RunDlg("스캐너 변수값을 파일 저장값으로 초기화 하시겠습니까?", false, Control.Dialog.MessageDlg.DialogMode.MODAL);
                if (ReturnDlg == DialogResult.Yes)
                {
                    // SelectedObject is assigned again after Load so the grid displays the
                    // reloaded values.
                    m_scannerUnit.Load();
                    paramSettingPropertyGrid.SelectedObject = m_scannerUnit.ScannerUnitParamObj;
                }
            }
            catch (Exception ex)
            {
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void btnSaveScannerParam_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult ReturnDlg = Control.Dialog.MessageDlg.messageDlg.RunDlg("변경된 스캐너 변수값을 저장하시겠습니까?(변수값 변경 후에는 보드 초기화 작업을 실행하여야 시스템에 적용됩니다.)", false, Control.Dialog.MessageDlg.DialogMode.MODAL);
                if (ReturnDlg == DialogResult.Yes)
                {
                    // Writes the values to file only. As the prompt says, the board must be
                    // initialized before the new values take effect.
                    m_scannerUnit.Save();
                }
            }
            catch (Exception ex)
            {
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void btnInitializeScanBoard_Click(object sender, EventArgs e)
        {
            // The confirmation runs outside the try block, so only Open and Initialize are covered
            // by the logging catch.
            DialogResult ReturnDlg = Control.Dialog.MessageDlg.messageDlg.RunDlg("스캐너 보드 초기화 작업을 진행하시겠습니까?(변수값 변경후에는 보드 초기화 작업을 실행하여야 시스템에 적용됩니다.)", false, Control.Dialog.MessageDlg.DialogMode.MODAL);
            if (ReturnDlg == DialogResult.Yes)
            {
                try
                {
                    // Open runs before Initialize; if Open throws, Initialize is skipped and the
                    // error is logged.
                    m_scannerUnit.Open();
                    m_scannerUnit.Initialize();
                }
                catch (Exception ex)
                {
                    UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
                }
            }
        }

    }
}
