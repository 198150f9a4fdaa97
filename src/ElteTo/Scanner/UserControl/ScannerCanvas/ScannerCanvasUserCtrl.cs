/*
 * Hosts a drawing canvas (CanvasCtrl) bound to a DataModel, turns drawing requests into model
 * objects, and writes mouse, object, snap and timing text to status-bar labels supplied by the
 * caller. Initialize must run after the control has a parent, because it reads Parent's size and
 * colours. It must also run before any other member, because it creates the model and canvas;
 * until then Model, Canvas and Objects are null or throw. AddObject keeps a small state in
 * mPreObjectType and shouldGroup: a run of PolyLine objects starts with a cleared selection and
 * ends with CommandGroup, either when a non-PolyLine object arrives or when FinalizeGrouping is
 * called.
 */
using ElteTo.Common;
using ElteTo.Control.UserControl.Canvas;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ElteTo.Scanner.UserControl.ScannerCanvas
{
    public class ScannerCanvasUserCtrl : System.Windows.Forms.UserControl, ICanvasOwner, IEditToolOwner
    {
        #region  상수 정의,열거형##################################################################
        private const int CANVAS_SIZE_MARGIN = 0;
        #endregion
        #region  외부 참조 Interface 및 Handle선언부 #############################################
        //---------------------------------------------------------------------
        // 기본 속성(캔버스)
        //---------------------------------------------------------------------

        public List<IDrawObject> Objects
        {
            // Reads through Model, so this throws a NullReferenceException until Initialize has
            // created the DataModel.
            get { return Model.ActiveLayer.Objects; }
        }

        public CanvasCtrl Canvas
        {
            get { return m_canvas; }
        }

        public DataModel Model
        {
            get { return m_data; }
        }

        private SizeF m_workSize;
        /// <summary>
        /// Both accessors lock on the control instance. Initialize writes the backing field
        /// directly, without the lock.
        /// </summary>
        public SizeF WorkSize
        {
            get
            {
                lock (this)
                {
                    return m_workSize;
                }
            }

            set
            {
                lock (this)
                {
                    m_workSize = value;
                }
            }
        }

        private bool m_isReadMode = false;

        /// <summary>
        /// Static, so every instance of this control shares one list. The setter replaces that list
        /// for all of them.
        /// </summary>
        private static List<ScannerParam> m_scannerParams = new List<ScannerParam>();


        /// <summary> 
        /// 현재 선택된 스캐너 파라미터 리스트 </summary>
        public static List<ScannerParam> ScannerParams
        {
            get { return m_scannerParams; }
            set { m_scannerParams = value; }
        }
        #endregion
        #region 내부전용 Interface 및 Handle선언부 #################################################
        private CanvasCtrl m_canvas = null;
        private DataModel m_data = null;
        private string m_toolHint = string.Empty;
        private string m_snapHint = string.Empty;
        /// <summary>
        /// Together with shouldGroup, this records whether a PolyLine run is in progress; AddObject
        /// and FinalizeGrouping read and reset both.
        /// </summary>
        private string mPreObjectType = string.Empty;
        private bool shouldGroup = false;
        private System.Windows.Forms.ToolStripLabel m_mousePosStatusLabel = null;
        private System.Windows.Forms.ToolStripLabel m_drawInfoStatusLabel = null;
        private System.Windows.Forms.ToolStripLabel m_snapInfoStatusLabel = null;
        private System.Windows.Forms.ToolStripLabel m_WeldingTImeLabel = null;
        private System.Windows.Forms.ToolStripLabel m_UploadTImeLabel = null;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 생성자 소멸자######################################################################
        /// <summary>
        /// Only stores the read-mode flag. The model, canvas and status labels stay null until
        /// Initialize is called.
        /// </summary>
        public ScannerCanvasUserCtrl(bool isReadMode = false)
        {
            InitializeComponent();
            m_isReadMode = isReadMode;
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ScannerCanvasUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ScannerCanvasUserCtrl";
            this.Size = new System.Drawing.Size(580, 449);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #region EXT 함수##########################################################################
        public void Initialize(SizeF workSize, int realHeight, System.Windows.Forms.ToolStripLabel mousePosStatusLabel, System.Windows.Forms.ToolStripLabel drawInfoStatusLabel, System.Windows.Forms.ToolStripLabel snapInfoStatusLabel, System.Windows.Forms.ToolStripLabel weldingTimeLabel, System.Windows.Forms.ToolStripLabel uploadingTimeLabel, CanvasCtrl.eCanvasType canvasType, System.Drawing.Color BackgroundColor, System.Drawing.Color FieldColor, System.Drawing.Color GridColor, float backgroundSize, bool scoutImageEnabled = false)
        {
            m_mousePosStatusLabel = mousePosStatusLabel;
            m_drawInfoStatusLabel = drawInfoStatusLabel;
            m_snapInfoStatusLabel = snapInfoStatusLabel;
            m_WeldingTImeLabel = weldingTimeLabel;
            m_UploadTImeLabel = uploadingTimeLabel;

            m_workSize = workSize;
            // Gives the short side divided by the long side, so a 200 x 100 work size yields 0.5,
            // and so does 100 x 200.
            double ratioWidthHeight = WorkSize.Width > WorkSize.Height ? (workSize.Height / workSize.Width) : (workSize.Width / workSize.Height);

            // Parent must be non-null here. The control takes the parent's client size and is
            // centred in it, then docked to Fill.
            this.Height = this.Parent.ClientSize.Height;
            this.Width = this.Parent.ClientSize.Width;
            this.Location = new System.Drawing.Point(this.Parent.ClientSize.Width / 2 - this.Size.Width / 2, this.Parent.ClientSize.Height / 2 - this.Size.Height / 2);
            this.Anchor = this.Parent.Anchor;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackColor = this.Parent.BackColor;


            // Each call builds a new model and a new canvas and adds that canvas to Controls,
            // replacing the references held in m_data and m_canvas.
            m_data = new DataModel();

            m_canvas = new CanvasCtrl(this, m_data, canvasType);
            m_canvas.BackgroundSize = backgroundSize;

            //CanvasCtrl를 부모에 맞게 Dock 해준다.(Parent 노출)
            m_canvas.Dock = System.Windows.Forms.DockStyle.Fill; m_canvas.Width = this.Width; m_canvas.Height = this.Height;
            this.Controls.Add(m_canvas);

            ((DataModel)this.Canvas.Model).CanvasImageEnable = scoutImageEnabled;

            // The zoom is chosen so the work height fills the canvas height; for example, a
            // 500-pixel screen height and a work height of 250 give a zoom of 2. The same value is
            // stored as ScaleToFit. The canvas has already been sized and added above, which this
            // calculation relies on.
            Model.ScaleToFit = m_data.Zoom = m_canvas.ScreenHeight() / m_workSize.Height;

            // Setup Editing Tool
            m_canvas.SetCenter(new UnitPoint(0, 0));

            // Runs after m_data exists, because the tools are registered on the model.
            SetupDrawTool();

            m_canvas.Model.BackgroundLayer.BackgroundColor = BackgroundColor;
            m_canvas.Model.BackgroundLayer.FieldColor = FieldColor;
            m_canvas.Model.GridLayer.BackgroundColor = GridColor;
        }

        /// <summary>
        /// Registers each editing tool under a string key. These keys are the type names that
        /// AddSingleLine ("Line") and AddGroup ("Group") pass to m_data.AddObject.
        /// </summary>
        public void SetupDrawTool()
        {
            m_data.AddDrawTool("Line", new LineEdit(true));
            m_data.AddDrawTool("PolyLine", new LineEdit(false));
            m_data.AddDrawTool("Dot", new Dot());
            m_data.AddDrawTool("Spline", new Spline());
            m_data.AddDrawTool("SnowMan", new SnowManEdit(true));
            m_data.AddDrawTool("Group", new Group());
            m_data.AddDrawTool("Ellipse", new EllipseTool());
            m_data.AddDrawTool("Rectangle", new RectangleTool());
            m_data.AddDrawTool("Arc3P123", new Arc3Point(Arc3Point.eArcType.kArc3P123));
            m_data.AddDrawTool("Arc3P132", new Arc3Point(Arc3Point.eArcType.kArc3P132));
            m_data.AddDrawTool("Arc2P", new Arc(Arc.eArcType.type2point));
            m_data.AddDrawTool("ArcCR", new Arc(Arc.eArcType.typeCenterRadius));
            m_data.AddDrawTool("ZigZag", new ZigZag());
        }

        /// <summary>
        /// 연결선들을 Group으로 객체화 합니다.
        /// </summary>
        public void FinalizeGrouping()
        {
            // Does nothing unless AddObject has armed grouping. Clearing mPreObjectType lets the
            // next PolyLine start a new run.
            if (shouldGroup)
            {
                m_canvas.CommandGroup();
                shouldGroup = false;
                mPreObjectType = string.Empty;
            }
        }

        /// <summary>
        /// Trace: with an empty previous type, a "PolyLine" request deselects everything and arms
        /// grouping. Further PolyLines pass through both checks unchanged. A following "Line" then
        /// groups and disarms before the Line itself is added, so the Line stays outside the group.
        /// Contains matches substrings, so any type name containing "PolyLine" counts as part of
        /// the run.
        /// </summary>
        public IDrawObject AddObject(AddObjectParam param)
        {
            if (!mPreObjectType.Contains("PolyLine") && param.ObjectType.Contains("PolyLine"))
            {
                mPreObjectType = param.ObjectType;
                m_canvas.CommandDeselectAll();
                shouldGroup = true;
            }

            if (mPreObjectType.Contains("PolyLine") && !param.ObjectType.Contains("PolyLine") && shouldGroup)
            {
                mPreObjectType = param.ObjectType;
                m_canvas.CommandGroup();
                shouldGroup = false;
            }

            return m_data.AddObject(param);
        }

        public IDrawObject AddSingleLine(PointF pt1, PointF pt2, System.Drawing.Color color)
        {
            // Goes straight to the model, so it bypasses the PolyLine grouping logic in AddObject.
            return m_data.AddObject("Line", new UnitPoint(pt1.X, pt1.Y), new UnitPoint(pt2.X, pt2.Y), color);
        }

        public void DeleteAllSingleLines()
        {
            // Removes every object through the model, not only lines, and then forces a full
            // repaint of the canvas.
            m_data.DeleteAllObjects();
            m_canvas.DoInvalidate(true);
        }

        public IDrawObject AddGroup(PointF pt1, PointF pt2, System.Drawing.Color color)
        {
            // Also bypasses AddObject, so a pending PolyLine run is neither grouped nor closed by
            // this call.
            return m_data.AddObject("Group", new UnitPoint(pt1.X, pt1.Y), new UnitPoint(pt2.X, pt2.Y), color);
        }

        /// <summary>
        /// The info text is chosen in this order: a non-empty tool hint first, then the object
        /// currently being drawn, then the last selected object, and finally an empty string. The
        /// label is rewritten only when its text changes.
        /// </summary>
        public void SetPositionInfo(UnitPoint unitpos)
        {
            m_mousePosStatusLabel.Text = unitpos.PosAsString();
            string info = string.Empty;
            if (m_canvas.NewObject != null)
            {
                IDrawObject drawObject = m_canvas.NewObject;
                if (drawObject != null) info = drawObject.GetInfoAsString();
            }
            else
            {
                IDrawObject drawObject = m_data.GetLastSelected();
                if (drawObject != null) info = drawObject.GetInfoAsString();
            }
            if (m_toolHint.Length > 0)
            {
                info = m_toolHint;
            }

            if (info != m_drawInfoStatusLabel.Text)
            {
                m_drawInfoStatusLabel.Text = info;
            }
        }

        public void TimeLabelUpdate(double Weldingtime, double Uploadtime)
        {
            // Uses double.ToString with the current culture and no fixed format.
            m_WeldingTImeLabel.Text = Weldingtime.ToString();
            m_UploadTImeLabel.Text = Uploadtime.ToString();
        }

        public void SetSnapInfo(ISnapPoint snap)
        {
            m_snapHint = string.Empty;
            // Shows the snap position and the snap object's runtime type; a null snap clears the
            // label.
            if (snap != null) m_snapHint = string.Format("Snap@{0}, {1}", snap.SnapPoint.PosAsString(), snap.GetType());
            m_snapInfoStatusLabel.Text = m_snapHint;
        }

        /// <summary>
        /// A non-empty hint overrides object info in SetPositionInfo until SetHint is called again
        /// with an empty string.
        /// </summary>
        public void SetHint(string text)
        {
            m_toolHint = text;
            m_drawInfoStatusLabel.Text = m_toolHint;
        }
        #endregion
        #region EVT 이벤트 Business Logic#########################################################
        /// <summary>
        /// If Initialize ran before the control loaded, this re-centres the canvas on the model's
        /// CenterPoint, replacing the (0,0) centre set during Initialize.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            if (m_data != null)
            {
                m_canvas.SetCenter(m_data.CenterPoint);
            }
        }
        #endregion
        #region CALL 사용자 작성 Function#########################################################
        #endregion
        #region CALL MDI 제어용 Function(SendMessage)#############################################
        #endregion
        #region CALL Business Logic Function(Handling)############################################
        #endregion
    }
}
