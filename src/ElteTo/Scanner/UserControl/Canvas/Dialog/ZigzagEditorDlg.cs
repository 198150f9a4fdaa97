/*
 * Offers one checkbox for a parameter set chosen by number. The constructor copies the set out of
 * ScannerCanvasUserCtrl.ScannerParams and fills the checkbox from that copy. OK writes the
 * checkbox into the copy and replaces the table entry, while Cancel only closes, so the table
 * changes only on OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using ElteTo.Common;

namespace ElteTo.Scanner.UserControl.Canvas.Dialog
{
    /// <summary>
    /// Editor of one parameter set's zigzag settings. The zigzag shape itself (pitch, amplitude,
    /// radius, direction) belongs to each ZigZag object; the set carries only whether the zigzag
    /// wobbel is used. Like SnowmanEditorDlg it works on a clone, and OK writes the set straight
    /// into ScannerCanvasUserCtrl.ScannerParams.
    /// </summary>
    public class ZigzagEditorDlg : FormBase
    {
        #region Field
        private ScannerParam m_scannerParam;
        // 1-based set number: set N is ScannerParams[N - 1].
        private int m_selectedIndex = 0;
        #endregion

        #region Constructor
        public ZigzagEditorDlg(int selectedIndex)
        {
            InitializeComponent();
            m_selectedIndex = selectedIndex;
            // A selectedIndex of 1 reads entry 0. Because the dialog edits a copy, changes made
            // before Cancel never reach the table.
            m_scannerParam = ScannerCanvasUserCtrl.ScannerParams[m_selectedIndex - 1].Clone();

            ScannerParamToDialog();
        }
        #endregion

        #region Method
        private void ScannerParamToDialog()
        {
            ckbZigzagWobbelEnable.Checked = m_scannerParam.ZigzagWobbelEnable;
        }

        private void DialogToScannerParam()
        {
            m_scannerParam.ZigzagWobbelEnable = ckbZigzagWobbelEnable.Checked;
            // A further clone is stored, so the table entry and this dialog's object stay separate
            // objects.
            ScannerCanvasUserCtrl.ScannerParams[m_selectedIndex - 1] = m_scannerParam.Clone();
        }
        #endregion

        #region Event
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The table is written before DialogResult is set, so a caller that sees OK finds the
            // new value already stored.
            DialogToScannerParam();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogToScannerParam is not called here, so the checkbox state is dropped.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbZigzag = new GroupBox();
            this.ckbZigzagWobbelEnable = new CheckBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.gbZigzag.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbZigzag
            // 
            this.gbZigzag.Controls.Add(this.ckbZigzagWobbelEnable);
            this.gbZigzag.Location = new Point(10, 10);
            this.gbZigzag.Name = "gbZigzag";
            this.gbZigzag.Size = new Size(264, 60);
            this.gbZigzag.TabIndex = 0;
            this.gbZigzag.TabStop = false;
            this.gbZigzag.Text = "Zigzag";
            // 
            // ckbZigzagWobbelEnable
            // 
            this.ckbZigzagWobbelEnable.AutoSize = true;
            this.ckbZigzagWobbelEnable.Location = new Point(16, 26);
            this.ckbZigzagWobbelEnable.Name = "ckbZigzagWobbelEnable";
            this.ckbZigzagWobbelEnable.Size = new Size(150, 19);
            this.ckbZigzagWobbelEnable.TabIndex = 0;
            this.ckbZigzagWobbelEnable.Text = "Use Zigzag Wobbel";
            this.ckbZigzagWobbelEnable.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(10, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(117, 40);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(157, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(117, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ZigzagEditorDlg
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 131);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbZigzag);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZigzagEditorDlg";
            this.Text = "Zigzag Editor";
            this.gbZigzag.ResumeLayout(false);
            this.gbZigzag.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox gbZigzag;
        private CheckBox ckbZigzagWobbelEnable;
        private Button btnOk;
        private Button btnCancel;

        #endregion
    }
}
