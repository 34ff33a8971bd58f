/*
 * Edits the family-conflict checklist and a violence description, both taken from one
 * SytuacjaRodzinna. The checklist items come from Var.Konflikty in the constructor. The setter
 * binds the checklist to value.Konflikty and the text box to value.Przemoc.Opis. Edits are
 * reported as PageModified.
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
    /// Family situation: conflicts and violence in the family.
    /// </summary>
    public class Page3_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblKonflikty;
        private CheckedListBox m_clbKonflikty;
        private Label m_lblPrzemoc;
        private TextBox m_tbPrzemoc;

        public event EventHandler PageModified;

        public Page3_1Control()
        {
            InitializeComponent();
            // Items are added before any binding, so the setter binds to an already filled list.
            m_clbKonflikty.Items.AddRange(Var.Konflikty.ToArray());
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// Reads value's members directly, so the assigned object and its Przemoc part must not be
        /// null.
        /// </summary>
        public SytuacjaRodzinna SytuacjaRodzinna
        {
            set
            {
                new CheckedListItemBinder(m_clbKonflikty, value.Konflikty);
                new TextBoxBinder<Przemoc>(m_tbPrzemoc, value.Przemoc, o => o.Opis);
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

        private void InitializeComponent()
        {
            this.m_lblKonflikty = new Label();
            this.m_clbKonflikty = new CheckedListBox();
            this.m_lblPrzemoc = new Label();
            this.m_tbPrzemoc = new TextBox();
            this.SuspendLayout();
            this.m_lblKonflikty.AutoSize = true;
            this.m_lblKonflikty.Location = new Point(5, 8);
            this.m_lblKonflikty.Name = "m_lblKonflikty";
            this.m_lblKonflikty.Text = "Konflikty w rodzinie:";
            this.m_clbKonflikty.CheckOnClick = true;
            this.m_clbKonflikty.Location = new Point(5, 26);
            this.m_clbKonflikty.Name = "m_clbKonflikty";
            this.m_clbKonflikty.Size = new Size(740, 94);
            this.m_lblPrzemoc.AutoSize = true;
            this.m_lblPrzemoc.Location = new Point(5, 130);
            this.m_lblPrzemoc.Name = "m_lblPrzemoc";
            this.m_lblPrzemoc.Text = "Przemoc w rodzinie:";
            this.m_tbPrzemoc.Location = new Point(5, 148);
            this.m_tbPrzemoc.Multiline = true;
            this.m_tbPrzemoc.Name = "m_tbPrzemoc";
            this.m_tbPrzemoc.ScrollBars = ScrollBars.Vertical;
            this.m_tbPrzemoc.Size = new Size(740, 300);
            // 
            // Page3_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblKonflikty, this.m_clbKonflikty, this.m_lblPrzemoc, this.m_tbPrzemoc });
            this.Name = "Page3_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
