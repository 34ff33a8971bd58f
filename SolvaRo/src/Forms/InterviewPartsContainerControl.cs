/*
 * Hosts an open interview: AddPageContainer wraps each part's page container in a new tab, and
 * ClearPageContainers empties the tab strip. The control keeps no interview state of its own. Tab
 * switches become InterviewPartChanged, with CurrentInteviewIndex giving the selected tab. The
 * three buttons only re-raise SaveClicked, SignClicked and CloseClicked for the presenter, which
 * drives their state through SaveButtonEnable and SignButtonEnabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolvaRo.Interfaces;

namespace SolvaRo.Forms
{
    /// <summary>
    /// An open interview: one tab per part, each holding the part's page container, with the
    /// Zapisz, Podpisz and Zamknij buttons below.
    /// </summary>
    public class InterviewPartsContainerControl : UserControl, IInterviewPartsContainer
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl m_tcParts;
        private FlowLayoutPanel m_flpButtons;
        private Button m_btSave;
        private Button m_btSign;
        private Button m_btClose;

        public event EventHandler InterviewPartChanged;
        public event EventHandler CloseClicked;
        public event EventHandler SaveClicked;
        public event EventHandler SignClicked;

        /// <summary>
        /// TabControl reports -1 here while no tab is selected, for example after
        /// ClearPageContainers.
        /// </summary>
        public int CurrentInteviewIndex { get { return m_tcParts.SelectedIndex; } }

        public bool SaveButtonEnable { get { return m_btSave.Enabled; } set { m_btSave.Enabled = value; } }

        public bool SignButtonEnabled { set { m_btSign.Enabled = value; } }

        public Control ViewControl { get { return this; } }

        public InterviewPartsContainerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tabs are removed without disposing, so the page containers can be added again.
        /// </summary>
        public void ClearPageContainers()
        {
            m_tcParts.TabPages.Clear();
        }

        public void AddPageContainer(string strName, IInterviewPagesContainerControl oInterviewPageContainerCtrl)
        {
            TabPage oTabPage = new TabPage(strName);
            // Docking to Fill makes the page container follow the size of the tab.
            oInterviewPageContainerCtrl.ViewControl.Dock = DockStyle.Fill;
            oTabPage.Controls.Add(oInterviewPageContainerCtrl.ViewControl);
            m_tcParts.TabPages.Add(oTabPage);
        }

        private void m_tcParts_SelectedIndexChanged(object sender, EventArgs e)
        {
            InterviewPartChanged?.Invoke(this, EventArgs.Empty);
        }

        private void m_btSave_Click(object sender, EventArgs e)
        {
            SaveClicked?.Invoke(this, EventArgs.Empty);
        }

        private void m_btSign_Click(object sender, EventArgs e)
        {
            SignClicked?.Invoke(this, EventArgs.Empty);
        }

        private void m_btClose_Click(object sender, EventArgs e)
        {
            CloseClicked?.Invoke(this, EventArgs.Empty);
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
        /// m_flpButtons flows right to left, so Zamknij, added first, sits at the right edge.
        /// m_tcParts is added before the bottom panel, so it docks last and fills only the space
        /// left above the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tcParts = new TabControl();
            this.m_flpButtons = new FlowLayoutPanel();
            this.m_btSave = new Button();
            this.m_btSign = new Button();
            this.m_btClose = new Button();
            this.m_flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tcParts
            // 
            this.m_tcParts.Dock = DockStyle.Fill;
            this.m_tcParts.Name = "m_tcParts";
            this.m_tcParts.TabIndex = 0;
            this.m_tcParts.SelectedIndexChanged += new EventHandler(this.m_tcParts_SelectedIndexChanged);
            // 
            // m_flpButtons
            // 
            this.m_flpButtons.Controls.Add(this.m_btClose);
            this.m_flpButtons.Controls.Add(this.m_btSign);
            this.m_flpButtons.Controls.Add(this.m_btSave);
            this.m_flpButtons.Dock = DockStyle.Bottom;
            this.m_flpButtons.FlowDirection = FlowDirection.RightToLeft;
            this.m_flpButtons.Name = "m_flpButtons";
            this.m_flpButtons.Padding = new Padding(3);
            this.m_flpButtons.Size = new Size(736, 39);
            this.m_flpButtons.TabIndex = 1;
            // 
            // m_btSave
            // 
            this.m_btSave.Name = "m_btSave";
            this.m_btSave.Size = new Size(109, 27);
            this.m_btSave.Text = "Zapisz";
            this.m_btSave.UseVisualStyleBackColor = true;
            this.m_btSave.Click += new EventHandler(this.m_btSave_Click);
            // 
            // m_btSign
            // 
            this.m_btSign.Name = "m_btSign";
            this.m_btSign.Size = new Size(109, 27);
            this.m_btSign.Text = "Podpisz";
            this.m_btSign.UseVisualStyleBackColor = true;
            this.m_btSign.Click += new EventHandler(this.m_btSign_Click);
            // 
            // m_btClose
            // 
            this.m_btClose.Name = "m_btClose";
            this.m_btClose.Size = new Size(109, 27);
            this.m_btClose.Text = "Zamknij";
            this.m_btClose.UseVisualStyleBackColor = true;
            this.m_btClose.Click += new EventHandler(this.m_btClose_Click);
            // 
            // InterviewPartsContainerControl
            // 
            this.Controls.Add(this.m_tcParts);
            this.Controls.Add(this.m_flpButtons);
            this.Name = "InterviewPartsContainerControl";
            this.Size = new Size(736, 796);
            this.m_flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
