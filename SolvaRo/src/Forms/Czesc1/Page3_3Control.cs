/*
 * Edits two free-text descriptions from one SytuacjaRodzinna. One covers members in a care
 * institution, the other members in prison. The setter binds each text box to the Opis of the
 * matching sub-object through TextBoxBinder. The constructor hooks PageModified so edits are
 * reported to the host.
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
    /// Family situation: members in a care institution or in prison.
    /// </summary>
    public class Page3_3Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblPlacowkaWychowawcza;
        private TextBox m_tbPlacowkaWychowawcza;
        private Label m_lblZakladKarny;
        private TextBox m_tbZakladKarny;

        public event EventHandler PageModified;

        public Page3_3Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public SytuacjaRodzinna SytuacjaRodzinna
        {
            set
            {
                // Both sub-objects are read from value, so value, PlacowkaWychowawcza and
                // ZakladKarny must all be present.
                new TextBoxBinder<PlacowkaWychowawcza>(m_tbPlacowkaWychowawcza, value.PlacowkaWychowawcza, o => o.Opis);
                new TextBoxBinder<ZakladKarny>(m_tbZakladKarny, value.ZakladKarny, o => o.Opis);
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
        /// Both boxes are 240 px high; the second label sits 10 px below the first box (26 + 240 +
        /// 10 = 276).
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblPlacowkaWychowawcza = new Label();
            this.m_tbPlacowkaWychowawcza = new TextBox();
            this.m_lblZakladKarny = new Label();
            this.m_tbZakladKarny = new TextBox();
            this.SuspendLayout();
            this.m_lblPlacowkaWychowawcza.AutoSize = true;
            this.m_lblPlacowkaWychowawcza.Location = new Point(5, 8);
            this.m_lblPlacowkaWychowawcza.Name = "m_lblPlacowkaWychowawcza";
            this.m_lblPlacowkaWychowawcza.Text = "Członkowie rodziny w placówce opiekuńczo-wychowawczej:";
            this.m_tbPlacowkaWychowawcza.Location = new Point(5, 26);
            this.m_tbPlacowkaWychowawcza.Multiline = true;
            this.m_tbPlacowkaWychowawcza.Name = "m_tbPlacowkaWychowawcza";
            this.m_tbPlacowkaWychowawcza.ScrollBars = ScrollBars.Vertical;
            this.m_tbPlacowkaWychowawcza.Size = new Size(740, 240);
            this.m_lblZakladKarny.AutoSize = true;
            this.m_lblZakladKarny.Location = new Point(5, 276);
            this.m_lblZakladKarny.Name = "m_lblZakladKarny";
            this.m_lblZakladKarny.Text = "Członkowie rodziny w zakładzie karnym:";
            this.m_tbZakladKarny.Location = new Point(5, 294);
            this.m_tbZakladKarny.Multiline = true;
            this.m_tbZakladKarny.Name = "m_tbZakladKarny";
            this.m_tbZakladKarny.ScrollBars = ScrollBars.Vertical;
            this.m_tbZakladKarny.Size = new Size(740, 240);
            // 
            // Page3_3Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_lblPlacowkaWychowawcza, this.m_tbPlacowkaWychowawcza, this.m_lblZakladKarny, this.m_tbZakladKarny });
            this.Name = "Page3_3Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
