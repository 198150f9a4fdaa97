namespace ElteTo.Control.UserControl.Utils
{
    partial class LayerColorCtrl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbLayerColor = new System.Windows.Forms.GroupBox();
            this.gbGridColor = new System.Windows.Forms.GroupBox();
            this.btnGridColor = new System.Windows.Forms.Button();
            this.lbGridColor = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.gbField = new System.Windows.Forms.GroupBox();
            this.lbFieldColor = new System.Windows.Forms.Label();
            this.btnFieldColor = new System.Windows.Forms.Button();
            this.gbBackground = new System.Windows.Forms.GroupBox();
            this.lbBackgroundColor = new System.Windows.Forms.Label();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.checkBoxShowGrid = new System.Windows.Forms.CheckBox();
            this.gbLayerColor.SuspendLayout();
            this.gbGridColor.SuspendLayout();
            this.gbField.SuspendLayout();
            this.gbBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLayerColor
            // 
            this.gbLayerColor.Controls.Add(this.gbGridColor);
            this.gbLayerColor.Controls.Add(this.btnOK);
            this.gbLayerColor.Controls.Add(this.btnDefault);
            this.gbLayerColor.Controls.Add(this.gbField);
            this.gbLayerColor.Controls.Add(this.gbBackground);
            this.gbLayerColor.Location = new System.Drawing.Point(3, 3);
            this.gbLayerColor.Name = "gbLayerColor";
            this.gbLayerColor.Size = new System.Drawing.Size(246, 265);
            this.gbLayerColor.TabIndex = 0;
            this.gbLayerColor.TabStop = false;
            this.gbLayerColor.Text = "LayerColor";
            // 
            // gbGridColor
            // 
            this.gbGridColor.Controls.Add(this.checkBoxShowGrid);
            this.gbGridColor.Controls.Add(this.btnGridColor);
            this.gbGridColor.Controls.Add(this.lbGridColor);
            this.gbGridColor.Location = new System.Drawing.Point(20, 196);
            this.gbGridColor.Name = "gbGridColor";
            this.gbGridColor.Size = new System.Drawing.Size(207, 57);
            this.gbGridColor.TabIndex = 4;
            this.gbGridColor.TabStop = false;
            this.gbGridColor.Text = "GridColor";
            // 
            // btnGridColor
            // 
            this.btnGridColor.Location = new System.Drawing.Point(122, 22);
            this.btnGridColor.Name = "btnGridColor";
            this.btnGridColor.Size = new System.Drawing.Size(75, 23);
            this.btnGridColor.TabIndex = 1;
            this.btnGridColor.Text = "Select";
            this.btnGridColor.UseVisualStyleBackColor = true;
            this.btnGridColor.Click += new System.EventHandler(this.btnGridColor_Click);
            // 
            // lbGridColor
            // 
            this.lbGridColor.AutoSize = true;
            this.lbGridColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbGridColor.Location = new System.Drawing.Point(81, 27);
            this.lbGridColor.Name = "lbGridColor";
            this.lbGridColor.Size = new System.Drawing.Size(35, 14);
            this.lbGridColor.TabIndex = 0;
            this.lbGridColor.Text = "       ";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 21);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(27, 21);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // gbField
            // 
            this.gbField.Controls.Add(this.lbFieldColor);
            this.gbField.Controls.Add(this.btnFieldColor);
            this.gbField.Location = new System.Drawing.Point(136, 72);
            this.gbField.Name = "gbField";
            this.gbField.Size = new System.Drawing.Size(91, 105);
            this.gbField.TabIndex = 1;
            this.gbField.TabStop = false;
            this.gbField.Text = "Field";
            // 
            // lbFieldColor
            // 
            this.lbFieldColor.AutoSize = true;
            this.lbFieldColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFieldColor.Location = new System.Drawing.Point(29, 31);
            this.lbFieldColor.Name = "lbFieldColor";
            this.lbFieldColor.Size = new System.Drawing.Size(35, 14);
            this.lbFieldColor.TabIndex = 6;
            this.lbFieldColor.Text = "       ";
            // 
            // btnFieldColor
            // 
            this.btnFieldColor.Location = new System.Drawing.Point(8, 67);
            this.btnFieldColor.Name = "btnFieldColor";
            this.btnFieldColor.Size = new System.Drawing.Size(75, 23);
            this.btnFieldColor.TabIndex = 5;
            this.btnFieldColor.Text = "Select";
            this.btnFieldColor.UseVisualStyleBackColor = true;
            this.btnFieldColor.Click += new System.EventHandler(this.btnFieldColor_Click);
            // 
            // gbBackground
            // 
            this.gbBackground.Controls.Add(this.lbBackgroundColor);
            this.gbBackground.Controls.Add(this.btnBackgroundColor);
            this.gbBackground.Location = new System.Drawing.Point(20, 72);
            this.gbBackground.Name = "gbBackground";
            this.gbBackground.Size = new System.Drawing.Size(91, 105);
            this.gbBackground.TabIndex = 0;
            this.gbBackground.TabStop = false;
            this.gbBackground.Text = "Background";
            // 
            // lbBackgroundColor
            // 
            this.lbBackgroundColor.AutoSize = true;
            this.lbBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBackgroundColor.Location = new System.Drawing.Point(26, 31);
            this.lbBackgroundColor.Name = "lbBackgroundColor";
            this.lbBackgroundColor.Size = new System.Drawing.Size(35, 14);
            this.lbBackgroundColor.TabIndex = 5;
            this.lbBackgroundColor.Text = "       ";
            // 
            // btnBackgroundColor
            // 
            this.btnBackgroundColor.Location = new System.Drawing.Point(7, 67);
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.Size = new System.Drawing.Size(75, 23);
            this.btnBackgroundColor.TabIndex = 4;
            this.btnBackgroundColor.Text = "Select";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // checkBoxShowGrid
            // 
            this.checkBoxShowGrid.AutoSize = true;
            this.checkBoxShowGrid.Location = new System.Drawing.Point(10, 27);
            this.checkBoxShowGrid.Name = "checkBoxShowGrid";
            this.checkBoxShowGrid.Size = new System.Drawing.Size(56, 16);
            this.checkBoxShowGrid.TabIndex = 2;
            this.checkBoxShowGrid.Text = "Show";
            this.checkBoxShowGrid.UseVisualStyleBackColor = true;
            this.checkBoxShowGrid.CheckedChanged += new System.EventHandler(this.checkBoxShowGrid_CheckedChanged);
            // 
            // LayerColorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbLayerColor);
            this.Name = "LayerColorCtrl";
            this.Size = new System.Drawing.Size(258, 276);
            this.gbLayerColor.ResumeLayout(false);
            this.gbGridColor.ResumeLayout(false);
            this.gbGridColor.PerformLayout();
            this.gbField.ResumeLayout(false);
            this.gbField.PerformLayout();
            this.gbBackground.ResumeLayout(false);
            this.gbBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbLayerColor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.GroupBox gbField;
        private System.Windows.Forms.Label lbFieldColor;
        private System.Windows.Forms.Button btnFieldColor;
        private System.Windows.Forms.GroupBox gbBackground;
        private System.Windows.Forms.Label lbBackgroundColor;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.GroupBox gbGridColor;
        private System.Windows.Forms.Button btnGridColor;
        private System.Windows.Forms.Label lbGridColor;
        private System.Windows.Forms.CheckBox checkBoxShowGrid;
    }
}
