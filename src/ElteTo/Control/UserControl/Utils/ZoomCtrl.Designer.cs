namespace ElteTo.Control.UserControl.Utils
{
    partial class ZoomCtrl
    {
        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbZoomCtrl = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbMaxZoom = new System.Windows.Forms.TextBox();
            this.lbMaxZoom = new System.Windows.Forms.Label();
            this.tbMinZoom = new System.Windows.Forms.TextBox();
            this.lbMinZoom = new System.Windows.Forms.Label();
            this.btnZoomDefault = new System.Windows.Forms.Button();
            this.gbZoomCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbZoomCtrl
            // 
            this.gbZoomCtrl.Controls.Add(this.btnOK);
            this.gbZoomCtrl.Controls.Add(this.tbMaxZoom);
            this.gbZoomCtrl.Controls.Add(this.lbMaxZoom);
            this.gbZoomCtrl.Controls.Add(this.tbMinZoom);
            this.gbZoomCtrl.Controls.Add(this.lbMinZoom);
            this.gbZoomCtrl.Controls.Add(this.btnZoomDefault);
            this.gbZoomCtrl.Location = new System.Drawing.Point(3, 3);
            this.gbZoomCtrl.Name = "gbZoomCtrl";
            this.gbZoomCtrl.Size = new System.Drawing.Size(194, 134);
            this.gbZoomCtrl.TabIndex = 0;
            this.gbZoomCtrl.TabStop = false;
            this.gbZoomCtrl.Text = "Zoom";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 29);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbMaxZoom
            // 
            this.tbMaxZoom.Location = new System.Drawing.Point(78, 95);
            this.tbMaxZoom.Name = "tbMaxZoom";
            this.tbMaxZoom.Size = new System.Drawing.Size(100, 21);
            this.tbMaxZoom.TabIndex = 4;
            // 
            // lbMaxZoom
            // 
            this.lbMaxZoom.AutoSize = true;
            this.lbMaxZoom.Location = new System.Drawing.Point(13, 98);
            this.lbMaxZoom.Name = "lbMaxZoom";
            this.lbMaxZoom.Size = new System.Drawing.Size(60, 12);
            this.lbMaxZoom.TabIndex = 3;
            this.lbMaxZoom.Text = "ZoomIn : ";
            // 
            // tbMinZoom
            // 
            this.tbMinZoom.Location = new System.Drawing.Point(78, 68);
            this.tbMinZoom.Name = "tbMinZoom";
            this.tbMinZoom.Size = new System.Drawing.Size(100, 21);
            this.tbMinZoom.TabIndex = 2;
            // 
            // lbMinZoom
            // 
            this.lbMinZoom.AutoSize = true;
            this.lbMinZoom.Location = new System.Drawing.Point(12, 71);
            this.lbMinZoom.Name = "lbMinZoom";
            this.lbMinZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbMinZoom.Size = new System.Drawing.Size(69, 12);
            this.lbMinZoom.TabIndex = 1;
            this.lbMinZoom.Text = "ZoomOut : ";
            // 
            // btnZoomDefault
            // 
            this.btnZoomDefault.Location = new System.Drawing.Point(15, 29);
            this.btnZoomDefault.Name = "btnZoomDefault";
            this.btnZoomDefault.Size = new System.Drawing.Size(75, 23);
            this.btnZoomDefault.TabIndex = 0;
            this.btnZoomDefault.Text = "Default";
            this.btnZoomDefault.UseVisualStyleBackColor = true;
            this.btnZoomDefault.Click += new System.EventHandler(this.btnZoomDefault_Click);
            // 
            // ZoomCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbZoomCtrl);
            this.Name = "ZoomCtrl";
            this.Size = new System.Drawing.Size(203, 143);
            this.gbZoomCtrl.ResumeLayout(false);
            this.gbZoomCtrl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbZoomCtrl;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbMaxZoom;
        private System.Windows.Forms.Label lbMaxZoom;
        private System.Windows.Forms.TextBox tbMinZoom;
        private System.Windows.Forms.Label lbMinZoom;
        private System.Windows.Forms.Button btnZoomDefault;
    }
}
