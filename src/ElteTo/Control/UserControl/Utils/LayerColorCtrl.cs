using System;
using System.Drawing;
using System.Windows.Forms;

using ElteTo.Control.UserControl.Canvas;

namespace ElteTo.Control.UserControl.Utils
{
    public partial class LayerColorCtrl : System.Windows.Forms.UserControl
    {
        #region Properties

        /// <summary> The color of the background </summary>
        public Color BackgroundColor
        {
            // Returns the current selection, which may not yet have been applied to the canvas;
            // only OK pushes it to the layers.
            get
            {
                return m_backgroundColor;
            }
        }

        /// <summary> The color of the field </summary>
        public Color FieldColor
        {
            get
            {
                return m_fieldColor;
            }
        }

        /// <summary> The color of the grid </summary>
        public Color GridColor
        {
            get
            {
                return m_gridColor;
            }
        }

        /// <summary> The visibility of the grid </summary>
        public Boolean ShowGrid
        {
            get
            {
                return m_showGrid;
            }
        }

        #endregion

        #region Member Variables

        /// <summary> Canvas Control </summary>
        private CanvasCtrl m_canvasCtrl = null;

        /// <summary> Default background color for canvas </summary>
        private Color m_defaultBackgroundColor = Color.White;

        /// <summary> Default field color for canvas </summary>
        private Color m_defaultFieldColor = Color.Black;

        /// <summary> Default grid color for canvas </summary>
        private Color m_defaultGridColor = Color.White;

        /// <summary> Default grid visibility for canvas </summary>
        private Boolean m_defaultShowGrid = false;

        /// <summary> Current background color for canvas </summary>
        private Color m_backgroundColor;

        /// <summary> Current field color for canvas </summary>
        private Color m_fieldColor;

        /// <summary> Current grid color for canvas </summary>
        private Color m_gridColor;

        /// <summary> Current grid visibility for canvas </summary>
        private Boolean m_showGrid;

        #endregion

        #region 元件設計工具產生的程式碼

        public LayerColorCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Functions

        /// <summary> Initialize layer color control </summary>
        /// <param name="CanvasCtrl">A canvas control</param>
        /// <param name="BackgroundColor">A background color of canvas</param>
        /// <param name="FieldColor">A field color of canvas</param>
        /// <param name="GridColor">A grid color of canvas</param>
        /// <param name="showGrid">A visibility of grid</param>
        public void Initialize(CanvasCtrl CanvasCtrl, Color BackgroundColor, Color FieldColor, Color GridColor, Boolean showGrid)
        {
            // The canvas must be stored before InitializeLayers runs, because that method writes
            // straight into the canvas model.
            m_canvasCtrl = CanvasCtrl;
            InitializeVariable(BackgroundColor, FieldColor, GridColor, showGrid);
            InitializeLayers();
        }
        /// <summary> Initialize variables </summary>
        /// <param name="BackgroundColor">A background color of canvas</param>
        /// <param name="FieldColor">A field color of canvas</param>
        /// <param name="GridColor">A grid color of canvas</param>
        /// <param name="showGrid">A visibility of grid</param>
        public void InitializeVariable(Color BackgroundColor, Color FieldColor, Color GridColor, Boolean showGrid)
        {
            // The given values become both the defaults and the current values, so the Default
            // button later restores whatever was passed here.
            m_defaultBackgroundColor = BackgroundColor;
            m_defaultFieldColor = FieldColor;
            m_defaultGridColor = GridColor;
            m_defaultShowGrid = showGrid;
            m_backgroundColor = m_defaultBackgroundColor;
            m_fieldColor = m_defaultFieldColor;
            m_gridColor = m_defaultGridColor;
            m_showGrid = m_defaultShowGrid;
            lbBackgroundColor.BackColor = m_defaultBackgroundColor;
            lbFieldColor.BackColor = m_defaultFieldColor;
            lbGridColor.BackColor = m_defaultGridColor;
            // Setting Checked raises CheckedChanged when the value differs, which writes the same
            // value back into m_showGrid.
            checkBoxShowGrid.Checked = m_defaultShowGrid;
        }
        /// <summary> Initialize layer color</summary>
        public void InitializeLayers()
        {
            // This is the only place where the panel's selections reach the canvas model; the
            // colour pickers and the checkbox only change fields and labels.
            m_canvasCtrl.Model.BackgroundLayer.BackgroundColor = m_backgroundColor;
            m_canvasCtrl.Model.BackgroundLayer.FieldColor = m_fieldColor;
            // The grid colour is stored as the grid layer's BackgroundColor property.
            m_canvasCtrl.Model.GridLayer.BackgroundColor = m_gridColor;
            ((DataModel)m_canvasCtrl.Model).EnableCanvasGrid = m_showGrid;
            // The model changes are made first, then the canvas is invalidated and repainted at
            // once so the new colours show without waiting for the next paint.
            m_canvasCtrl.DoInvalidate(true);
            m_canvasCtrl.Refresh();
        }

        #endregion

        #region Handlers

        /// <summary> Handle the click event for background color </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();                                //Color dialog
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)       //Choose a new color
            {
                m_backgroundColor = colorDialog.Color;                                  //Assign the chosen color to the canvas
                lbBackgroundColor.BackColor = colorDialog.Color;                        //Apply the new color on the color selected label
            }
            else
            {
                m_backgroundColor = lbBackgroundColor.BackColor;                        //No choosing: keep the shown color
            }
        }

        /// <summary> Handle the click event for default </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Passing the stored defaults back in leaves the defaults unchanged and resets the
            // current values, labels and checkbox. The canvas layers keep their colours until OK
            // calls InitializeLayers.
            InitializeVariable(
                m_defaultBackgroundColor,
                m_defaultFieldColor,
                m_defaultGridColor,
                m_defaultShowGrid);
            m_canvasCtrl.DoInvalidate(true);
        }

        /// <summary> Handle the click event for field color </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnFieldColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();                                //Color dialog
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)       //Choose a new color
            {
                m_fieldColor = colorDialog.Color;                                       //Assign the chosen color to the canvas
                lbFieldColor.BackColor = colorDialog.Color;                             //Apply the new color on the color selected label
            }
            else
            {
                m_fieldColor = lbFieldColor.BackColor;                                  //No choosing: keep the shown color
            }
        }

        /// <summary> Handle checked changed event for grid visibility </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void checkBoxShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            // Only the field changes here; grid visibility on the canvas follows on the next OK.
            m_showGrid = checkBoxShowGrid.Checked;
        }

        /// <summary> Handle the click event for grid color </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnGridColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();                                //Color dialog
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)       //Choose a new color
            {
                m_gridColor = colorDialog.Color;                                        //Assign the chosen color to the canvas
                lbGridColor.BackColor = colorDialog.Color;                              //Apply the new color on the color selected label
            }
            else
            {
                m_gridColor = lbGridColor.BackColor;                                    //No choosing: keep the shown color
            }
        }

        /// <summary> Handle the click event for OK </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Applies the current background, field and grid colours and grid visibility to the
            // canvas in one step.
            InitializeLayers();
        }

        #endregion
    }
}
