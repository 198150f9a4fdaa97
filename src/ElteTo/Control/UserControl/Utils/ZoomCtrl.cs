using System;
using System.ComponentModel;
using System.Windows.Forms;

using ElteTo.Control.UserControl.Canvas;

namespace ElteTo.Control.UserControl.Utils
{
    public partial class ZoomCtrl : System.Windows.Forms.UserControl
    {
        #region Properties

        /// <summary> The minimum zoom when zoom out </summary>
        public double ZoomMin
        {
            get
            {
                // Holds the last value accepted from the text box on OK, or the value given to
                // InitializeVariable.
                return m_zoomMin;
            }
        }
        /// <summary> The maximum zoom when zoom in </summary>
        public double ZoomMax
        {
            get
            {
                return m_zoomMax;
            }
        }

        #endregion

        #region Member Variables

        /// <summary> Default minimum zoom when zoom out </summary>
        private double m_defaultZoomMin = 1.2;
        /// <summary> Default maximum zoom when zoom in </summary>
        private double m_defaultZoomMax = 10.0;

        /// <summary> Temporary minimum zoom when zoom out </summary>
        private double m_zoomMin = 0.0;
        /// <summary> Temporary maximum zoom when zoom in </summary>
        private double m_zoomMax = 0.0;
        #endregion

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Temporary canvas control </summary>
        protected CanvasCtrl m_canvasCtrl = null;
        public ZoomCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Functions

        /// <summary> Initialize zoom control </summary>
        /// <param name="CanvasCtrl">A canvas control</param>
        /// <param name="zoomMin">A minimum zoom when zoom out</param>
        /// <param name="zoomMax">A maximum zoom when zoom in</param>
        public void Initialize(CanvasCtrl CanvasCtrl, double zoomMin, double zoomMax)
        {
            // The canvas must be set before OK is clicked, since the OK handler writes the limits
            // into it.
            m_canvasCtrl = CanvasCtrl;
            InitializeVariable(zoomMin, zoomMax);
        }
        /// <summary> Initialize variables </summary>
        public void InitializeVariable(double zoomMin, double zoomMax)
        {
            // The given limits become the defaults that the Default button restores, as well as
            // the current values.
            m_defaultZoomMin = zoomMin;
            m_defaultZoomMax = zoomMax;
            m_zoomMin = m_defaultZoomMin;
            m_zoomMax = m_defaultZoomMax;
            // Both limits are shown with two decimals, so 1.2 appears as "1.20".
            tbMinZoom.Text = m_zoomMin.ToString("F2");
            tbMaxZoom.Text = m_zoomMax.ToString("f2");
        }

        #endregion

        #region Handlers

        /// <summary> Handle the click event for default </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnZoomDefault_Click(object sender, EventArgs e)
        {
            InitializeVariable(m_defaultZoomMin, m_defaultZoomMax);
        }

        /// <summary> Handle the click event for OK </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // TryParse reads the text using the current culture's number format.
                Boolean inMin = double.TryParse(tbMinZoom.Text, out double zoomMin);
                Boolean inMax = double.TryParse(tbMaxZoom.Text, out double zoomMax);

                // The non-short-circuit & means both boxes are always parsed. The limits and the
                // canvas are changed only when both parse, so it never receives one without the other.
                if (inMin & inMax)
                {
                    m_zoomMin = zoomMin;
                    m_zoomMax = zoomMax;
                    // The canvas takes float limits, so the double values are narrowed here.
                    m_canvasCtrl.MinZoom = (float)m_zoomMin;
                    m_canvasCtrl.MaxZoom = (float)m_zoomMax;
                    m_canvasCtrl.DoInvalidate(true);
                    m_canvasCtrl.Refresh();
                }
                else
                {
                    MessageBox.Show(" Please Check Zoom Value");
                }
            }
            catch
            {
                // Any exception in the block, including one thrown by the canvas setters, shows
                // the same message as a parse failure.
                MessageBox.Show(" Please Check Zoom Value");
            }
        }

        #endregion
    }
}
