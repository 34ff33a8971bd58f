/*
 * Collects a login and password for a modal sign-in. Each edit of the login box raises
 * LoginChanged, so a listener can switch the Zaloguj button on or off through LoginButtonEnabled.
 * The typed values are read back through Login and Haslo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Login dialog. An empty password is accepted, because a reset password is empty.
    /// </summary>
    public class LoginForm : BeldevexDialogForm, ILoginForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lbLogin;
        private Label m_lbHaslo;
        private TextBox m_tbLogin;
        private TextBox m_tbHaslo;
        private Button m_btLogin;
        private Button m_btCancel;

        /// <summary>
        /// Raised only for changes of the login text; edits in the password box raise nothing.
        /// </summary>
        public event EventHandler LoginChanged;

        public bool LoginButtonEnabled { set { m_btLogin.Enabled = value; } }

        public string Login { get { return m_tbLogin.Text; } }

        public string Haslo { get { return m_tbHaslo.Text; } }

        public LoginForm()
        {
            InitializeComponent();
        }

        private void m_tbLogin_TextChanged(object sender, EventArgs e)
        {
            LoginChanged?.Invoke(this, EventArgs.Empty);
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
            this.m_lbHaslo = new Label();
            this.m_tbLogin = new TextBox();
            this.m_tbHaslo = new TextBox();
            this.m_btLogin = new Button();
            this.m_btCancel = new Button();
            this.SuspendLayout();
            // 
            // m_lbLogin
            // 
            this.m_lbLogin.AutoSize = true;
            this.m_lbLogin.Location = new Point(12, 15);
            this.m_lbLogin.Name = "m_lbLogin";
            this.m_lbLogin.Text = "Login:";
            // 
            // m_lbHaslo
            // 
            this.m_lbHaslo.AutoSize = true;
            this.m_lbHaslo.Location = new Point(12, 45);
            this.m_lbHaslo.Name = "m_lbHaslo";
            this.m_lbHaslo.Text = "Hasło:";
            // 
            // m_tbLogin
            // 
            this.m_tbLogin.Location = new Point(80, 12);
            this.m_tbLogin.Name = "m_tbLogin";
            this.m_tbLogin.Size = new Size(205, 20);
            this.m_tbLogin.TabIndex = 0;
            this.m_tbLogin.TextChanged += new EventHandler(this.m_tbLogin_TextChanged);
            // 
            // m_tbHaslo
            // 
            this.m_tbHaslo.Location = new Point(80, 42);
            this.m_tbHaslo.Name = "m_tbHaslo";
            this.m_tbHaslo.PasswordChar = '*';
            this.m_tbHaslo.Size = new Size(205, 20);
            this.m_tbHaslo.TabIndex = 1;
            // 
            // m_btLogin
            // 
            this.m_btLogin.DialogResult = DialogResult.OK;
            this.m_btLogin.Location = new Point(129, 80);
            this.m_btLogin.Name = "m_btLogin";
            this.m_btLogin.Size = new Size(75, 25);
            this.m_btLogin.TabIndex = 2;
            this.m_btLogin.Text = "Zaloguj";
            this.m_btLogin.UseVisualStyleBackColor = true;
            this.m_btLogin.Click += new EventHandler(this.closeDialog_Click);
            // 
            // m_btCancel
            // 
            this.m_btCancel.DialogResult = DialogResult.Cancel;
            this.m_btCancel.Location = new Point(210, 80);
            this.m_btCancel.Name = "m_btCancel";
            this.m_btCancel.Size = new Size(75, 25);
            this.m_btCancel.TabIndex = 3;
            this.m_btCancel.Text = "Anuluj";
            this.m_btCancel.UseVisualStyleBackColor = true;
            this.m_btCancel.Click += new EventHandler(this.closeDialog_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.m_btLogin;
            this.CancelButton = this.m_btCancel;
            this.ClientSize = new Size(297, 117);
            this.Controls.Add(this.m_lbLogin);
            this.Controls.Add(this.m_lbHaslo);
            this.Controls.Add(this.m_tbLogin);
            this.Controls.Add(this.m_tbHaslo);
            this.Controls.Add(this.m_btLogin);
            this.Controls.Add(this.m_btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Var.LOGOWANIE_TITLE;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
