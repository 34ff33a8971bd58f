/*
 * Shows ten rows of a name box and a multi-line description box, one row per unemployed family
 * member. Each row is tied to an OsobaBezrobotna when the matching SytuacjaZawodowaCzlonkaRodzinyN
 * property is set. InitializeComponent builds the header labels and the rows into two arrays
 * indexed by row. setOsobaBezrobotna binds the controls at that index to the person's ImieNazwisko
 * and Opis through TextBoxBinder. Edits are re-raised as PageModified.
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
    /// Ten rows of unemployed family members: name and description.
    /// </summary>
    public class Page4_1Control : UserControl, IInterviewPageControl
    {
        /// <summary>
        /// Sizes both arrays and the row loop; the ten setters use indexes 0 to 9, so changing it
        /// needs matching properties.
        /// </summary>
        private const int ROWS = 10;

        private System.ComponentModel.IContainer components = null;
        private TextBox[] m_atbImieNazwisko;
        private TextBox[] m_atbOpis;

        public event EventHandler PageModified;

        public Page4_1Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// Each setter fills one row, counted from zero: SytuacjaZawodowaCzlonkaRodziny1 fills
        /// index 0, the row labelled "1.".
        /// </summary>
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny1 { set { setOsobaBezrobotna(0, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny2 { set { setOsobaBezrobotna(1, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny3 { set { setOsobaBezrobotna(2, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny4 { set { setOsobaBezrobotna(3, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny5 { set { setOsobaBezrobotna(4, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny6 { set { setOsobaBezrobotna(5, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny7 { set { setOsobaBezrobotna(6, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny8 { set { setOsobaBezrobotna(7, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny9 { set { setOsobaBezrobotna(8, value); } }
        public OsobaBezrobotna SytuacjaZawodowaCzlonkaRodziny10 { set { setOsobaBezrobotna(9, value); } }

        /// <summary>
        /// nRow must lie within 0 to 9; every caller above passes a constant in that range.
        /// </summary>
        private void setOsobaBezrobotna(int nRow, OsobaBezrobotna oOsoba)
        {
            new TextBoxBinder<OsobaBezrobotna>(m_atbImieNazwisko[nRow], oOsoba, o => o.ImieNazwisko);
            new TextBoxBinder<OsobaBezrobotna>(m_atbOpis[nRow], oOsoba, o => o.Opis);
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
        /// Rows step 48 px down from y = 28, so the last row (i = 9) starts at 460. The 42 px
        /// description box leaves a 6 px gap before the next row.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_atbImieNazwisko = new TextBox[ROWS];
            this.m_atbOpis = new TextBox[ROWS];
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(10, 8), Text = "Lp." },
                new Label { AutoSize = true, Location = new Point(38, 8), Text = "Imię i nazwisko" },
                new Label { AutoSize = true, Location = new Point(285, 8), Text = "Sytuacja zawodowa (bezrobocie, jego przyczyny i okres)" } });
            for (int i = 0; i < ROWS; i++)
            {
                int nY = 28 + i * 48;
                this.m_atbImieNazwisko[i] = new TextBox { Location = new Point(38, nY), Size = new Size(240, 20) };
                this.m_atbOpis[i] = new TextBox { Location = new Point(285, nY), Multiline = true, ScrollBars = ScrollBars.Vertical, Size = new Size(455, 42) };
                this.Controls.AddRange(new Control[] {
                    new Label { Location = new Point(0, nY), Size = new Size(35, 20), Text = (i + 1) + ".", TextAlign = ContentAlignment.MiddleRight },
                    this.m_atbImieNazwisko[i], this.m_atbOpis[i] });
            }
            // 
            // Page4_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "Page4_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
