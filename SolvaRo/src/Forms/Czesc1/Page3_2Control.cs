/*
 * Edits the contacts-with-relatives checklist of a SytuacjaRodzinna. Items come from
 * Var.KontaktyZKrewnymi in the constructor. The setter binds the checklist to
 * value.KontaktyZKrewnymi through CheckedListItemBinder. Edits are re-raised as PageModified.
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
    /// Family situation: contacts with relatives.
    /// </summary>
    public class Page3_2Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblKontaktyZKrewnymi;
        private CheckedListBox m_clbKontaktyZKrewnymi;

        public event EventHandler PageModified;

        public Page3_2Control()
        {
            InitializeComponent();
            // The items are added here, so they are present before the setter binds checked states
            // to them.
            m_clbKontaktyZKrewnymi.Items.AddRange(Var.KontaktyZKrewnymi.ToArray());
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// value is dereferenced at once, so a null SytuacjaRodzinna cannot be assigned here.
        /// </summary>
        public SytuacjaRodzinna SytuacjaRodzinna { set { new CheckedListItemBinder(m_clbKontaktyZKrewnymi, value.KontaktyZKrewnymi); } }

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
            this.m_lblKontaktyZKrewnymi = new Label();
            this.m_clbKontaktyZKrewnymi = new CheckedListBox();
            this.SuspendLayout();
            this.m_lblKontaktyZKrewnymi.AutoSize = true;
            this.m_lblKontaktyZKrewnymi.Location = new Point(5, 8);
            this.m_lblKontaktyZKrewnymi.Name = "m_lblKontaktyZKrewnymi";
            this.m_lblKontaktyZKrewnymi.Text = "Kontakty z krewnymi:";
            this.m_clbKontaktyZKrewnymi.CheckOnClick = true;
            this.m_clbKontaktyZKrewnymi.Location = new Point(5, 26);
            this.m_clbKontaktyZKrewnymi.Name = "m_clbKontaktyZKrewnymi";
            this.m_clbKontaktyZKrewnymi.Size = new Size(740, 94);
            // 
            // Page3_2Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblKontaktyZKrewnymi, this.m_clbKontaktyZKrewnymi });
            this.Name = "Page3_2Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
