namespace ElteTo.Control.UserControl.Utils
{
    partial class GridCtrl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbGridCtrl = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbGridSpacing = new System.Windows.Forms.TextBox();
            this.lbGridSpacing = new System.Windows.Forms.Label();
            this.btnGridDefault = new System.Windows.Forms.Button();
            this.gbGridCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGridCtrl
            // 
            this.gbGridCtrl.Controls.Add(this.btnOK);
            this.gbGridCtrl.Controls.Add(this.tbGridSpacing);
            this.gbGridCtrl.Controls.Add(this.lbGridSpacing);
            this.gbGridCtrl.Controls.Add(this.btnGridDefault);
            this.gbGridCtrl.Location = new System.Drawing.Point(3, 3);
            this.gbGridCtrl.Name = "gbGridCtrl";
            this.gbGridCtrl.Size = new System.Drawing.Size(194, 120);
            this.gbGridCtrl.TabIndex = 0;
            this.gbGridCtrl.TabStop = false;
            this.gbGridCtrl.Text = "Grid";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 29);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbGridSpacing
            // 
            this.tbGridSpacing.Location = new System.Drawing.Point(78, 68);
            this.tbGridSpacing.Name = "tbGridSpacing";
            this.tbGridSpacing.Size = new System.Drawing.Size(100, 21);
            this.tbGridSpacing.TabIndex = 2;
            // 
            // lbGridSpacing
            // 
            this.lbGridSpacing.AutoSize = true;
            this.lbGridSpacing.Location = new System.Drawing.Point(12, 71);
            this.lbGridSpacing.Name = "lbGridSpacing";
            this.lbGridSpacing.Size = new System.Drawing.Size(60, 12);
            this.lbGridSpacing.TabIndex = 1;
            this.lbGridSpacing.Text = "Space(mm) : ";
            // 
            // btnGridDefault
            // 
            this.btnGridDefault.Location = new System.Drawing.Point(15, 29);
            this.btnGridDefault.Name = "btnGridDefault";
            this.btnGridDefault.Size = new System.Drawing.Size(75, 23);
            this.btnGridDefault.TabIndex = 0;
            this.btnGridDefault.Text = "Default";
            this.btnGridDefault.UseVisualStyleBackColor = true;
            this.btnGridDefault.Click += new System.EventHandler(this.btnGridDefault_Click);
            // 
            // GridCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbGridCtrl);
            this.Name = "GridCtrl";
            this.Size = new System.Drawing.Size(203, 129);
            this.gbGridCtrl.ResumeLayout(false);
            this.gbGridCtrl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbGridCtrl;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbGridSpacing;
        private System.Windows.Forms.Label lbGridSpacing;
        private System.Windows.Forms.Button btnGridDefault;
    }
}
