namespace ElteTo.Scanner.UserControl
{
    partial class ScannerParamSettingUserCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.paramSettingPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.ScannerParmSettingUseCtrlSplitter = new System.Windows.Forms.SplitContainer();
            this.btnInitializeScanBoard = new System.Windows.Forms.Button();
            this.btnResetScannerParam = new System.Windows.Forms.Button();
            this.btnSaveScannerParam = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ScannerParmSettingUseCtrlSplitter)).BeginInit();
            this.ScannerParmSettingUseCtrlSplitter.Panel1.SuspendLayout();
            this.ScannerParmSettingUseCtrlSplitter.Panel2.SuspendLayout();
            this.ScannerParmSettingUseCtrlSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramSettingPropertyGrid
            // 
            this.paramSettingPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramSettingPropertyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.paramSettingPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.paramSettingPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.paramSettingPropertyGrid.Name = "paramSettingPropertyGrid";
            this.paramSettingPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.paramSettingPropertyGrid.Size = new System.Drawing.Size(483, 591);
            this.paramSettingPropertyGrid.TabIndex = 1;
            // 
            // ScannerParmSettingUseCtrlSplitter
            // 
            this.ScannerParmSettingUseCtrlSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ScannerParmSettingUseCtrlSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScannerParmSettingUseCtrlSplitter.IsSplitterFixed = true;
            this.ScannerParmSettingUseCtrlSplitter.Location = new System.Drawing.Point(0, 0);
            this.ScannerParmSettingUseCtrlSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.ScannerParmSettingUseCtrlSplitter.Name = "ScannerParmSettingUseCtrlSplitter";
            this.ScannerParmSettingUseCtrlSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ScannerParmSettingUseCtrlSplitter.Panel1
            // 
            this.ScannerParmSettingUseCtrlSplitter.Panel1.Controls.Add(this.paramSettingPropertyGrid);
            // 
            // ScannerParmSettingUseCtrlSplitter.Panel2
            // 
            this.ScannerParmSettingUseCtrlSplitter.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.ScannerParmSettingUseCtrlSplitter.Panel2.Controls.Add(this.btnInitializeScanBoard);
            this.ScannerParmSettingUseCtrlSplitter.Panel2.Controls.Add(this.btnResetScannerParam);
            this.ScannerParmSettingUseCtrlSplitter.Panel2.Controls.Add(this.btnSaveScannerParam);
            this.ScannerParmSettingUseCtrlSplitter.Size = new System.Drawing.Size(485, 693);
            this.ScannerParmSettingUseCtrlSplitter.SplitterDistance = 593;
            this.ScannerParmSettingUseCtrlSplitter.SplitterWidth = 1;
            this.ScannerParmSettingUseCtrlSplitter.TabIndex = 2;
            // 
            // btnInitializeScanBoard
            // 
            this.btnInitializeScanBoard.BackColor = System.Drawing.SystemColors.Window;
            this.btnInitializeScanBoard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnInitializeScanBoard.Location = new System.Drawing.Point(23, 23);
            this.btnInitializeScanBoard.Name = "btnInitializeScanBoard";
            this.btnInitializeScanBoard.Size = new System.Drawing.Size(124, 50);
            this.btnInitializeScanBoard.TabIndex = 0;
            this.btnInitializeScanBoard.Text = "보드 초기화";
            this.btnInitializeScanBoard.UseVisualStyleBackColor = false;
            this.btnInitializeScanBoard.Click += new System.EventHandler(this.btnInitializeScanBoard_Click);
            // 
            // btnResetScannerParam
            // 
            this.btnResetScannerParam.BackColor = System.Drawing.SystemColors.Window;
            this.btnResetScannerParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnResetScannerParam.Location = new System.Drawing.Point(147, 23);
            this.btnResetScannerParam.Name = "btnResetScannerParam";
            this.btnResetScannerParam.Size = new System.Drawing.Size(124, 50);
            this.btnResetScannerParam.TabIndex = 0;
            this.btnResetScannerParam.Text = "변수값 초기화";
            this.btnResetScannerParam.UseVisualStyleBackColor = false;
            this.btnResetScannerParam.Click += new System.EventHandler(this.btnResetScannerParam_Click);
            // 
            // btnSaveScannerParam
            // 
            this.btnSaveScannerParam.BackColor = System.Drawing.Color.Green;
            this.btnSaveScannerParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSaveScannerParam.ForeColor = System.Drawing.SystemColors.Window;
            this.btnSaveScannerParam.Location = new System.Drawing.Point(336, 23);
            this.btnSaveScannerParam.Name = "btnSaveScannerParam";
            this.btnSaveScannerParam.Size = new System.Drawing.Size(124, 50);
            this.btnSaveScannerParam.TabIndex = 0;
            this.btnSaveScannerParam.Text = "저장";
            this.btnSaveScannerParam.UseVisualStyleBackColor = false;
            this.btnSaveScannerParam.Click += new System.EventHandler(this.btnSaveScannerParam_Click);
            // 
            // ScannerParamSettingUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ScannerParmSettingUseCtrlSplitter);
            this.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScannerParamSettingUserCtrl";
            this.Size = new System.Drawing.Size(485, 693);
            this.Load += new System.EventHandler(this.ParamSettingUserCtrl_Load);
            this.ScannerParmSettingUseCtrlSplitter.Panel1.ResumeLayout(false);
            this.ScannerParmSettingUseCtrlSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScannerParmSettingUseCtrlSplitter)).EndInit();
            this.ScannerParmSettingUseCtrlSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PropertyGrid paramSettingPropertyGrid;
        private System.Windows.Forms.SplitContainer ScannerParmSettingUseCtrlSplitter;
        private System.Windows.Forms.Button btnResetScannerParam;
        private System.Windows.Forms.Button btnSaveScannerParam;
        private System.Windows.Forms.Button btnInitializeScanBoard;
    }
}
