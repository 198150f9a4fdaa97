/*
 * Shows the program's messages. A question goes to the standard Yes/No message box. A notice gets
 * a fresh instance of this form with the text in its label; it is either shown modally and
 * disposed afterwards, or left open modelessly.
 */
using System;
using System.Windows.Forms;
using ElteTo.Common;

namespace ElteTo.Control.Dialog
{
    /// <summary>
    /// The program's message box: a question answers Yes or No, a notice shows its text in a small
    /// window, modal or left open beside the work (modeless). Callers go through the shared
    /// messageDlg.
    /// </summary>
    public class MessageDlg : FormBase
    {
        public enum DialogMode
        {
            MODAL,
            MODELESS,
        }

        #region Field
        /// <summary>
        /// Serves only as an entry point; RunDlg builds its own form for each notice, so this
        /// instance is never shown by it.
        /// </summary>
        public static MessageDlg messageDlg = new MessageDlg();

        private Label lblMessage;
        private Button btnOK;
        #endregion

        #region Method
        public MessageDlg()
        {
            InitializeComponent();
        }

        public virtual DialogResult RunDlg(string message, bool isNotice, DialogMode mode, string title = "")
        {
            // A question needs its answer before the caller goes on, so it is always modal.
            if (isNotice == false)
                return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // A new form per notice lets several modeless notices stay open at once.
            MessageDlg dlg = new MessageDlg();
            dlg.Text = title;
            dlg.lblMessage.Text = message;

            if (mode == DialogMode.MODAL)
            {
                DialogResult result = dlg.ShowDialog();
                // ShowDialog leaves the form undisposed, so it is released here.
                dlg.Dispose();
                return result;
            }

            dlg.Show();
            // A modeless notice returns OK at once, before the user presses the button.
            return DialogResult.OK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // On a modal form this ends ShowDialog; on a modeless one it closes and releases the
            // window.
            this.Close();
        }
        #endregion

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 60);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(152, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MessageDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 120);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
