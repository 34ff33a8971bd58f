/*
 * Lists up to fourteen household members below a fixed header line, one CzlonekRodzinyControl row
 * for each member. InitializeComponent builds the headers and rows in code. The owner fills the
 * rows through fourteen write-only properties, with CzlonekRodzinyN going to array slot N-1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using IxneRex.Services;
using SolvaRo.Forms.Common;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// Personal data of the fourteen household members; row 1 is the respondent.
    /// </summary>
    public class Page1_2Control : UserControl, IInterviewPageControl
    {
        private ICentralDictonaryService m_oDictonaryService;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fixed at fourteen rows by InitializeComponent; slot 0 is the row numbered 1.
        /// </summary>
        private CzlonekRodzinyControl[] m_aCzlonkowie;

        public event EventHandler PageModified;

        public Page1_2Control(ICentralDictonaryService oDictonaryService)
        {
            // Must be set before InitializeComponent, which hands the service to every row it
            // creates.
            m_oDictonaryService = oDictonaryService;
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public CzlonekRodziny CzlonekRodziny1 { set { m_aCzlonkowie[0].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny2 { set { m_aCzlonkowie[1].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny3 { set { m_aCzlonkowie[2].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny4 { set { m_aCzlonkowie[3].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny5 { set { m_aCzlonkowie[4].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny6 { set { m_aCzlonkowie[5].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny7 { set { m_aCzlonkowie[6].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny8 { set { m_aCzlonkowie[7].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny9 { set { m_aCzlonkowie[8].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny10 { set { m_aCzlonkowie[9].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny11 { set { m_aCzlonkowie[10].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny12 { set { m_aCzlonkowie[11].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny13 { set { m_aCzlonkowie[12].CzlonekRodziny = value; } }
        public CzlonekRodziny CzlonekRodziny14 { set { m_aCzlonkowie[13].CzlonekRodziny = value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each header's x adds the rows' left edge of 10 to a column offset inside the row, so
        /// Imię sits at 10 + 28 = 38. The loop runs over astrNaglowki, so anX needs at least as
        /// many entries. Rows start at y = 30 and step by 27, two more than the row height of 25,
        /// so row 14 sits at 30 + 13 × 27 = 381.
        /// </summary>
        private void InitializeComponent()
        {
            string[] astrNaglowki = { "Lp.", "Imię", "Nazwisko", "PESEL", "Data urodzenia", "Płeć", "Stan cywilny", "Stopień pokrewieństwa" };
            int[] anX = { 10, 38, 126, 229, 317, 410, 488, 586 };
            this.SuspendLayout();
            for (int i = 0; i < astrNaglowki.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new Point(anX[i], 10), Text = astrNaglowki[i] });
            }
            this.m_aCzlonkowie = new CzlonekRodzinyControl[14];
            for (int i = 0; i < m_aCzlonkowie.Length; i++)
            {
                this.m_aCzlonkowie[i] = new CzlonekRodzinyControl(m_oDictonaryService);
                this.m_aCzlonkowie[i].Location = new Point(10, 30 + i * 27);
                this.m_aCzlonkowie[i].Name = "m_oCzlonekRodziny" + (i + 1);
                this.m_aCzlonkowie[i].Nr = i + 1;
                this.Controls.Add(this.m_aCzlonkowie[i]);
            }
            // 
            // Page1_2Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "Page1_2Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
