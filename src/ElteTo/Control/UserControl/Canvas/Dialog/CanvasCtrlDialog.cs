/*
 * Hosts the grid, layer-colour and zoom editors for one canvas in a fixed-size dialog and keeps
 * their settings in SystemRecipe. The constructor seeds each editor from the stored values and
 * then docks it into its panel. Closing the form writes the current values back.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteTo.Common;
using ElteTo.Control.UserControl.Utils;

namespace ElteTo.Control.UserControl.Canvas.Dialog
{
	public class CanvasCtrlDialog : FormBase
	{
		private CanvasCtrl m_canvasCtrl;

		private Panel panelLayerColorCtrl;

		private Panel panelGridCtrl;

		private Panel panelZoomCtrl;

		private GridCtrl gridCtrl = new GridCtrl();

		private LayerColorCtrl layerCtrl = new LayerColorCtrl();

		private ZoomCtrl zoomCtrl = new ZoomCtrl();

		private System.ComponentModel.IContainer components = null;

		public CanvasCtrlDialog(CanvasCtrl canvasCtrl)
		{
			InitializeComponent();
			// The canvas is stored before the Initialize calls because each of them receives it.
			m_canvasCtrl = canvasCtrl;
			zoomCtrl.Initialize(m_canvasCtrl, DB.Dao.SystemRecipe.CanvasZoomMin, DB.Dao.SystemRecipe.CanvasZoomMax);
			gridCtrl.Initialize(m_canvasCtrl, DB.Dao.SystemRecipe.CanvasGridSpace);
			layerCtrl.Initialize(m_canvasCtrl, DB.Dao.SystemRecipe.CanvasBackgroundColor, DB.Dao.SystemRecipe.CanvasFieldColor, DB.Dao.SystemRecipe.CanvasGridColor, DB.Dao.SystemRecipe.EnableCanvasGrid);
			panelGridCtrl.Controls.Add(gridCtrl);
			panelLayerColorCtrl.Controls.Add(layerCtrl);
			panelZoomCtrl.Controls.Add(zoomCtrl);
			gridCtrl.Dock = DockStyle.Fill;
			layerCtrl.Dock = DockStyle.Fill;
			zoomCtrl.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// This runs on every close path, so the recipe is updated however the form is dismissed.
		/// </summary>
		private void CanvasCtrlDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			DB.Dao.SystemRecipe.CanvasBackgroundColor = layerCtrl.BackgroundColor;
			DB.Dao.SystemRecipe.CanvasFieldColor = layerCtrl.FieldColor;
			DB.Dao.SystemRecipe.CanvasGridColor = layerCtrl.GridColor;
			// The zoom limits are read from the canvas itself rather than from zoomCtrl, so they
			// hold the canvas's limits at the moment the form closes.
			DB.Dao.SystemRecipe.CanvasZoomMax = m_canvasCtrl.MaxZoom;
			DB.Dao.SystemRecipe.CanvasZoomMin = m_canvasCtrl.MinZoom;
			DB.Dao.SystemRecipe.CanvasGridSpace = gridCtrl.GridSpacing;
			DB.Dao.SystemRecipe.EnableCanvasGrid = layerCtrl.ShowGrid;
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
			panelLayerColorCtrl = new Panel();
			panelGridCtrl = new Panel();
			panelZoomCtrl = new Panel();
			this.SuspendLayout();
			panelLayerColorCtrl.Location = new Point(222, 3);
			panelLayerColorCtrl.Name = "panelLayerColorCtrl";
			panelLayerColorCtrl.Size = new Size(260, 291);
			panelLayerColorCtrl.TabIndex = 0;
			panelGridCtrl.Location = new Point(7, 3);
			panelGridCtrl.Name = "panelGridCtrl";
			panelGridCtrl.Size = new Size(210, 135);
			panelGridCtrl.TabIndex = 1;
			panelZoomCtrl.Location = new Point(7, 140);
			panelZoomCtrl.Name = "panelZoomCtrl";
			panelZoomCtrl.Size = new Size(210, 154);
			panelZoomCtrl.TabIndex = 2;
			this.AutoScaleDimensions = new SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(490, 297);
			this.Controls.Add(panelZoomCtrl);
			this.Controls.Add(panelGridCtrl);
			this.Controls.Add(panelLayerColorCtrl);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "CanvasCtrlDialog";
			this.Text = "CanvasCtrlDialog";
			this.FormClosing += CanvasCtrlDialog_FormClosing;
			this.ResumeLayout(false);
		}
	}
}
