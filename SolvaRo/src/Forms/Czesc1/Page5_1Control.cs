/*
 * Shows a free-text health description and a checked list of illness kinds. The constructor fills
 * the list from the dictionary service before any model is set, so the CheckedListItemBinder later
 * receives a list box that already holds the entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxneRex.Models.Interview.Helpers;
using IxneRex.Models.Interview.Type1.Type1Tab1;
using IxneRex.Services;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// The family's health: description and kinds of illness from the central dictionary.
    /// </summary>
    public class Page5_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblOpis;
        private TextBox m_tbOpis;
        private Label m_lblRodzajeSchorzen;
        private CheckedListBox m_clbRodzajeSchorzen;

        public event EventHandler PageModified;

        public Page5_1Control(ICentralDictonaryService oDictonaryService)
        {
            InitializeComponent();
            // Each dictionary pair becomes a ListBoxElement built from its Value first and its Key
            // second, in the order the service returns them.
            m_clbRodzajeSchorzen.Items.AddRange(oDictonaryService.GetDictonary("6").Select(p => new ListBoxElement(p.Value, p.Key)).ToArray());
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public SytuacjaZdrowotna SytuacjaZdrowotna { set { new TextBoxBinder<SytuacjaZdrowotna>(m_tbOpis, value, o => o.Opis); } }

        public List<WartoscListy> RodzajeSchorzen { set { new CheckedListItemBinder(m_clbRodzajeSchorzen, value); } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ColumnWidth 240, three columns fit in the 740-pixel list, which starts at y 354,
        /// just below the text box ending at 326.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblOpis = new Label();
            this.m_tbOpis = new TextBox();
            this.m_lblRodzajeSchorzen = new Label();
            this.m_clbRodzajeSchorzen = new CheckedListBox();
            this.SuspendLayout();
            this.m_lblOpis.AutoSize = true;
            this.m_lblOpis.Location = new Point(5, 8);
            this.m_lblOpis.Name = "m_lblOpis";
            this.m_lblOpis.Text = "Sytuacja zdrowotna rodziny:";
            this.m_tbOpis.Location = new Point(5, 26);
            this.m_tbOpis.Multiline = true;
            this.m_tbOpis.Name = "m_tbOpis";
            this.m_tbOpis.ScrollBars = ScrollBars.Vertical;
            this.m_tbOpis.Size = new Size(740, 300);
            this.m_lblRodzajeSchorzen.AutoSize = true;
            this.m_lblRodzajeSchorzen.Location = new Point(5, 336);
            this.m_lblRodzajeSchorzen.Name = "m_lblRodzajeSchorzen";
            this.m_lblRodzajeSchorzen.Text = "Rodzaje schorzeń:";
            this.m_clbRodzajeSchorzen.CheckOnClick = true;
            this.m_clbRodzajeSchorzen.ColumnWidth = 240;
            this.m_clbRodzajeSchorzen.Location = new Point(5, 354);
            this.m_clbRodzajeSchorzen.MultiColumn = true;
            this.m_clbRodzajeSchorzen.Name = "m_clbRodzajeSchorzen";
            this.m_clbRodzajeSchorzen.Size = new Size(740, 170);
            // 
            // Page5_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblOpis, this.m_tbOpis, this.m_lblRodzajeSchorzen, this.m_clbRodzajeSchorzen });
            this.Name = "Page5_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
