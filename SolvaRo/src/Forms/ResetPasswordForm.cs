/*
 * Asks for the login whose password is to be reset. Each edit raises LoginChanged, so a listener
 * can enable Resetuj through ResetButtonEnabled, and Login returns the typed text after the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Administrator's dialog that names the user whose password is reset.
    /// </summary>
    public class ResetPasswordForm : BeldevexDialogForm, IResetPasswordForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lbLogin;
        private TextBox m_tbLogin;
        private Button m_btReset;
        private Button m_btCancel;

        public event EventHandler LoginChanged;

        public string Login { get { return m_tbLogin.Text; } }

        /// <summary>
        /// Write-only; the form itself never changes the button state.
        /// </summary>
        public bool ResetButtonEnabled { set { m_btReset.Enabled = value; } }

        public ResetPasswordForm()
        {
            InitializeComponent();
        }

        private void m_tbLogin_TextChanged(object sender, EventArgs e)
        {
            LoginChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The same form is shown again for every reset; the login of the previous one is cleared
        /// so the field matches the disabled Resetuj button the presenter sets before showing it.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // When the box held text, clearing it raises TextChanged and so LoginChanged, letting
            // the listener recompute the button. On an already empty box nothing is raised.
            if (Visible)
                m_tbLogin.Text = String.Empty;
            base.OnVisibleChanged(e);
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
            this.m_lbLogin = new Label();
            this.m_tbLogin = new TextBox();
            this.m_btReset = new Button();
            this.m_btCancel = new Button();
            this.SuspendLayout();
            // 
            // m_lbLogin
            // 
            this.m_lbLogin.AutoSize = true;
            this.m_lbLogin.Location = new Point(12, 15);
            this.m_lbLogin.Name = "m_lbLogin";
            this.m_lbLogin.Text = "Login użytkownika:";
            // 
            // m_tbLogin
            // 
            this.m_tbLogin.Location = new Point(130, 12);
            this.m_tbLogin.Name = "m_tbLogin";
            this.m_tbLogin.Size = new Size(155, 20);
            this.m_tbLogin.TabIndex = 0;
            this.m_tbLogin.TextChanged += new EventHandler(this.m_tbLogin_TextChanged);
            // 
            // m_btReset
            // 
            this.m_btReset.DialogResult = DialogResult.OK;
            this.m_btReset.Location = new Point(129, 50);
            this.m_btReset.Name = "m_btReset";
            this.m_btReset.Size = new Size(75, 25);
            this.m_btReset.TabIndex = 1;
            this.m_btReset.Text = "Resetuj";
            this.m_btReset.UseVisualStyleBackColor = true;
            this.m_btReset.Click += new EventHandler(this.closeDialog_Click);
            // 
            // m_btCancel
            // 
            this.m_btCancel.DialogResult = DialogResult.Cancel;
            this.m_btCancel.Location = new Point(210, 50);
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.Size = new Size(75, 25);
            this.m_btCancel.TabIndex = 2;
            this.m_btCancel.Text = "Anuluj";
            this.m_btCancel.UseVisualStyleBackColor = true;
            this.m_btCancel.Click += new EventHandler(this.closeDialog_Click);
            // 
            // ResetPasswordForm
            // 
            this.AcceptButton = this.m_btReset;
            this.CancelButton = this.m_btCancel;
            this.ClientSize = new Size(297, 87);
            this.Controls.Add(this.m_lbLogin);
            this.Controls.Add(this.m_tbLogin);
            this.Controls.Add(this.m_btReset);
            this.Controls.Add(this.m_btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetPasswordForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Resetowanie hasła";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
