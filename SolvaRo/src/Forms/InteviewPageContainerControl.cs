/*
 * Shows one page control of an interview part at a time inside a scrolling panel, with a
 * navigation row below. PageNr and MaxPageCount are plain fields whose setters redraw the label
 * and the button states. A Poprzednia or Następna click first changes PageNr by one and then
 * raises PageIndexChanged. The listener reads the new PageNr and answers with SetInterviewPage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolvaRo.Interfaces;
using SolvaRo.Others;

namespace SolvaRo.Forms
{
    /// <summary>
    /// Pages of one interview part, shown one at a time. The Poprzednia and Następna buttons move
    /// PageNr by one and raise PageIndexChanged; the presenter then sets the page to show.
    /// </summary>
    public class InteviewPageContainerControl : UserControl, IInterviewPagesContainerControl
    {
        private int m_nMaxPageCount;
        private int m_nPageNr;

        private System.ComponentModel.IContainer components = null;
        private DoubleBufferedPanel m_pnPage;
        private TableLayoutPanel m_tlpNavigation;
        private Button m_btPrevious;
        private Label m_lbPageNr;
        private Button m_btNext;

        public event EventHandler PageIndexChanged;

        public int MaxPageCount { get { return m_nMaxPageCount; } set { m_nMaxPageCount = value; showPageNr(); } }

        public int PageNr { get { return m_nPageNr; } set { m_nPageNr = value; showPageNr(); } }

        public Control ViewControl { get { return this; } }

        public InteviewPageContainerControl()
        {
            InitializeComponent();
            // Both fields start at zero, so until the presenter sets them the label reads Strona 0
            // z 0 and both buttons are disabled.
            showPageNr();
        }

        /// <summary>
        /// The page keeps its own size; the panel scrolls when the page is larger.
        /// </summary>
        public void SetInterviewPage(IInterviewPageControl oPageCtrl)
        {
            // Clearing detaches the previous page without disposing it, so it can be shown again
            // later.
            m_pnPage.Controls.Clear();
            m_pnPage.Controls.Add(oPageCtrl.ViewControl);
        }

        private void showPageNr()
        {
            m_lbPageNr.Text = string.Format("Strona {0} z {1}", m_nPageNr, m_nMaxPageCount);
            // With PageNr 1 and MaxPageCount 3 the label reads Strona 1 z 3, Poprzednia is
            // disabled and Następna is enabled. Disabling the buttons at the ends keeps clicks
            // within 1..MaxPageCount.
            m_btPrevious.Enabled = m_nPageNr > 1;
            m_btNext.Enabled = m_nPageNr < m_nMaxPageCount;
        }

        private void changePage(int nStep)
        {
            PageNr += nStep;
            PageIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void m_btPrevious_Click(object sender, EventArgs e)
        {
            changePage(-1);
        }

        private void m_btNext_Click(object sender, EventArgs e)
        {
            changePage(1);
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
            this.m_pnPage = new DoubleBufferedPanel();
            this.m_tlpNavigation = new TableLayoutPanel();
            this.m_btPrevious = new Button();
            this.m_lbPageNr = new Label();
            this.m_btNext = new Button();
            this.m_tlpNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnPage
            // 
            this.m_pnPage.AutoScroll = true;
            this.m_pnPage.Dock = DockStyle.Fill;
            this.m_pnPage.Name = "m_pnPage";
            this.m_pnPage.TabIndex = 0;
            // 
            // m_tlpNavigation
            // 
            this.m_tlpNavigation.ColumnCount = 3;
            this.m_tlpNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.m_tlpNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_tlpNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            this.m_tlpNavigation.Controls.Add(this.m_btPrevious, 0, 0);
            this.m_tlpNavigation.Controls.Add(this.m_lbPageNr, 1, 0);
            this.m_tlpNavigation.Controls.Add(this.m_btNext, 2, 0);
            this.m_tlpNavigation.Dock = DockStyle.Bottom;
            this.m_tlpNavigation.Name = "m_tlpNavigation";
            this.m_tlpNavigation.RowCount = 1;
            this.m_tlpNavigation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_tlpNavigation.Size = new Size(720, 33);
            this.m_tlpNavigation.TabIndex = 1;
            // 
            // m_btPrevious
            // 
            this.m_btPrevious.Dock = DockStyle.Fill;
            this.m_btPrevious.Name = "m_btPrevious";
            this.m_btPrevious.Text = "< Poprzednia";
            this.m_btPrevious.UseVisualStyleBackColor = true;
            this.m_btPrevious.Click += new EventHandler(this.m_btPrevious_Click);
            // 
            // m_lbPageNr
            // 
            this.m_lbPageNr.Dock = DockStyle.Fill;
            this.m_lbPageNr.Name = "m_lbPageNr";
            this.m_lbPageNr.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // m_btNext
            // 
            this.m_btNext.Dock = DockStyle.Fill;
            this.m_btNext.Name = "m_btNext";
            this.m_btNext.Text = "Następna >";
            this.m_btNext.UseVisualStyleBackColor = true;
            this.m_btNext.Click += new EventHandler(this.m_btNext_Click);
            // 
            // InteviewPageContainerControl
            // 
            this.Controls.Add(this.m_pnPage);
            this.Controls.Add(this.m_tlpNavigation);
            this.Name = "InteviewPageContainerControl";
            this.Size = new Size(720, 700);
            this.m_tlpNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
