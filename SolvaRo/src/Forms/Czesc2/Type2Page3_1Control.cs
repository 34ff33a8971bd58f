/*
 * Collects the help given by the family in three multiline boxes and a place and date row, all fed
 * from one PomocOsobyRodziny object. The setter binds the three texts to that object and the place
 * and date to its nested MiejscowoscData, so one assignment fills the whole page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Type2;
using TelvaRia.Models.Interview;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc2
{
    /// <summary>
    /// Third page of a type 2 interview: help given by the family, with place and date.
    /// </summary>
    public class Type2Page3_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblDotychczasPomoc;
        private TextBox m_tbDotychczasPomoc;
        private Label m_lblStosunek;
        private TextBox m_tbStosunek;
        private Label m_lblFormaPomocy;
        private TextBox m_tbFormaPomocy;
        private Label m_lblMiejscowosc;
        private TextBox m_tbMiejscowosc;
        private Label m_lblData;
        private DateTimePicker m_dtpData;

        public event EventHandler PageModified;

        public Type2Page3_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// value must not be null, because value.MiejscowoscData is read directly to build the last
        /// two binders.
        /// </summary>
        public PomocOsobyRodziny PomocOsobyRodziny
        {
            set
            {
                new TextBoxBinder<PomocOsobyRodziny>(m_tbDotychczasPomoc, value, o => o.DotychczasUdzielanaPomoc);
                new TextBoxBinder<PomocOsobyRodziny>(m_tbStosunek, value, o => o.StosunekDoOsobyRodziny);
                new TextBoxBinder<PomocOsobyRodziny>(m_tbFormaPomocy, value, o => o.UstalonaFormaWielkoscPomocy);
                new TextBoxBinder<MiejscowoscData>(m_tbMiejscowosc, value.MiejscowoscData, o => o.Miejscowosc);
                new DateTimePickerBinder<MiejscowoscData>(m_dtpData, value.MiejscowoscData, o => o.Data);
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
        /// This page sets no AutoScroll; the form box is anchored on all sides and the place and
        /// date row to the bottom, so that row follows the bottom edge and the form box stretches
        /// as the page is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblDotychczasPomoc = new Label();
            this.m_tbDotychczasPomoc = new TextBox();
            this.m_lblStosunek = new Label();
            this.m_tbStosunek = new TextBox();
            this.m_lblFormaPomocy = new Label();
            this.m_tbFormaPomocy = new TextBox();
            this.m_lblMiejscowosc = new Label();
            this.m_tbMiejscowosc = new TextBox();
            this.m_lblData = new Label();
            this.m_dtpData = new DateTimePicker();
            this.SuspendLayout();
            // 
            // m_lblDotychczasPomoc
            // 
            this.m_lblDotychczasPomoc.AutoSize = true;
            this.m_lblDotychczasPomoc.Location = new Point(8, 10);
            this.m_lblDotychczasPomoc.Name = "m_lblDotychczasPomoc";
            this.m_lblDotychczasPomoc.Text = "Dotychczas udzielana pomoc osobie / rodzinie:";
            this.m_tbDotychczasPomoc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbDotychczasPomoc.Location = new Point(5, 27);
            this.m_tbDotychczasPomoc.Multiline = true;
            this.m_tbDotychczasPomoc.Name = "m_tbDotychczasPomoc";
            this.m_tbDotychczasPomoc.ScrollBars = ScrollBars.Vertical;
            this.m_tbDotychczasPomoc.Size = new Size(740, 150);
            // 
            // m_lblStosunek
            // 
            this.m_lblStosunek.AutoSize = true;
            this.m_lblStosunek.Location = new Point(8, 190);
            this.m_lblStosunek.Name = "m_lblStosunek";
            this.m_lblStosunek.Text = "Stosunek do osoby / rodziny:";
            this.m_tbStosunek.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbStosunek.Location = new Point(5, 207);
            this.m_tbStosunek.Multiline = true;
            this.m_tbStosunek.Name = "m_tbStosunek";
            this.m_tbStosunek.ScrollBars = ScrollBars.Vertical;
            this.m_tbStosunek.Size = new Size(740, 150);
            // 
            // m_lblFormaPomocy
            // 
            this.m_lblFormaPomocy.AutoSize = true;
            this.m_lblFormaPomocy.Location = new Point(8, 370);
            this.m_lblFormaPomocy.Name = "m_lblFormaPomocy";
            this.m_lblFormaPomocy.Text = "Ustalona forma i wielkość pomocy:";
            this.m_tbFormaPomocy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbFormaPomocy.Location = new Point(5, 387);
            this.m_tbFormaPomocy.Multiline = true;
            this.m_tbFormaPomocy.Name = "m_tbFormaPomocy";
            this.m_tbFormaPomocy.ScrollBars = ScrollBars.Vertical;
            this.m_tbFormaPomocy.Size = new Size(740, 157);
            // 
            // m_lblMiejscowosc, m_tbMiejscowosc, m_lblData, m_dtpData
            // 
            this.m_lblMiejscowosc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_lblMiejscowosc.AutoSize = true;
            this.m_lblMiejscowosc.Location = new Point(8, 564);
            this.m_lblMiejscowosc.Name = "m_lblMiejscowosc";
            this.m_lblMiejscowosc.Text = "Miejscowość:";
            this.m_tbMiejscowosc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_tbMiejscowosc.Location = new Point(100, 560);
            this.m_tbMiejscowosc.Name = "m_tbMiejscowosc";
            this.m_tbMiejscowosc.Size = new Size(250, 20);
            this.m_lblData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_lblData.AutoSize = true;
            this.m_lblData.Location = new Point(370, 564);
            this.m_lblData.Name = "m_lblData";
            this.m_lblData.Text = "Data:";
            this.m_dtpData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_dtpData.Format = DateTimePickerFormat.Short;
            this.m_dtpData.Location = new Point(410, 560);
            this.m_dtpData.Name = "m_dtpData";
            this.m_dtpData.Size = new Size(110, 20);
            // 
            // Type2Page3_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_lblDotychczasPomoc, this.m_tbDotychczasPomoc, this.m_lblStosunek, this.m_tbStosunek,
                this.m_lblFormaPomocy, this.m_tbFormaPomocy, this.m_lblMiejscowosc, this.m_tbMiejscowosc,
                this.m_lblData, this.m_dtpData });
            this.Name = "Type2Page3_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
