/*
 * Edits a multi-page drawing recipe on a teaching canvas, mirrors its objects in a tree view and
 * property grid, and can copy the whole model onto a second monitor canvas. On Load, Initialize
 * builds the dialogs and both canvases, binds the recipe's Model to the teaching canvas and fills
 * the page combo and tree; from then on the teaching model's add, copy, delete, select, move and
 * undo events call back into the tree rebuild. Tree nodes are labelled with each object's No plus
 * one and its type, and that number is parsed back as an index into the sibling list, so object
 * numbers have to match list positions. Selection is held twice, in the canvas model and in the
 * m_coll node list, and UpdateObjetsInTreeView and SelectDrawObjects copy it one way or the other.
 * Per-page field-scan data is saved to and reloaded from a FieldHelper.json beside the recipe file
 * around page changes, and each page's field image is scaled down and set behind both canvases.
 */
using DB;
using static DB.Dao;
using DB.Recipe;
using IxMilia.Dxf;
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using ElteTo.Control.UserControl.Canvas.Dialog;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using ElteTo.Scanner.UserControl.Canvas.Dialog;
using GUI.Common;
using GUI.Dialog;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VisionCommon;

namespace GUI
{
    public class MainPage : ElteTo.Common.FormBase
    {
        #region page 정의
        private Dictionary<String, Form> m_tblPages = null;
        /// <summary>
        /// Dialogs created by InstanceDialog, keyed by each form's Name; a second dialog with the
        /// same Name replaces the entry of the first.
        /// </summary>
        private Dictionary<String, Form> m_tblDialog = null;
        #endregion

        #region canvas control 동작 (tree View 동작 등)
        /// <summary>
        /// Name of the page currently shown, or empty when none is; ChangePage compares against it
        /// to skip a needless hide and show.
        /// </summary>
        private String m_currPage = "";

        //TeachPage에 Event Handler 등록 시 필요한 정보들
        protected TreeNode m_lastNode;
        /// <summary>
        /// Anchor of a Shift range. BeforeSelect sets it on every accepted click made without
        /// Shift, and AfterSelect moves it to the clicked node after each Shift range, while
        /// m_lastNode above follows every accepted click.
        /// </summary>
        protected TreeNode m_firstNode;
        #endregion

        #region GUI 동작 (좌/우측에 탭 페이지 넘김 버튼 있을 경우 사용)
        public int iLaserNumberCnt = 0;
        #endregion

        #region 로그 관련 변수
        DateTime m_lastEncRecordTime = DateTime.Now;//MCL Encdoer
        /// <summary>
        /// Time of the last log purge, starting at construction; DeleteLogOverUserPeriod compares
        /// only its calendar date with today's.
        /// </summary>
        DateTime m_initDateTime = DateTime.Now;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the designer controls are built here; dialogs, canvases and the recipe binding wait
        /// for the Load event, so members that touch ScannerCanvasCtrlTeaching are not ready before
        /// Load.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }
        #endregion

        #region 오류
        private void ClearDisplayedError()
        {
            ElteTo.Common.UtilUnit.logUnit.ClearDisplayerErrorLog();

        }
        private void ResetError()
        {
        }
        #endregion

        #region Page/Dialog 초기화
        /// <summary>
        /// TblDialog is recreated on each call and every dialog is stored under its own Name. Each
        /// dialog then gets this form as Owner, so in WinForms it stays above this form and is
        /// minimized and closed with it.
        /// </summary>
        private void InstanceDialog()
        {
            Form form = null;
            m_tblDialog = new Dictionary<string, Form>();

            form = new SystemParameterDlg(this);
            TblDialog[form.Name] = form;

            form = new ScannerParameterDlg();
            TblDialog[form.Name] = form;

            foreach (Form dialog in TblDialog.Values)
            {
                dialog.Owner = this;
            }
        }
        private void InstancePages()
        {
        }
        /// <summary>
        /// Dialogs are hidden, not closed, so each keeps its state and can be shown again from
        /// TblDialog.
        /// </summary>
        private void HideAllDialog()
        {
            foreach (Form dialog in TblDialog.Values)
            {
                dialog.Hide();
            }
        }
        #endregion

        #region MainPage Load
        private void MainPage_Load(object sender, EventArgs e)
        {
            Initialize();
            // Initialize creates ScannerCanvasCtrlTeaching, so these snap settings can only be
            // applied after it; vertex and center snap points are the running snaps enabled from
            // the start.
            ScannerCanvasCtrlTeaching.Canvas.RunningSnaps = new Type[] { typeof(VertextSnapPoint), typeof(CenterSnapPoint) };
            ScannerCanvasCtrlTeaching.Canvas.RunningSnapsEnabled = true;
        }
        #endregion 

        #region GUI 컨트롤

        public Dictionary<String, Form> TblPages
        {
            get { return m_tblPages; }
            set { m_tblPages = value;  }
        }
        public Dictionary<String, Form> TblDialog
        {
            get { return m_tblDialog; }
            set { m_tblDialog = value; }
        }
        /// <summary>
        /// Asking for the current page returns at once. Otherwise every page is hidden first, so at
        /// most one is visible, and then the page whose Name matches is shown; an unknown name
        /// leaves all pages hidden and m_currPage empty.
        /// </summary>
        private void ChangePage(String pageName)
        {
            if (pageName == m_currPage) return;

            HideAllPage();
            ShowPage(pageName);
        }

        private void HideAllPage()
        {
            foreach (Form form in TblPages.Values)
            {
                form.Hide();
            }
            m_currPage = "";
        }

        private void ShowPage(String frmName)
        {
            // Matches on Form.Name rather than on the dictionary key, and the first match wins.
            foreach (Form pg in TblPages.Values)
            {
                if (pg.Name.ToString() == frmName)
                {
                    pg.Show();
                    m_currPage = frmName;
                    break;
                }
            }
        }

        public Form GetPage(String frmName)
        {
            // Returns the first page whose Name equals frmName, or null when none does; the page
            // is neither shown nor hidden.
            foreach (Form pg in TblPages.Values)
            {
                if (pg.Name.ToString() == frmName)
                {
                    return pg;
                }
            }
            return null;
        }

        #endregion
        /// <summary>
        /// Old logs are purged at most once per calendar day. The date is compared against
        /// the time of the last purge.
        /// </summary>
        private void DeleteLogOverUserPeriod()
        {
            DateTime currentDate = DateTime.Now;

            // Example: started at 23:00 on one day and called at 00:10 the next, the dates differ,
            // logs older than LogDeletePeriod under EQPDataFolder are deleted and m_initDateTime
            // becomes 00:10 of that day, so further calls do nothing until the following day.
            if(m_initDateTime.Date < currentDate.Date)
            {
                ElteTo.Common.UtilUnit.logUnit.DeleteLogOverUserPeriod(Properties.Settings.Default.EQPDataFolder, (int)SystemRecipe.LogDeletePeriod);
                m_initDateTime = currentDate;
            }
        }

        #region Event Handler 함수
        /// <summary>
        /// MainPage GUI 초기화
        /// </summary>
        private void Initialize()
        {
            // Order matters: InitializeScannerCanvas has to create the teaching canvas before the
            // recipe's Model is pointed at its model, and UpdateWeldingLinesRecipe then fills the
            // page combo and tree from that model. Any exception is logged as an alarm and the
            // steps after it are skipped.
            try
            {
                InstancePages();//Page instance화
                InstanceDialog();//Dialog instance화

                //Scanner Control 초기화
                InitializeScannerCanvas();

                /******************************************************
                 * 여기서부터 용접 공정 파라미터를 조정하는 코드
                 ******************************************************/
                DB.Dao.WeldingLinesRecipe.Model = (ElteTo.Control.UserControl.Canvas.DataModel)ScannerCanvasCtrlTeaching.Canvas.Model;

                //용접 조건 최초 업데이트
                UpdateWeldingLinesRecipe();
                // The power calibration of the recipe is set up from the two CSV files named in
                // SystemRecipe, one passed as the center-beam file and one as the ring-beam file.
                DB.Dao.WeldingLinesRecipe.laserPowerCalibrationParam.Initialize(SystemRecipe.PowerCalibrationCenterBeamCSVFile, SystemRecipe.PowerCalibrationRingBeamCSVFile);
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }

        }
        /// <summary>
        /// Enabled and Visible are always set together, so an inactive button is also hidden.
        /// </summary>
        private void ActivateButton(Button btn, bool isActive = true)
        {
            btn.Enabled = isActive;
            btn.Visible = isActive;
        }
        #endregion

        #region Canvas Control  
        /// <summary>
        /// The teaching canvas is the editable one; all model and canvas event handlers in this
        /// form are attached to it.
        /// </summary>
        private ScannerCanvasUserCtrl m_scannerCanvasCtrlTeaching = null;
        /// <summary>
        /// The monitor canvas; its content is replaced wholesale by UpdateAutoRunPage and it has no
        /// handlers attached here.
        /// </summary>
        private ScannerCanvasUserCtrl m_scannerCanvasCtrlAutoPage = null;

        /// <summary>
        /// Reads and writes of the reference lock on the form instance; the lock covers only the
        /// field access, not any call made on the control afterwards.
        /// </summary>
        public ScannerCanvasUserCtrl ScannerCanvasCtrlTeaching
        {
            get
            {
                lock (this)
                {
                    return m_scannerCanvasCtrlTeaching;
                }
            }
            set
            {
                lock (this)
                {
                    m_scannerCanvasCtrlTeaching = value;
                }
            }
        }
        public ScannerCanvasUserCtrl ScannerCanvasCtrlAutoPage
        {
            get
            {
                lock (this)
                {
                    return m_scannerCanvasCtrlAutoPage;
                }
            }
            set
            {
                lock (this)
                {
                    m_scannerCanvasCtrlAutoPage = value;
                }
            }
        }
        #endregion  

        #region Canvas control initialize
        private void InitializeScannerCanvas()
        {

            ScannerCanvasCtrlTeaching = new ScannerCanvasUserCtrl(false);
            panelContainerLeft.Controls.Add(ScannerCanvasCtrlTeaching);
            // Field size comes from ScoutFieldCal; the panel height, the five status labels and
            // the colour, size and field-image settings from SystemRecipe are handed over as they
            // are, with eCanvasType.Teach marking this canvas as the editable one.
            ScannerCanvasCtrlTeaching.Initialize(SystemRecipe.ScoutFieldCal, panelContainerLeft.Height, toolStripMousePos, toolStripDrawInfo, toolStripSnapInfo, toolStripWeldingTime, toolStripUploadingTime
              , ElteTo.Control.UserControl.Canvas.CanvasCtrl.eCanvasType.Teach, SystemRecipe.CanvasBackgroundColor, SystemRecipe.CanvasFieldColor, SystemRecipe.CanvasGridColor, SystemRecipe.CanvasBackgroundSize, SystemRecipe.EnableCanvasFieldImage);

            // if add, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtAddObject += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerAddObject(EventHandlerAddObject);
            // if copy, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtCopyObjects += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerCopyObjects(EventHandlerCopyObjects);
            // if delete, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtDeleteObjects += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerDeleteObjects(EventHandlerDeleteObjects);
            // if move, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtMoveObjects += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerMoveObjects(EventHandlerMoveObjects);
            // if move, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtMoveNodes += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerMoveNodes(EventHandlerMoveNodes);
            // if select, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtSelectObjects += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerSelectObjects(EventHandlerSelectObjects);
            // if deselect all, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtDeselectAllObjects += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerDeselectAllObjects(EventHandlerDeselectAllObjects);
            // if redo, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtRedo += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerRedo(EventHandlerRedoUndo);
            // if undo, could raise events for something
            ScannerCanvasCtrlTeaching.Model.evtUndo += new ElteTo.Control.UserControl.Canvas.DataModel.EventHandlerUndo(EventHandlerRedoUndo);
            // if GetOffsetValue, 
            ScannerCanvasCtrlTeaching.Canvas.evtGetOffsetValue += new ElteTo.Control.UserControl.Canvas.CanvasCtrl.EventHandlerGetOffsetValue(EventHandleGetOffsetValue);
            //if GetOffsetAngle
            ScannerCanvasCtrlTeaching.Canvas.evtGetAngleOffsetValue += new ElteTo.Control.UserControl.Canvas.CanvasCtrl.EventHandlerGetAngleOffsetValue(EventHandleGetOffsetAngle);

            // if SnapModeChanged, 
            ScannerCanvasCtrlTeaching.Canvas.evtSnapModeChanged += new ElteTo.Control.UserControl.Canvas.CanvasCtrl.EventHandlerChangeSnapMode(EventHandleChangeSnapMode);

            /*******************************ScannerCanvasMonitoringPage*************************************/
            ScannerCanvasCtrlAutoPage = new ScannerCanvasUserCtrl(false);
            // The monitor canvas is placed in the same panel with the same labels and settings,
            // differing only in eCanvasType.Monitor; none of its events are subscribed.
            panelContainerLeft.Controls.Add(ScannerCanvasCtrlAutoPage);
            ScannerCanvasCtrlAutoPage.Initialize(SystemRecipe.ScoutFieldCal, panelContainerLeft.Height, toolStripMousePos, toolStripDrawInfo, toolStripSnapInfo, toolStripWeldingTime, toolStripUploadingTime
              , ElteTo.Control.UserControl.Canvas.CanvasCtrl.eCanvasType.Monitor, SystemRecipe.CanvasBackgroundColor, SystemRecipe.CanvasFieldColor, SystemRecipe.CanvasGridColor, SystemRecipe.CanvasBackgroundSize, SystemRecipe.EnableCanvasFieldImage);
            Image image = null;
            // The configured field image is loaded scaled by CanvasImageResolutionRatio; when that
            // file does not exist a fixed default image file is used instead, and a
            // FileNotFoundException from the configured file is logged.
            if (File.Exists(SystemRecipe.ScannerFieldImageFile))
            {
                try
                {
                    image = CompressImageResolution(SystemRecipe.ScannerFieldImageFile, SystemRecipe.CanvasImageResolutionRatio);
                }
                catch (FileNotFoundException ex)
                {
                    ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
                }
            }
            else
            {
                string defaultImageFile = "D:\\ILSOSConfig\\ILSOS_PrismaticScanner\\_vision\\FieldScanImage\\Default\\DefaultFieldScanImage.Jpeg";
                image = CompressImageResolution(defaultImageFile, SystemRecipe.CanvasImageResolutionRatio);
            }
            // Each model receives its own Clone of the scaled image, so disposing the loaded image
            // right after does not affect what either canvas draws.
            ScannerCanvasCtrlTeaching.Model.CanvasImage = (Bitmap)image.Clone();
            ScannerCanvasCtrlTeaching.Model.CanvasImageEnable = SystemRecipe.EnableCanvasFieldImage;
            ScannerCanvasCtrlAutoPage.Model.CanvasImage = (Bitmap)image.Clone();
            ScannerCanvasCtrlAutoPage.Model.CanvasImageEnable = SystemRecipe.EnableCanvasFieldImage;
            image.Dispose();

            // Both canvases size their background image to ScoutFieldCal, the same value passed as
            // field size to Initialize.
            ScannerCanvasCtrlTeaching.Model.CanvasImageSize = SystemRecipe.ScoutFieldCal;
            ScannerCanvasCtrlAutoPage.Model.CanvasImageSize = SystemRecipe.ScoutFieldCal;

            //Canvas UI Setting
            ScannerCanvasCtrlTeaching.Canvas.Model.GridLayer.Spacing = new SizeF((float)SystemRecipe.CanvasGridSpace, (float)SystemRecipe.CanvasGridSpace);
            // Grid spacing uses the single CanvasGridSpace value on both axes, and colours, zoom
            // limits and grid and colour flags are copied identically to both canvases so they
            // render alike.
            ScannerCanvasCtrlTeaching.Canvas.Model.BackgroundLayer.BackgroundColor = SystemRecipe.CanvasBackgroundColor;
            ScannerCanvasCtrlTeaching.Model.BackgroundLayer.FieldColor = SystemRecipe.CanvasFieldColor;
            ScannerCanvasCtrlTeaching.Model.GridLayer.BackgroundColor = SystemRecipe.CanvasGridColor;
            ScannerCanvasCtrlTeaching.Canvas.MinZoom = (float)SystemRecipe.CanvasZoomMin;
            ScannerCanvasCtrlTeaching.Canvas.MaxZoom = (float)SystemRecipe.CanvasZoomMax;
            ScannerCanvasCtrlAutoPage.Canvas.Model.GridLayer.Spacing = new SizeF((float)SystemRecipe.CanvasGridSpace, (float)SystemRecipe.CanvasGridSpace);
            ScannerCanvasCtrlAutoPage.Canvas.Model.BackgroundLayer.BackgroundColor = SystemRecipe.CanvasBackgroundColor;
            ScannerCanvasCtrlAutoPage.Model.BackgroundLayer.FieldColor = SystemRecipe.CanvasFieldColor;
            ScannerCanvasCtrlAutoPage.Model.GridLayer.BackgroundColor = SystemRecipe.CanvasGridColor;
            ScannerCanvasCtrlAutoPage.Canvas.MinZoom = (float)SystemRecipe.CanvasZoomMin;
            ScannerCanvasCtrlAutoPage.Canvas.MaxZoom = (float)SystemRecipe.CanvasZoomMax;
            ScannerCanvasCtrlTeaching.Model.EnableCanvasGrid = SystemRecipe.EnableCanvasGrid;
            ScannerCanvasCtrlAutoPage.Model.EnableCanvasGrid = SystemRecipe.EnableCanvasGrid;
            ScannerCanvasCtrlTeaching.Model.EnableCanvasColor = SystemRecipe.EnableCanvasColor;
            ScannerCanvasCtrlAutoPage.Model.EnableCanvasColor = SystemRecipe.EnableCanvasColor;
        }

        // if add, could raise events for something
        public void EventHandlerAddObject(IDrawObject obj)
        {
            // Add, copy, delete and select all rebuild the whole tree, which also re-highlights
            // the selection and reloads the property grid; exceptions are logged here instead of
            // being thrown back into the canvas model.
            try
            {
                UpdateObjetsInTreeView();
            }
            catch (Exception e)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, e.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }
        // if copy, could raise events for something
        public void EventHandlerCopyObjects(List<IDrawObject> objects)
        {
            try
            {
                UpdateObjetsInTreeView();
            }
            catch (Exception e)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, e.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }
        // if delete, could raise events for something
        public void EventHandlerDeleteObjects(List<IDrawObject> objects)
        {
            try
            {
                UpdateObjetsInTreeView();
            }
            catch (Exception e)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, e.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }
        // if move, could raise events for something
        public void EventHandlerMoveObjects(List<IDrawObject> originalObjects, List<IDrawObject> newObjects)
        {
            // A move changes coordinates but not the number or order of objects, so the tree is
            // kept and only the property grid is refreshed to show the new values.
            drawObjectPropertyGrid.Refresh();
        }
        // if move, could raise events for something
        public void EventHandlerMoveNodes(List<INodePoint> nodes)
        {
            // Node moves change only the shape of the affected objects, so again only the property
            // grid is refreshed.
            drawObjectPropertyGrid.Refresh();
        }
        // if select could raise events for something
        void EventHandlerSelectObjects(List<IDrawObject> objects)
        {
            try
            {
                UpdateObjetsInTreeView();
            }
            catch (Exception e)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, e.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        /// <summary>
        /// Checks only the direct children of parentNode and returns the first whose Text equals
        /// id, else null. UpdateObjetsInTreeView passes the Root node, so only top-level objects
        /// are found this way.
        /// </summary>
        public TreeNode LoopNodesRecursive(TreeNode parentNode, String id)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (node.Text == id)
                {
                    return node;
                }
            }
            return null;
        }
        public void UpdateLayersInfo()
        {
            //CanvasLayers을 page combo box에 추가
            toolStripComboBoxPage.Items.Clear();
            // Items are labelled from layer.No plus one with two digits: No 0 gives "Page 01", No
            // 11 gives "Page 12". The item of the active layer is selected by its position in
            // Layers, which can raise SelectedIndexChanged and so switch layer and field data
            // through toolStripComboBoxPage_SelectedIndexChanged.
            int cnt = 0;
            foreach (ICanvasLayer layer in ScannerCanvasCtrlTeaching.Model.Layers)
            {
                toolStripComboBoxPage.Items.Add(String.Format("Page {0:D2}", layer.No + 1));

                if (layer.No == ScannerCanvasCtrlTeaching.Model.ActiveLayer.No)
                {
                    toolStripComboBoxPage.SelectedIndex = cnt;
                }

                cnt++;
            }
        }

        // if deselect all could raise events for something
        void EventHandlerDeselectAllObjects()
        {
        }
        void EventHandlerRedoUndo()
        {
            // Undo and redo can change both which objects exist and where they are, so tree and
            // grid are both refreshed; one handler serves both events.
            try
            {
                UpdateObjetsInTreeView();
                drawObjectPropertyGrid.Refresh();
            }
            catch (Exception e)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, e.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }
        float EventHandleGetOffsetValue()
        {
            // The teaching canvas calls this to get its step offset from the offset text box;
            // float.Parse throws on text that is not a number, which the box's Leave handler
            // replaces with 0.
            return float.Parse(toolStripTextBoxMoveOffset.Text);
        }
        float EventHandleGetOffsetAngle()
        {
            // The canvas receives a fixed 90 as its angle offset whatever the UI shows.
            return 90f;
        }
        void EventHandleChangeSnapMode(bool snapMode)
        {
            // Shows the canvas snap state on the status-strip button: red with ON text when
            // enabled, black with OFF text otherwise.
            if (snapMode == true)
            {
                toolStripButtonSnapMode.BackColor = Color.Red;
                toolStripButtonSnapMode.Text = "Snap Mode : ON";
            }
            else
            {
                toolStripButtonSnapMode.BackColor = Color.Black;
                toolStripButtonSnapMode.Text = "Snap Mode : OFF";
            }
        }

        public void UpdateWeldingLinesRecipe()
        {
            try
            {
                // Sorting by No runs first because the tree labels and GetDrawObjectForNode rely
                // on object numbers; then the page combo and tree are rebuilt, the canvas redrawn
                // and the property grid emptied. Exceptions go back to the caller, unlike the
                // event handlers, which only log them.
                ChangeOrderForDrawObjectsNo();

                //Page Combo 박스 업데이트
                UpdateLayersInfo();

                //용접조건 treeview 정보 업데이트
                UpdateObjetsInTreeView();
                //용접조건 ritch view 화면 업데이트
                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);

                drawObjectPropertyGrid.SelectedObjects = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void SaveRecipe(String fullpath, bool includeModel = true)
        {
            //Lock 걸수있음
            ScannerCanvasCtrlTeaching.Canvas.CommandEscape();
            // The CommandEscape above ends any command in progress before the model is written;
            // includeModel is passed through to Save. The field helper file is then written beside
            // fullpath, not beside the current WorkRecipeFile.
            DB.Dao.WeldingLinesRecipe.Save(fullpath, includeModel);

            SaveAndLoadFieldScanFromTelvizoDb(fullpath);
        }
        public void UpdateAutoRunPage()
        {
            DataModel teachModel = ScannerCanvasCtrlTeaching.Canvas.Model as DataModel;
            DataModel monitorModel = ScannerCanvasCtrlAutoPage.Canvas.Model as DataModel;
            // The monitor model's Clone receives the teaching model, so the monitor shows the
            // teaching content, after which it is scaled to fit and redrawn.
            monitorModel.Clone(teachModel);

            ScannerCanvasCtrlAutoPage.Canvas.CommandScaleToFit();
            ScannerCanvasCtrlAutoPage.Canvas.DoInvalidate(true);
        }
        public void ReloadSetting()
        {
            try
            {
                // The page index is read first so the field string is stored under the name
                // GetAutoPageName gives for that page. Field data is saved and reloaded before the
                // change, so nothing pending is lost, and again after it so the change is written;
                // ChangeScoutImage then shows that page's image. Only FileNotFoundException is
                // caught.
                int tempCurrentIndex = toolStripComboBoxPage.SelectedIndex;
                SaveAndLoadFieldScanFromTelvizoDb();

                DB.RecipeFieldScan.Instance.ChangeFieldString(DB.RecipeFieldScan.Instance.GetAutoPageName(tempCurrentIndex), SystemRecipe.ScannerFieldImageFile);
                SaveAndLoadFieldScanFromTelvizoDb();
                ChangeScoutImage();

                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
            }
            catch (FileNotFoundException ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        public void ReloadRecipe(String fullpath)
        {
            //Lock 걸수있음
            ScannerCanvasCtrlTeaching.Canvas.CommandEscape();

            // CommandEscape above ends any command in progress first. WorkRecipeFile is updated
            // before the refresh, so later field-scan saves without an explicit path write beside
            // this recipe.
            DB.Dao.WeldingLinesRecipe.Load(fullpath);

            DB.Dao.SystemRecipe.WorkRecipeFile = fullpath;

            UpdateWeldingLinesRecipe();
        }

        public RecipeWeldingLines getRecipeInfo(String fullpath)
        {
            // Reads the file into a new RecipeWeldingLines without touching WeldingLinesRecipe or
            // either canvas.
            RecipeWeldingLines drawData = new RecipeWeldingLines();
            drawData.LoadFileReadOnly(fullpath);

            return drawData;
        }

        public void UpdateScoutField(List<ChildBufRowCol> result)
        {
            SaveAndLoadFieldScanFromTelvizoDb();
            // result is stored for the page currently selected in the combo, between two
            // save-and-reload passes of the field helper file so the change is written at once.
            int pageNo = toolStripComboBoxPage.SelectedIndex;

            DB.RecipeFieldScan.Instance.UpdateScoutField(result, pageNo);
            SaveAndLoadFieldScanFromTelvizoDb();
        }

        /// <summary>
        /// Defaults recorded by UpdateDefaultField and handed to LoadFieldHelper on every later
        /// reload; both stay null until it is called.
        /// </summary>
        private string defaultScoutName = null;
        private List<ChildBufRowCol> defaultChildRowBufCols = null;
        public void UpdateDefaultField(List<ChildBufRowCol> childRowBufCols)
        {
            // The name is taken from ScannerFieldImageFile at the moment of the call; later
            // changes to that setting do not update it.
            defaultScoutName = DB.Dao.SystemRecipe.ScannerFieldImageFile;
            defaultChildRowBufCols = childRowBufCols;
        }

        public List<VisionCommon.ChildBufRowCol> LoadScoutField()
        {
            // Uses selectedIndexNo, the page last handled by the combo handler, not the combo's
            // live SelectedIndex.
            return DB.RecipeFieldScan.Instance.GetPageFieldScan(DB.RecipeFieldScan.Instance.GetAutoPageName(selectedIndexNo));
        }

        //추가적으로 ScoutField도 한번에 로드하는 함수
        private void SaveAndLoadFieldScanFromTelvizoDb(string inputStr = null)
        {
            // Example: a recipe path of folder\A.rcp gives folder\FieldHelper.json, so each recipe
            // folder has one helper file. Save runs before load so the in-memory field data is
            // written first; the load then sizes its data by the teaching model's layer count and
            // falls back on the defaults from UpdateDefaultField.
            string recipeFileName = inputStr == null ? DB.Dao.SystemRecipe.WorkRecipeFile : inputStr;
            string fieldHelperFile = recipeFileName.Replace(Path.GetFileName(recipeFileName), "FieldHelper.json");
            DB.RecipeFieldScan.Instance.SaveFieldHelper(fieldHelperFile);
            DB.RecipeFieldScan.Instance.LoadFieldHelper(fieldHelperFile, ScannerCanvasCtrlTeaching.Model.Layers.Count(), defaultScoutName, defaultChildRowBufCols);
        }
        /// <summary>
        /// Hold the bitmap returned by the path-based CompressImageResolution.
        /// </summary>
        private Image CompressImageBuffer1 = null;
        private Image CompressImageBuffer2 = null;
        private void ChangeScoutImage()
        {
            Image image = null;
            string fieldImageFile = DB.Dao.SystemRecipe.ScannerFieldImageFile;
            // Looks up the image file stored for the page at the current combo index.
            // GetPageImageName returns fieldImageFile (passed by ref) when the page is not stored.
            string fileName = DB.RecipeFieldScan.Instance.GetPageImageName(DB.RecipeFieldScan.Instance.GetAutoPageName(toolStripComboBoxPage.SelectedIndex), ref fieldImageFile);
            // An existing per-page image file is scaled and shown; when it is missing, the fixed
            // default field image is used instead.
            if (File.Exists(fileName))
            {
                try
                {
                    image = CompressImageResolution(fileName, SystemRecipe.CanvasImageResolutionRatio);
                }
                catch (FileNotFoundException ex)
                {
                    ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
                }
            }
            else
            {
                //기본 필드 스캔 이미지를 사용한다.
                string defaultImageFile = "D:\\ILSOSConfig\\ILSOS_PrismaticScanner\\_vision\\FieldScanImage\\Default\\DefaultFieldScanImage.Jpeg";
                image = CompressImageResolution(defaultImageFile, SystemRecipe.CanvasImageResolutionRatio);
            }
            // Each canvas keeps two bitmap slots and alternates: the new clone goes into the empty
            // slot, the other slot is disposed and cleared, and the model points at the one left.
            // Example: the first call fills slot 1, the next fills slot 2 and frees slot 1, the
            // third fills slot 1 again. The scaled source image is disposed last.
            if (image != null)
            {
                if (canvasTeachingBitmapBuffer1 == null)
                {
                    canvasTeachingBitmapBuffer1 = (Bitmap)image.Clone();
                    canvasTeachingBitmapBuffer2?.Dispose();
                    canvasTeachingBitmapBuffer2 = null;
                }
                else
                {
                    canvasTeachingBitmapBuffer2 = (Bitmap)image.Clone();
                    ScannerCanvasCtrlTeaching.Model.CanvasImage = canvasTeachingBitmapBuffer2;
                    canvasTeachingBitmapBuffer1?.Dispose();
                    canvasTeachingBitmapBuffer1 = null;
                }
                ScannerCanvasCtrlTeaching.Model.CanvasImage = canvasTeachingBitmapBuffer1 != null ? canvasTeachingBitmapBuffer1 : canvasTeachingBitmapBuffer2;
                ScannerCanvasCtrlTeaching.Model.CanvasImageEnable = DB.Dao.SystemRecipe.EnableCanvasFieldImage;

                if (canvasAutoBitmapBuffer1 == null)
                {
                    canvasAutoBitmapBuffer1 = (Bitmap)image.Clone();
                    ScannerCanvasCtrlAutoPage.Model.CanvasImage = canvasAutoBitmapBuffer1;
                    canvasAutoBitmapBuffer2?.Dispose();
                    canvasAutoBitmapBuffer2 = null;
                }
                else
                {
                    canvasAutoBitmapBuffer2 = (Bitmap)image.Clone();
                    ScannerCanvasCtrlAutoPage.Model.CanvasImage = canvasAutoBitmapBuffer2;
                    canvasAutoBitmapBuffer1?.Dispose();
                    canvasAutoBitmapBuffer1 = null;
                }
                ScannerCanvasCtrlAutoPage.Model.CanvasImage = canvasAutoBitmapBuffer1 != null ? canvasAutoBitmapBuffer1 : canvasAutoBitmapBuffer2;
                ScannerCanvasCtrlAutoPage.Model.CanvasImageEnable = DB.Dao.SystemRecipe.EnableCanvasFieldImage;
                image.Dispose();
            }
        }
        /// <summary>
        /// Two slots per canvas for ChangeScoutImage; after each call that gets an image, exactly
        /// one slot of each pair is set.
        /// </summary>
        private Bitmap canvasTeachingBitmapBuffer1 = null, canvasTeachingBitmapBuffer2 = null, canvasAutoBitmapBuffer1 = null, canvasAutoBitmapBuffer2 = null;
        private void picBoxScannerCanvas_Paint(object sender, PaintEventArgs e)
        {

        }

        #region TreeView 표현 함수
        private List<string> GetTreeViewStatus()
        {
            List<string> result = new List<string>();

            // Collects the texts of expanded children of the Root node; SetTreeViewStatus expands
            // children whose text is in the list and then Root. Both read Nodes[0], so the tree
            // must already contain its Root node.
            for (int i = 0; i < drawObjectsTreeView.Nodes[0].Nodes.Count - 1; i++)
            {
                if (drawObjectsTreeView.Nodes[0].Nodes[i].IsExpanded == true)
                {
                    string nameNode = drawObjectsTreeView.Nodes[0].Nodes[i].Text;
                    result.Add(nameNode);
                }
            }

            return result;
        }

        private void SetTreeViewStatus(List<string> list)
        {
            for (int i = 0; i < drawObjectsTreeView.Nodes[0].Nodes.Count - 1; i++)
            {
                for (int j = 0; j < list.Count; j++)
                {
                    if (drawObjectsTreeView.Nodes[0].Nodes[i].Text == list[j])
                    {
                        drawObjectsTreeView.Nodes[0].Nodes[i].Expand();
                    }
                }
            }

            drawObjectsTreeView.Nodes[0].Expand();
        }

        public void UpdateObjetsInTreeView()
        {
            try
            {
                // Rebuilt from scratch: every node is replaced and m_coll is emptied, so TreeNode
                // references kept from before become detached. Labels read "{No+1:D3}\t[Type]", so
                // No 4 of type Line gives "005\t[Line]", and ExpandAll opens every node each time.
                drawObjectsTreeView.Nodes.Clear();

                TreeNode rootNode = new TreeNode("Root");
                drawObjectsTreeView.Nodes.Add(rootNode);

                UpdateSubObjectsInTreeView(ScannerCanvasCtrlTeaching.Objects, rootNode);

                drawObjectsTreeView.ExpandAll();
                m_coll.Clear();
                // Each selected model object is matched by the same label text to a top-level node
                // and collected in m_coll to be highlighted, so selected objects inside groups get
                // no highlight. The property grid shows the selected objects, or nothing when none
                // are selected.
                foreach (IDrawObject obj in ScannerCanvasCtrlTeaching.Model.SelectedObjects)
                {
                    String id = String.Format("{0:D3}\t[{1}]", obj.No + 1, obj.Type);

                    foreach (TreeNode node in drawObjectsTreeView.Nodes)
                    {
                        TreeNode selected = LoopNodesRecursive(node, id);

                        if (selected != null)
                        {
                            m_coll.Add(selected);
                        }
                    }
                }
                paintSelectedNodes(m_coll);
                drawObjectPropertyGrid.SelectedObjects = ScannerCanvasCtrlTeaching.Model.SelectedObjects?.Count > 0 ? ScannerCanvasCtrlTeaching.Model.SelectedObjects.ToArray() : null;
                drawObjectPropertyGrid.Refresh();
            }
            catch (Exception e)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, e.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void UpdateSubObjectsInTreeView(List<IDrawObject> objects, TreeNode parentNode)
        {
            // Depth first: a Group's SubObjects become children of its node, to any depth, and
            // node order follows list order, not No.
            foreach (IDrawObject obj in objects)
            {
                TreeNode childNode = new TreeNode(String.Format("{0:D3}\t[{1}]", obj.No + 1, obj.Type));
                parentNode.Nodes.Add(childNode);

                // if node is a group type then add sub objects
                if (obj is Group)
                {
                    UpdateSubObjectsInTreeView(((Group)obj).SubObjects, childNode);
                }
            }
        }

        private void drawObjectPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                PropertyGrid propertyGrid = (PropertyGrid)s;

                // Dispatches on the changed row's label. For either of the two ID rows, the new
                // value minus one indexes ScannerParams, so value 3 picks entry 2, and that
                // entry's colour is applied through UpdateObjectsColor; a value out of range
                // throws and is logged. Every change ends with a redraw and grid refresh.
                switch (e.ChangedItem.Label)
                {
                    case "용접 조건 변수":
                        break;
                    case "용접 조건 ID":
                        {
                            int currentLPos = Convert.ToInt16(e.ChangedItem.Value) - 1;
                            ScannerParam tempParam = ScannerCanvasUserCtrl.ScannerParams[currentLPos];
                            ScannerCanvasCtrlTeaching.Canvas.CanvasWrapper.UpdateObjectsColor(tempParam.Color, currentLPos);
                            break;
                        }
                    case "Parameter ID":
                        {
                            int currentLPos = Convert.ToInt16(e.ChangedItem.Value) - 1;
                            ScannerParam tempParam = ScannerCanvasUserCtrl.ScannerParams[currentLPos];
                            ScannerCanvasCtrlTeaching.Canvas.CanvasWrapper.UpdateObjectsColor(tempParam.Color, currentLPos);
                            break;
                        }
                }

                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
                drawObjectPropertyGrid.Refresh();
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        #endregion

        #region Test
        private void scaleToFitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandScaleToFit();
        }
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandZoomIn();
        }
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandZoomOut();
        }

        private void panToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandPan();
        }

        private void centerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandCenter();
        }

        private void userLogOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void scannerOperationToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void scoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void scannerCameraLiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void groupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandGroup();
        }
        private void unGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Ungrouping is refused with a modeless message when the selected tree node sits
                // below a top-level node; with no selected node, or a top-level one,
                // CommandUngroup works on the canvas selection, which is then cleared.
                if (drawObjectsTreeView.SelectedNode != null && drawObjectsTreeView.SelectedNode.Parent.Text != "Root")
                {
                    ElteTo.Control.Dialog.MessageDlg.messageDlg.RunDlg("그룹 객체의 ungroup 작업은 최상위 수준에서만 가능합니다.!!!", true, ElteTo.Control.Dialog.MessageDlg.DialogMode.MODELESS, "");
                    return;
                }

                ScannerCanvasCtrlTeaching.Canvas.CommandUngroup();
                ScannerCanvasCtrlTeaching.Canvas.CommandDeselectAll();
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandEscape();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectAll();
        }

        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandDeselectAll();
        }

        private void moveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandMove();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandCopy();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandDeleteSelected();
        }

        private void arrayCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is created on each click and given the teaching canvas to act on.
                ArrayCopyDialog arrayCopyDlg = new ArrayCopyDialog();
                arrayCopyDlg.Run(ScannerCanvasCtrlTeaching.Canvas);
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandDoUndo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandDoRedo();
        }

        private void lineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each draw-tool button passes a fixed tool name string to CommandSelectDrawTool; the
            // handlers differ only in that string.
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Line");
        }

        private void dotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Dot");
        }
        private void polylineToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("PolyLine");
        }

        private void splineToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Spline");
        }

        private void ellipseToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Ellipse");
        }

        private void rectangleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Rectangle");
        }

        private void snowManToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("SnowMan");
        }

        private void Arc3P123ToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Arc3P123");
        }

        private void Arc3P132ToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Arc3P132");
        }

        private void ArcCRToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("ArcCR");
        }

        private void Arc2PToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("Arc2P");
        }

        private void zigZagToolStripButton_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandSelectDrawTool("ZigZag");
        }
        private void newPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After CreateLayer the combo is rebuilt, which selects the active layer's item.
            ScannerCanvasCtrlTeaching.Model.CreateLayer();
            UpdateLayersInfo();
        }

        private void deletePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The index is captured before the modal question. Only on Yes is the layer
                // deleted and the field-scan entry for the page name of that same index removed;
                // the combo is then rebuilt.
                int tempLayerNo = toolStripComboBoxPage.SelectedIndex;
                if (ElteTo.Control.Dialog.MessageDlg.messageDlg.RunDlg(String.Format("현재 선택된 {0}를 삭제하시겠습니까?", toolStripComboBoxPage.Text), false, ElteTo.Control.Dialog.MessageDlg.DialogMode.MODAL, "") == DialogResult.Yes)
                {
                    ScannerCanvasCtrlTeaching.Model.DeleteLayer(tempLayerNo);
                    DB.RecipeFieldScan.Instance.DeleteFieldScanData(DB.RecipeFieldScan.Instance.GetAutoPageName(tempLayerNo));
                    UpdateLayersInfo();
                }
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void copyPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the layer at the combo's index, then rebuilds the combo so the new page
                // appears.
                ScannerCanvasCtrlTeaching.Model.CopyLayer(toolStripComboBoxPage.SelectedIndex);
                UpdateLayersInfo();
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void paramtersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens on the first selected object's ScannerParamID, or on 1 when nothing
            // is selected. The result is kept before Dispose, and only OK refreshes the tree and
            // the recipe view.
            int paramId = ScannerCanvasCtrlTeaching.Model.SelectedObjects.Count == 0 ? 1 : ScannerCanvasCtrlTeaching.Model.SelectedObjects[0].ScannerParamID;
            WeldingParamDlg param = new WeldingParamDlg(paramId, true);
            DialogResult result = param.ShowDialog();
            param.Dispose();

            if (result == DialogResult.OK)
            {
                //용접조건 treeview 정보 업데이트
                UpdateObjetsInTreeView();
                //용접조건 ritch view 화면 업데이트
                UpdateWeldingLinesRecipe();
            }
        }

        private void toolStripButtonParameterAutoPage_Click(object sender, EventArgs e)
        {
            // Same as the Parameter button but the dialog gets false as its second argument, and
            // it is disposed after the result check.
            int paramId = ScannerCanvasCtrlTeaching.Model.SelectedObjects.Count == 0 ? 1 : ScannerCanvasCtrlTeaching.Model.SelectedObjects[0].ScannerParamID;
            WeldingParamDlg param = new WeldingParamDlg(paramId, false);
            if(param.ShowDialog() == DialogResult.OK)
            {
                //용접조건 treeview 정보 업데이트
                UpdateObjetsInTreeView();
                //용접조건 ritch view 화면 업데이트
                UpdateWeldingLinesRecipe();
            }
            param.Dispose();
        }

        private void systemParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void scannerParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void PlcInterfaceMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void userAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Looks the dialog up by Name; the indexer throws KeyNotFoundException when
            // InstanceDialog registered no dialog under that Name.
            TblDialog["UserAccount"].Show();
        }
        #endregion
        #region flowLayoutPanel1 button
        private void cbPageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // Switches the canvas layer to the combo's index and rebuilds the tree, without
            // touching field-scan data or the field image.
            ScannerCanvasCtrlTeaching.Canvas.CommandChangeLayer(comboBox.SelectedIndex);
            UpdateObjetsInTreeView();
        }


        #endregion
        private void toolStripButtonSelection_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region Tree View Update

        #region Drag & Drop

        private void drawObjectsTreeView_DragOver(object sender, DragEventArgs e)
        {
            TreeView treeView = (TreeView)sender;

            // Effect starts as None, so a drop is allowed only when a TreeNode is dragged over an
            // existing node; that node is selected as feedback, which also runs the selection
            // handlers.
            e.Effect = DragDropEffects.None;

            if (e.Data.GetData(typeof(TreeNode)) != null)
            {
                Point pt = new Point(e.X, e.Y);
                // Drag coordinates arrive in screen space and must be converted to client space
                // before GetNodeAt.
                pt = treeView.PointToClient(pt);

                TreeNode dropNode = treeView.GetNodeAt(pt);

                if (dropNode != null)
                {
                    e.Effect = DragDropEffects.Copy;
                    treeView.SelectedNode = dropNode;
                }
            }
        }

        private void drawObjectsTreeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeView treeView = (TreeView)sender;

            // BeginUpdate with EndUpdate in finally keeps the tree from repainting mid-move, even
            // on failure; a failure is logged and the tree rebuilt from the model so both agree
            // again.
            treeView.BeginUpdate();

            try
            {
                Point pt = new Point(e.X, e.Y);
                pt = treeView.PointToClient(pt);

                TreeNode dropNode = treeView.GetNodeAt(pt);
                TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

                if ((dropNode != null) && (draggedNode != null))
                {
                    // Only reorders among siblings: a drop on the Root, on a node at another
                    // level or under another parent, or on the dragged node itself is ignored.
                    if ((dropNode.Parent != null) &&
                     (dropNode.Level == draggedNode.Level) &&
                     (dropNode.Parent == draggedNode.Parent) &&
                     (dropNode.Text != draggedNode.Text))
                    {
                        // Remove from old location
                        treeView.Nodes.Remove(draggedNode);
                        // add to new location
                        dropNode.Parent.Nodes.Insert(dropNode.Index, draggedNode);
                        dropNode.Expand();
                        // Re-assign IDrawObject list by TreeView position
                        ChangeLevelForDrawObjects(dropNode, draggedNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
                UpdateObjetsInTreeView();
            }
            finally
            {
                treeView.EndUpdate();
            }
        }
        private void drawObjectsTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeView treeView = (TreeView)sender;

            TreeNode item = (TreeNode)e.Item;
            if (item != null)
            {
                // Starts a Copy-effect drag carrying the node itself, which DragOver and DragDrop
                // read back by the TreeNode type.
                treeView.DoDragDrop(item, DragDropEffects.Copy);
            }
        }
        private void ChangeLevelForDrawObjects(TreeNode targetNode, TreeNode originalNode)
        {
            ScannerCanvasCtrlTeaching.Canvas.CommandDeselectAll();

            // Works on the list holding both nodes: the top-level Objects when the parent is Root,
            // otherwise the parent group's SubObjects. Indexes come from the node labels, which
            // still carry the old numbers. Example: A, B, C, D numbered 0 to 3; dropping D (label
            // 004) on B (label 002) removes index 3 and inserts at index 1, giving A, D, B, C.
            if (targetNode.Level == originalNode.Level)
            {
                List<IDrawObject> lsIDrawObject = null;
                if (originalNode.Parent.Level == 0)
                {
                    lsIDrawObject = ScannerCanvasCtrlTeaching.Objects;
                }
                else
                {
                    IDrawObject originalParentNode = GetDrawObjectForNode(originalNode.Parent);
                    lsIDrawObject = ((Group)originalParentNode).SubObjects;
                }
                // ID Change(TreeView에서 위치 한 칸 이동됨)
                IDrawObject obj = lsIDrawObject[GetDrawObjectIDForNode(originalNode)];
                // The list receives a clone of the moved object rather than the instance that was
                // removed.
                IDrawObject tempObj = obj.Clone();
                lsIDrawObject.RemoveAt(GetDrawObjectIDForNode(originalNode));
                lsIDrawObject.Insert(GetDrawObjectIDForNode(targetNode), tempObj);
                // No is rewritten to match each object's list position, which
                // GetDrawObjectIDForNode and GetDrawObjectForNode depend on.
                int No = 0;
                foreach (IDrawObject o in lsIDrawObject)
                {
                    o.No = No;
                    No++;
                }
            }
            UpdateObjetsInTreeView();
        }

        private void ChangeOrderForDrawObjectsNo()
        {

            // Clears the selection, sorts every layer's objects by No, recursing into groups, then
            // rebuilds the tree. It only reorders: No values themselves are not rewritten, so gaps
            // or repeats stay as they are.
            ScannerCanvasCtrlTeaching.Canvas.CommandDeselectAll();

            //재귀로 다시 돌리자
            foreach (ICanvasLayer layer in ScannerCanvasCtrlTeaching.Model.Layers)
            {
                ChangeOrderForDrawObjectsNo(layer.Objects);
            }
            UpdateObjetsInTreeView();
        }

        private void ChangeOrderForDrawObjectsNo(List<IDrawObject> lsDrawObject)
        {
            lsDrawObject.Sort(delegate (IDrawObject item1, IDrawObject item2)
            {
                return (item1.No).CompareTo(item2.No);
            });
            foreach (IDrawObject obj in lsDrawObject)
            {
                if (obj is Group)
                {
                    Group group = (Group)obj;
                    ChangeOrderForDrawObjectsNo(group.SubObjects);
                }
            }
        }
        #endregion

        private void drawObjectsTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is marked handled, so the tree's own arrow-key navigation and type-ahead
            // search never run.
            e.Handled = true;   // Eat events
            double moveOffset = 0f;

            if (e.KeyCode == Keys.Delete)
            {
                ScannerCanvasCtrlTeaching.Canvas.CommandDeleteSelected();
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Arrow keys move the selection by the value in the offset box, with up as +Y. The
                // Leave handler resets unparsable text to 0, so text that was not a number gives no
                // move at all.
                moveOffset = double.Parse(toolStripTextBoxMoveOffset.Text);
                ScannerCanvasCtrlTeaching.Model.MoveObjects(new UnitPoint(0, moveOffset), ScannerCanvasCtrlTeaching.Model.SelectedObjects, true);
                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
            }
            else if (e.KeyCode == Keys.Down)
            {
                moveOffset = double.Parse(toolStripTextBoxMoveOffset.Text);
                ScannerCanvasCtrlTeaching.Model.MoveObjects(new UnitPoint(0, -1.0f * moveOffset), ScannerCanvasCtrlTeaching.Model.SelectedObjects, true);
                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
            }
            else if (e.KeyCode == Keys.Right)
            {
                moveOffset = double.Parse(toolStripTextBoxMoveOffset.Text);
                ScannerCanvasCtrlTeaching.Model.MoveObjects(new UnitPoint(moveOffset, 0), ScannerCanvasCtrlTeaching.Model.SelectedObjects, true);
                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
            }
            else if (e.KeyCode == Keys.Left)
            {
                moveOffset = double.Parse(toolStripTextBoxMoveOffset.Text);
                ScannerCanvasCtrlTeaching.Model.MoveObjects(new UnitPoint(-1.0f * moveOffset, 0), ScannerCanvasCtrlTeaching.Model.SelectedObjects, true);
                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
            }
            // Ctrl is tested with a mask, so Ctrl with Shift also counts, and an arrow pressed
            // with Ctrl still moves the selection first.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    // Ctrl+C stores clones of the selected objects, so later edits to the
                    // originals do not change what is pasted, and resets the paste offset to 0.
                    copies = new List<IDrawObject>();
                    foreach (ElteTo.Control.UserControl.Canvas.IDrawObject obj in ScannerCanvasCtrlTeaching.Model.SelectedObjects)
                    {
                        copies.Add(obj.Clone());
                    }
                    iterationOffsetValue = 0f;
                    ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
                }
                else if (e.KeyCode == Keys.V)
                {
                    if (copies.Count == 0)
                    {
                        // Ctrl+V before anything was copied returns without pasting or redrawing.
                        return;
                    }
                    // Each Ctrl+V pastes the stored clones with an offset growing by 3 on both
                    // axes: the first paste lands at (3,3), the second at (6,6), the third at
                    // (9,9), until the next Ctrl+C.
                    moveOffset = 3f;
                    ScannerCanvasCtrlTeaching.Model.CopyObjects(new UnitPoint(iterationOffsetValue + moveOffset, iterationOffsetValue + moveOffset), copies, true);
                    iterationOffsetValue += moveOffset;
                    ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
                }
            }
        }
        /// <summary>
        /// Clipboard for Ctrl+C and Ctrl+V; it starts empty, so the Count check in Ctrl+V holds
        /// before any copy.
        /// </summary>
        List<ElteTo.Control.UserControl.Canvas.IDrawObject> copies = new List<IDrawObject>();
        /// <summary>
        /// Offset added by the last paste, summed over pastes since the last Ctrl+C.
        /// </summary>
        double iterationOffsetValue = 0.0f;
        private void drawObjectsTreeView_KeyPress(object sender, KeyPressEventArgs e)
        {
            //In Korean state, e.KeyChar doesn't catch shortcut key as a Capital language
            double rotateAngle = 90;//default 90
            // e, E and one numeric character code rotate the selection by +90; q, Q and another
            // code rotate it by −90, each followed by a redraw.
            if (e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == (char)12599)
            {
                ScannerCanvasCtrlTeaching.Model.RotateObjects((float)rotateAngle, ScannerCanvasCtrlTeaching.Model.SelectedObjects, true,true);
                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
            }
            else if (e.KeyChar == 'q' || e.KeyChar == 'Q' || e.KeyChar == (char)12610)
            {
                ScannerCanvasCtrlTeaching.Model.RotateObjects(-1.0f * (float)rotateAngle, ScannerCanvasCtrlTeaching.Model.SelectedObjects, true,true);
                ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
            }
        }
        private int GetDrawObjectIDForNode(TreeNode node)
        {
            // Parses the digits before the tab and subtracts one: "005\t[Line]" gives 4, the
            // object's index among its siblings. A label with no leading number, such as "Root",
            // throws FormatException.
            return Convert.ToInt16(node.Text.Split('\t')[0]) - 1; 
        }
        #endregion

        private void drawObjectsTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Retrieve whether the Ctrl key has been pressed
                bool KeyCtrlDown = (ModifierKeys == Keys.Control);
                // Both tests use equality, so only Ctrl alone or Shift alone count; Ctrl with
                // Shift is handled as a plain click.
                bool KeyShiftDown = (ModifierKeys == Keys.Shift);

                // Ctrl on a node already in m_coll cancels the native selection and removes that
                // node from the multi-selection; repaint and canvas sync happen here because
                // AfterSelect will not run.
                if (KeyCtrlDown && m_coll.Contains(e.Node))
                {
                    e.Cancel = true;
                    removePaintFromNodes(m_coll);
                    m_coll.Remove(e.Node);
                    paintSelectedNodes(m_coll);
                    SelectDrawObjects(m_coll);

                    return;
                }
                else if (KeyCtrlDown | KeyShiftDown && m_lastNode.Level != e.Node.Level)
                {
                    // A Ctrl or Shift click on a node at a different level from m_lastNode is
                    // cancelled, so a multi-selection only holds nodes of one level.
                    e.Cancel = true;
                    return;
                }

                // m_lastNode follows every accepted click, while the Shift anchor moves only on a
                // click made without Shift.
                m_lastNode = e.Node;
                if (!KeyShiftDown)
                    m_firstNode = e.Node;
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }

        /// <summary>
        /// Tree nodes forming the multi-selection, painted with highlight colours;
        /// SelectDrawObjects turns it into the canvas selection, and UpdateObjetsInTreeView
        /// rebuilds it.
        /// </summary>
        protected ArrayList m_coll = new ArrayList();
        protected ArrayList m_coll_ = new ArrayList();
        /// <summary>
        /// Page index last handled by toolStripComboBoxPage_SelectedIndexChanged; it starts at 0.
        /// </summary>
        private int selectedIndexNo = 0;
        private void drawObjectsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Retrieve whether the Ctrl key has been pressed
                bool KeyCtrlDown = (ModifierKeys == Keys.Control);
                bool KeyShiftDown = (ModifierKeys == Keys.Shift);

                // if KeyCtrlDown is true then enter
                if (KeyCtrlDown)
                {
                    // Ctrl toggles the clicked node in m_coll. On removal all highlight is cleared
                    // first and the rest repainted, since removePaintFromNodes works on the whole
                    // list.
                    if (!m_coll.Contains(e.Node))
                    {
                        // Add the new selected node
                        m_coll.Add(e.Node);
                    }
                    else
                    {
                        removePaintFromNodes(m_coll);
                        m_coll.Remove(e.Node);
                    }
                    // user function for paint all node collection
                    paintSelectedNodes(m_coll);
                }
                else
                {
                    // Shift adds the range from the anchor m_firstNode to the clicked node without
                    // dropping earlier selections.
                    if (KeyShiftDown)
                    {
                        //처음 걸린 노드를 다시 가져와서 

                        Queue queue = new Queue();
                        TreeNode first = m_firstNode;
                        TreeNode second = e.Node;

                        // If one node is an ancestor of the other, the pair is swapped when needed
                        // so first is the ancestor, and the chain from second up to and including
                        // first is added.
                        bool first_parent = isParent(m_firstNode, e.Node);
                        //1. 부모 관계인지 확인
                        if (!first_parent)
                        {
                            first_parent = isParent(second, first);
                            if (first_parent)
                            {
                                TreeNode temp = first;
                                first = second;
                                second = temp;
                            }
                        }

                        if (first_parent)
                        {
                            TreeNode iterator = second;
                            while (iterator != first.Parent)
                            {
                                if (!m_coll.Contains(iterator))
                                    queue.Enqueue(iterator);
                                iterator = iterator.Parent;
                            }
                        }
                        else
                        {
                            //2. 현재 부모 tree가 하나이며 index를 알아내어 지우기 가능한지 확인
                            if ((first.Parent == null && second.Parent == null) ||
                                    (first.Parent != null && first.Parent.Nodes.Contains(second)))
                            {
                                // For siblings, the indexes are put in order and nodes walked with
                                // NextNode: anchor at index 4 and click at index 1 swap to 1..4
                                // and add nodes 1, 2, 3 and 4. Nodes already in m_coll are not
                                // added twice.
                                int first_no = first.Index;
                                int second_no = second.Index;
                                if (second_no < first_no)
                                {
                                    TreeNode iterator = first;
                                    first = second;
                                    second = iterator;
                                    first_no = first.Index;
                                    second_no = second.Index;
                                }
                                TreeNode iterator2 = first;
                                while (first_no <= second_no)
                                {
                                    if (!m_coll.Contains(iterator2))
                                        queue.Enqueue(iterator2);
                                    iterator2 = iterator2.NextNode;
                                    first_no++;
                                }
                            }
                            //3. 둘다 강제로 넣어주어야 함
                            else
                            {
                                // Nodes under different parents with no ancestor link: only the
                                // two end nodes are added.
                                if (!m_coll.Contains(first))
                                    queue.Enqueue(first);
                                if (!m_coll.Contains(second))
                                    queue.Enqueue(second);
                            }
                        }
                        m_coll.AddRange(queue);
                        paintSelectedNodes(m_coll);
                        // The anchor moves to the clicked node, so the next Shift click extends
                        // from here.
                        m_firstNode = e.Node;
                    }
                    else
                    {
                        // Remove previous selections   
                        if (m_coll != null && m_coll.Count > 0)
                        {
                            // A plain click drops the whole previous multi-selection, highlight
                            // included, and keeps only the clicked node.
                            removePaintFromNodes(m_coll);

                            // Clear all selected nodes
                            m_coll.Clear();
                        }
                        // Add the new single selection   
                        m_coll.Add(e.Node);
                    }
                }
                // user select node in collection
                SelectDrawObjects(m_coll);
            }
            catch (Exception ex)
            {
                ElteTo.Common.UtilUnit.logUnit.SetLog(ElteTo.Common.LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, ElteTo.Common.LogUnit.eLogLevel.MIDDLE);
            }
        }
        private void SelectDrawObjects(ArrayList selectedNodes)
        {
            // The canvas selection is replaced, not merged: everything is deselected, then each
            // node that is neither null nor Root (level 0) is resolved to its object and added.
            // The property grid shows the result, or nothing when it is empty.
            ScannerCanvasCtrlTeaching.Canvas.CommandDeselectAll();

            foreach (TreeNode node in selectedNodes)
            {
                if (node == null || node.Level == 0)
                    continue;
                IDrawObject obj = GetDrawObjectForNode(node);
                ScannerCanvasCtrlTeaching.Model.AddSelectedObject(obj);
            }
            drawObjectPropertyGrid.SelectedObjects = ScannerCanvasCtrlTeaching.Model.SelectedObjects?.Count > 0 ? ScannerCanvasCtrlTeaching.Model.SelectedObjects.ToArray() : null;
        }

        protected bool isParent(TreeNode parentNode, TreeNode childNode)
        {
            // True when both are the same node or parentNode is met while walking up from
            // childNode; the walk stops at a null Parent, so unrelated nodes give false.
            if (parentNode == childNode)
                return true;
            TreeNode iterator = childNode;
            bool result = false;

            while (!result && iterator != null)
            {
                iterator = iterator.Parent;
                result = iterator == parentNode;
            }
            return result;
        }

        protected void paintSelectedNodes(ArrayList coll)
        {
            foreach (TreeNode node in coll)
            {
                // Highlight uses the system highlight colours; removePaintFromNodes restores the
                // tree view's own colours, read through the first node's TreeView, and does
                // nothing on an empty list.
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
        }
        protected void removePaintFromNodes(ArrayList coll)
        {
            if (coll.Count == 0)
                return;
            TreeNode node = (TreeNode)coll[0];
            Color back = node.TreeView.BackColor;
            Color fore = node.TreeView.ForeColor;

            foreach (TreeNode n in coll)
            {
                n.BackColor = back;
                n.ForeColor = fore;
            }
        }

        private IDrawObject GetDrawObjectForNode(TreeNode node)
        {
            IDrawObject obj = null;

            // Builds the index path from the node up to the top level, then walks down from
            // Objects. Example: node "002" inside top-level group "003" gives the path [2, 1] and
            // resolves to Objects[2].SubObjects[1]. A step through an object that is not a Group
            // throws, and the node must not be Root, which has no Parent.
            List<int> idList = new List<int>();
            idList.Add(Convert.ToInt16(node.Text.Split('\t')[0]) - 1);

            TreeNode parent = node.Parent;
            while (parent.Level != 0)
            {
                idList.Insert(0, Convert.ToInt16(parent.Text.Split('\t')[0]) - 1);
                parent = parent.Parent;
            }
            obj = ScannerCanvasCtrlTeaching.Objects[Convert.ToInt16(idList[0])];
            for (int i = 1; i < idList.Count; i++)
            {
                int id = Convert.ToInt16(idList[i]);
                if (obj is Group)
                {
                    obj = ((Group)obj).SubObjects[id];
                }
                else throw new Exception("ERR_MAIN_PAGE_NOT_SELECT_GROUP_TYPE_OBJECT");
            }
            return obj;
        }
        #endregion

        private void toolStripComboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox comboBox = (ToolStripComboBox)sender;
            // Switches the canvas layer, then saves and reloads field-scan data. The field image
            // is reloaded only when the index differs from selectedIndexNo, which is then updated,
            // and the tree is rebuilt for the new layer.
            ScannerCanvasCtrlTeaching.Canvas.CommandChangeLayer(comboBox.SelectedIndex);

            SaveAndLoadFieldScanFromTelvizoDb();
            if (selectedIndexNo != comboBox.SelectedIndex)
                ChangeScoutImage();
            selectedIndexNo = comboBox.SelectedIndex;
            UpdateObjetsInTreeView();
        }

        private void canvasParamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click and shown modeless, acting on the teaching
            // canvas.
            ElteTo.Control.UserControl.Canvas.Dialog.CanvasCtrlDialog dlg = new ElteTo.Control.UserControl.Canvas.Dialog.CanvasCtrlDialog(ScannerCanvasCtrlTeaching.Canvas);
            dlg.Show();
        }
        public Image CompressImageResolution(string imageFileNames, double compressRatio)
        {
            // A missing file throws FileNotFoundException before anything is loaded; the callers
            // in this form catch that type.
            if (!File.Exists(imageFileNames))
            {
                throw new FileNotFoundException("이미지 파일 경로에 이미지 파일을 찾을 수 없습니다.", imageFileNames);
            }
            // The ratio is clamped to the range 0.1 to 1: 1.5 becomes 1 and 0.05 becomes 0.1.
            // Sizes truncate, so a 2001×1000 image at 0.5 becomes 1000×500.
            double decreaseRatio = 0;
            if (compressRatio > 1)
            {
                decreaseRatio = 1;
            }
            else if (compressRatio < 0.1)
            {
                decreaseRatio = 0.1;
            }
            else
            {
                decreaseRatio = compressRatio;
            }

            // Image.FromFile keeps the file open until the image is disposed; disposing img_temp
            // once the scaled copy exists releases it.
            Image img_temp = Image.FromFile(imageFileNames);
            Size size_temp = new Size((int)(img_temp.Width * decreaseRatio), (int)(img_temp.Height * decreaseRatio));
            // While CompressImageBuffer1 is null the scaled bitmap is stored in
            // CompressImageBuffer2, otherwise in CompressImageBuffer1 with CompressImageBuffer2
            // disposed. The return is whichever field is set, preferring CompressImageBuffer1;
            // callers in this form clone it and then dispose it.
            if(CompressImageBuffer1 == null)
            {
                CompressImageBuffer2 = new Bitmap(img_temp, size_temp);
                CompressImageBuffer1?.Dispose();
                CompressImageBuffer1 = null;
            }
            else
            {
                CompressImageBuffer1 = new Bitmap(img_temp, size_temp);
                CompressImageBuffer2?.Dispose();
                CompressImageBuffer2 = null;
            }
            img_temp.Dispose();

            return CompressImageBuffer1 != null ? CompressImageBuffer1 : CompressImageBuffer2;
        }

        public Image CompressImageResolution(Bitmap imageBitmap, double compressRatio)
        {
            // Clamps the ratio to 0.1..1 exactly as the path overload does, and never throws for a
            // missing file since no file is read.
            double decreaseRatio = 0;
            if (compressRatio > 1)
            {
                decreaseRatio = 1;
            }
            else if (compressRatio < 0.1)
            {
                decreaseRatio = 0.1;
            }
            else
            {
                decreaseRatio = compressRatio;
            }

            // Copies the input bitmap first, so the caller keeps ownership of imageBitmap. The
            // returned bitmap is new and belongs to the caller; the copy is disposed.
            Image img_temp = new Bitmap(imageBitmap);
            Size size_temp = new Size((int)(img_temp.Width * decreaseRatio), (int)(img_temp.Height * decreaseRatio));
            Image img_result = new Bitmap(img_temp, size_temp);
            img_temp.Dispose();
            return img_result;
        }

        private void toolStripTextBoxMoveOffset_Leave(object sender, EventArgs e)
        {
            double moveOffset = 0;
            // Only checks the text: valid text such as "2.5" is left as typed, and anything that
            // does not parse becomes "0".
            if(double.TryParse(toolStripTextBoxMoveOffset.Text, out moveOffset) == false)
            {
                toolStripTextBoxMoveOffset.Text = 0.ToString();
            }
        }

        private void toolStripButtonSnapMode_Click(object sender, EventArgs e)
        {
            ScannerCanvasCtrlTeaching.Canvas.RunningSnapsModeChange();
        }

        public void DxfParser(string fileName)
        {
            // The whole DXF file is loaded at once and nothing here catches a load failure.
            // Top-level entities are converted first so scannerArea can be measured from the
            // objects they produced.
            DxfFile drawing = DxfFile.Load(fileName);
            
            //INSERT를 제외한 GROUP 선택에서 모든 객체를 리스트로 묶어 반환
            IEnumerable<AddObjectParam> nonInsertEntity = ParserHelper.GetEntity(drawing.Entities);

            //해당 객체의 종류에 맞게 객체를 추가
            List<IDrawObject> otherObjList = ParserHelper.AddObjects(nonInsertEntity,ScannerCanvasCtrlTeaching);

            //INSERT 후보 Rect List
            var InsertRectList = drawing.Blocks.Where(block =>
            !block.Name.Contains("*D6")
            && !block.Name.Contains("GENAXEH")
            && !block.Name.Contains("space"))
            .SelectMany(block => ParserHelper.GetEntity(block.Entities));

            //INSERT인 객체들을 모음
            var resultInsertEntities = InsertRectList.Where(param => param.ObjectType.Contains("Insert"));
            //INSERT가 아닌 객체들을 모음
            var insertNonRectList = InsertRectList.Where(param => !param.ObjectType.Contains("Insert"));

            
            //스캐너 영역을 의미하는 INSERT를 가져오기 위한 RECT 정보
            RectangleF scannerArea = ParserHelper.GetRect(otherObjList);

            // Each INSERT is paired with every non-INSERT block entity, and GetCandidate moves
            // the entity by the insert location plus the scanner area's origin. With 3 inserts and
            // 10 entities, 30 pairs are made.
            var candidate = resultInsertEntities.SelectMany(insert => insertNonRectList.Select(nonInsert => ParserHelper.GetCandidate(insert, nonInsert, scannerArea)));

            // The deferred queries only run here as AddObjects enumerates candidate; the block
            // query is enumerated again for each insert, so block entities are read from the
            // blocks once per insert. Blocks whose names contain any of three fixed substrings are
            // left out.
            ParserHelper.AddObjects(candidate, ScannerCanvasCtrlTeaching);

            UpdateObjetsInTreeView();
            // The view is centred on the scanner area's location (X, Y), not on its middle.
            ScannerCanvasCtrlTeaching.Canvas.CommandSetCenter(new UnitPoint(scannerArea.X, scannerArea.Y));
            ScannerCanvasCtrlTeaching.Canvas.DoInvalidate(true);
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region GUI 컨트롤 디자이너 생성
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerLeft;
        private System.Windows.Forms.ToolStrip editToolStrip0;
        private System.Windows.Forms.ToolStrip editToolStrip1;
        private System.Windows.Forms.ToolStrip editToolStrip2;
        private System.Windows.Forms.ToolStrip editToolStrip3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton redoToolStripButton;
        private System.Windows.Forms.ToolStripButton undoToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton scaleToFitToolStripButton;
        private System.Windows.Forms.ToolStripButton zoomInStripButton;
        private System.Windows.Forms.ToolStripButton zoomOutlStripButton;
        private System.Windows.Forms.ToolStripButton panToolStripButton;
        private System.Windows.Forms.ToolStripButton centerStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton lineToolStripButton;
        private System.Windows.Forms.ToolStripButton polylineToolStripButton;
        private System.Windows.Forms.ToolStripButton dotToolStripButton;
        private System.Windows.Forms.ToolStripButton rectangleToolStripButton;
        private System.Windows.Forms.ToolStripButton ellipseToolStripButton;
        private System.Windows.Forms.ToolStripButton splineToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripButton13;
        private System.Windows.Forms.ToolStripButton moveToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripButton arrayCopyToolStripButton;
        private System.Windows.Forms.ToolStripButton groupToolStripButton;
        private System.Windows.Forms.ToolStripButton ungroupToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton selectToolStripButton;
        private System.Windows.Forms.ToolStripButton selectAllToolStripButton;
        private System.Windows.Forms.ToolStripButton deselectAllToolStripButton;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPage;
        private System.Windows.Forms.ToolStrip toolStripTeachPage;
        private System.Windows.Forms.ToolStripLabel toolStripMousePos;
        private System.Windows.Forms.ToolStripLabel toolStripDrawInfo;
        private System.Windows.Forms.ToolStripLabel toolStripSnapInfo;
        private System.Windows.Forms.ToolStripLabel toolStripLabelWeldTime;
        private System.Windows.Forms.ToolStripLabel toolStripWeldingTime;
        private System.Windows.Forms.ToolStripLabel toolStripLabelUploadTime;
        private System.Windows.Forms.ToolStripLabel toolStripUploadingTime;
        private System.Windows.Forms.ToolStripButton toolStripButtonSnapMode;
        private System.Windows.Forms.SplitContainer splitContainerRight;
        private System.Windows.Forms.TreeView drawObjectsTreeView;
        private System.Windows.Forms.PropertyGrid drawObjectPropertyGrid;
        private System.Windows.Forms.ToolStripButton Arc3P123ToolStripButton;
        private System.Windows.Forms.ToolStripButton Arc3P132ToolStripButton;
        private System.Windows.Forms.ToolStripButton ArcCRToolStripButton;
        private System.Windows.Forms.ToolStripButton Arc2PToolStripButton;
        private System.Windows.Forms.ToolStripButton zigZagToolStripButton;
        private System.Windows.Forms.ToolStrip menuToolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox10;
        private System.Windows.Forms.ToolStrip menuToolStrip2;
        private System.Windows.Forms.ToolStripButton paramButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton newPageButton;
        private System.Windows.Forms.ToolStripButton copyPageButton;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripButton deletePageButton;
        private System.Windows.Forms.ToolStripButton canvasParamButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.Panel panelContainerLeft;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTools;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxMoveOffset;
        private System.Windows.Forms.ToolStripLabel toolStripLabelmm;

        /// <summary>
        /// Designer layout: the canvas panel with four vertical tool strips on the left and a
        /// status strip below it; on the right the page toolbar, object tree, offset box and
        /// property grid. Button clicks, tree drag, selection and key events are wired here, and
        /// KeyPreview lets the form see keys before the focused control. Three PropertyGrid colour
        /// properties are set by reflection with ?. so a platform lacking one just skips it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainPage));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            this.panelContainerLeft = new System.Windows.Forms.Panel();
            this.flowLayoutPanelTools = new System.Windows.Forms.FlowLayoutPanel();
            this.editToolStrip0 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.panToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.scaleToFitToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutlStripButton = new System.Windows.Forms.ToolStripButton();
            this.centerStripButton = new System.Windows.Forms.ToolStripButton();
            this.editToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.selectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dotToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.lineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.polylineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rectangleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ellipseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Arc3P123ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Arc3P132ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ArcCRToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Arc2PToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zigZagToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.splineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editToolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripSeparator();
            this.moveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.arrayCopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ungroupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deselectAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTeachPage = new System.Windows.Forms.ToolStrip();
            this.toolStripMousePos = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDrawInfo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSnapInfo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelWeldTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripWeldingTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelUploadTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripUploadingTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonSnapMode = new System.Windows.Forms.ToolStripButton();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.drawObjectsTreeView = new System.Windows.Forms.TreeView();
            this.menuToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripTextBoxMoveOffset = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelmm = new System.Windows.Forms.ToolStripLabel();
            this.paramButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.canvasParamButton = new System.Windows.Forms.ToolStripButton();
            this.menuToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPage = new System.Windows.Forms.ToolStripComboBox();
            this.deletePageButton = new System.Windows.Forms.ToolStripButton();
            this.copyPageButton = new System.Windows.Forms.ToolStripButton();
            this.newPageButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.drawObjectPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.toolStripComboBox10 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            this.panelContainerLeft.SuspendLayout();
            this.flowLayoutPanelTools.SuspendLayout();
            this.editToolStrip0.SuspendLayout();
            this.editToolStrip1.SuspendLayout();
            this.editToolStrip2.SuspendLayout();
            this.editToolStrip3.SuspendLayout();
            this.toolStripTeachPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            this.menuToolStrip2.SuspendLayout();
            this.menuToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerLeft);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRight);
            this.splitContainerMain.Size = new System.Drawing.Size(1540, 941);
            this.splitContainerMain.SplitterDistance = 1282;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 2;
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerLeft.IsSplitterFixed = true;
            this.splitContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLeft.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.splitContainerLeft.Panel1.Controls.Add(this.panelContainerLeft);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.splitContainerLeft.Panel2.Controls.Add(this.toolStripTeachPage);
            this.splitContainerLeft.Size = new System.Drawing.Size(1282, 941);
            this.splitContainerLeft.SplitterDistance = 915;
            this.splitContainerLeft.SplitterWidth = 1;
            this.splitContainerLeft.TabIndex = 6;
            // 
            // panelContainerLeft
            // 
            this.panelContainerLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.panelContainerLeft.Controls.Add(this.flowLayoutPanelTools);
            this.panelContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.panelContainerLeft.Name = "panelContainerLeft";
            this.panelContainerLeft.Size = new System.Drawing.Size(1280, 913);
            this.panelContainerLeft.TabIndex = 0;
            // 
            // flowLayoutPanelTools
            // 
            this.flowLayoutPanelTools.AutoSize = true;
            this.flowLayoutPanelTools.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelTools.Controls.Add(this.editToolStrip0);
            this.flowLayoutPanelTools.Controls.Add(this.editToolStrip1);
            this.flowLayoutPanelTools.Controls.Add(this.editToolStrip2);
            this.flowLayoutPanelTools.Controls.Add(this.editToolStrip3);
            this.flowLayoutPanelTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanelTools.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelTools.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelTools.Name = "flowLayoutPanelTools";
            this.flowLayoutPanelTools.Size = new System.Drawing.Size(41, 913);
            this.flowLayoutPanelTools.TabIndex = 8;
            // 
            // editToolStrip0
            // 
            this.editToolStrip0.Dock = System.Windows.Forms.DockStyle.None;
            this.editToolStrip0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.editToolStrip0.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editToolStrip0.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.editToolStrip0.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator10,
            this.redoToolStripButton,
            this.undoToolStripButton});
            this.editToolStrip0.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.editToolStrip0.Location = new System.Drawing.Point(0, 0);
            this.editToolStrip0.Name = "editToolStrip0";
            this.editToolStrip0.Size = new System.Drawing.Size(41, 74);
            this.editToolStrip0.TabIndex = 5;
            this.editToolStrip0.Text = "menuToolStrip1";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(39, 6);
            // 
            // redoToolStripButton
            // 
            this.redoToolStripButton.AutoSize = false;
            this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripButton.Image")));
            this.redoToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.redoToolStripButton.Name = "redoToolStripButton";
            this.redoToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.redoToolStripButton.Text = "redo";
            this.redoToolStripButton.ToolTipText = "다시 실행(redo)";
            this.redoToolStripButton.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // undoToolStripButton
            // 
            this.undoToolStripButton.AutoSize = false;
            this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripButton.Image")));
            this.undoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoToolStripButton.Name = "undoToolStripButton";
            this.undoToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.undoToolStripButton.Text = "undo";
            this.undoToolStripButton.ToolTipText = "실행 취소(undo)";
            this.undoToolStripButton.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // editToolStrip1
            // 
            this.editToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.editToolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.editToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editToolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.editToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator11,
            this.panToolStripButton,
            this.scaleToFitToolStripButton,
            this.zoomInStripButton,
            this.zoomOutlStripButton,
            this.centerStripButton});
            this.editToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.editToolStrip1.Location = new System.Drawing.Point(0, 74);
            this.editToolStrip1.Name = "editToolStrip1";
            this.editToolStrip1.Size = new System.Drawing.Size(41, 173);
            this.editToolStrip1.TabIndex = 5;
            this.editToolStrip1.Text = "menuToolStrip1";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(39, 6);
            // 
            // panToolStripButton
            // 
            this.panToolStripButton.AutoSize = false;
            this.panToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.panToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("panToolStripButton.Image")));
            this.panToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.panToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.panToolStripButton.Name = "panToolStripButton";
            this.panToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.panToolStripButton.Text = "pan";
            this.panToolStripButton.ToolTipText = "화면 전체 이동(pan)";
            this.panToolStripButton.Click += new System.EventHandler(this.panToolStripMenuItem_Click);
            // 
            // scaleToFitToolStripButton
            // 
            this.scaleToFitToolStripButton.AutoSize = false;
            this.scaleToFitToolStripButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.scaleToFitToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.scaleToFitToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.scaleToFitToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("scaleToFitToolStripButton.Image")));
            this.scaleToFitToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.scaleToFitToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scaleToFitToolStripButton.Name = "scaleToFitToolStripButton";
            this.scaleToFitToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.scaleToFitToolStripButton.Text = "scale to fit";
            this.scaleToFitToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.scaleToFitToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.scaleToFitToolStripButton.ToolTipText = "화면 배율 초기화(scale to fit)";
            this.scaleToFitToolStripButton.Click += new System.EventHandler(this.scaleToFitToolStripMenuItem_Click);
            // 
            // zoomInStripButton
            // 
            this.zoomInStripButton.AutoSize = false;
            this.zoomInStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.zoomInStripButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomInStripButton.Image")));
            this.zoomInStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.zoomInStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zoomInStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInStripButton.Name = "zoomInStripButton";
            this.zoomInStripButton.Size = new System.Drawing.Size(40, 30);
            this.zoomInStripButton.Text = "zoom in";
            this.zoomInStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zoomInStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zoomInStripButton.ToolTipText = "화면 축소(zoom in)";
            this.zoomInStripButton.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutlStripButton
            // 
            this.zoomOutlStripButton.AutoSize = false;
            this.zoomOutlStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutlStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.zoomOutlStripButton.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutlStripButton.Image")));
            this.zoomOutlStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.zoomOutlStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zoomOutlStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutlStripButton.Name = "zoomOutlStripButton";
            this.zoomOutlStripButton.Size = new System.Drawing.Size(40, 30);
            this.zoomOutlStripButton.Text = "zoom out";
            this.zoomOutlStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zoomOutlStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zoomOutlStripButton.ToolTipText = "화면 확대(zoom out)";
            this.zoomOutlStripButton.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // centerStripButton
            // 
            this.centerStripButton.AutoSize = false;
            this.centerStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.centerStripButton.Image = ((System.Drawing.Image)(resources.GetObject("centerStripButton.Image")));
            this.centerStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.centerStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.centerStripButton.Name = "centerStripButton";
            this.centerStripButton.Size = new System.Drawing.Size(40, 30);
            this.centerStripButton.Text = "center";
            this.centerStripButton.ToolTipText = "화면 중심점 이동(center)";
            this.centerStripButton.Click += new System.EventHandler(this.centerToolStripMenuItem_Click);
            // 
            // editToolStrip2
            // 
            this.editToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.editToolStrip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.editToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editToolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.editToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator12,
            this.selectToolStripButton,
            this.dotToolStripButton,
            this.lineToolStripButton,
            this.polylineToolStripButton,
            this.rectangleToolStripButton,
            this.ellipseToolStripButton,
            this.Arc3P123ToolStripButton,
            this.Arc3P132ToolStripButton,
            this.ArcCRToolStripButton,
            this.Arc2PToolStripButton,
            this.zigZagToolStripButton,
            this.splineToolStripButton});
            this.editToolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.editToolStrip2.Location = new System.Drawing.Point(0, 247);
            this.editToolStrip2.Name = "editToolStrip2";
            this.editToolStrip2.Size = new System.Drawing.Size(41, 282);
            this.editToolStrip2.TabIndex = 5;
            this.editToolStrip2.Text = "menuToolStrip1";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(39, 6);
            // 
            // selectToolStripButton
            // 
            this.selectToolStripButton.AutoSize = false;
            this.selectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectToolStripButton.Image = global::GUI.Properties.Resources._14_select;
            this.selectToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.selectToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.selectToolStripButton.Name = "selectToolStripButton";
            this.selectToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.selectToolStripButton.Text = "select";
            this.selectToolStripButton.ToolTipText = "객체 선택(select)";
            this.selectToolStripButton.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // dotToolStripButton
            // 
            this.dotToolStripButton.AutoSize = false;
            this.dotToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dotToolStripButton.Image = global::GUI.Properties.Resources.Dot;
            this.dotToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dotToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.dotToolStripButton.Name = "dotToolStripButton";
            this.dotToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.dotToolStripButton.Text = "Dot";
            this.dotToolStripButton.ToolTipText = "점 그리기";
            this.dotToolStripButton.Click += new System.EventHandler(this.dotToolStripMenuItem_Click);
            // 
            // lineToolStripButton
            // 
            this.lineToolStripButton.AutoSize = false;
            this.lineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lineToolStripButton.Image = global::GUI.Properties.Resources._14_insertknots;
            this.lineToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lineToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.lineToolStripButton.Name = "lineToolStripButton";
            this.lineToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.lineToolStripButton.Text = "Line";
            this.lineToolStripButton.ToolTipText = "직선 그리기";
            this.lineToolStripButton.Click += new System.EventHandler(this.lineToolStripMenuItem_Click);
            // 
            // polylineToolStripButton
            // 
            this.polylineToolStripButton.AutoSize = false;
            this.polylineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.polylineToolStripButton.Image = global::GUI.Properties.Resources.Polygon;
            this.polylineToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.polylineToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.polylineToolStripButton.Name = "polylineToolStripButton";
            this.polylineToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.polylineToolStripButton.Text = "Polyline";
            this.polylineToolStripButton.ToolTipText = "PolyLine 그리기";
            this.polylineToolStripButton.Visible = true;
            this.polylineToolStripButton.Click += new System.EventHandler(this.polylineToolStripButton_Click);
            // 
            // rectangleToolStripButton
            // 
            this.rectangleToolStripButton.AutoSize = false;
            this.rectangleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rectangleToolStripButton.Image = global::GUI.Properties.Resources.Rectangle;
            this.rectangleToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rectangleToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.rectangleToolStripButton.Name = "rectangleToolStripButton";
            this.rectangleToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.rectangleToolStripButton.Text = "Rectangle";
            this.rectangleToolStripButton.ToolTipText = "Rectangle 그리기";
            this.rectangleToolStripButton.Visible = false;
            this.rectangleToolStripButton.Click += new System.EventHandler(this.rectangleToolStripMenuItem_Click);
            // 
            // ellipseToolStripButton
            // 
            this.ellipseToolStripButton.AutoSize = false;
            this.ellipseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ellipseToolStripButton.Image = global::GUI.Properties.Resources.Ellipse;
            this.ellipseToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ellipseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ellipseToolStripButton.Name = "ellipseToolStripButton";
            this.ellipseToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.ellipseToolStripButton.Text = "Ellipse";
            this.ellipseToolStripButton.ToolTipText = "Ellipse 그리기";
            this.ellipseToolStripButton.Visible = false;
            this.ellipseToolStripButton.Click += new System.EventHandler(this.ellipseToolStripButton_Click);
            // 
            // Arc3P123ToolStripButton
            // 
            this.Arc3P123ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Arc3P123ToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Arc3P123ToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.Arc3P123ToolStripButton.Name = "Arc3P123ToolStripButton";
            this.Arc3P123ToolStripButton.Size = new System.Drawing.Size(39, 4);
            this.Arc3P123ToolStripButton.Text = "Arc3P123";
            this.Arc3P123ToolStripButton.ToolTipText = "Arc 3P(Start/Include/End)";
            this.Arc3P123ToolStripButton.Click += new System.EventHandler(this.Arc3P123ToolStripButton_Click);
            // 
            // Arc3P132ToolStripButton
            // 
            this.Arc3P132ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Arc3P132ToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Arc3P132ToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.Arc3P132ToolStripButton.Name = "Arc3P132ToolStripButton";
            this.Arc3P132ToolStripButton.Size = new System.Drawing.Size(39, 4);
            this.Arc3P132ToolStripButton.Text = "Arc3P132";
            this.Arc3P132ToolStripButton.ToolTipText = "Arc 3P(Start/End/Include)";
            this.Arc3P132ToolStripButton.Click += new System.EventHandler(this.Arc3P132ToolStripButton_Click);
            // 
            // ArcCRToolStripButton
            // 
            this.ArcCRToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ArcCRToolStripButton.Image = global::GUI.Properties.Resources.ArcCR;
            this.ArcCRToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ArcCRToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ArcCRToolStripButton.Name = "ArcCRToolStripButton";
            this.ArcCRToolStripButton.Size = new System.Drawing.Size(39, 26);
            this.ArcCRToolStripButton.Text = "ArcCR";
            this.ArcCRToolStripButton.ToolTipText = "Arc Center-Radius";
            this.ArcCRToolStripButton.Click += new System.EventHandler(this.ArcCRToolStripButton_Click);
            // 
            // Arc2PToolStripButton
            // 
            this.Arc2PToolStripButton.AutoSize = false;
            this.Arc2PToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Arc2PToolStripButton.Image = global::GUI.Properties.Resources.Arc2P;
            this.Arc2PToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Arc2PToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.Arc2PToolStripButton.Name = "Arc2PToolStripButton";
            this.Arc2PToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.Arc2PToolStripButton.Text = "Arc2P";
            this.Arc2PToolStripButton.ToolTipText = "Arc 2 Point";
            this.Arc2PToolStripButton.Click += new System.EventHandler(this.Arc2PToolStripButton_Click);
            // 
            // zigZagToolStripButton
            // 
            this.zigZagToolStripButton.AutoSize = false;
            this.zigZagToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zigZagToolStripButton.Image = global::GUI.Properties.Resources.ZigZag;
            this.zigZagToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zigZagToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.zigZagToolStripButton.Name = "zigZagToolStripButton";
            this.zigZagToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.zigZagToolStripButton.Text = "ZigZag";
            this.zigZagToolStripButton.ToolTipText = "ZigZag 그리기";
            this.zigZagToolStripButton.Click += new System.EventHandler(this.zigZagToolStripButton_Click);
            // 
            // splineToolStripButton
            // 
            this.splineToolStripButton.AutoSize = false;
            this.splineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.splineToolStripButton.Image = global::GUI.Properties.Resources.Spline;
            this.splineToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.splineToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.splineToolStripButton.Name = "splineToolStripButton";
            this.splineToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.splineToolStripButton.Text = "Spline";
            this.splineToolStripButton.ToolTipText = "Spiral 그리기";
            this.splineToolStripButton.Click += new System.EventHandler(this.splineToolStripButton_Click);
            // 
            // editToolStrip3
            // 
            this.editToolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.editToolStrip3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.editToolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editToolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.editToolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton13,
            this.moveToolStripButton,
            this.copyToolStripButton,
            this.deleteToolStripButton,
            this.arrayCopyToolStripButton,
            this.groupToolStripButton,
            this.ungroupToolStripButton,
            this.toolStripSeparator14,
            this.selectAllToolStripButton,
            this.deselectAllToolStripButton,
            this.toolStripSeparator15});
            this.editToolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.editToolStrip3.Location = new System.Drawing.Point(0, 529);
            this.editToolStrip3.Name = "editToolStrip3";
            this.editToolStrip3.Size = new System.Drawing.Size(41, 284);
            this.editToolStrip3.TabIndex = 5;
            this.editToolStrip3.Text = "menuToolStrip1";
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(39, 6);
            // 
            // moveToolStripButton
            // 
            this.moveToolStripButton.AutoSize = false;
            this.moveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveToolStripButton.Image = global::GUI.Properties.Resources._goto;
            this.moveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveToolStripButton.Name = "moveToolStripButton";
            this.moveToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.moveToolStripButton.Text = "move";
            this.moveToolStripButton.ToolTipText = "선택된 객체 이동(move)";
            this.moveToolStripButton.Click += new System.EventHandler(this.moveToolStripMenuItem_Click);
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.AutoSize = false;
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.copyToolStripButton.Text = "copy";
            this.copyToolStripButton.ToolTipText = "선택된 객체 복사(copy)";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.AutoSize = false;
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripButton.Image")));
            this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.deleteToolStripButton.Text = "delete";
            this.deleteToolStripButton.ToolTipText = "선택된 객체 삭제(delete)";
            this.deleteToolStripButton.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // arrayCopyToolStripButton
            // 
            this.arrayCopyToolStripButton.AutoSize = false;
            this.arrayCopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.arrayCopyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("arrayCopyToolStripButton.Image")));
            this.arrayCopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.arrayCopyToolStripButton.Name = "arrayCopyToolStripButton";
            this.arrayCopyToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.arrayCopyToolStripButton.Text = "array copy";
            this.arrayCopyToolStripButton.ToolTipText = "선택된 객체 배열 복사(array copy)";
            this.arrayCopyToolStripButton.Click += new System.EventHandler(this.arrayCopyToolStripMenuItem_Click);
            // 
            // groupToolStripButton
            // 
            this.groupToolStripButton.AutoSize = false;
            this.groupToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.groupToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("groupToolStripButton.Image")));
            this.groupToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.groupToolStripButton.Name = "groupToolStripButton";
            this.groupToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.groupToolStripButton.Text = "Group";
            this.groupToolStripButton.ToolTipText = "선택된 객체 그룹(group)";
            this.groupToolStripButton.Click += new System.EventHandler(this.groupToolStripMenuItem_Click);
            // 
            // ungroupToolStripButton
            // 
            this.ungroupToolStripButton.AutoSize = false;
            this.ungroupToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ungroupToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ungroupToolStripButton.Image")));
            this.ungroupToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ungroupToolStripButton.Name = "ungroupToolStripButton";
            this.ungroupToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.ungroupToolStripButton.Text = "ungroup";
            this.ungroupToolStripButton.ToolTipText = "선택된 그룹 해제(ungroup)";
            this.ungroupToolStripButton.Click += new System.EventHandler(this.unGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(39, 6);
            // 
            // selectAllToolStripButton
            // 
            this.selectAllToolStripButton.AutoSize = false;
            this.selectAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectAllToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("selectAllToolStripButton.Image")));
            this.selectAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectAllToolStripButton.Name = "selectAllToolStripButton";
            this.selectAllToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.selectAllToolStripButton.Text = "select all";
            this.selectAllToolStripButton.ToolTipText = "모든 객체 선택(select all)";
            this.selectAllToolStripButton.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAllToolStripButton
            // 
            this.deselectAllToolStripButton.AutoSize = false;
            this.deselectAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deselectAllToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deselectAllToolStripButton.Image")));
            this.deselectAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deselectAllToolStripButton.Name = "deselectAllToolStripButton";
            this.deselectAllToolStripButton.Size = new System.Drawing.Size(40, 30);
            this.deselectAllToolStripButton.Text = "deselect all";
            this.deselectAllToolStripButton.ToolTipText = "모든 객체 선택 해제(deselect all)";
            this.deselectAllToolStripButton.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(39, 6);
            // 
            // toolStripTeachPage
            // 
            this.toolStripTeachPage.AutoSize = false;
            this.toolStripTeachPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripTeachPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStripTeachPage.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripTeachPage.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripTeachPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMousePos,
            this.toolStripDrawInfo,
            this.toolStripSnapInfo,
            this.toolStripLabelWeldTime,
            this.toolStripWeldingTime,
            this.toolStripLabelUploadTime,
            this.toolStripUploadingTime,
            this.toolStripButtonSnapMode});
            this.toolStripTeachPage.Location = new System.Drawing.Point(0, 0);
            this.toolStripTeachPage.Name = "toolStripTeachPage";
            this.toolStripTeachPage.Size = new System.Drawing.Size(1280, 23);
            this.toolStripTeachPage.Stretch = true;
            this.toolStripTeachPage.TabIndex = 5;
            this.toolStripTeachPage.Text = "statusStrip1";
            // 
            // toolStripMousePos
            // 
            this.toolStripMousePos.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.toolStripMousePos.Name = "toolStripMousePos";
            this.toolStripMousePos.Size = new System.Drawing.Size(138, 23);
            this.toolStripMousePos.Text = "Current Mouse Pos(X,Y)";
            // 
            // toolStripDrawInfo
            // 
            this.toolStripDrawInfo.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.toolStripDrawInfo.Name = "toolStripDrawInfo";
            this.toolStripDrawInfo.Size = new System.Drawing.Size(59, 23);
            this.toolStripDrawInfo.Text = "Draw Info";
            // 
            // toolStripSnapInfo
            // 
            this.toolStripSnapInfo.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.toolStripSnapInfo.Name = "toolStripSnapInfo";
            this.toolStripSnapInfo.Size = new System.Drawing.Size(59, 23);
            this.toolStripSnapInfo.Text = "Snap Info";
            // 
            // toolStripLabelWeldTime
            // 
            this.toolStripLabelWeldTime.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripLabelWeldTime.Name = "toolStripLabelWeldTime";
            this.toolStripLabelWeldTime.Size = new System.Drawing.Size(106, 23);
            this.toolStripLabelWeldTime.Text = "Welding Time(㎳):";
            // 
            // toolStripWeldingTime
            // 
            this.toolStripWeldingTime.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.toolStripWeldingTime.Name = "toolStripWeldingTime";
            this.toolStripWeldingTime.Size = new System.Drawing.Size(14, 23);
            this.toolStripWeldingTime.Text = "0";
            // 
            // toolStripLabelUploadTime
            // 
            this.toolStripLabelUploadTime.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripLabelUploadTime.Name = "toolStripLabelUploadTime";
            this.toolStripLabelUploadTime.Size = new System.Drawing.Size(123, 23);
            this.toolStripLabelUploadTime.Text = "Cycle Time(ms):";
            // 
            // toolStripUploadingTime
            // 
            this.toolStripUploadingTime.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.toolStripUploadingTime.Name = "toolStripUploadingTime";
            this.toolStripUploadingTime.Size = new System.Drawing.Size(14, 23);
            this.toolStripUploadingTime.Text = "0";
            // 
            // toolStripButtonSnapMode
            // 
            this.toolStripButtonSnapMode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonSnapMode.AutoSize = false;
            this.toolStripButtonSnapMode.BackColor = System.Drawing.Color.Red;
            this.toolStripButtonSnapMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSnapMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStripButtonSnapMode.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonSnapMode.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.toolStripButtonSnapMode.Name = "toolStripButtonSnapMode";
            this.toolStripButtonSnapMode.Size = new System.Drawing.Size(125, 20);
            this.toolStripButtonSnapMode.Text = "Snap Mode : ON";
            this.toolStripButtonSnapMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButtonSnapMode.ToolTipText = "Ctrl + S";
            this.toolStripButtonSnapMode.Click += new System.EventHandler(this.toolStripButtonSnapMode_Click);
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRight.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerRight.Name = "splitContainerRight";
            this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRight.Panel1
            // 
            this.splitContainerRight.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.splitContainerRight.Panel1.Controls.Add(this.drawObjectsTreeView);
            this.splitContainerRight.Panel1.Controls.Add(this.menuToolStrip2);
            this.splitContainerRight.Panel1.Controls.Add(this.menuToolStrip1);
            // 
            // splitContainerRight.Panel2
            // 
            this.splitContainerRight.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.splitContainerRight.Panel2.Controls.Add(this.drawObjectPropertyGrid);
            this.splitContainerRight.Size = new System.Drawing.Size(257, 941);
            this.splitContainerRight.SplitterDistance = 391;
            this.splitContainerRight.SplitterWidth = 1;
            this.splitContainerRight.TabIndex = 0;
            // 
            // drawObjectsTreeView
            // 
            this.drawObjectsTreeView.AllowDrop = true;
            this.drawObjectsTreeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.drawObjectsTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.drawObjectsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawObjectsTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.drawObjectsTreeView.ForeColor = System.Drawing.Color.White;
            this.drawObjectsTreeView.HideSelection = false;
            this.drawObjectsTreeView.Location = new System.Drawing.Point(0, 35);
            this.drawObjectsTreeView.Name = "drawObjectsTreeView";
            this.drawObjectsTreeView.Size = new System.Drawing.Size(255, 324);
            this.drawObjectsTreeView.TabIndex = 0;
            this.drawObjectsTreeView.TabStop = false;
            this.drawObjectsTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.drawObjectsTreeView_ItemDrag);
            this.drawObjectsTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.drawObjectsTreeView_BeforeSelect);
            this.drawObjectsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.drawObjectsTreeView_AfterSelect);
            this.drawObjectsTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.drawObjectsTreeView_DragDrop);
            this.drawObjectsTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.drawObjectsTreeView_DragOver);
            this.drawObjectsTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.drawObjectsTreeView_KeyDown);
            this.drawObjectsTreeView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.drawObjectsTreeView_KeyPress);
            // 
            // menuToolStrip2
            // 
            this.menuToolStrip2.AutoSize = false;
            this.menuToolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.menuToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuToolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxMoveOffset,
            this.toolStripLabelmm,
            this.paramButton,
            this.toolStripSeparator16,
            this.canvasParamButton});
            this.menuToolStrip2.Location = new System.Drawing.Point(0, 359);
            this.menuToolStrip2.Name = "menuToolStrip2";
            this.menuToolStrip2.Size = new System.Drawing.Size(255, 30);
            this.menuToolStrip2.TabIndex = 8;
            this.menuToolStrip2.Text = "menuToolStrip2";
            // 
            // toolStripTextBoxMoveOffset
            // 
            this.toolStripTextBoxMoveOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxMoveOffset.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.toolStripTextBoxMoveOffset.Name = "toolStripTextBoxMoveOffset";
            this.toolStripTextBoxMoveOffset.Size = new System.Drawing.Size(50, 30);
            this.toolStripTextBoxMoveOffset.Text = "1.00";
            this.toolStripTextBoxMoveOffset.Leave += new System.EventHandler(this.toolStripTextBoxMoveOffset_Leave);
            // 
            // toolStripLabelmm
            // 
            this.toolStripLabelmm.Name = "toolStripLabelmm";
            this.toolStripLabelmm.Size = new System.Drawing.Size(29, 35);
            this.toolStripLabelmm.Text = "mm";
            // 
            // paramButton
            // 
            this.paramButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.paramButton.Name = "paramButton";
            this.paramButton.Size = new System.Drawing.Size(65, 27);
            this.paramButton.Text = "Parameter";
            this.paramButton.Click += new System.EventHandler(this.paramtersToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 30);
            // 
            // canvasParamButton
            // 
            this.canvasParamButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.canvasParamButton.Name = "canvasParamButton";
            this.canvasParamButton.Size = new System.Drawing.Size(87, 27);
            this.canvasParamButton.Text = "Canvas Param";
            this.canvasParamButton.Click += new System.EventHandler(this.canvasParamToolStripMenuItem_Click);
            // 
            // menuToolStrip1
            // 
            this.menuToolStrip1.AutoSize = false;
            this.menuToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuToolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel10,
            this.toolStripComboBoxPage,
            this.deletePageButton,
            this.copyPageButton,
            this.newPageButton,
            this.toolStripSeparator17});
            this.menuToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuToolStrip1.Name = "menuToolStrip1";
            this.menuToolStrip1.Size = new System.Drawing.Size(255, 35);
            this.menuToolStrip1.TabIndex = 7;
            this.menuToolStrip1.Text = "menuToolStrip1";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(33, 32);
            this.toolStripLabel10.Text = "Page";
            // 
            // toolStripComboBoxPage
            // 
            this.toolStripComboBoxPage.AutoSize = false;
            this.toolStripComboBoxPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.toolStripComboBoxPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolStripComboBoxPage.ForeColor = System.Drawing.Color.White;
            this.toolStripComboBoxPage.Name = "toolStripComboBoxPage";
            this.toolStripComboBoxPage.Size = new System.Drawing.Size(100, 23);
            this.toolStripComboBoxPage.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxPage_SelectedIndexChanged);
            // 
            // deletePageButton
            // 
            this.deletePageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.deletePageButton.Name = "deletePageButton";
            this.deletePageButton.Size = new System.Drawing.Size(29, 32);
            this.deletePageButton.Text = "Del";
            this.deletePageButton.Click += new System.EventHandler(this.deletePageToolStripMenuItem_Click);
            // 
            // copyPageButton
            // 
            this.copyPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.copyPageButton.Name = "copyPageButton";
            this.copyPageButton.Size = new System.Drawing.Size(39, 32);
            this.copyPageButton.Text = "Copy";
            this.copyPageButton.Click += new System.EventHandler(this.copyPageToolStripMenuItem_Click);
            // 
            // newPageButton
            // 
            this.newPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.newPageButton.Name = "newPageButton";
            this.newPageButton.Size = new System.Drawing.Size(35, 32);
            this.newPageButton.Text = "New";
            this.newPageButton.Click += new System.EventHandler(this.newPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 35);
            // 
            // drawObjectPropertyGrid
            // 
            this.drawObjectPropertyGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.drawObjectPropertyGrid.CategoryForeColor = System.Drawing.Color.White;
            typeof(System.Windows.Forms.PropertyGrid).GetProperty("CategorySplitterColor")?.SetValue(this.drawObjectPropertyGrid, System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))))); // not in Mono's PropertyGrid
            this.drawObjectPropertyGrid.CommandsLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(155)))), ((int)(((byte)(255)))));
            typeof(System.Windows.Forms.PropertyGrid).GetProperty("DisabledItemForeColor")?.SetValue(this.drawObjectPropertyGrid, System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))); // not in Mono's PropertyGrid
            this.drawObjectPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawObjectPropertyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.drawObjectPropertyGrid.HelpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.drawObjectPropertyGrid.HelpForeColor = System.Drawing.Color.White;
            this.drawObjectPropertyGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(43)))), ((int)(((byte)(43)))));
            this.drawObjectPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.drawObjectPropertyGrid.Name = "drawObjectPropertyGrid";
            this.drawObjectPropertyGrid.Size = new System.Drawing.Size(255, 547);
            this.drawObjectPropertyGrid.TabIndex = 0;
            this.drawObjectPropertyGrid.ViewBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            typeof(System.Windows.Forms.PropertyGrid).GetProperty("ViewBorderColor")?.SetValue(this.drawObjectPropertyGrid, System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))))); // not in Mono's PropertyGrid
            this.drawObjectPropertyGrid.ViewForeColor = System.Drawing.Color.White;
            this.drawObjectPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.drawObjectPropertyGrid_PropertyValueChanged);
            // 
            // toolStripComboBox10
            // 
            this.toolStripComboBox10.Name = "toolStripComboBox10";
            this.toolStripComboBox10.Size = new System.Drawing.Size(121, 20);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(32, 19);
            // 
            // MainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1540, 941);
            this.Controls.Add(this.splitContainerMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(176)))), ((int)(((byte)(176)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainPage_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
            this.splitContainerLeft.ResumeLayout(false);
            this.panelContainerLeft.ResumeLayout(false);
            this.panelContainerLeft.PerformLayout();
            this.flowLayoutPanelTools.ResumeLayout(false);
            this.flowLayoutPanelTools.PerformLayout();
            this.editToolStrip0.ResumeLayout(false);
            this.editToolStrip0.PerformLayout();
            this.editToolStrip1.ResumeLayout(false);
            this.editToolStrip1.PerformLayout();
            this.editToolStrip2.ResumeLayout(false);
            this.editToolStrip2.PerformLayout();
            this.editToolStrip3.ResumeLayout(false);
            this.editToolStrip3.PerformLayout();
            this.toolStripTeachPage.ResumeLayout(false);
            this.toolStripTeachPage.PerformLayout();
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
            this.splitContainerRight.ResumeLayout(false);
            this.menuToolStrip2.ResumeLayout(false);
            this.menuToolStrip2.PerformLayout();
            this.menuToolStrip1.ResumeLayout(false);
            this.menuToolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Delegate with no parameters and no return value, matching the signature of
        /// UpdateWeldingLinesRecipe.
        /// </summary>
        private delegate void UpdateWeldingLinesRecipeCallBack();
    }

}
