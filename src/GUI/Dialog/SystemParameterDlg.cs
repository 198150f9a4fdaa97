using System;
using System.Reflection;
using System.Windows.Forms;
using ElteTo.Common;

namespace GUI.Dialog
{
    /// <summary>
    /// Edits the system parameters (DB.Dao.SystemRecipe) in a property grid; every edit is written
    /// to the settings file by the recipe's setter. MainPage keeps one instance in its dialog
    /// table, so closing it only hides it.
    /// </summary>
    public class SystemParameterDlg : FormBase
    {
        private MainPage m_mainPage;

        private PropertyGrid systemParameterPropertyGrid;

        private System.ComponentModel.IContainer components = null;

        public SystemParameterDlg(MainPage mainPage)
        {
            InitializeComponent();
            m_mainPage = mainPage;
        }

        /// <summary>
        /// The recipe is bound when the dialog is first shown, not when MainPage creates it,
        /// because each property the grid shows re-reads the settings file.
        /// </summary>
        private void SystemParameterDlg_Load(object sender, EventArgs e)
        {
            systemParameterPropertyGrid.SelectedObject = DB.Dao.SystemRecipe;
        }

        /// <summary>
        /// A new field image file is applied to the selected page of the main window at once.
        /// </summary>
        private void systemParameterPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                if (e.ChangedItem.PropertyDescriptor.Name == nameof(DB.Recipe.RecipeSystem.ScannerFieldImageFile))
                    m_mainPage.ReloadSetting();
            }
            catch (Exception ex)
            {
                UtilUnit.logUnit.SetLog(LogUnit.eLogType.ALARM, MethodBase.GetCurrentMethod().Name, ex.Message, LogUnit.eLogLevel.MIDDLE);
            }
        }

        private void SystemParameterDlg_FormClosing(object sender, FormClosingEventArgs e)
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
            this.systemParameterPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // systemParameterPropertyGrid
            // 
            this.systemParameterPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemParameterPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.systemParameterPropertyGrid.Name = "systemParameterPropertyGrid";
            this.systemParameterPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.systemParameterPropertyGrid.Size = new System.Drawing.Size(484, 661);
            this.systemParameterPropertyGrid.TabIndex = 0;
            this.systemParameterPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.systemParameterPropertyGrid_PropertyValueChanged);
            // 
            // SystemParameterDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 661);
            this.Controls.Add(this.systemParameterPropertyGrid);
            this.Name = "SystemParameterDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System Parameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemParameterDlg_FormClosing);
            this.Load += new System.EventHandler(this.SystemParameterDlg_Load);
            this.ResumeLayout(false);

        }
    }
}
