/*
 * Fixed-size dialog that shows the string given through the write-only HashCode property in a
 * read-only text box. The OK button is both AcceptButton and CancelButton, so Enter and Esc both
 * close the form with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Shows the signature of an interview in a read-only box the user can copy from.
    /// </summary>
    public class InterviewSignForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lbHashCode;
        private TextBox m_tbHashCode;
        private Button m_btOk;

        public string HashCode { set { m_tbHashCode.Text = value; } }

        public InterviewSignForm()
        {
            InitializeComponent();
        }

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
            this.m_lbHashCode = new Label();
            this.m_tbHashCode = new TextBox();
            this.m_btOk = new Button();
            this.SuspendLayout();
            // 
            // m_lbHashCode
            // 
            this.m_lbHashCode.AutoSize = true;
            this.m_lbHashCode.Location = new Point(12, 12);
            this.m_lbHashCode.Name = "m_lbHashCode";
            this.m_lbHashCode.Text = "Podpis wywiadu:";
            // 
            // m_tbHashCode
            // 
            this.m_tbHashCode.Location = new Point(12, 32);
            this.m_tbHashCode.Name = "m_tbHashCode";
            this.m_tbHashCode.ReadOnly = true;
            this.m_tbHashCode.Size = new Size(356, 20);
            this.m_tbHashCode.TabIndex = 1;
            // 
            // m_btOk
            // 
            this.m_btOk.DialogResult = DialogResult.OK;
            this.m_btOk.Location = new Point(293, 65);
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.Size = new Size(75, 25);
            this.m_btOk.TabIndex = 0;
            this.m_btOk.Text = "OK";
            this.m_btOk.UseVisualStyleBackColor = true;
            // 
            // InterviewSignForm
            // 
            this.AcceptButton = this.m_btOk;
            this.CancelButton = this.m_btOk;
            this.ClientSize = new Size(380, 102);
            this.Controls.Add(this.m_lbHashCode);
            this.Controls.Add(this.m_tbHashCode);
            this.Controls.Add(this.m_btOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterviewSignForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Podpis wywiadu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
