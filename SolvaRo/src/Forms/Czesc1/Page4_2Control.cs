/*
 * Shows one multiline text box for a free-text description and feeds it from the model through a
 * binder. Any change reported by PageModifiedHelper is re-raised as PageModified with this page as
 * the sender.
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
    /// Description of the family's work situation.
    /// </summary>
    public class Page4_2Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblOpis;
        private TextBox m_tbOpis;

        public event EventHandler PageModified;

        public Page4_2Control()
        {
            InitializeComponent();
            // The lambda drops the sender and arguments it receives, so handlers of PageModified
            // always get this page and null EventArgs.
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public SytuacjaZawodowa SytuacjaZawodowa { set { new TextBoxBinder<SytuacjaZawodowa>(m_tbOpis, value, o => o.Opis); } }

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
            this.m_lblOpis = new Label();
            this.m_tbOpis = new TextBox();
            this.SuspendLayout();
            this.m_lblOpis.AutoSize = true;
            this.m_lblOpis.Location = new Point(5, 8);
            this.m_lblOpis.Name = "m_lblOpis";
            this.m_lblOpis.Text = "Sytuacja zawodowa rodziny:";
            this.m_tbOpis.Location = new Point(5, 26);
            this.m_tbOpis.Multiline = true;
            this.m_tbOpis.Name = "m_tbOpis";
            this.m_tbOpis.ScrollBars = ScrollBars.Vertical;
            this.m_tbOpis.Size = new Size(740, 500);
            // 
            // Page4_2Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblOpis, this.m_tbOpis });
            this.Name = "Page4_2Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
