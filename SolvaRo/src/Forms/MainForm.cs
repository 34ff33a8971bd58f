/*
 * Acts as a passive application shell. A listener subscribes to the parameterless events and
 * drives the window back through write-only properties, which set the status labels and which
 * Helios items are shown or enabled. SetSolvaRo swaps the one view shown in the content panel.
 * Zamknij is routed to closeDialog_Click rather than to an event of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Main window: every menu item raises its event for the presenter, the status strip shows the
    /// user, the interview type and the respondent, and the content area holds one view at a time.
    /// </summary>
    public class MainForm : BeldevexDialogForm, IMainForm
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip m_msMenu;
        private ToolStripMenuItem m_tsmiWywiad;
        private ToolStripMenuItem m_tsmiNowyWywiad;
        private ToolStripMenuItem m_tsmiOpenInterview;
        private ToolStripMenuItem m_tsmiSaveInterview;
        private ToolStripSeparator m_tssWywiad;
        private ToolStripMenuItem m_tsmiClose;
        private ToolStripMenuItem m_tsmiHelios;
        private ToolStripMenuItem m_tsmiReceiveInterview;
        private ToolStripMenuItem m_tsmiSendInterview;
        private ToolStripSeparator m_tssHelios;
        private ToolStripMenuItem m_tsmiImportInterview;
        private ToolStripMenuItem m_tsmiExportInterview;
        private ToolStripMenuItem m_tsmiResetPassword;
        private StatusStrip m_ssStatus;
        private ToolStripStatusLabel m_tsslLogin;
        private ToolStripStatusLabel m_tsslInterviewType;
        private ToolStripStatusLabel m_tsslRespondent;
        private Panel m_pnContent;

        public event EventHandler NowyWywiad;
        public event EventHandler OpenInterview;
        public event EventHandler SendInterview;
        public event EventHandler SaveInterview;
        /// <summary>
        /// Raised from DropDownOpening, before the Helios items appear, so a listener can still set
        /// SendInterviewEnabled and the visibility properties for this opening.
        /// </summary>
        public event EventHandler OpeningHeliosMenu;
        public event EventHandler ReceiveInterview;
        public event EventHandler EscapeClicked;
        public event EventHandler ExportInterview;
        public event EventHandler ImportInterview;
        public event EventHandler ResetPassword;

        public bool SendInterviewEnabled { set { m_tsmiSendInterview.Enabled = value; } }

        /// <summary>
        /// Only the status text is kept: the value is prefixed with "Użytkownik: " and cannot be
        /// read back.
        /// </summary>
        public string Login { set { m_tsslLogin.Text = "Użytkownik: " + value; } }

        public string InterviewTypeName { set { m_tsslInterviewType.Text = value; } }

        public string RespondentNameToolstrip { set { m_tsslRespondent.Text = value; } }

        public bool ImportXmlVisible { set { m_tsmiImportInterview.Visible = value; } }

        public bool ExportXmlVisible { set { m_tsmiExportInterview.Visible = value; } }

        /// <summary>
        /// Hides only the separator; the import, export and reset items each have their own
        /// visibility setter.
        /// </summary>
        public bool HeliosSeparatorVisible { set { m_tssHelios.Visible = value; } }

        public bool ResetPasswordVisible { set { m_tsmiResetPassword.Visible = value; } }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The previous view is only removed, not disposed, because its presenter may show it
        /// again.
        /// </summary>
        public void SetSolvaRo(ISolvaRo oView)
        {
            // Clear leaves exactly the one view added below in the panel, whatever was there
            // before.
            m_pnContent.Controls.Clear();
            // Fill makes the view follow the panel, which itself fills the space between the menu
            // and the status strip.
            oView.ViewControl.Dock = DockStyle.Fill;
            m_pnContent.Controls.Add(oView.ViewControl);
            // Under Mono the focus stays on a control of the removed view, so no control of the
            // new view could take it by a click; moving it here gives the keys to the new view.
            oView.ViewControl.Focus();
        }

        private void m_tsmiNowyWywiad_Click(object sender, EventArgs e) { NowyWywiad?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiOpenInterview_Click(object sender, EventArgs e) { OpenInterview?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiSaveInterview_Click(object sender, EventArgs e) { SaveInterview?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiHelios_DropDownOpening(object sender, EventArgs e) { OpeningHeliosMenu?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiReceiveInterview_Click(object sender, EventArgs e) { ReceiveInterview?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiSendInterview_Click(object sender, EventArgs e) { SendInterview?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiImportInterview_Click(object sender, EventArgs e) { ImportInterview?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiExportInterview_Click(object sender, EventArgs e) { ExportInterview?.Invoke(this, EventArgs.Empty); }

        private void m_tsmiResetPassword_Click(object sender, EventArgs e) { ResetPassword?.Invoke(this, EventArgs.Empty); }

        /// <summary>
        /// Receives keys before the focused control because KeyPreview is set. Only Escape is
        /// forwarded, and the key is not marked handled, so the focused control still gets it.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                EscapeClicked?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The content panel is added first, so the menu and status strip, docked top and bottom by
        /// their defaults, take their edges before the filling panel takes what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_msMenu = new MenuStrip();
            this.m_tsmiWywiad = new ToolStripMenuItem();
            this.m_tsmiNowyWywiad = new ToolStripMenuItem();
            this.m_tsmiOpenInterview = new ToolStripMenuItem();
            this.m_tsmiSaveInterview = new ToolStripMenuItem();
            this.m_tssWywiad = new ToolStripSeparator();
            this.m_tsmiClose = new ToolStripMenuItem();
            this.m_tsmiHelios = new ToolStripMenuItem();
            this.m_tsmiReceiveInterview = new ToolStripMenuItem();
            this.m_tsmiSendInterview = new ToolStripMenuItem();
            this.m_tssHelios = new ToolStripSeparator();
            this.m_tsmiImportInterview = new ToolStripMenuItem();
            this.m_tsmiExportInterview = new ToolStripMenuItem();
            this.m_tsmiResetPassword = new ToolStripMenuItem();
            this.m_ssStatus = new StatusStrip();
            this.m_tsslLogin = new ToolStripStatusLabel();
            this.m_tsslInterviewType = new ToolStripStatusLabel();
            this.m_tsslRespondent = new ToolStripStatusLabel();
            this.m_pnContent = new Panel();
            this.m_msMenu.SuspendLayout();
            this.m_ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_msMenu
            // 
            this.m_msMenu.Items.AddRange(new ToolStripItem[] {
                this.m_tsmiWywiad,
                this.m_tsmiHelios});
            this.m_msMenu.Name = "m_msMenu";
            // 
            // m_tsmiWywiad
            // 
            this.m_tsmiWywiad.DropDownItems.AddRange(new ToolStripItem[] {
                this.m_tsmiNowyWywiad,
                this.m_tsmiOpenInterview,
                this.m_tsmiSaveInterview,
                this.m_tssWywiad,
                this.m_tsmiClose});
            this.m_tsmiWywiad.Name = "m_tsmiWywiad";
            this.m_tsmiWywiad.Text = "Wywiad";
            // 
            // m_tsmiNowyWywiad
            // 
            this.m_tsmiNowyWywiad.Name = "m_tsmiNowyWywiad";
            this.m_tsmiNowyWywiad.Text = "Nowy wywiad";
            this.m_tsmiNowyWywiad.Click += new EventHandler(this.m_tsmiNowyWywiad_Click);
            // 
            // m_tsmiOpenInterview
            // 
            this.m_tsmiOpenInterview.Name = "m_tsmiOpenInterview";
            this.m_tsmiOpenInterview.Text = "Otwórz wywiad";
            this.m_tsmiOpenInterview.Click += new EventHandler(this.m_tsmiOpenInterview_Click);
            // 
            // m_tsmiSaveInterview
            // 
            this.m_tsmiSaveInterview.Name = "m_tsmiSaveInterview";
            this.m_tsmiSaveInterview.Text = "Zapisz wywiad";
            this.m_tsmiSaveInterview.Click += new EventHandler(this.m_tsmiSaveInterview_Click);
            // 
            // m_tsmiClose
            // 
            this.m_tsmiClose.Name = "m_tsmiClose";
            this.m_tsmiClose.Text = "Zamknij";
            this.m_tsmiClose.Click += new EventHandler(this.closeDialog_Click);
            // 
            // m_tsmiHelios
            // 
            this.m_tsmiHelios.DropDownItems.AddRange(new ToolStripItem[] {
                this.m_tsmiReceiveInterview,
                this.m_tsmiSendInterview,
                this.m_tssHelios,
                this.m_tsmiImportInterview,
                this.m_tsmiExportInterview,
                this.m_tsmiResetPassword});
            this.m_tsmiHelios.Name = "m_tsmiHelios";
            this.m_tsmiHelios.Text = "Helios";
            this.m_tsmiHelios.DropDownOpening += new EventHandler(this.m_tsmiHelios_DropDownOpening);
            // 
            // m_tsmiReceiveInterview
            // 
            this.m_tsmiReceiveInterview.Name = "m_tsmiReceiveInterview";
            this.m_tsmiReceiveInterview.Text = "Pobierz";
            this.m_tsmiReceiveInterview.Click += new EventHandler(this.m_tsmiReceiveInterview_Click);
            // 
            // m_tsmiSendInterview
            // 
            this.m_tsmiSendInterview.Name = "m_tsmiSendInterview";
            this.m_tsmiSendInterview.Text = "Wyślij";
            this.m_tsmiSendInterview.Click += new EventHandler(this.m_tsmiSendInterview_Click);
            // 
            // m_tsmiImportInterview
            // 
            this.m_tsmiImportInterview.Name = "m_tsmiImportInterview";
            this.m_tsmiImportInterview.Text = "Import z pliku XML";
            this.m_tsmiImportInterview.Click += new EventHandler(this.m_tsmiImportInterview_Click);
            // 
            // m_tsmiExportInterview
            // 
            this.m_tsmiExportInterview.Name = "m_tsmiExportInterview";
            this.m_tsmiExportInterview.Text = "Eksport do pliku XML";
            this.m_tsmiExportInterview.Click += new EventHandler(this.m_tsmiExportInterview_Click);
            // 
            // m_tsmiResetPassword
            // 
            this.m_tsmiResetPassword.Name = "m_tsmiResetPassword";
            this.m_tsmiResetPassword.Text = "Resetuj hasło użytkownika";
            this.m_tsmiResetPassword.Click += new EventHandler(this.m_tsmiResetPassword_Click);
            // 
            // m_ssStatus
            // 
            this.m_ssStatus.Items.AddRange(new ToolStripItem[] {
                this.m_tsslLogin,
                this.m_tsslInterviewType,
                this.m_tsslRespondent});
            this.m_ssStatus.Name = "m_ssStatus";
            // 
            // m_tsslLogin
            // 
            this.m_tsslLogin.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.m_tsslLogin.Name = "m_tsslLogin";
            // 
            // m_tsslInterviewType
            // 
            this.m_tsslInterviewType.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.m_tsslInterviewType.Name = "m_tsslInterviewType";
            // 
            // m_tsslRespondent
            // 
            this.m_tsslRespondent.Name = "m_tsslRespondent";
            // 
            // m_pnContent
            // 
            this.m_pnContent.Dock = DockStyle.Fill;
            this.m_pnContent.Name = "m_pnContent";
            // 
            // MainForm
            // 
            this.ClientSize = new Size(1008, 729);
            this.Controls.Add(this.m_pnContent);
            this.Controls.Add(this.m_ssStatus);
            this.Controls.Add(this.m_msMenu);
            this.KeyPreview = true;
            this.MainMenuStrip = this.m_msMenu;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Beldevex";
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            this.m_msMenu.ResumeLayout(false);
            this.m_msMenu.PerformLayout();
            this.m_ssStatus.ResumeLayout(false);
            this.m_ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
