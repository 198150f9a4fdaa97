/*
 * Edits a list of welding scanner parameter sets in a form and copies them back to the shared
 * ScannerCanvasUserCtrl.ScannerParams list only when OK is pressed. The constructor deep-clones
 * the shared list into m_scannerParams, and the controls always show the set numbered
 * m_selectedIndex, which is one-based, so its list slot is m_selectedIndex - 1.
 * ScannerParamToDialog fills the controls from that set, and DialogToScannerParam reads them back;
 * Leave and Click handlers, OK and the colour picker all call DialogToScannerParam. Copy and
 * paste, single-set and all-set import and export to .lsp XML files, and the snowman and zigzag
 * editors replace entries of the working list rather than editing the shared one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AuroraLaser.Trupulse.DataTables;
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using GUI.Dialog.Extender;

namespace ElteTo.Scanner.UserControl.Canvas.Dialog;

/// <summary>
/// A FormBase dialog that keeps its working copy of the sets in m_scannerParams. The designer part
/// below builds the controls, and the event region keeps those controls and the working copy in
/// step.
/// </summary>
public class WeldingParamDlg : FormBase
{
    #region 전역변수 선언
    /// <summary>
    /// Gives the orange labels their pop-up hints and is set up once by InitializeHint.
    /// </summary>
    private readonly HintProvider          _hintProvider   = new();
    /// <summary>
    /// Program-number lookup for the read-only PRF boxes; it stays as created if LoadDataTables
    /// fails.
    /// </summary>
    private readonly WaveFormTable         waveFormTable   = new();
    /// <summary>
    /// Working copy of all sets, filled with clones in the constructor, so edits do not reach the
    /// shared list until btnOk_Click copies them over. LoadParam swaps it for a scratch list for a
    /// moment.
    /// </summary>
    private          List<ScannerParam>    m_scannerParams = new();
    /// <summary>
    /// Clipboard for Copy and Paste; it holds a clone, so later edits to the copied set do not
    /// change it.
    /// </summary>
    private          ScannerParam          m_copyParam     = new();
    /// <summary>
    /// One-based number of the set on screen, with a list slot of m_selectedIndex - 1: set 1 is
    /// m_scannerParams[0] and set 20 is m_scannerParams[19].
    /// </summary>
    private          int                   m_selectedIndex = 0;
    /// <summary>
    /// Designer container; it stays null unless designer code adds components, and Dispose checks
    /// for that.
    /// </summary>
    private          System.ComponentModel.IContainer? components = null;


    #endregion

    #region 생성자/소멸자
    /// <summary>
    /// Builds the controls, loads the waveform table and the hints, then copies and shows the set
    /// numbered scannergParamNo. The table is loaded before the combo boxes are bound, so a
    /// program-number change raised by binding can already look up waveforms.
    /// </summary>
    public WeldingParamDlg(int scannergParamNo, bool editMode = true)
    {
        InitializeComponent();
        LoadDataTables();
        InitializeHint();

        // Zero or a negative number falls back to set 1; any other number is used as given.
        if (scannergParamNo <= 0)
            m_selectedIndex = 1;
        else
            m_selectedIndex = scannergParamNo;

        // The list starts empty, so after the loop it holds one clone per shared set, in the same
        // order.
        m_scannerParams.Clear();

        // Deep Clone
        foreach (var item in ScannerCanvasUserCtrl.ScannerParams)
        {
            m_scannerParams.Add(item.Clone());
        }

        cbWobbelShape.Items.Clear();
        // Binding the enum values lets SelectedItem be set and read as the enum values themselves,
        // which ScannerParamToDialog and DialogToScannerParam rely on.
        cbWobbelShape.DataSource = Enum.GetValues(typeof(ScannerParam.eWobbelShape));
        cbLaserProgramNo.Items.Clear();
        cbLaserProgramNo.DataSource = Enum.GetValues(typeof(ScannerParam.eProgramNo));

        // Filled before InitializeDialog checks a radio button. For set 1 the designer already has
        // rbParam1 checked, so no CheckedChanged is raised and this call is the one that shows the
        // set.
        ScannerParamToDialog(m_selectedIndex);
        InitializeDialog(m_selectedIndex, editMode);
    }
    #endregion

    #region 일반 함수/Private 함수
    /// <summary>
    /// Loads waveFormTable.csv from External/Tables under the DATA_PATH app setting. Any failure,
    /// including a missing setting or file, is swallowed, and the dialog opens without waveform
    /// data.
    /// </summary>
    private void LoadDataTables()
    {
        try
        {
            string wavFormFilePath = Path.Combine(ConfigurationManager.AppSettings.Get("DATA_PATH"), "External", "Tables", "waveFormTable.csv");
            waveFormTable.LoadFromFile(wavFormFilePath);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Sets the hint timing and gives Korean descriptions to the eight labels that the designer
    /// draws in orange: draw and jump speed, the two main powers, and the start and end ramping
    /// power and length.
    /// </summary>
    private void InitializeHint()
    {
        _hintProvider.Title = "RMS Param ";
        _hintProvider.Icon = ToolTipIcon.Info;
        _hintProvider.MaxWidth = 360;
        _hintProvider.ShowAlways = true;
        _hintProvider.AutoPopDelay = 6000; // 툴팁 유효시간
        _hintProvider.InitialDelay = 200;  // 초기 대기시간
        _hintProvider.ReshowDelay  = 100;   // 재표시 대기시간

        _hintProvider.SetHint(label15, "용접레이저 가공 속도");
        _hintProvider.SetHint(label14, "용접레이저 이동 속도");
        _hintProvider.SetHint(label57, "용접 레이저 메인 출력 Core");
        _hintProvider.SetHint(label22, "용접 레이저 메인 출력 Ring");

        _hintProvider.SetHint(label46, "용접 레이저 램핑 출력(Start)");
        _hintProvider.SetHint(label45, "용접 레이저 램핑 길이(Start)");
        _hintProvider.SetHint(label36, "용접 레이저 램핑 출력(End)");
        _hintProvider.SetHint(label34, "용접 레이저 램핑 길이(End)");
    }
    /// <summary>
    /// Enables or locks the editing controls for editMode, fills the extended-set combo box,
    /// colours the set radio buttons and checks the button for selectedIndex. Checking a button
    /// raises the selection handlers, which show the set again and keep m_selectedIndex in step.
    /// </summary>
    private void InitializeDialog(int selectedIndex, bool editMode)
    {
        // PasteParam 버튼은 항상 비활성화 상태에서 시작
        btnPasteParam.Enabled = false;
        cbParamExt.Enabled = false;
        cbParamExt.Items.Clear();

        // Combo index k holds set number k + 17, so index 0 is 17 and index 111 is 128.
        // cbParamExt_SelectedIndexChanged and the default case below depend on this offset.
        for (int i = 17; i <= 128; i++)
        {
            cbParamExt.Items.Add(i);
        }

        // In view-only mode the four parameter groups, OK, Copy and the file buttons are disabled
        // and Cancel stays enabled. The set selector is left usable, so sets can still be browsed.
        if (editMode)
        {
            gbLaser.Enabled = true;
            gbRamping.Enabled = true;
            gbScanner.Enabled = true;
            gbWobbel.Enabled = true;
            btnCopyParam.Enabled = true;
            btnImport.Enabled = true;
            btnImportAll.Enabled = true;
            btnExport.Enabled = true;
            btnExportAll.Enabled = true;
            btnOk.Enabled = true;
            btnCancel.Enabled = true;
        }
        else
        {
            gbLaser.Enabled = false;
            gbRamping.Enabled = false;
            gbScanner.Enabled = false;
            gbWobbel.Enabled = false;
            btnCopyParam.Enabled = false;
            btnImport.Enabled = false;
            btnImportAll.Enabled = false;
            btnExport.Enabled = false;
            btnExportAll.Enabled = false;
            btnOk.Enabled = false;
            btnCancel.Enabled = true;
        }

        foreach (var item in gbParameterSet.Controls)
        {
            // 라디오버튼인 경우
            if (item is RadioButton)
            {
                // Radio names are "rbParam" plus a number, and Substring(7) drops that
                // seven-letter prefix: "rbParam12" gives 12 and takes weldingColorList[11]. For
                // "rbParamExt" the rest is "Ext", TryParse fails and the button keeps its colour.
                string radioName = ((RadioButton)item).Name.Substring(7);
                int index = 0;
                // 라디오버튼 name에서 숫자만 추출
                if (int.TryParse(radioName, out index))
                {
                    ((RadioButton)item).ForeColor = WeldingParameterIDEditor.weldingColorList[index - 1];
                }
            }
        }
        // Checking rbParam1 to rbParam16 raises rbParam_CheckedChanged, which sets m_selectedIndex
        // from the button text and shows that set.
        switch(selectedIndex)
        {
            case 1:     {    rbParam1    .Checked  = true;   }   break;
            case 2:     {    rbParam2    .Checked  = true;   }   break;
            case 3:     {    rbParam3    .Checked  = true;   }   break;
            case 4:     {    rbParam4    .Checked  = true;   }   break;
            case 5:     {    rbParam5    .Checked  = true;   }   break;
            case 6:     {    rbParam6    .Checked  = true;   }   break;
            case 7:     {    rbParam7    .Checked  = true;   }   break;
            case 8:     {    rbParam8    .Checked  = true;   }   break;
            case 9:     {    rbParam9    .Checked  = true;   }   break;
            case 10:    {    rbParam10    .Checked  = true;   }   break;
            case 11:    {    rbParam11    .Checked  = true;   }   break;
            case 12:    {    rbParam12    .Checked  = true;   }   break;
            case 13:    {    rbParam13    .Checked  = true;   }   break;
            case 14:    {    rbParam14    .Checked  = true;   }   break;
            case 15:    {    rbParam15    .Checked  = true;   }   break;
            case 16:    {    rbParam16    .Checked  = true;   }   break;

            default:
                // Sets above 16 check the Ext. button, which enables the combo box; setting the
                // combo index then raises cbParamExt_SelectedIndexChanged. Example: selectedIndex
                // 20 gives combo index 3, whose item is 20, and the handler sets m_selectedIndex
                // to 3 + 17 = 20.
                rbParamExt.Checked  = true;
                // Numbers outside 17 to 128 leave the combo box with no selection, and the set
                // shown by the constructor stays on screen.
                if (selectedIndex - 17 >= 0 && selectedIndex - 17 < cbParamExt.Items.Count)
                    cbParamExt.SelectedIndex = selectedIndex - 17;
                break;
        }
    }
    /// <summary>
    /// Copies the set numbered selectedScannerParamID into the controls. Speeds, frequencies, times
    /// and wobbel sizes are shown with three decimals, so a MarkSpeed of 100 appears as 100.000;
    /// counts, delays and powers are shown as whole numbers.
    /// </summary>
    private void ScannerParamToDialog(int selectedScannerParamID)
    {
        // Takes the list's object itself, not a clone; the number must run from 1 to the list's
        // size.
        ScannerParam param = m_scannerParams[selectedScannerParamID - 1];

        tbDrawSpeed.Text            = param.MarkSpeed       .ToString("F3");
        tbJumpSpeed.Text            = param.JumpSpeed       .ToString("F3");
        tbLaserOnDelay.Text         = param.LaserOnDelay    .ToString();
        tbLaserOffDelay.Text        = param.LaserOffDelay   .ToString();
        tbJumpDelay.Text            = param.JumpDelay       .ToString();
        tbMarkDelay.Text            = param.MarkDelay       .ToString();
        tbPolygonDelay.Text         = param.PolygonDelay    .ToString();
        tbNumberOfCount.Text        = param.NumberOfCount   .ToString();
        tbLaserPower1.Text          = param.LaserPower1     .ToString();
        tbLaserPower2.Text          = param.LaserPower2     .ToString();
        tbLaserFrequency.Text       = param.LaserFrequency  .ToString("F3");
        tbLaserPulseDuration.Text   = param.LaserPulseDuration.ToString("F3");

        ckbWobbelEnabled.Checked    = param.WobbelEnable;
        tbWobbelTransversal.Text    = param.WobbelTransversal.ToString("F3");
        tbWobbelLongitudinal.Text   = param.WobbelLongditudinal.ToString("F3");
        tbWobbelFrequency.Text      = param.WobbelFrequency .ToString("F3");

        
        // NumericUpDown.Value throws for a value outside Minimum to Maximum, so each stored
        // ramping value is first clamped to its control's range. The power controls keep the
        // default range of 0 to 100, so a stored start power of 150 shows as 100; the distance
        // controls allow 0 to 1000. The next commit then stores the clamped value.
        if (nudRampingStartPower.Maximum < Convert.ToDecimal(param.RampingStartPower  ) ) nudRampingStartPower.Value   = nudRampingStartPower.Maximum ;
        else if (nudRampingStartPower.Minimum > Convert.ToDecimal(param.RampingStartPower  ) ) nudRampingStartPower.Value   = nudRampingStartPower.Minimum ;
        else nudRampingStartPower.Value = Convert.ToDecimal(param.RampingStartPower  );

        if (nudRampingStartDist.Maximum < Convert.ToDecimal(param.RampingStartDist  ) ) nudRampingStartDist.Value    = nudRampingStartDist.Maximum;
        else if (nudRampingStartDist.Minimum > Convert.ToDecimal(param.RampingStartDist  ) ) nudRampingStartDist.Value    = nudRampingStartDist.Minimum;
        else nudRampingStartDist.Value = Convert.ToDecimal(param.RampingStartDist  );

        if (nudRampingEndPower.Maximum < Convert.ToDecimal(param.RampingEndPower  ) ) nudRampingEndPower.Value     = nudRampingEndPower.Maximum ;
        else if (nudRampingEndPower.Minimum > Convert.ToDecimal(param.RampingEndPower  ) ) nudRampingEndPower.Value     = nudRampingEndPower.Minimum ;
        else nudRampingEndPower.Value = Convert.ToDecimal(param.RampingEndPower  );

        if(nudRampingEndDist.Maximum < Convert.ToDecimal(param.RampingEndDist)) nudRampingEndDist.Value       = nudRampingEndDist.Maximum;
        else if(nudRampingEndDist.Minimum > Convert.ToDecimal(param.RampingEndDist)) nudRampingEndDist.Value       = nudRampingEndDist.Minimum;
        else nudRampingEndDist.Value = Convert.ToDecimal(param.RampingEndDist);

        tbSpotShotTime.Text         = param.SpotShotTime     .ToString("F3");

        // The designer limits the arc interval control to 0.025 to 0.2, so a stored 0.01 shows as
        // 0.025 and a stored 0.5 shows as 0.2.
        if (nudArcRampingInterval.Maximum   < Convert.ToDecimal(param.ArcRampingInterval)) nudArcRampingInterval.Value     = nudArcRampingInterval.Maximum;
        else if (nudArcRampingInterval.Minimum   > Convert.ToDecimal(param.ArcRampingInterval)) nudArcRampingInterval.Value     = nudArcRampingInterval.Minimum;
        else nudArcRampingInterval.Value    = Convert.ToDecimal(param.ArcRampingInterval);

        // When the value differs, setting these check boxes raises their CheckedChanged handlers,
        // which enable or disable the dependent controls. Their Click handlers are not raised, so
        // nothing is written back.
        ckbSnowManEnabled.Checked       = param.SnowManEnable;
        cbWobbelShape.SelectedItem      = param.WobbelShape;
        // The set's colour is kept on the label's background, and DialogToScannerParam reads it
        // back from there.
        labelColor.BackColor            = param.Color;

        ckbZigZagEnabled.Checked        = param.ZigzagWobbelEnable;

        checkBoxStartRampingSlopeMode.Checked        = param.RampingStartSlopeMode;
        checkBoxEndRampingSlopeMode.Checked        = param.RampingEndSlopeMode;
        // When the value changes, this raises cbLaserProgramNo_SelectedIndexChanged, which
        // refreshes the PRF boxes.
        cbLaserProgramNo.SelectedItem      = param.LaserProgramNo;
        checkBoxUsePowerProfile.Checked        = param.UsePowerProfile;
        textBoxPowerProfileID.Text        = param.PowerProfileID.ToString();
    }
    /// <summary>
    /// Reads every control back into the selected set. A text that fails to convert stops the copy
    /// at that field, is logged and is rethrown, so the callers show their message and OK commits
    /// nothing. Fields assigned before it keep their new values in the working set; the failing
    /// field and the ones after it keep their old values.
    /// </summary>
    private void DialogToScannerParam(int selectedScannerParamID)
    {
        try
        {
            // Writes straight into the working object, so each field assigned below takes effect
            // at once.
            ScannerParam param = m_scannerParams[selectedScannerParamID - 1];

            // Text is parsed with the current culture, the same one ToString used when filling, so
            // a shown "100.000" reads back as 100.
            param.MarkSpeed                 = Convert.ToDouble(tbDrawSpeed.Text);
            param.JumpSpeed                 = Convert.ToDouble(tbJumpSpeed.Text);
            // The on-delay is signed and accepts negative values. The other delays, the count and
            // both powers go through ToUInt32, which throws on a negative number such as -5 or on
            // a fraction such as 1.5.
            param.LaserOnDelay              = Convert.ToInt32(tbLaserOnDelay.Text);
            param.LaserOffDelay             = Convert.ToUInt32(tbLaserOffDelay.Text);
            param.JumpDelay                 = Convert.ToUInt32(tbJumpDelay.Text);
            param.MarkDelay                 = Convert.ToUInt32(tbMarkDelay.Text);
            param.PolygonDelay              = Convert.ToUInt32(tbPolygonDelay.Text);
            param.NumberOfCount             = Convert.ToUInt32(tbNumberOfCount.Text);
            param.LaserPower1               = Convert.ToUInt32(tbLaserPower1.Text);
            param.LaserPower2               = Convert.ToUInt32(tbLaserPower2.Text);
            param.SpotShotTime              = Convert.ToDouble(tbSpotShotTime.Text);
            param.LaserFrequency            = Convert.ToDouble(tbLaserFrequency.Text);
            // The casts expect the combo boxes to hold an enum value; with no selection,
            // SelectedItem is null and the unboxing throws.
            param.LaserProgramNo            = (ScannerParam.eProgramNo)cbLaserProgramNo.SelectedItem;
            m_scannerParams[selectedScannerParamID-1].LaserProgramNo = (ScannerParam.eProgramNo)cbLaserProgramNo.SelectedItem;
            param.LaserPulseDuration        = Convert.ToDouble(tbLaserPulseDuration.Text);
            param.WobbelEnable              = ckbWobbelEnabled.Checked;

            param.WobbelFrequency           = Convert.ToDouble(tbWobbelFrequency.Text);
            param.WobbelTransversal         = Convert.ToDouble(tbWobbelTransversal.Text);
            param.WobbelLongditudinal       = Convert.ToDouble(tbWobbelLongitudinal.Text);

            // The numeric boxes already hold values within their ranges, and Convert.ToUInt32
            // rounds the decimal to a whole number.
            param.RampingStartPower         = Convert.ToUInt32(nudRampingStartPower.Value);
            param.RampingStartDist          = (double)nudRampingStartDist.Value;
            param.RampingEndPower           = Convert.ToUInt32(nudRampingEndPower.Value);
            param.RampingEndDist            = (double)nudRampingEndDist.Value;

            param.ArcRampingInterval        = (double)nudArcRampingInterval.Value;
            param.SnowManEnable             = ckbSnowManEnabled.Checked;
            param.WobbelShape               = (ScannerParam.eWobbelShape)cbWobbelShape.SelectedItem;
            param.ZigzagWobbelEnable        = ckbZigZagEnabled.Checked;

            param.RampingEndSlopeMode       = checkBoxEndRampingSlopeMode.Checked;
            param.RampingStartSlopeMode     = checkBoxStartRampingSlopeMode.Checked;

            param.UsePowerProfile           = checkBoxUsePowerProfile.Checked;
            // An empty or non-numeric profile ID throws here, after all earlier fields have been
            // written.
            param.PowerProfileID            = Convert.ToInt32(textBoxPowerProfileID.Text);

            param.Color                     = labelColor.BackColor;
        }
        catch
        {
            // Logs without the exception text; the bare rethrow passes the original exception on
            // to the caller.
            UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, "Please Check Value", LogUnit.eLogLevel.MIDDLE);
            throw;
        }
    }
    #endregion

    #region 이벤트 처리

    /// <summary>
    /// Shared by rbParam1 to rbParam16. Unchecking also raises CheckedChanged, so only the newly
    /// checked button acts. The number comes from the second word of the text: "Parameter 12" gives
    /// 12. The set that was on screen is not read back here; its edits were stored by the Leave and
    /// Click handlers.
    /// </summary>
    private void rbParam_CheckedChanged(object sender, EventArgs e)
    {
        RadioButton rb = (RadioButton)sender;

        if (rb.Checked)
        {
            m_selectedIndex = Convert.ToInt16(rb.Text.Split(' ')[1]);
            ScannerParamToDialog(m_selectedIndex);
        }
    }

    /// <summary>
    /// The combo box is usable only while Ext. is checked; leaving Ext. disables it but keeps its
    /// selection.
    /// </summary>
    private void rbParamExt_CheckedChanged(object sender, EventArgs e)
    {
        RadioButton rb = (RadioButton)sender;

        if (rb.Checked) cbParamExt.Enabled = true;
        else cbParamExt.Enabled = false;
    }

    /// <summary>
    /// Combo index 0 is set 17, so index 5 selects set 22.
    /// </summary>
    private void cbParamExt_SelectedIndexChanged(object sender, EventArgs e)
    {
        m_selectedIndex = cbParamExt.SelectedIndex + 17;
        ScannerParamToDialog(m_selectedIndex);
    }

    /// <summary>
    /// Clones the working set. Paste stays disabled until the first copy.
    /// </summary>
    private void btnCopyParam_Click(object sender, EventArgs e)
    {
        btnPasteParam.Enabled = true;
        m_copyParam = m_scannerParams[m_selectedIndex - 1].Clone();
    }

    /// <summary>
    /// Each paste takes a fresh clone, so pasting into several sets leaves them independent. No is
    /// zero-based: pasting into set 5 sets No to 4.
    /// </summary>
    private void btnPasteParam_Click(object sender, EventArgs e)
    {
        m_scannerParams[m_selectedIndex - 1] = m_copyParam.Clone();
        // The pasted set keeps its own number; btnOk_Click colours by No.
        m_scannerParams[m_selectedIndex - 1].No = m_selectedIndex - 1;
        ScannerParamToDialog(m_selectedIndex);
    }

    /// <summary>
    /// Asks for an .lsp file and loads its first set into the selected set. The extension test is
    /// case-sensitive: "a.lsp" passes, "a.LSP" is rejected, and a name without a dot makes
    /// Substring(-1) throw. These errors, and any from LoadParam, are only logged.
    /// </summary>
    private void btnImport_Click(object sender, EventArgs e)
    {
        try
        {
            OpenFileDialog ofd = new();
            ofd.DefaultExt = "lsp";
            ofd.Filter = "TELVIZO Param 파일 (*.lsp)|*.lsp";
            ofd.Title = "TELVIZO Param 파일 열기";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (ofd.FileName.Substring(ofd.FileName.LastIndexOf('.')) != ".lsp")
                    throw new Exception("ERR_MAIN_PAGE_NOT_TELVIZO_TYPE_FILE");

                LoadParam(ofd.FileName, m_selectedIndex);
            }
        }
        catch (Exception ee)
        {
            UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, ee.Message, LogUnit.eLogLevel.MIDDLE);
        }
    }

    /// <summary>
    /// Writes the selected set as it stands in the working list, with the same extension check and
    /// logging as Import.
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
        try
        {
            SaveFileDialog sfd = new();
            sfd.DefaultExt = "lsp";
            sfd.Filter = "TELVIZO Param 파일 (*.lsp)|*.lsp";
            sfd.Title = "TELVIZO Param 파일 저장";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (sfd.FileName.Substring(sfd.FileName.LastIndexOf('.')) != ".lsp")
                    throw new Exception("ERR_MAIN_PAGE_NOT_TELVIZO_TYPE_FILE");

                SaveParam(sfd.FileName,m_selectedIndex);
            }
        }
        catch (Exception ee)
        {
            UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, ee.Message, LogUnit.eLogLevel.MIDDLE);
        }
    }

    /// <summary>
    /// Loads every set in the file over the working sets, in order. Errors are only logged; a
    /// failure part-way through the Param elements leaves the sets already read in place.
    /// </summary>
    private void btnImportAll_Click(object sender, EventArgs e)
    {
        try
        {
            OpenFileDialog ofd = new();
            ofd.DefaultExt = "lsp";
            ofd.Filter = "TELVIZO Param 파일 (*.lsp)|*.lsp";
            ofd.Title = "TELVIZO Param 파일 열기";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (ofd.FileName.Substring(ofd.FileName.LastIndexOf('.')) != ".lsp")
                    throw new Exception("ERR_MAIN_PAGE_NOT_TELVIZO_TYPE_FILE");

                LoadAllParam(ofd.FileName);
                // Shows the loaded set, so the next commit does not write the old fields into it.
                ScannerParamToDialog(m_selectedIndex);
            }
        }
        catch (Exception ee)
        {
            UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, ee.Message, LogUnit.eLogLevel.MIDDLE);
        }

    }

    /// <summary>
    /// Writes every working set in list order, including sets that are not on screen.
    /// </summary>
    private void btnExportAll_Click(object sender, EventArgs e)
    {
        try
        {
            SaveFileDialog sfd = new();
            sfd.DefaultExt = "lsp";
            sfd.Filter = "TELVIZO Param 파일 (*.lsp)|*.lsp";
            sfd.Title = "TELVIZO Param 파일 저장";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (sfd.FileName.Substring(sfd.FileName.LastIndexOf('.')) != ".lsp")
                    throw new Exception("ERR_MAIN_PAGE_NOT_TELVIZO_TYPE_FILE");

                SaveAllParam(sfd.FileName);
            }
        }
        catch (Exception ee)
        {
            UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, System.Reflection.MethodBase.GetCurrentMethod().Name, ee.Message, LogUnit.eLogLevel.MIDDLE);
        }
    }
    /// <summary>
    /// Writes one set as WeldingParameter/items/Param, the same layout SaveAllParam uses, so
    /// LoadAllParam can read a single-set file too. It then replaces set 1 with that set.
    /// </summary>
    void SaveParam(string fileName, int selectedIndex)
    {
        try
        {
            // XmlTextWriter creates the file or overwrites an existing one.
            XmlTextWriter xwriter = new(fileName, null);
            xwriter.Formatting = Formatting.Indented;

            xwriter.WriteStartElement("WeldingParameter");

            xwriter.WriteStartElement("items");
            xwriter.WriteStartElement("Param");

            // WriteProperties writes the set's properties inside Param, and LoadAllParam reads
            // them back with ParseProperties.
            XmlUtil.WriteProperties(m_scannerParams[selectedIndex - 1], xwriter);

            xwriter.WriteEndElement();
            xwriter.WriteEndElement();

            xwriter.WriteEndElement();
            xwriter.Close();
        }
        catch (Exception ee)
        {
            throw ee;
        }
    }
    /// <summary>
    /// Reads the set of a file that SaveParam wrote (the first one, if it holds more) into set
    /// selectedIndex and shows it; the other sets stay as they are. LoadAllParam does the reading
    /// into a scratch list.
    /// </summary>
    void LoadParam(string fileName, int selectedIndex)
    {
        // Keeps the real working list aside while LoadAllParam, which only writes into
        // m_scannerParams, fills an empty scratch list.
        List<ScannerParam> scannerParams = m_scannerParams;
        try
        {
            // Because the scratch list starts empty, every Param in the file is appended and slot
            // 0 holds the file's first set. A file with no Param elements leaves the list empty,
            // and the indexing below throws.
            m_scannerParams = new();
            LoadAllParam(fileName);
            scannerParams[selectedIndex - 1] = m_scannerParams[0];
            // Renumbers the imported set to its target slot: importing into set 3 gives No 2.
            scannerParams[selectedIndex - 1].No = selectedIndex - 1;
        }
        finally
        {
            // Restores the working list even when reading or indexing throws, so a failed import
            // leaves all sets unchanged.
            m_scannerParams = scannerParams;
        }
        // Reached only on success; a throw goes on to btnImport_Click, which logs it.
        ScannerParamToDialog(selectedIndex);
    }
    /// <summary>
    /// Writes one Param element per working set under WeldingParameter/items, in list order, so
    /// LoadAllParam maps them back to the same slots.
    /// </summary>
    public void SaveAllParam(string fileName)
    {
        try
        {
            XmlTextWriter xwriter = new(fileName, null);
            xwriter.Formatting = Formatting.Indented;

            xwriter.WriteStartElement("WeldingParameter");

            xwriter.WriteStartElement("items");
            foreach (var item in m_scannerParams)
            {
                xwriter.WriteStartElement("Param");
                XmlUtil.WriteProperties(item, xwriter);
                xwriter.WriteEndElement();
            }

            xwriter.WriteEndElement();
            xwriter.WriteEndElement();
            xwriter.Close();
        }
        catch (Exception ee)
        {
            throw ee;
        }
    }

    /// <summary>
    /// Replaces the working sets with the sets in the file, set N with the Nth; sets the file does
    /// not hold keep their values. Nothing is committed to the shared list until OK.
    /// </summary>
    public void LoadAllParam(string fileName)
    {
        try
        {
            FileInfo fInfo = new(fileName);
            // The using also closes the file when Load throws on a file that is not well-formed.
            using StreamReader sReader = new(fileName);
            XmlDocument xDoc = new();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            xDoc.XmlResolver = null;

            xDoc.Load(sReader);
            sReader.Dispose();

            XmlElement xE = xDoc.DocumentElement;

            // Only items elements directly under the root are read, and the root's own name is not
            // checked.
            foreach (XmlElement e in xE.ChildNodes)
            {
                if (e.Name == "items")
                {
                    // Sets are replaced only when an items element is present. A file without
                    // one leaves the current sets unchanged.
                    int index = 0;

                    // Example: with 128 working sets, a file holding 3 Param elements replaces
                    // slots 0 to 2 and keeps slots 3 to 127; a file holding 130 would append two
                    // sets.
                    foreach (XmlElement ee in e.ChildNodes)
                    {
                        var param = new ScannerParam();
                        XmlUtil.ParseProperties(ee, param);
                        if (index < m_scannerParams.Count) m_scannerParams[index] = param;
                        else m_scannerParams.Add(param);
                        index++;
                    }
                }
            }
        }
        catch (Exception ee)
        {
            throw ee;
        }
    }

    /// <summary>
    /// The fields shown on screen are committed first, so edits to a field that still has focus are
    /// not lost. After that, every set is cloned into the shared list. A field that does not convert
    /// throws before that: nothing is committed and the dialog stays open.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        DialogToScannerParam(m_selectedIndex);

        // The shared list is cleared in place rather than replaced, so code holding the list
        // object sees the new contents.
        ScannerCanvasUserCtrl.ScannerParams.Clear();
        foreach( var param in m_scannerParams)
        {
            // Clones again, so the shared list and this dialog's working copy do not share set
            // objects.
            var p = param.Clone();
            
            // Each set's colour goes to the colour list at its No, the same zero-based slot that
            // paste and the colour picker use.
            WeldingParameterIDEditor.UpdateColorList(param.No , param.Color);

            ScannerCanvasUserCtrl.ScannerParams.Add(p);
        }

        DialogResult = DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Leaves the shared list as it was; the working copy is dropped with the form.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Wired to the Leave event of most text boxes, of the wobbel shape and program combo boxes, of
    /// two check boxes and of the Ramping group, so leaving any of them commits the whole screen to
    /// the working set. A bad number shows a format message instead of propagating.
    /// </summary>
    private void textBoxScannerParam_Leave(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }


    #endregion

    /// <summary>
    /// Opens the snowman editor for the current set number. On OK the set is taken back from the
    /// shared list, so any edits made to this set in this dialog since it opened are replaced by
    /// the shared list's version.
    /// </summary>
    private void btnOpenSnowManEditor_Click(object sender, EventArgs e)
    {
        SnowmanEditorDlg dlg = new(m_selectedIndex);

        if (DialogResult.OK == dlg.ShowDialog())
        {
            m_scannerParams[m_selectedIndex - 1] = ScannerCanvasUserCtrl.ScannerParams[m_selectedIndex - 1].Clone();
        }
        else
        { 
        
        }
    }

    /// <summary>
    /// Shows the picked colour, passes it to the colour list at zero-based slot m_selectedIndex -
    /// 1, commits the screen so the set's Color takes it, and recolours the set's radio button.
    /// </summary>
    private void buttonSelectColor_Click(object sender, EventArgs e)
    {
        ColorDialog cd = new ColorDialog();
        if (cd.ShowDialog() == DialogResult.OK)
        {
            labelColor.BackColor = cd.Color;
            WeldingParameterIDEditor.UpdateColorList(m_selectedIndex-1, cd.Color);

            DialogToScannerParam(m_selectedIndex);

            // Only sets 1 to 16 have a radio button; for sets 17 and above no case matches, so
            // only the label and the set change.
            switch (m_selectedIndex)
            {
                case 1: rbParam1.ForeColor = cd.Color;
                    break;
                case 2: rbParam2.ForeColor = cd.Color;
                    break;
                case 3: rbParam3.ForeColor = cd.Color;
                    break;
                case 4: rbParam4.ForeColor = cd.Color;
                    break;
                case 5: rbParam5.ForeColor = cd.Color;
                    break;
                case 6: rbParam6.ForeColor = cd.Color;
                    break;
                case 7: rbParam7.ForeColor = cd.Color;
                    break;
                case 8: rbParam8.ForeColor = cd.Color;
                    break;
                case 9: rbParam9.ForeColor = cd.Color;
                    break;
                case 10: rbParam10.ForeColor = cd.Color;
                    break;
                case 11: rbParam11.ForeColor = cd.Color;
                    break;
                case 12: rbParam12.ForeColor = cd.Color;
                    break;
                case 13: rbParam13.ForeColor = cd.Color;
                    break;
                case 14: rbParam14.ForeColor = cd.Color;
                    break;
                case 15: rbParam15.ForeColor = cd.Color;
                    break;
                case 16: rbParam16.ForeColor = cd.Color;
                    break;
            }
        }
    }

    /// <summary>
    /// Same flow as the snowman editor: on OK the selected set is taken back from the shared list.
    /// </summary>
    private void btnOpenZigzagEditor_Click(object sender, EventArgs e)
    {
        ZigzagEditorDlg dlg = new(m_selectedIndex);

        if (DialogResult.OK == dlg.ShowDialog())
        {
            m_scannerParams[m_selectedIndex - 1] = ScannerCanvasUserCtrl.ScannerParams[m_selectedIndex - 1].Clone();
            // The editor's setting is also a check box here; showing it keeps the next commit from
            // writing the old state back.
            ckbZigZagEnabled.Checked = m_scannerParams[m_selectedIndex - 1].ZigzagWobbelEnable;
        }
        else
        {

        }
    }

    private void checkBoxStartRampingSlopeMode_CheckedChanged(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// The slope, wobbel, snowman, zigzag and power profile check boxes commit on Click. A check
    /// box raises Click after its Checked state has changed, so the new state is what gets stored.
    /// </summary>
    private void checkBoxStartRampingSlopeMode_Click(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    private void checkBoxEndRampingSlopeMode_Click(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    private void ckbWobbelEnabled_Click(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    private void ckbSnowManEnabled_Click(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    private void ckbZigZagEnabled_Click(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    /// <summary>
    /// The shape, frequency and size fields can be edited only while wobbel is on. Their values are
    /// kept while it is off and are still committed.
    /// </summary>
    private void ckbWobbelEnabled_CheckedChanged(object sender, EventArgs e)
    {
        if (ckbWobbelEnabled.Checked)
        {
            cbWobbelShape.Enabled = true ;
            tbWobbelFrequency.Enabled = true ;
            tbWobbelLongitudinal.Enabled = true ;
            tbWobbelTransversal.Enabled = true ;
        }
        else
        {
            cbWobbelShape.Enabled = false;
            tbWobbelFrequency.Enabled = false;
            tbWobbelLongitudinal.Enabled = false;
            tbWobbelTransversal.Enabled = false;
        }
    }

    /// <summary>
    /// The draw speed box is locked while snowman or zigzag is on. Both handlers test both boxes,
    /// so the result does not depend on which box changed last.
    /// </summary>
    private void ckbSnowManEnabled_CheckedChanged(object sender, EventArgs e)
    {
        if (ckbSnowManEnabled.Checked)
        {
            btnOpenSnowManEditor.Enabled = true;
            
        }
        else
        {
            btnOpenSnowManEditor.Enabled = false;
        }

        if (ckbSnowManEnabled.Checked || ckbZigZagEnabled.Checked) tbDrawSpeed.Enabled = false;
        else  tbDrawSpeed.Enabled = true;
    }

    private void ckbZigZagEnabled_CheckedChanged(object sender, EventArgs e)
    {
        if (ckbZigZagEnabled.Checked)
        {
            btnOpenZigzagEditor.Enabled = true;
        }
        else
        {
            btnOpenZigzagEditor.Enabled = false;
        }
        if (ckbSnowManEnabled.Checked || ckbZigZagEnabled.Checked) tbDrawSpeed.Enabled = false;
        else  tbDrawSpeed.Enabled = true;
    }

    /// <summary>
    /// A power profile takes the place of the arc interval and slope settings, so those controls
    /// are locked and only the profile ID box is open. DialogToScannerParam still reads and stores
    /// their values.
    /// </summary>
    private void checkBoxUsePowerProfile_CheckedChanged(object sender, EventArgs e)
    {

        if (checkBoxUsePowerProfile.Checked)
        {
            nudArcRampingInterval         .Enabled = false;
            checkBoxStartRampingSlopeMode .Enabled = false;
            checkBoxEndRampingSlopeMode   .Enabled = false;
            textBoxPowerProfileID.Enabled = true;
        }
        else
        {
            nudArcRampingInterval.Enabled       = true;
            checkBoxStartRampingSlopeMode.Enabled = true;
            checkBoxEndRampingSlopeMode.Enabled     = true;
            textBoxPowerProfileID.Enabled = false;
        }
    }


    private void checkBoxUsePowerProfile_Click(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    /// <summary>
    /// The profile ID box has its own Leave handler, which does the same commit as the shared one.
    /// </summary>
    private void textBoxPowerProfileID_Leave(object sender, EventArgs e)
    {
        try
        {
            DialogToScannerParam(m_selectedIndex);
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    /// <summary>
    /// Looks up the waveform by the combo box's position in the enum value list, not by the enum
    /// value, and copies its PRF0 and PRFmax texts into the read-only boxes. When no entry is
    /// returned, the boxes keep their previous text.
    /// </summary>
    private void cbLaserProgramNo_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            WaveFormData wf = waveFormTable.GetWaveForm(cbLaserProgramNo.SelectedIndex);
            if(wf != null)
            { 
                tbPRF0.Text     = wf.PRF0;
                tbPRFmax.Text   = wf.PRFmax;
            }
        }
        catch
        {
            MessageBox.Show("숫자 형식이 맞지 않습니다.");
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////////////
    #region "순수 기존 코드"

    protected override void Dispose( bool disposing )
    {
        // Releases any designer components before the base form is disposed.
        if( disposing && (components != null) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Designer layout. rbParam1 starts checked, and the wobbel fields and both editor buttons
    /// start disabled. The ramping and arc interval controls have no handlers of their own; their
    /// values are committed when focus leaves the Ramping group or when another commit runs.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnCopyParam = new System.Windows.Forms.Button();
        this.btnPasteParam = new System.Windows.Forms.Button();
        this.btnImport = new System.Windows.Forms.Button();
        this.btnExport = new System.Windows.Forms.Button();
        this.btnImportAll = new System.Windows.Forms.Button();
        this.btnExportAll = new System.Windows.Forms.Button();
        this.btnOk = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.gbParameterSet = new System.Windows.Forms.GroupBox();
        this.label1 = new System.Windows.Forms.Label();
        this.cbParamExt = new System.Windows.Forms.ComboBox();
        this.rbParamExt = new System.Windows.Forms.RadioButton();
        this.rbParam16 = new System.Windows.Forms.RadioButton();
        this.rbParam15 = new System.Windows.Forms.RadioButton();
        this.rbParam14 = new System.Windows.Forms.RadioButton();
        this.rbParam13 = new System.Windows.Forms.RadioButton();
        this.rbParam12 = new System.Windows.Forms.RadioButton();
        this.rbParam11 = new System.Windows.Forms.RadioButton();
        this.rbParam10 = new System.Windows.Forms.RadioButton();
        this.rbParam9 = new System.Windows.Forms.RadioButton();
        this.rbParam8 = new System.Windows.Forms.RadioButton();
        this.rbParam7 = new System.Windows.Forms.RadioButton();
        this.rbParam6 = new System.Windows.Forms.RadioButton();
        this.rbParam5 = new System.Windows.Forms.RadioButton();
        this.rbParam4 = new System.Windows.Forms.RadioButton();
        this.rbParam3 = new System.Windows.Forms.RadioButton();
        this.rbParam2 = new System.Windows.Forms.RadioButton();
        this.rbParam1 = new System.Windows.Forms.RadioButton();
        this.gbScanner = new System.Windows.Forms.GroupBox();
        this.label62 = new System.Windows.Forms.Label();
        this.label63 = new System.Windows.Forms.Label();
        this.label64 = new System.Windows.Forms.Label();
        this.tbMarkDelay = new System.Windows.Forms.TextBox();
        this.label60 = new System.Windows.Forms.Label();
        this.label61 = new System.Windows.Forms.Label();
        this.tbSpotShotTime = new System.Windows.Forms.TextBox();
        this.label59 = new System.Windows.Forms.Label();
        this.label30 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.tbNumberOfCount = new System.Windows.Forms.TextBox();
        this.tbPolygonDelay = new System.Windows.Forms.TextBox();
        this.tbJumpDelay = new System.Windows.Forms.TextBox();
        this.tbLaserOffDelay = new System.Windows.Forms.TextBox();
        this.tbLaserOnDelay = new System.Windows.Forms.TextBox();
        this.tbJumpSpeed = new System.Windows.Forms.TextBox();
        this.tbDrawSpeed = new System.Windows.Forms.TextBox();
        this.nudArcRampingInterval = new System.Windows.Forms.NumericUpDown();
        this.gbLaser = new System.Windows.Forms.GroupBox();
        this.label68 = new System.Windows.Forms.Label();
        this.tbPRFmax = new System.Windows.Forms.TextBox();
        this.label65 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.label33 = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.label32 = new System.Windows.Forms.Label();
        this.label58 = new System.Windows.Forms.Label();
        this.label31 = new System.Windows.Forms.Label();
        this.label21 = new System.Windows.Forms.Label();
        this.label57 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.label26 = new System.Windows.Forms.Label();
        this.label27 = new System.Windows.Forms.Label();
        this.label28 = new System.Windows.Forms.Label();
        this.label56 = new System.Windows.Forms.Label();
        this.label29 = new System.Windows.Forms.Label();
        this.tbLaserPulseDuration = new System.Windows.Forms.TextBox();
        this.cbLaserProgramNo = new System.Windows.Forms.ComboBox();
        this.tbPRF0 = new System.Windows.Forms.TextBox();
        this.tbLaserFrequency = new System.Windows.Forms.TextBox();
        this.tbLaserPower1 = new System.Windows.Forms.TextBox();
        this.tbLaserPower2 = new System.Windows.Forms.TextBox();
        this.gbWobbel = new System.Windows.Forms.GroupBox();
        this.btnOpenZigzagEditor = new System.Windows.Forms.Button();
        this.ckbZigZagEnabled = new System.Windows.Forms.CheckBox();
        this.cbWobbelShape = new System.Windows.Forms.ComboBox();
        this.label52 = new System.Windows.Forms.Label();
        this.label55 = new System.Windows.Forms.Label();
        this.label53 = new System.Windows.Forms.Label();
        this.label54 = new System.Windows.Forms.Label();
        this.tbWobbelTransversal = new System.Windows.Forms.TextBox();
        this.btnOpenSnowManEditor = new System.Windows.Forms.Button();
        this.ckbSnowManEnabled = new System.Windows.Forms.CheckBox();
        this.ckbWobbelEnabled = new System.Windows.Forms.CheckBox();
        this.label37 = new System.Windows.Forms.Label();
        this.label38 = new System.Windows.Forms.Label();
        this.label39 = new System.Windows.Forms.Label();
        this.label40 = new System.Windows.Forms.Label();
        this.label43 = new System.Windows.Forms.Label();
        this.label44 = new System.Windows.Forms.Label();
        this.tbWobbelFrequency = new System.Windows.Forms.TextBox();
        this.tbWobbelLongitudinal = new System.Windows.Forms.TextBox();
        this.gbRamping = new System.Windows.Forms.GroupBox();
        this.nudRampingEndPower = new System.Windows.Forms.NumericUpDown();
        this.nudRampingStartPower = new System.Windows.Forms.NumericUpDown();
        this.nudRampingStartDist = new System.Windows.Forms.NumericUpDown();
        this.nudRampingEndDist = new System.Windows.Forms.NumericUpDown();
        this.textBoxPowerProfileID = new System.Windows.Forms.TextBox();
        this.checkBoxUsePowerProfile = new System.Windows.Forms.CheckBox();
        this.checkBoxEndRampingSlopeMode = new System.Windows.Forms.CheckBox();
        this.checkBoxStartRampingSlopeMode = new System.Windows.Forms.CheckBox();
        this.lbArcRampingInterval = new System.Windows.Forms.Label();
        this.label66 = new System.Windows.Forms.Label();
        this.label67 = new System.Windows.Forms.Label();
        this.label34 = new System.Windows.Forms.Label();
        this.label35 = new System.Windows.Forms.Label();
        this.label36 = new System.Windows.Forms.Label();
        this.label51 = new System.Windows.Forms.Label();
        this.label41 = new System.Windows.Forms.Label();
        this.label42 = new System.Windows.Forms.Label();
        this.label45 = new System.Windows.Forms.Label();
        this.label46 = new System.Windows.Forms.Label();
        this.label47 = new System.Windows.Forms.Label();
        this.label48 = new System.Windows.Forms.Label();
        this.label49 = new System.Windows.Forms.Label();
        this.label50 = new System.Windows.Forms.Label();
        this.labelColor = new System.Windows.Forms.Label();
        this.buttonSelectColor = new System.Windows.Forms.Button();
        this.gbParameterSet.SuspendLayout();
        this.gbScanner.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudArcRampingInterval)).BeginInit();
        this.gbLaser.SuspendLayout();
        this.gbWobbel.SuspendLayout();
        this.gbRamping.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingEndPower)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingStartPower)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingStartDist)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingEndDist)).BeginInit();
        this.SuspendLayout();
        // 
        // btnCopyParam
        // 
        this.btnCopyParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCopyParam.Location = new System.Drawing.Point(30, 10);
        this.btnCopyParam.Name = "btnCopyParam";
        this.btnCopyParam.Size = new System.Drawing.Size(100, 32);
        this.btnCopyParam.TabIndex = 0;
        this.btnCopyParam.Text = "Copy";
        this.btnCopyParam.UseVisualStyleBackColor = true;
        this.btnCopyParam.Click += new System.EventHandler(this.btnCopyParam_Click);
        // 
        // btnPasteParam
        // 
        this.btnPasteParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnPasteParam.Location = new System.Drawing.Point(140, 10);
        this.btnPasteParam.Name = "btnPasteParam";
        this.btnPasteParam.Size = new System.Drawing.Size(100, 32);
        this.btnPasteParam.TabIndex = 0;
        this.btnPasteParam.Text = "Paste";
        this.btnPasteParam.UseVisualStyleBackColor = true;
        this.btnPasteParam.Click += new System.EventHandler(this.btnPasteParam_Click);
        // 
        // btnImport
        // 
        this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnImport.Location = new System.Drawing.Point(250, 10);
        this.btnImport.Name = "btnImport";
        this.btnImport.Size = new System.Drawing.Size(100, 32);
        this.btnImport.TabIndex = 1;
        this.btnImport.Text = "Import";
        this.btnImport.UseVisualStyleBackColor = true;
        this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
        // 
        // btnExport
        // 
        this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnExport.Location = new System.Drawing.Point(360, 10);
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new System.Drawing.Size(100, 32);
        this.btnExport.TabIndex = 1;
        this.btnExport.Text = "Export";
        this.btnExport.UseVisualStyleBackColor = true;
        this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
        // 
        // btnImportAll
        // 
        this.btnImportAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnImportAll.Location = new System.Drawing.Point(470, 10);
        this.btnImportAll.Name = "btnImportAll";
        this.btnImportAll.Size = new System.Drawing.Size(100, 32);
        this.btnImportAll.TabIndex = 1;
        this.btnImportAll.Text = "Import All";
        this.btnImportAll.UseVisualStyleBackColor = true;
        this.btnImportAll.Click += new System.EventHandler(this.btnImportAll_Click);
        // 
        // btnExportAll
        // 
        this.btnExportAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnExportAll.Location = new System.Drawing.Point(580, 10);
        this.btnExportAll.Name = "btnExportAll";
        this.btnExportAll.Size = new System.Drawing.Size(100, 32);
        this.btnExportAll.TabIndex = 1;
        this.btnExportAll.Text = "Export All";
        this.btnExportAll.UseVisualStyleBackColor = true;
        this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
        // 
        // btnOk
        // 
        this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnOk.Location = new System.Drawing.Point(690, 10);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(100, 32);
        this.btnOk.TabIndex = 1;
        this.btnOk.Text = "OK";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCancel.Location = new System.Drawing.Point(800, 10);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(100, 32);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // gbParameterSet
        // 
        this.gbParameterSet.Controls.Add(this.label1);
        this.gbParameterSet.Controls.Add(this.cbParamExt);
        this.gbParameterSet.Controls.Add(this.rbParamExt);
        this.gbParameterSet.Controls.Add(this.rbParam16);
        this.gbParameterSet.Controls.Add(this.rbParam15);
        this.gbParameterSet.Controls.Add(this.rbParam14);
        this.gbParameterSet.Controls.Add(this.rbParam13);
        this.gbParameterSet.Controls.Add(this.rbParam12);
        this.gbParameterSet.Controls.Add(this.rbParam11);
        this.gbParameterSet.Controls.Add(this.rbParam10);
        this.gbParameterSet.Controls.Add(this.rbParam9);
        this.gbParameterSet.Controls.Add(this.rbParam8);
        this.gbParameterSet.Controls.Add(this.rbParam7);
        this.gbParameterSet.Controls.Add(this.rbParam6);
        this.gbParameterSet.Controls.Add(this.rbParam5);
        this.gbParameterSet.Controls.Add(this.rbParam4);
        this.gbParameterSet.Controls.Add(this.rbParam3);
        this.gbParameterSet.Controls.Add(this.rbParam2);
        this.gbParameterSet.Controls.Add(this.rbParam1);
        this.gbParameterSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbParameterSet.Location = new System.Drawing.Point(12, 48);
        this.gbParameterSet.Name = "gbParameterSet";
        this.gbParameterSet.Size = new System.Drawing.Size(131, 594);
        this.gbParameterSet.TabIndex = 2;
        this.gbParameterSet.TabStop = false;
        this.gbParameterSet.Text = "Paramter Set";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(66, 497);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(54, 15);
        this.label1.TabIndex = 3;
        this.label1.Text = "(17-128)";
        // 
        // cbParamExt
        // 
        this.cbParamExt.FormattingEnabled = true;
        this.cbParamExt.Location = new System.Drawing.Point(62, 469);
        this.cbParamExt.Name = "cbParamExt";
        this.cbParamExt.Size = new System.Drawing.Size(59, 23);
        this.cbParamExt.TabIndex = 2;
        this.cbParamExt.SelectedIndexChanged += new System.EventHandler(this.cbParamExt_SelectedIndexChanged);
        // 
        // rbParamExt
        // 
        this.rbParamExt.AutoSize = true;
        this.rbParamExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParamExt.Location = new System.Drawing.Point(6, 468);
        this.rbParamExt.Name = "rbParamExt";
        this.rbParamExt.Size = new System.Drawing.Size(51, 22);
        this.rbParamExt.TabIndex = 1;
        this.rbParamExt.Text = "Ext.";
        this.rbParamExt.UseVisualStyleBackColor = true;
        this.rbParamExt.CheckedChanged += new System.EventHandler(this.rbParamExt_CheckedChanged);
        // 
        // rbParam16
        // 
        this.rbParam16.AutoSize = true;
        this.rbParam16.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam16.Location = new System.Drawing.Point(6, 440);
        this.rbParam16.Name = "rbParam16";
        this.rbParam16.Size = new System.Drawing.Size(115, 22);
        this.rbParam16.TabIndex = 1;
        this.rbParam16.Text = "Parameter 16";
        this.rbParam16.UseVisualStyleBackColor = true;
        this.rbParam16.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam15
        // 
        this.rbParam15.AutoSize = true;
        this.rbParam15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam15.Location = new System.Drawing.Point(6, 412);
        this.rbParam15.Name = "rbParam15";
        this.rbParam15.Size = new System.Drawing.Size(115, 22);
        this.rbParam15.TabIndex = 1;
        this.rbParam15.Text = "Parameter 15";
        this.rbParam15.UseVisualStyleBackColor = true;
        this.rbParam15.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam14
        // 
        this.rbParam14.AutoSize = true;
        this.rbParam14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam14.Location = new System.Drawing.Point(6, 384);
        this.rbParam14.Name = "rbParam14";
        this.rbParam14.Size = new System.Drawing.Size(115, 22);
        this.rbParam14.TabIndex = 1;
        this.rbParam14.Text = "Parameter 14";
        this.rbParam14.UseVisualStyleBackColor = true;
        this.rbParam14.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam13
        // 
        this.rbParam13.AutoSize = true;
        this.rbParam13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam13.Location = new System.Drawing.Point(6, 356);
        this.rbParam13.Name = "rbParam13";
        this.rbParam13.Size = new System.Drawing.Size(115, 22);
        this.rbParam13.TabIndex = 1;
        this.rbParam13.Text = "Parameter 13";
        this.rbParam13.UseVisualStyleBackColor = true;
        this.rbParam13.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam12
        // 
        this.rbParam12.AutoSize = true;
        this.rbParam12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam12.Location = new System.Drawing.Point(6, 328);
        this.rbParam12.Name = "rbParam12";
        this.rbParam12.Size = new System.Drawing.Size(115, 22);
        this.rbParam12.TabIndex = 1;
        this.rbParam12.Text = "Parameter 12";
        this.rbParam12.UseVisualStyleBackColor = true;
        this.rbParam12.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam11
        // 
        this.rbParam11.AutoSize = true;
        this.rbParam11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam11.Location = new System.Drawing.Point(6, 300);
        this.rbParam11.Name = "rbParam11";
        this.rbParam11.Size = new System.Drawing.Size(115, 22);
        this.rbParam11.TabIndex = 1;
        this.rbParam11.Text = "Parameter 11";
        this.rbParam11.UseVisualStyleBackColor = true;
        this.rbParam11.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam10
        // 
        this.rbParam10.AutoSize = true;
        this.rbParam10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam10.Location = new System.Drawing.Point(6, 272);
        this.rbParam10.Name = "rbParam10";
        this.rbParam10.Size = new System.Drawing.Size(115, 22);
        this.rbParam10.TabIndex = 1;
        this.rbParam10.Text = "Parameter 10";
        this.rbParam10.UseVisualStyleBackColor = true;
        this.rbParam10.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam9
        // 
        this.rbParam9.AutoSize = true;
        this.rbParam9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam9.Location = new System.Drawing.Point(6, 244);
        this.rbParam9.Name = "rbParam9";
        this.rbParam9.Size = new System.Drawing.Size(107, 22);
        this.rbParam9.TabIndex = 1;
        this.rbParam9.Text = "Parameter 9";
        this.rbParam9.UseVisualStyleBackColor = true;
        this.rbParam9.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam8
        // 
        this.rbParam8.AutoSize = true;
        this.rbParam8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam8.Location = new System.Drawing.Point(6, 216);
        this.rbParam8.Name = "rbParam8";
        this.rbParam8.Size = new System.Drawing.Size(107, 22);
        this.rbParam8.TabIndex = 1;
        this.rbParam8.Text = "Parameter 8";
        this.rbParam8.UseVisualStyleBackColor = true;
        this.rbParam8.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam7
        // 
        this.rbParam7.AutoSize = true;
        this.rbParam7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam7.Location = new System.Drawing.Point(6, 188);
        this.rbParam7.Name = "rbParam7";
        this.rbParam7.Size = new System.Drawing.Size(107, 22);
        this.rbParam7.TabIndex = 1;
        this.rbParam7.Text = "Parameter 7";
        this.rbParam7.UseVisualStyleBackColor = true;
        this.rbParam7.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam6
        // 
        this.rbParam6.AutoSize = true;
        this.rbParam6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam6.Location = new System.Drawing.Point(6, 160);
        this.rbParam6.Name = "rbParam6";
        this.rbParam6.Size = new System.Drawing.Size(107, 22);
        this.rbParam6.TabIndex = 1;
        this.rbParam6.Text = "Parameter 6";
        this.rbParam6.UseVisualStyleBackColor = true;
        this.rbParam6.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam5
        // 
        this.rbParam5.AutoSize = true;
        this.rbParam5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam5.Location = new System.Drawing.Point(6, 132);
        this.rbParam5.Name = "rbParam5";
        this.rbParam5.Size = new System.Drawing.Size(107, 22);
        this.rbParam5.TabIndex = 1;
        this.rbParam5.Text = "Parameter 5";
        this.rbParam5.UseVisualStyleBackColor = true;
        this.rbParam5.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam4
        // 
        this.rbParam4.AutoSize = true;
        this.rbParam4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam4.Location = new System.Drawing.Point(6, 104);
        this.rbParam4.Name = "rbParam4";
        this.rbParam4.Size = new System.Drawing.Size(107, 22);
        this.rbParam4.TabIndex = 0;
        this.rbParam4.Text = "Parameter 4";
        this.rbParam4.UseVisualStyleBackColor = true;
        this.rbParam4.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam3
        // 
        this.rbParam3.AutoSize = true;
        this.rbParam3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam3.Location = new System.Drawing.Point(6, 76);
        this.rbParam3.Name = "rbParam3";
        this.rbParam3.Size = new System.Drawing.Size(107, 22);
        this.rbParam3.TabIndex = 0;
        this.rbParam3.Text = "Parameter 3";
        this.rbParam3.UseVisualStyleBackColor = true;
        this.rbParam3.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam2
        // 
        this.rbParam2.AutoSize = true;
        this.rbParam2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam2.Location = new System.Drawing.Point(6, 48);
        this.rbParam2.Name = "rbParam2";
        this.rbParam2.Size = new System.Drawing.Size(107, 22);
        this.rbParam2.TabIndex = 0;
        this.rbParam2.Text = "Parameter 2";
        this.rbParam2.UseVisualStyleBackColor = true;
        this.rbParam2.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // rbParam1
        // 
        this.rbParam1.AutoSize = true;
        this.rbParam1.Checked = true;
        this.rbParam1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbParam1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.rbParam1.Location = new System.Drawing.Point(6, 20);
        this.rbParam1.Name = "rbParam1";
        this.rbParam1.Size = new System.Drawing.Size(107, 22);
        this.rbParam1.TabIndex = 0;
        this.rbParam1.TabStop = true;
        this.rbParam1.Text = "Parameter 1";
        this.rbParam1.UseVisualStyleBackColor = true;
        this.rbParam1.CheckedChanged += new System.EventHandler(this.rbParam_CheckedChanged);
        // 
        // gbScanner
        // 
        this.gbScanner.Controls.Add(this.label62);
        this.gbScanner.Controls.Add(this.label63);
        this.gbScanner.Controls.Add(this.label64);
        this.gbScanner.Controls.Add(this.tbMarkDelay);
        this.gbScanner.Controls.Add(this.label60);
        this.gbScanner.Controls.Add(this.label61);
        this.gbScanner.Controls.Add(this.tbSpotShotTime);
        this.gbScanner.Controls.Add(this.label59);
        this.gbScanner.Controls.Add(this.label30);
        this.gbScanner.Controls.Add(this.label9);
        this.gbScanner.Controls.Add(this.label25);
        this.gbScanner.Controls.Add(this.label10);
        this.gbScanner.Controls.Add(this.label24);
        this.gbScanner.Controls.Add(this.label11);
        this.gbScanner.Controls.Add(this.label23);
        this.gbScanner.Controls.Add(this.label12);
        this.gbScanner.Controls.Add(this.label18);
        this.gbScanner.Controls.Add(this.label13);
        this.gbScanner.Controls.Add(this.label17);
        this.gbScanner.Controls.Add(this.label14);
        this.gbScanner.Controls.Add(this.label16);
        this.gbScanner.Controls.Add(this.label15);
        this.gbScanner.Controls.Add(this.label8);
        this.gbScanner.Controls.Add(this.label7);
        this.gbScanner.Controls.Add(this.label6);
        this.gbScanner.Controls.Add(this.label5);
        this.gbScanner.Controls.Add(this.label4);
        this.gbScanner.Controls.Add(this.label3);
        this.gbScanner.Controls.Add(this.label2);
        this.gbScanner.Controls.Add(this.tbNumberOfCount);
        this.gbScanner.Controls.Add(this.tbPolygonDelay);
        this.gbScanner.Controls.Add(this.tbJumpDelay);
        this.gbScanner.Controls.Add(this.tbLaserOffDelay);
        this.gbScanner.Controls.Add(this.tbLaserOnDelay);
        this.gbScanner.Controls.Add(this.tbJumpSpeed);
        this.gbScanner.Controls.Add(this.tbDrawSpeed);
        this.gbScanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbScanner.Location = new System.Drawing.Point(150, 49);
        this.gbScanner.Name = "gbScanner";
        this.gbScanner.Size = new System.Drawing.Size(767, 229);
        this.gbScanner.TabIndex = 3;
        this.gbScanner.TabStop = false;
        this.gbScanner.Text = "Scanner";
        // 
        // label62
        // 
        this.label62.AutoSize = true;
        this.label62.Location = new System.Drawing.Point(474, 126);
        this.label62.Name = "label62";
        this.label62.Size = new System.Drawing.Size(57, 15);
        this.label62.TabIndex = 15;
        this.label62.Text = "(0~1000)";
        // 
        // label63
        // 
        this.label63.AutoSize = true;
        this.label63.Location = new System.Drawing.Point(366, 126);
        this.label63.Name = "label63";
        this.label63.Size = new System.Drawing.Size(72, 15);
        this.label63.TabIndex = 16;
        this.label63.Text = "Mark Delay ";
        // 
        // label64
        // 
        this.label64.AutoSize = true;
        this.label64.Location = new System.Drawing.Point(613, 126);
        this.label64.Name = "label64";
        this.label64.Size = new System.Drawing.Size(20, 15);
        this.label64.TabIndex = 14;
        this.label64.Text = "us";
        // 
        // tbMarkDelay
        // 
        this.tbMarkDelay.Location = new System.Drawing.Point(537, 123);
        this.tbMarkDelay.Name = "tbMarkDelay";
        this.tbMarkDelay.Size = new System.Drawing.Size(70, 21);
        this.tbMarkDelay.TabIndex = 13;
        this.tbMarkDelay.Text = "400";
        this.tbMarkDelay.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // label60
        // 
        this.label60.AutoSize = true;
        this.label60.Location = new System.Drawing.Point(160, 206);
        this.label60.Name = "label60";
        this.label60.Size = new System.Drawing.Size(64, 15);
        this.label60.TabIndex = 12;
        this.label60.Text = "(0~10000)";
        // 
        // label61
        // 
        this.label61.AutoSize = true;
        this.label61.Location = new System.Drawing.Point(307, 206);
        this.label61.Name = "label61";
        this.label61.Size = new System.Drawing.Size(37, 15);
        this.label61.TabIndex = 11;
        this.label61.Text = "msec";
        // 
        // tbSpotShotTime
        // 
        this.tbSpotShotTime.Location = new System.Drawing.Point(231, 203);
        this.tbSpotShotTime.Name = "tbSpotShotTime";
        this.tbSpotShotTime.Size = new System.Drawing.Size(70, 21);
        this.tbSpotShotTime.TabIndex = 10;
        this.tbSpotShotTime.Text = "0";
        this.tbSpotShotTime.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // label59
        // 
        this.label59.AutoSize = true;
        this.label59.Location = new System.Drawing.Point(41, 206);
        this.label59.Name = "label59";
        this.label59.Size = new System.Drawing.Size(91, 15);
        this.label59.TabIndex = 9;
        this.label59.Text = "Spot Shot Time";
        // 
        // label30
        // 
        this.label30.AutoSize = true;
        this.label30.Location = new System.Drawing.Point(175, 180);
        this.label30.Name = "label30";
        this.label30.Size = new System.Drawing.Size(50, 15);
        this.label30.TabIndex = 2;
        this.label30.Text = "(0~100)";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(30, 180);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(102, 15);
        this.label9.TabIndex = 2;
        this.label9.Text = "Number Of Count";
        // 
        // label25
        // 
        this.label25.AutoSize = true;
        this.label25.Location = new System.Drawing.Point(169, 153);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(57, 15);
        this.label25.TabIndex = 3;
        this.label25.Text = "(0~1000)";
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(47, 153);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(85, 15);
        this.label10.TabIndex = 3;
        this.label10.Text = "Polygon Delay";
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        this.label24.Location = new System.Drawing.Point(168, 126);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(57, 15);
        this.label24.TabIndex = 4;
        this.label24.Text = "(0~1000)";
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(60, 126);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(75, 15);
        this.label11.TabIndex = 4;
        this.label11.Text = "Jump Delay ";
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Location = new System.Drawing.Point(169, 99);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(57, 15);
        this.label23.TabIndex = 5;
        this.label23.Text = "(0~1000)";
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Location = new System.Drawing.Point(43, 99);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(90, 15);
        this.label12.TabIndex = 5;
        this.label12.Text = "Laser Off Delay";
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Location = new System.Drawing.Point(143, 72);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(82, 15);
        this.label18.TabIndex = 6;
        this.label18.Text = "(-1000~1000)";
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Location = new System.Drawing.Point(42, 72);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(91, 15);
        this.label13.TabIndex = 6;
        this.label13.Text = "Laser On Delay";
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.Location = new System.Drawing.Point(169, 45);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(57, 15);
        this.label17.TabIndex = 7;
        this.label17.Text = "(1~2000)";
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label14.Location = new System.Drawing.Point(55, 46);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(77, 15);
        this.label14.TabIndex = 7;
        this.label14.Text = "Jump Speed";
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new System.Drawing.Point(169, 18);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(57, 15);
        this.label16.TabIndex = 8;
        this.label16.Text = "(1~1000)";
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label15.Location = new System.Drawing.Point(57, 18);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(75, 15);
        this.label15.TabIndex = 8;
        this.label15.Text = "Draw Speed";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(307, 180);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(39, 15);
        this.label8.TabIndex = 1;
        this.label8.Text = "Count";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(307, 153);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(20, 15);
        this.label7.TabIndex = 1;
        this.label7.Text = "us";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(307, 126);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(20, 15);
        this.label6.TabIndex = 1;
        this.label6.Text = "us";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(307, 99);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(20, 15);
        this.label5.TabIndex = 1;
        this.label5.Text = "us";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(307, 72);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(20, 15);
        this.label4.TabIndex = 1;
        this.label4.Text = "us";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(307, 45);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(38, 15);
        this.label3.TabIndex = 1;
        this.label3.Text = "mm/s";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(307, 18);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(38, 15);
        this.label2.TabIndex = 1;
        this.label2.Text = "mm/s";
        // 
        // tbNumberOfCount
        // 
        this.tbNumberOfCount.Location = new System.Drawing.Point(231, 177);
        this.tbNumberOfCount.Name = "tbNumberOfCount";
        this.tbNumberOfCount.Size = new System.Drawing.Size(70, 21);
        this.tbNumberOfCount.TabIndex = 0;
        this.tbNumberOfCount.Text = "1";
        this.tbNumberOfCount.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbPolygonDelay
        // 
        this.tbPolygonDelay.Location = new System.Drawing.Point(231, 150);
        this.tbPolygonDelay.Name = "tbPolygonDelay";
        this.tbPolygonDelay.Size = new System.Drawing.Size(70, 21);
        this.tbPolygonDelay.TabIndex = 0;
        this.tbPolygonDelay.Text = "0";
        this.tbPolygonDelay.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbJumpDelay
        // 
        this.tbJumpDelay.Location = new System.Drawing.Point(231, 123);
        this.tbJumpDelay.Name = "tbJumpDelay";
        this.tbJumpDelay.Size = new System.Drawing.Size(70, 21);
        this.tbJumpDelay.TabIndex = 0;
        this.tbJumpDelay.Text = "400";
        this.tbJumpDelay.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbLaserOffDelay
        // 
        this.tbLaserOffDelay.Location = new System.Drawing.Point(231, 96);
        this.tbLaserOffDelay.Name = "tbLaserOffDelay";
        this.tbLaserOffDelay.Size = new System.Drawing.Size(70, 21);
        this.tbLaserOffDelay.TabIndex = 0;
        this.tbLaserOffDelay.Text = "200";
        this.tbLaserOffDelay.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbLaserOnDelay
        // 
        this.tbLaserOnDelay.Location = new System.Drawing.Point(231, 69);
        this.tbLaserOnDelay.Name = "tbLaserOnDelay";
        this.tbLaserOnDelay.Size = new System.Drawing.Size(70, 21);
        this.tbLaserOnDelay.TabIndex = 0;
        this.tbLaserOnDelay.Text = "150";
        this.tbLaserOnDelay.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbJumpSpeed
        // 
        this.tbJumpSpeed.Location = new System.Drawing.Point(231, 42);
        this.tbJumpSpeed.Name = "tbJumpSpeed";
        this.tbJumpSpeed.Size = new System.Drawing.Size(70, 21);
        this.tbJumpSpeed.TabIndex = 0;
        this.tbJumpSpeed.Text = "300";
        this.tbJumpSpeed.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbDrawSpeed
        // 
        this.tbDrawSpeed.Location = new System.Drawing.Point(231, 15);
        this.tbDrawSpeed.Name = "tbDrawSpeed";
        this.tbDrawSpeed.Size = new System.Drawing.Size(70, 21);
        this.tbDrawSpeed.TabIndex = 0;
        this.tbDrawSpeed.Text = "100";
        this.tbDrawSpeed.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // nudArcRampingInterval
        // 
        this.nudArcRampingInterval.DecimalPlaces = 3;
        this.nudArcRampingInterval.Location = new System.Drawing.Point(192, 113);
        this.nudArcRampingInterval.Maximum = new decimal(new int[] {
        2,
        0,
        0,
        65536});
        this.nudArcRampingInterval.Minimum = new decimal(new int[] {
        25,
        0,
        0,
        196608});
        this.nudArcRampingInterval.Name = "nudArcRampingInterval";
        this.nudArcRampingInterval.Size = new System.Drawing.Size(78, 21);
        this.nudArcRampingInterval.TabIndex = 17;
        this.nudArcRampingInterval.Value = new decimal(new int[] {
        25,
        0,
        0,
        196608});
        // 
        // gbLaser
        // 
        this.gbLaser.Controls.Add(this.label68);
        this.gbLaser.Controls.Add(this.tbPRFmax);
        this.gbLaser.Controls.Add(this.label65);
        this.gbLaser.Controls.Add(this.label19);
        this.gbLaser.Controls.Add(this.label33);
        this.gbLaser.Controls.Add(this.label20);
        this.gbLaser.Controls.Add(this.label32);
        this.gbLaser.Controls.Add(this.label58);
        this.gbLaser.Controls.Add(this.label31);
        this.gbLaser.Controls.Add(this.label21);
        this.gbLaser.Controls.Add(this.label57);
        this.gbLaser.Controls.Add(this.label22);
        this.gbLaser.Controls.Add(this.label26);
        this.gbLaser.Controls.Add(this.label27);
        this.gbLaser.Controls.Add(this.label28);
        this.gbLaser.Controls.Add(this.label56);
        this.gbLaser.Controls.Add(this.label29);
        this.gbLaser.Controls.Add(this.tbLaserPulseDuration);
        this.gbLaser.Controls.Add(this.cbLaserProgramNo);
        this.gbLaser.Controls.Add(this.tbPRF0);
        this.gbLaser.Controls.Add(this.tbLaserFrequency);
        this.gbLaser.Controls.Add(this.tbLaserPower1);
        this.gbLaser.Controls.Add(this.tbLaserPower2);
        this.gbLaser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbLaser.Location = new System.Drawing.Point(149, 284);
        this.gbLaser.Name = "gbLaser";
        this.gbLaser.Size = new System.Drawing.Size(364, 170);
        this.gbLaser.TabIndex = 9;
        this.gbLaser.TabStop = false;
        this.gbLaser.Text = "Laser";
        // 
        // label68
        // 
        this.label68.AutoSize = true;
        this.label68.Location = new System.Drawing.Point(178, 113);
        this.label68.Name = "label68";
        this.label68.Size = new System.Drawing.Size(55, 15);
        this.label68.TabIndex = 11;
        this.label68.Text = "PRFmax";
        // 
        // tbPRFmax
        // 
        this.tbPRFmax.Location = new System.Drawing.Point(241, 110);
        this.tbPRFmax.Name = "tbPRFmax";
        this.tbPRFmax.ReadOnly = true;
        this.tbPRFmax.Size = new System.Drawing.Size(108, 21);
        this.tbPRFmax.TabIndex = 10;
        // 
        // label65
        // 
        this.label65.AutoSize = true;
        this.label65.Location = new System.Drawing.Point(19, 113);
        this.label65.Name = "label65";
        this.label65.Size = new System.Drawing.Size(38, 15);
        this.label65.TabIndex = 9;
        this.label65.Text = "PRF0";
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Location = new System.Drawing.Point(47, 138);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(88, 15);
        this.label19.TabIndex = 5;
        this.label19.Text = "Pulse Duration";
        // 
        // label33
        // 
        this.label33.AutoSize = true;
        this.label33.Location = new System.Drawing.Point(176, 86);
        this.label33.Name = "label33";
        this.label33.Size = new System.Drawing.Size(0, 15);
        this.label33.TabIndex = 6;
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.Location = new System.Drawing.Point(65, 86);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(66, 15);
        this.label20.TabIndex = 6;
        this.label20.Text = "WaveForm";
        // 
        // label32
        // 
        this.label32.AutoSize = true;
        this.label32.Location = new System.Drawing.Point(155, 60);
        this.label32.Name = "label32";
        this.label32.Size = new System.Drawing.Size(71, 15);
        this.label32.TabIndex = 7;
        this.label32.Text = "(100~5000)";
        // 
        // label58
        // 
        this.label58.AutoSize = true;
        this.label58.Location = new System.Drawing.Point(161, 13);
        this.label58.Name = "label58";
        this.label58.Size = new System.Drawing.Size(64, 15);
        this.label58.TabIndex = 8;
        this.label58.Text = "(0~10000)";
        // 
        // label31
        // 
        this.label31.AutoSize = true;
        this.label31.Location = new System.Drawing.Point(161, 37);
        this.label31.Name = "label31";
        this.label31.Size = new System.Drawing.Size(64, 15);
        this.label31.TabIndex = 8;
        this.label31.Text = "(0~10000)";
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.Location = new System.Drawing.Point(67, 60);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(64, 15);
        this.label21.TabIndex = 7;
        this.label21.Text = "Frequency";
        // 
        // label57
        // 
        this.label57.AutoSize = true;
        this.label57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label57.Location = new System.Drawing.Point(76, 13);
        this.label57.Name = "label57";
        this.label57.Size = new System.Drawing.Size(59, 15);
        this.label57.TabIndex = 8;
        this.label57.Text = "Power #1";
        // 
        // label22
        // 
        this.label22.AutoSize = true;
        this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label22.Location = new System.Drawing.Point(76, 34);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(59, 15);
        this.label22.TabIndex = 8;
        this.label22.Text = "Power #2";
        // 
        // label26
        // 
        this.label26.AutoSize = true;
        this.label26.Location = new System.Drawing.Point(307, 138);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(20, 15);
        this.label26.TabIndex = 1;
        this.label26.Text = "us";
        // 
        // label27
        // 
        this.label27.AutoSize = true;
        this.label27.Location = new System.Drawing.Point(307, 83);
        this.label27.Name = "label27";
        this.label27.Size = new System.Drawing.Size(0, 15);
        this.label27.TabIndex = 1;
        // 
        // label28
        // 
        this.label28.AutoSize = true;
        this.label28.Location = new System.Drawing.Point(307, 60);
        this.label28.Name = "label28";
        this.label28.Size = new System.Drawing.Size(22, 15);
        this.label28.TabIndex = 1;
        this.label28.Text = "Hz";
        // 
        // label56
        // 
        this.label56.AutoSize = true;
        this.label56.Location = new System.Drawing.Point(307, 13);
        this.label56.Name = "label56";
        this.label56.Size = new System.Drawing.Size(18, 15);
        this.label56.TabIndex = 1;
        this.label56.Text = "W";
        // 
        // label29
        // 
        this.label29.AutoSize = true;
        this.label29.Location = new System.Drawing.Point(307, 37);
        this.label29.Name = "label29";
        this.label29.Size = new System.Drawing.Size(18, 15);
        this.label29.TabIndex = 1;
        this.label29.Text = "W";
        // 
        // tbLaserPulseDuration
        // 
        this.tbLaserPulseDuration.Location = new System.Drawing.Point(231, 136);
        this.tbLaserPulseDuration.Name = "tbLaserPulseDuration";
        this.tbLaserPulseDuration.Size = new System.Drawing.Size(70, 21);
        this.tbLaserPulseDuration.TabIndex = 0;
        this.tbLaserPulseDuration.Text = "1.00";
        this.tbLaserPulseDuration.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // cbLaserProgramNo
        // 
        this.cbLaserProgramNo.FormattingEnabled = true;
        this.cbLaserProgramNo.Location = new System.Drawing.Point(231, 81);
        this.cbLaserProgramNo.Name = "cbLaserProgramNo";
        this.cbLaserProgramNo.Size = new System.Drawing.Size(70, 23);
        this.cbLaserProgramNo.TabIndex = 0;
        this.cbLaserProgramNo.SelectedIndexChanged += new System.EventHandler(this.cbLaserProgramNo_SelectedIndexChanged);
        this.cbLaserProgramNo.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbPRF0
        // 
        this.tbPRF0.Location = new System.Drawing.Point(65, 110);
        this.tbPRF0.Name = "tbPRF0";
        this.tbPRF0.ReadOnly = true;
        this.tbPRF0.Size = new System.Drawing.Size(108, 21);
        this.tbPRF0.TabIndex = 0;
        this.tbPRF0.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbLaserFrequency
        // 
        this.tbLaserFrequency.Location = new System.Drawing.Point(231, 57);
        this.tbLaserFrequency.Name = "tbLaserFrequency";
        this.tbLaserFrequency.Size = new System.Drawing.Size(70, 21);
        this.tbLaserFrequency.TabIndex = 0;
        this.tbLaserFrequency.Text = "1";
        this.tbLaserFrequency.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbLaserPower1
        // 
        this.tbLaserPower1.Location = new System.Drawing.Point(231, 10);
        this.tbLaserPower1.Name = "tbLaserPower1";
        this.tbLaserPower1.Size = new System.Drawing.Size(70, 21);
        this.tbLaserPower1.TabIndex = 0;
        this.tbLaserPower1.Text = "0";
        this.tbLaserPower1.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbLaserPower2
        // 
        this.tbLaserPower2.Location = new System.Drawing.Point(231, 34);
        this.tbLaserPower2.Name = "tbLaserPower2";
        this.tbLaserPower2.Size = new System.Drawing.Size(70, 21);
        this.tbLaserPower2.TabIndex = 0;
        this.tbLaserPower2.Text = "0";
        this.tbLaserPower2.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // gbWobbel
        // 
        this.gbWobbel.Controls.Add(this.btnOpenZigzagEditor);
        this.gbWobbel.Controls.Add(this.ckbZigZagEnabled);
        this.gbWobbel.Controls.Add(this.cbWobbelShape);
        this.gbWobbel.Controls.Add(this.label52);
        this.gbWobbel.Controls.Add(this.label55);
        this.gbWobbel.Controls.Add(this.label53);
        this.gbWobbel.Controls.Add(this.label54);
        this.gbWobbel.Controls.Add(this.tbWobbelTransversal);
        this.gbWobbel.Controls.Add(this.btnOpenSnowManEditor);
        this.gbWobbel.Controls.Add(this.ckbSnowManEnabled);
        this.gbWobbel.Controls.Add(this.ckbWobbelEnabled);
        this.gbWobbel.Controls.Add(this.label37);
        this.gbWobbel.Controls.Add(this.label38);
        this.gbWobbel.Controls.Add(this.label39);
        this.gbWobbel.Controls.Add(this.label40);
        this.gbWobbel.Controls.Add(this.label43);
        this.gbWobbel.Controls.Add(this.label44);
        this.gbWobbel.Controls.Add(this.tbWobbelFrequency);
        this.gbWobbel.Controls.Add(this.tbWobbelLongitudinal);
        this.gbWobbel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbWobbel.Location = new System.Drawing.Point(150, 460);
        this.gbWobbel.Name = "gbWobbel";
        this.gbWobbel.Size = new System.Drawing.Size(364, 182);
        this.gbWobbel.TabIndex = 10;
        this.gbWobbel.TabStop = false;
        this.gbWobbel.Text = "Wobbel";
        // 
        // btnOpenZigzagEditor
        // 
        this.btnOpenZigzagEditor.Enabled = false;
        this.btnOpenZigzagEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnOpenZigzagEditor.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnOpenZigzagEditor.Location = new System.Drawing.Point(148, 148);
        this.btnOpenZigzagEditor.Name = "btnOpenZigzagEditor";
        this.btnOpenZigzagEditor.Size = new System.Drawing.Size(199, 23);
        this.btnOpenZigzagEditor.TabIndex = 18;
        this.btnOpenZigzagEditor.Text = "Zigzag Editor";
        this.btnOpenZigzagEditor.UseVisualStyleBackColor = true;
        this.btnOpenZigzagEditor.Click += new System.EventHandler(this.btnOpenZigzagEditor_Click);
        // 
        // ckbZigZagEnabled
        // 
        this.ckbZigZagEnabled.AutoSize = true;
        this.ckbZigZagEnabled.Location = new System.Drawing.Point(7, 148);
        this.ckbZigZagEnabled.Name = "ckbZigZagEnabled";
        this.ckbZigZagEnabled.Size = new System.Drawing.Size(88, 19);
        this.ckbZigZagEnabled.TabIndex = 17;
        this.ckbZigZagEnabled.Text = "Use Zigzag";
        this.ckbZigZagEnabled.UseVisualStyleBackColor = true;
        this.ckbZigZagEnabled.CheckedChanged += new System.EventHandler(this.ckbZigZagEnabled_CheckedChanged);
        this.ckbZigZagEnabled.Click += new System.EventHandler(this.ckbZigZagEnabled_Click);
        // 
        // cbWobbelShape
        // 
        this.cbWobbelShape.Enabled = false;
        this.cbWobbelShape.FormattingEnabled = true;
        this.cbWobbelShape.Location = new System.Drawing.Point(233, 20);
        this.cbWobbelShape.Name = "cbWobbelShape";
        this.cbWobbelShape.Size = new System.Drawing.Size(104, 23);
        this.cbWobbelShape.TabIndex = 16;
        this.cbWobbelShape.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // label52
        // 
        this.label52.AutoSize = true;
        this.label52.Location = new System.Drawing.Point(167, 50);
        this.label52.Name = "label52";
        this.label52.Size = new System.Drawing.Size(60, 15);
        this.label52.TabIndex = 14;
        this.label52.Text = "(0.01~10)";
        // 
        // label55
        // 
        this.label55.AutoSize = true;
        this.label55.Location = new System.Drawing.Point(138, 20);
        this.label55.Name = "label55";
        this.label55.Size = new System.Drawing.Size(88, 15);
        this.label55.TabIndex = 15;
        this.label55.Text = "Wobbel Shape";
        // 
        // label53
        // 
        this.label53.AutoSize = true;
        this.label53.Location = new System.Drawing.Point(91, 50);
        this.label53.Name = "label53";
        this.label53.Size = new System.Drawing.Size(70, 15);
        this.label53.TabIndex = 15;
        this.label53.Text = "Transversal";
        // 
        // label54
        // 
        this.label54.AutoSize = true;
        this.label54.Location = new System.Drawing.Point(308, 50);
        this.label54.Name = "label54";
        this.label54.Size = new System.Drawing.Size(29, 15);
        this.label54.TabIndex = 13;
        this.label54.Text = "mm";
        // 
        // tbWobbelTransversal
        // 
        this.tbWobbelTransversal.Enabled = false;
        this.tbWobbelTransversal.Location = new System.Drawing.Point(232, 47);
        this.tbWobbelTransversal.Name = "tbWobbelTransversal";
        this.tbWobbelTransversal.Size = new System.Drawing.Size(70, 21);
        this.tbWobbelTransversal.TabIndex = 12;
        this.tbWobbelTransversal.Text = "1";
        this.tbWobbelTransversal.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // btnOpenSnowManEditor
        // 
        this.btnOpenSnowManEditor.Enabled = false;
        this.btnOpenSnowManEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnOpenSnowManEditor.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnOpenSnowManEditor.Location = new System.Drawing.Point(148, 123);
        this.btnOpenSnowManEditor.Name = "btnOpenSnowManEditor";
        this.btnOpenSnowManEditor.Size = new System.Drawing.Size(198, 23);
        this.btnOpenSnowManEditor.TabIndex = 11;
        this.btnOpenSnowManEditor.Text = "SnowMan Editor";
        this.btnOpenSnowManEditor.UseVisualStyleBackColor = true;
        this.btnOpenSnowManEditor.Click += new System.EventHandler(this.btnOpenSnowManEditor_Click);
        // 
        // ckbSnowManEnabled
        // 
        this.ckbSnowManEnabled.AutoSize = true;
        this.ckbSnowManEnabled.Location = new System.Drawing.Point(7, 125);
        this.ckbSnowManEnabled.Name = "ckbSnowManEnabled";
        this.ckbSnowManEnabled.Size = new System.Drawing.Size(107, 19);
        this.ckbSnowManEnabled.TabIndex = 9;
        this.ckbSnowManEnabled.Text = "Use SnowMan";
        this.ckbSnowManEnabled.UseVisualStyleBackColor = true;
        this.ckbSnowManEnabled.CheckedChanged += new System.EventHandler(this.ckbSnowManEnabled_CheckedChanged);
        this.ckbSnowManEnabled.Click += new System.EventHandler(this.ckbSnowManEnabled_Click);
        this.ckbSnowManEnabled.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // ckbWobbelEnabled
        // 
        this.ckbWobbelEnabled.AutoSize = true;
        this.ckbWobbelEnabled.Location = new System.Drawing.Point(7, 19);
        this.ckbWobbelEnabled.Name = "ckbWobbelEnabled";
        this.ckbWobbelEnabled.Size = new System.Drawing.Size(93, 19);
        this.ckbWobbelEnabled.TabIndex = 9;
        this.ckbWobbelEnabled.Text = "Use Wobbel";
        this.ckbWobbelEnabled.UseVisualStyleBackColor = true;
        this.ckbWobbelEnabled.CheckedChanged += new System.EventHandler(this.ckbWobbelEnabled_CheckedChanged);
        this.ckbWobbelEnabled.Click += new System.EventHandler(this.ckbWobbelEnabled_Click);
        this.ckbWobbelEnabled.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // label37
        // 
        this.label37.AutoSize = true;
        this.label37.Location = new System.Drawing.Point(176, 98);
        this.label37.Name = "label37";
        this.label37.Size = new System.Drawing.Size(50, 15);
        this.label37.TabIndex = 7;
        this.label37.Text = "(0~300)";
        // 
        // label38
        // 
        this.label38.AutoSize = true;
        this.label38.Location = new System.Drawing.Point(167, 74);
        this.label38.Name = "label38";
        this.label38.Size = new System.Drawing.Size(60, 15);
        this.label38.TabIndex = 8;
        this.label38.Text = "(0.01~10)";
        // 
        // label39
        // 
        this.label39.AutoSize = true;
        this.label39.Location = new System.Drawing.Point(97, 98);
        this.label39.Name = "label39";
        this.label39.Size = new System.Drawing.Size(64, 15);
        this.label39.TabIndex = 7;
        this.label39.Text = "Frequency";
        // 
        // label40
        // 
        this.label40.AutoSize = true;
        this.label40.Location = new System.Drawing.Point(86, 74);
        this.label40.Name = "label40";
        this.label40.Size = new System.Drawing.Size(75, 15);
        this.label40.TabIndex = 8;
        this.label40.Text = "Longitudinal";
        // 
        // label43
        // 
        this.label43.AutoSize = true;
        this.label43.Location = new System.Drawing.Point(308, 98);
        this.label43.Name = "label43";
        this.label43.Size = new System.Drawing.Size(22, 15);
        this.label43.TabIndex = 1;
        this.label43.Text = "Hz";
        // 
        // label44
        // 
        this.label44.AutoSize = true;
        this.label44.Location = new System.Drawing.Point(308, 74);
        this.label44.Name = "label44";
        this.label44.Size = new System.Drawing.Size(29, 15);
        this.label44.TabIndex = 1;
        this.label44.Text = "mm";
        // 
        // tbWobbelFrequency
        // 
        this.tbWobbelFrequency.Enabled = false;
        this.tbWobbelFrequency.Location = new System.Drawing.Point(232, 95);
        this.tbWobbelFrequency.Name = "tbWobbelFrequency";
        this.tbWobbelFrequency.Size = new System.Drawing.Size(70, 21);
        this.tbWobbelFrequency.TabIndex = 0;
        this.tbWobbelFrequency.Text = "100";
        this.tbWobbelFrequency.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // tbWobbelLongitudinal
        // 
        this.tbWobbelLongitudinal.Enabled = false;
        this.tbWobbelLongitudinal.Location = new System.Drawing.Point(232, 71);
        this.tbWobbelLongitudinal.Name = "tbWobbelLongitudinal";
        this.tbWobbelLongitudinal.Size = new System.Drawing.Size(70, 21);
        this.tbWobbelLongitudinal.TabIndex = 0;
        this.tbWobbelLongitudinal.Text = "1";
        this.tbWobbelLongitudinal.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // gbRamping
        // 
        this.gbRamping.Controls.Add(this.nudRampingEndPower);
        this.gbRamping.Controls.Add(this.nudRampingStartPower);
        this.gbRamping.Controls.Add(this.nudRampingStartDist);
        this.gbRamping.Controls.Add(this.nudRampingEndDist);
        this.gbRamping.Controls.Add(this.nudArcRampingInterval);
        this.gbRamping.Controls.Add(this.textBoxPowerProfileID);
        this.gbRamping.Controls.Add(this.checkBoxUsePowerProfile);
        this.gbRamping.Controls.Add(this.checkBoxEndRampingSlopeMode);
        this.gbRamping.Controls.Add(this.checkBoxStartRampingSlopeMode);
        this.gbRamping.Controls.Add(this.lbArcRampingInterval);
        this.gbRamping.Controls.Add(this.label66);
        this.gbRamping.Controls.Add(this.label67);
        this.gbRamping.Controls.Add(this.label34);
        this.gbRamping.Controls.Add(this.label35);
        this.gbRamping.Controls.Add(this.label36);
        this.gbRamping.Controls.Add(this.label51);
        this.gbRamping.Controls.Add(this.label41);
        this.gbRamping.Controls.Add(this.label42);
        this.gbRamping.Controls.Add(this.label45);
        this.gbRamping.Controls.Add(this.label46);
        this.gbRamping.Controls.Add(this.label47);
        this.gbRamping.Controls.Add(this.label48);
        this.gbRamping.Controls.Add(this.label49);
        this.gbRamping.Controls.Add(this.label50);
        this.gbRamping.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gbRamping.Location = new System.Drawing.Point(520, 284);
        this.gbRamping.Name = "gbRamping";
        this.gbRamping.Size = new System.Drawing.Size(398, 226);
        this.gbRamping.TabIndex = 10;
        this.gbRamping.TabStop = false;
        this.gbRamping.Text = "Ramping";
        this.gbRamping.Leave += new System.EventHandler(this.textBoxScannerParam_Leave);
        // 
        // nudRampingEndPower
        // 
        this.nudRampingEndPower.Enabled = true;
        this.nudRampingEndPower.InterceptArrowKeys = false;
        this.nudRampingEndPower.Location = new System.Drawing.Point(192, 67);
        this.nudRampingEndPower.Name = "nudRampingEndPower";
        this.nudRampingEndPower.ReadOnly = false;
        this.nudRampingEndPower.Size = new System.Drawing.Size(78, 21);
        this.nudRampingEndPower.TabIndex = 21;
        // 
        // nudRampingStartPower
        // 
        this.nudRampingStartPower.Enabled = true;
        this.nudRampingStartPower.InterceptArrowKeys = false;
        this.nudRampingStartPower.Location = new System.Drawing.Point(192, 21);
        this.nudRampingStartPower.Name = "nudRampingStartPower";
        this.nudRampingStartPower.ReadOnly = false;
        this.nudRampingStartPower.Size = new System.Drawing.Size(78, 21);
        this.nudRampingStartPower.TabIndex = 20;
        // 
        // nudRampingStartDist
        // 
        this.nudRampingStartDist.DecimalPlaces = 3;
        this.nudRampingStartDist.Enabled = true;
        this.nudRampingStartDist.InterceptArrowKeys = false;
        this.nudRampingStartDist.Location = new System.Drawing.Point(192, 44);
        this.nudRampingStartDist.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.nudRampingStartDist.Name = "nudRampingStartDist";
        this.nudRampingStartDist.ReadOnly = false;
        this.nudRampingStartDist.Size = new System.Drawing.Size(78, 21);
        this.nudRampingStartDist.TabIndex = 19;
        // 
        // nudRampingEndDist
        // 
        this.nudRampingEndDist.DecimalPlaces = 3;
        this.nudRampingEndDist.Enabled = true;
        this.nudRampingEndDist.InterceptArrowKeys = false;
        this.nudRampingEndDist.Location = new System.Drawing.Point(192, 90);
        this.nudRampingEndDist.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.nudRampingEndDist.Name = "nudRampingEndDist";
        this.nudRampingEndDist.ReadOnly = false;
        this.nudRampingEndDist.Size = new System.Drawing.Size(78, 21);
        this.nudRampingEndDist.TabIndex = 18;
        // 
        // textBoxPowerProfileID
        // 
        this.textBoxPowerProfileID.Location = new System.Drawing.Point(192, 136);
        this.textBoxPowerProfileID.Name = "textBoxPowerProfileID";
        this.textBoxPowerProfileID.Size = new System.Drawing.Size(70, 21);
        this.textBoxPowerProfileID.TabIndex = 15;
        this.textBoxPowerProfileID.Text = "0";
        this.textBoxPowerProfileID.Leave += new System.EventHandler(this.textBoxPowerProfileID_Leave);
        // 
        // checkBoxUsePowerProfile
        // 
        this.checkBoxUsePowerProfile.AutoSize = true;
        this.checkBoxUsePowerProfile.Location = new System.Drawing.Point(71, 138);
        this.checkBoxUsePowerProfile.Name = "checkBoxUsePowerProfile";
        this.checkBoxUsePowerProfile.Size = new System.Drawing.Size(114, 19);
        this.checkBoxUsePowerProfile.TabIndex = 14;
        this.checkBoxUsePowerProfile.Text = "Power Profile ID";
        this.checkBoxUsePowerProfile.UseVisualStyleBackColor = true;
        this.checkBoxUsePowerProfile.CheckedChanged += new System.EventHandler(this.checkBoxUsePowerProfile_CheckedChanged);
        this.checkBoxUsePowerProfile.Click += new System.EventHandler(this.checkBoxUsePowerProfile_Click);
        // 
        // checkBoxEndRampingSlopeMode
        // 
        this.checkBoxEndRampingSlopeMode.AutoSize = true;
        this.checkBoxEndRampingSlopeMode.Location = new System.Drawing.Point(299, 70);
        this.checkBoxEndRampingSlopeMode.Name = "checkBoxEndRampingSlopeMode";
        this.checkBoxEndRampingSlopeMode.Size = new System.Drawing.Size(93, 19);
        this.checkBoxEndRampingSlopeMode.TabIndex = 13;
        this.checkBoxEndRampingSlopeMode.Text = "Slope Mode";
        this.checkBoxEndRampingSlopeMode.UseVisualStyleBackColor = true;
        this.checkBoxEndRampingSlopeMode.Click += new System.EventHandler(this.checkBoxEndRampingSlopeMode_Click);
        // 
        // checkBoxStartRampingSlopeMode
        // 
        this.checkBoxStartRampingSlopeMode.AutoSize = true;
        this.checkBoxStartRampingSlopeMode.Location = new System.Drawing.Point(299, 20);
        this.checkBoxStartRampingSlopeMode.Name = "checkBoxStartRampingSlopeMode";
        this.checkBoxStartRampingSlopeMode.Size = new System.Drawing.Size(93, 19);
        this.checkBoxStartRampingSlopeMode.TabIndex = 13;
        this.checkBoxStartRampingSlopeMode.Text = "Slope Mode";
        this.checkBoxStartRampingSlopeMode.UseVisualStyleBackColor = true;
        this.checkBoxStartRampingSlopeMode.Click += new System.EventHandler(this.checkBoxStartRampingSlopeMode_Click);
        // 
        // lbArcRampingInterval
        // 
        this.lbArcRampingInterval.AutoSize = true;
        this.lbArcRampingInterval.Location = new System.Drawing.Point(10, 117);
        this.lbArcRampingInterval.Name = "lbArcRampingInterval";
        this.lbArcRampingInterval.Size = new System.Drawing.Size(102, 15);
        this.lbArcRampingInterval.TabIndex = 11;
        this.lbArcRampingInterval.Text = "Arc Ramp Inteval.";
        // 
        // label66
        // 
        this.label66.AutoSize = true;
        this.label66.Location = new System.Drawing.Point(115, 115);
        this.label66.Name = "label66";
        this.label66.Size = new System.Drawing.Size(70, 15);
        this.label66.TabIndex = 12;
        this.label66.Text = "(0.025~0.2)";
        // 
        // label67
        // 
        this.label67.AutoSize = true;
        this.label67.Location = new System.Drawing.Point(271, 115);
        this.label67.Name = "label67";
        this.label67.Size = new System.Drawing.Size(29, 15);
        this.label67.TabIndex = 10;
        this.label67.Text = "mm";
        // 
        // label34
        // 
        this.label34.AutoSize = true;
        this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label34.Location = new System.Drawing.Point(56, 91);
        this.label34.Name = "label34";
        this.label34.Size = new System.Drawing.Size(56, 15);
        this.label34.TabIndex = 5;
        this.label34.Text = "End Dist.";
        // 
        // label35
        // 
        this.label35.AutoSize = true;
        this.label35.Location = new System.Drawing.Point(135, 69);
        this.label35.Name = "label35";
        this.label35.Size = new System.Drawing.Size(50, 15);
        this.label35.TabIndex = 6;
        this.label35.Text = "(0~100)";
        // 
        // label36
        // 
        this.label36.AutoSize = true;
        this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label36.Location = new System.Drawing.Point(45, 69);
        this.label36.Name = "label36";
        this.label36.Size = new System.Drawing.Size(67, 15);
        this.label36.TabIndex = 6;
        this.label36.Text = "End Power";
        // 
        // label51
        // 
        this.label51.AutoSize = true;
        this.label51.Location = new System.Drawing.Point(128, 92);
        this.label51.Name = "label51";
        this.label51.Size = new System.Drawing.Size(57, 15);
        this.label51.TabIndex = 7;
        this.label51.Text = "(0~1000)";
        // 
        // label41
        // 
        this.label41.AutoSize = true;
        this.label41.Location = new System.Drawing.Point(128, 46);
        this.label41.Name = "label41";
        this.label41.Size = new System.Drawing.Size(57, 15);
        this.label41.TabIndex = 7;
        this.label41.Text = "(0~1000)";
        // 
        // label42
        // 
        this.label42.AutoSize = true;
        this.label42.Location = new System.Drawing.Point(135, 23);
        this.label42.Name = "label42";
        this.label42.Size = new System.Drawing.Size(50, 15);
        this.label42.TabIndex = 8;
        this.label42.Text = "(0~100)";
        // 
        // label45
        // 
        this.label45.AutoSize = true;
        this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label45.Location = new System.Drawing.Point(53, 46);
        this.label45.Name = "label45";
        this.label45.Size = new System.Drawing.Size(59, 15);
        this.label45.TabIndex = 7;
        this.label45.Text = "Start Dist.";
        // 
        // label46
        // 
        this.label46.AutoSize = true;
        this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
        this.label46.Location = new System.Drawing.Point(42, 23);
        this.label46.Name = "label46";
        this.label46.Size = new System.Drawing.Size(70, 15);
        this.label46.TabIndex = 8;
        this.label46.Text = "Start Power";
        // 
        // label47
        // 
        this.label47.AutoSize = true;
        this.label47.Location = new System.Drawing.Point(271, 92);
        this.label47.Name = "label47";
        this.label47.Size = new System.Drawing.Size(29, 15);
        this.label47.TabIndex = 1;
        this.label47.Text = "mm";
        // 
        // label48
        // 
        this.label48.AutoSize = true;
        this.label48.Location = new System.Drawing.Point(271, 69);
        this.label48.Name = "label48";
        this.label48.Size = new System.Drawing.Size(18, 15);
        this.label48.TabIndex = 1;
        this.label48.Text = "%";
        // 
        // label49
        // 
        this.label49.AutoSize = true;
        this.label49.Location = new System.Drawing.Point(271, 46);
        this.label49.Name = "label49";
        this.label49.Size = new System.Drawing.Size(29, 15);
        this.label49.TabIndex = 1;
        this.label49.Text = "mm";
        // 
        // label50
        // 
        this.label50.AutoSize = true;
        this.label50.Location = new System.Drawing.Point(271, 23);
        this.label50.Name = "label50";
        this.label50.Size = new System.Drawing.Size(18, 15);
        this.label50.TabIndex = 1;
        this.label50.Text = "%";
        // 
        // labelColor
        // 
        this.labelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelColor.Location = new System.Drawing.Point(520, 580);
        this.labelColor.Name = "labelColor";
        this.labelColor.Size = new System.Drawing.Size(100, 23);
        this.labelColor.TabIndex = 11;
        // 
        // buttonSelectColor
        // 
        this.buttonSelectColor.Location = new System.Drawing.Point(626, 580);
        this.buttonSelectColor.Name = "buttonSelectColor";
        this.buttonSelectColor.Size = new System.Drawing.Size(75, 23);
        this.buttonSelectColor.TabIndex = 12;
        this.buttonSelectColor.Text = "Color";
        this.buttonSelectColor.UseVisualStyleBackColor = true;
        this.buttonSelectColor.Click += new System.EventHandler(this.buttonSelectColor_Click);
        // 
        // WeldingParamDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(932, 653);
        this.Controls.Add(this.buttonSelectColor);
        this.Controls.Add(this.labelColor);
        this.Controls.Add(this.gbRamping);
        this.Controls.Add(this.gbWobbel);
        this.Controls.Add(this.gbLaser);
        this.Controls.Add(this.gbScanner);
        this.Controls.Add(this.gbParameterSet);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnExportAll);
        this.Controls.Add(this.btnImportAll);
        this.Controls.Add(this.btnExport);
        this.Controls.Add(this.btnImport);
        this.Controls.Add(this.btnPasteParam);
        this.Controls.Add(this.btnCopyParam);
        this.Name = "WeldingParamDlg";
        this.Text = "Scanner Parameter";
        this.gbParameterSet.ResumeLayout(false);
        this.gbParameterSet.PerformLayout();
        this.gbScanner.ResumeLayout(false);
        this.gbScanner.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudArcRampingInterval)).EndInit();
        this.gbLaser.ResumeLayout(false);
        this.gbLaser.PerformLayout();
        this.gbWobbel.ResumeLayout(false);
        this.gbWobbel.PerformLayout();
        this.gbRamping.ResumeLayout(false);
        this.gbRamping.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingEndPower)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingStartPower)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingStartDist)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRampingEndDist)).EndInit();
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.Button btnCopyParam;
    private System.Windows.Forms.Button btnPasteParam;
    private System.Windows.Forms.Button btnImport;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnImportAll;
    private System.Windows.Forms.Button btnExportAll;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox gbParameterSet;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Lists set numbers 17 to 128, which InitializeDialog fills in.
    /// </summary>
    private System.Windows.Forms.ComboBox cbParamExt;
    private System.Windows.Forms.RadioButton rbParamExt;
    private System.Windows.Forms.RadioButton rbParam16;
    private System.Windows.Forms.RadioButton rbParam15;
    private System.Windows.Forms.RadioButton rbParam14;
    private System.Windows.Forms.RadioButton rbParam13;
    private System.Windows.Forms.RadioButton rbParam12;
    private System.Windows.Forms.RadioButton rbParam11;
    private System.Windows.Forms.RadioButton rbParam10;
    private System.Windows.Forms.RadioButton rbParam9;
    private System.Windows.Forms.RadioButton rbParam8;
    private System.Windows.Forms.RadioButton rbParam7;
    private System.Windows.Forms.RadioButton rbParam6;
    private System.Windows.Forms.RadioButton rbParam5;
    private System.Windows.Forms.RadioButton rbParam4;
    private System.Windows.Forms.RadioButton rbParam3;
    private System.Windows.Forms.RadioButton rbParam2;
    private System.Windows.Forms.RadioButton rbParam1;
    private System.Windows.Forms.GroupBox gbScanner;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbNumberOfCount;
    private System.Windows.Forms.TextBox tbPolygonDelay;
    private System.Windows.Forms.TextBox tbJumpDelay;
    private System.Windows.Forms.TextBox tbLaserOffDelay;
    private System.Windows.Forms.TextBox tbLaserOnDelay;
    private System.Windows.Forms.TextBox tbJumpSpeed;
    private System.Windows.Forms.TextBox tbDrawSpeed;
    private System.Windows.Forms.GroupBox gbLaser;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.TextBox tbLaserPulseDuration;
    /// <summary>
    /// Bound to the program-number enum values in the constructor.
    /// </summary>
    private System.Windows.Forms.ComboBox cbLaserProgramNo;
    private System.Windows.Forms.TextBox tbLaserFrequency;
    private System.Windows.Forms.TextBox tbLaserPower2;
    private System.Windows.Forms.GroupBox gbWobbel;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.TextBox tbWobbelFrequency;
    private System.Windows.Forms.TextBox tbWobbelLongitudinal;
    private System.Windows.Forms.GroupBox gbRamping;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label label47;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.CheckBox ckbWobbelEnabled;
    private System.Windows.Forms.CheckBox ckbSnowManEnabled;
    private System.Windows.Forms.Button btnOpenSnowManEditor;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.Label label53;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.TextBox tbWobbelTransversal;
    private System.Windows.Forms.ComboBox cbWobbelShape;
    private System.Windows.Forms.Label label55;
    private System.Windows.Forms.Label label58;
    private System.Windows.Forms.Label label57;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.TextBox tbLaserPower1;
    /// <summary>
    /// Its background is the colour of the set on screen.
    /// </summary>
    private System.Windows.Forms.Label labelColor;
    private System.Windows.Forms.Button buttonSelectColor;
    private System.Windows.Forms.Label label60;
    private System.Windows.Forms.Label label61;
    private System.Windows.Forms.TextBox tbSpotShotTime;
    private System.Windows.Forms.Label label59;
    private System.Windows.Forms.Label label62;
    private System.Windows.Forms.Label label63;
    private System.Windows.Forms.Label label64;
    private System.Windows.Forms.TextBox tbMarkDelay;
    private System.Windows.Forms.Label lbArcRampingInterval;
    private System.Windows.Forms.Label label66;
    private System.Windows.Forms.Label label67;
    private System.Windows.Forms.Button btnOpenZigzagEditor;
    private System.Windows.Forms.CheckBox ckbZigZagEnabled;
    private System.Windows.Forms.CheckBox checkBoxEndRampingSlopeMode;
    private System.Windows.Forms.CheckBox checkBoxStartRampingSlopeMode;
    private System.Windows.Forms.CheckBox checkBoxUsePowerProfile;
    private System.Windows.Forms.TextBox textBoxPowerProfileID;
    /// <summary>
    /// The designer gives it a range of 0.025 to 0.2 with three decimals.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nudArcRampingInterval;
    private System.Windows.Forms.NumericUpDown nudRampingEndDist;
    private System.Windows.Forms.NumericUpDown nudRampingStartDist;
    private System.Windows.Forms.NumericUpDown nudRampingEndPower;
    private System.Windows.Forms.NumericUpDown nudRampingStartPower;
    private System.Windows.Forms.Label label65;
    /// <summary>
    /// Read-only; filled from waveFormTable when the program number changes.
    /// </summary>
    private System.Windows.Forms.TextBox tbPRF0;
    private System.Windows.Forms.Label label68;
    private System.Windows.Forms.TextBox tbPRFmax;
    #endregion

    #endregion
    /////////////////////////////////////////////////////////////////////////////////////////////////////////
}
