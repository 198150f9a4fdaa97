using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElteTo.Control.UserControl.Canvas;

namespace ElteTo.Control.UserControl.Utils
{
    public partial class GridCtrl : System.Windows.Forms.UserControl
    {
        #region Properties

        /// <summary> The spacing of the grid lines (mm) </summary>
        public double GridSpacing
        {
            get
            {
                // Holds the last value accepted on OK, or the value given to InitializeVariable.
                return m_gridSpacing;
            }
        }

        #endregion

        #region Member Variables

        /// <summary> Default spacing of the grid lines </summary>
        private double m_defaultGridSpacing = 10.0;

        /// <summary> Current spacing of the grid lines </summary>
        private double m_gridSpacing = 0.0;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Temporary canvas control </summary>
        protected CanvasCtrl m_canvasCtrl = null;
        public GridCtrl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Functions

        /// <summary> Initialize grid control </summary>
        /// <param name="CanvasCtrl">A canvas control</param>
        /// <param name="gridSpacing">A spacing of the grid lines</param>
        public void Initialize(CanvasCtrl CanvasCtrl, double gridSpacing)
        {
            m_canvasCtrl = CanvasCtrl;
            InitializeVariable(gridSpacing);
        }
        /// <summary> Initialize variables </summary>
        public void InitializeVariable(double gridSpacing)
        {
            // The given spacing becomes the default that the Default button restores.
            m_defaultGridSpacing = gridSpacing;
            m_gridSpacing = m_defaultGridSpacing;
            tbGridSpacing.Text = m_gridSpacing.ToString("F2");
        }

        #endregion

        #region Handlers

        /// <summary> Handle the click event for default </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnGridDefault_Click(object sender, EventArgs e)
        {
            InitializeVariable(m_defaultGridSpacing);
        }

        /// <summary> Handle the click event for OK </summary>
        /// <param name="sender">A sender</param>
        /// <param name="e">Event argument</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (double.TryParse(tbGridSpacing.Text, out double gridSpacing))
                {
                    m_gridSpacing = gridSpacing;
                    // The grid layer spaces its lines the same in X and Y.
                    m_canvasCtrl.Model.GridLayer.Spacing = new SizeF((float)m_gridSpacing, (float)m_gridSpacing);
                    m_canvasCtrl.DoInvalidate(true);
                    m_canvasCtrl.Refresh();
                }
                else
                {
                    MessageBox.Show(" Please Check Grid Value");
                }
            }
            catch
            {
                MessageBox.Show(" Please Check Grid Value");
            }
        }

        #endregion
    }
}
