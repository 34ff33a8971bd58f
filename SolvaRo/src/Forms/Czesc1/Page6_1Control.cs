/*
 * Shows two multiline text boxes for the family's needs and expectations, both bound to one model
 * object; edits are re-raised as PageModified.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Type1.Type1Tab1;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// The family's needs and expectations.
    /// </summary>
    public class Page6_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblPotrzeby;
        private TextBox m_tbPotrzeby;
        private Label m_lblOczekiwania;
        private TextBox m_tbOczekiwania;

        public event EventHandler PageModified;

        public Page6_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// Both binders receive the same value, so Potrzeby and Oczekiwania of one object are
        /// edited together; each assignment creates two new binders.
        /// </summary>
        public PotrzebyOczekiwania PotrzebyOczekiwania
        {
            set
            {
                new TextBoxBinder<PotrzebyOczekiwania>(m_tbPotrzeby, value, o => o.Potrzeby);
                new TextBoxBinder<PotrzebyOczekiwania>(m_tbOczekiwania, value, o => o.Oczekiwania);
            }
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
        /// The needs box spans y 26 to 266; the expectations label and box start 10 and 28 pixels
        /// below it, and the box ends at 534.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblPotrzeby = new Label();
            this.m_tbPotrzeby = new TextBox();
            this.m_lblOczekiwania = new Label();
            this.m_tbOczekiwania = new TextBox();
            this.SuspendLayout();
            this.m_lblPotrzeby.AutoSize = true;
            this.m_lblPotrzeby.Location = new Point(5, 8);
            this.m_lblPotrzeby.Name = "m_lblPotrzeby";
            this.m_lblPotrzeby.Text = "Potrzeby rodziny:";
            this.m_tbPotrzeby.Location = new Point(5, 26);
            this.m_tbPotrzeby.Multiline = true;
            this.m_tbPotrzeby.Name = "m_tbPotrzeby";
            this.m_tbPotrzeby.ScrollBars = ScrollBars.Vertical;
            this.m_tbPotrzeby.Size = new Size(740, 240);
            this.m_lblOczekiwania.AutoSize = true;
            this.m_lblOczekiwania.Location = new Point(5, 276);
            this.m_lblOczekiwania.Name = "m_lblOczekiwania";
            this.m_lblOczekiwania.Text = "Oczekiwania rodziny:";
            this.m_tbOczekiwania.Location = new Point(5, 294);
            this.m_tbOczekiwania.Multiline = true;
            this.m_tbOczekiwania.Name = "m_tbOczekiwania";
            this.m_tbOczekiwania.ScrollBars = ScrollBars.Vertical;
            this.m_tbOczekiwania.Size = new Size(740, 240);
            // 
            // Page6_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblPotrzeby, this.m_tbPotrzeby, this.m_lblOczekiwania, this.m_tbOczekiwania });
            this.Name = "Page6_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
