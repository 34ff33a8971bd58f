/*
 * Provides a fixed-size question box whose controls are public, so a caller fills label1 and moves
 * or hides buttons itself. Each button's DialogResult closes a modally shown box with that result,
 * and Escape acts as Anuluj.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolvaRo.Forms.MessageBox
{
    /// <summary>
    /// Question dialog with Tak, Nie and Anuluj buttons 80 pixels apart, so MessageBoxCustom can
    /// remove Anuluj and shift the other two right by that step.
    /// </summary>
    public class MessageBoxDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        public Button buttonYes;
        public Button buttonNo;
        public Button buttonCancel;
        public Label label1;

        public MessageBoxDlg()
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
            this.buttonYes = new Button();
            this.buttonNo = new Button();
            this.buttonCancel = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // buttonYes
            // 
            this.buttonYes.DialogResult = DialogResult.Yes;
            this.buttonYes.Location = new Point(157, 80);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new Size(75, 25);
            this.buttonYes.TabIndex = 0;
            this.buttonYes.Text = "Tak";
            this.buttonYes.UseVisualStyleBackColor = true;
            // 
            // buttonNo
            // 
            this.buttonNo.DialogResult = DialogResult.No;
            this.buttonNo.Location = new Point(237, 80);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new Size(75, 25);
            this.buttonNo.TabIndex = 1;
            this.buttonNo.Text = "Nie";
            this.buttonNo.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(317, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(380, 60);
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MessageBoxDlg
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(404, 117);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
