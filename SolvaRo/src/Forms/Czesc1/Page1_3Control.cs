/*
 * Shows one row per household member for education, work place, labour-market position, health and
 * one income source with its amount, and ties each row to a CzlonekRodziny when the matching
 * CzlonekRodzinyN property is set. InitializeComponent builds the headers and fourteen rows of
 * controls into parallel arrays indexed by row. setCzlonekRodziny then attaches binders to the
 * controls at that row index, using the dictionary service for the two drop-downs. The constructor
 * hands PageModifiedHelper.Hook a handler that re-raises PageModified with this control as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using IxneRex.Services;
using SolvaRo.Interfaces;
using SolvaRo.Others;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// Education, work, health and one income of the fourteen household members, in the rows of
    /// Page1_2Control.
    /// </summary>
    public class Page1_3Control : UserControl, IInterviewPageControl
    {
        /// <summary>
        /// Sizes every control array and the row loop; the setters below address indexes 0 to 13,
        /// so a new value needs matching CzlonekRodzinyN properties.
        /// </summary>
        private const int ROWS = 14;
        /// <summary>
        /// Kept from the constructor and handed to each DictionaryListBinder that fills the two
        /// drop-downs.
        /// </summary>
        private ICentralDictonaryService m_oDictonaryService;

        private System.ComponentModel.IContainer components = null;
        private TextBox[] m_atbWyksztalcenieZawod;
        private TextBox[] m_atbMiejscePracyNauki;
        private ComboBox[] m_acbPozycjaNaRynkuPracy;
        private TextBox[] m_atbSytuacjaZdrowotna;
        private ComboBox[] m_acbRodzajDochodu;
        private DoubleTextBox[] m_atbKwotaDochodu;

        public event EventHandler PageModified;

        public Page1_3Control(ICentralDictonaryService oDictonaryService)
        {
            m_oDictonaryService = oDictonaryService;
            InitializeComponent();
            // Runs after InitializeComponent, so all row controls already exist; the event is
            // raised with null arguments.
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// Each write-only setter fills one row, counted from zero: CzlonekRodziny3 fills index 2,
        /// the row labelled "3.".
        /// </summary>
        public CzlonekRodziny CzlonekRodziny1 { set { setCzlonekRodziny(0, value); } }
        public CzlonekRodziny CzlonekRodziny2 { set { setCzlonekRodziny(1, value); } }
        public CzlonekRodziny CzlonekRodziny3 { set { setCzlonekRodziny(2, value); } }
        public CzlonekRodziny CzlonekRodziny4 { set { setCzlonekRodziny(3, value); } }
        public CzlonekRodziny CzlonekRodziny5 { set { setCzlonekRodziny(4, value); } }
        public CzlonekRodziny CzlonekRodziny6 { set { setCzlonekRodziny(5, value); } }
        public CzlonekRodziny CzlonekRodziny7 { set { setCzlonekRodziny(6, value); } }
        public CzlonekRodziny CzlonekRodziny8 { set { setCzlonekRodziny(7, value); } }
        public CzlonekRodziny CzlonekRodziny9 { set { setCzlonekRodziny(8, value); } }
        public CzlonekRodziny CzlonekRodziny10 { set { setCzlonekRodziny(9, value); } }
        public CzlonekRodziny CzlonekRodziny11 { set { setCzlonekRodziny(10, value); } }
        public CzlonekRodziny CzlonekRodziny12 { set { setCzlonekRodziny(11, value); } }
        public CzlonekRodziny CzlonekRodziny13 { set { setCzlonekRodziny(12, value); } }
        public CzlonekRodziny CzlonekRodziny14 { set { setCzlonekRodziny(13, value); } }

        /// <summary>
        /// The row shows the member's first income source, created when the member has none.
        /// Every edit of it ends in the member's "Dochod" change, on which the interview model
        /// recomputes the household income.
        /// </summary>
        private void setCzlonekRodziny(int nRow, CzlonekRodziny oCzlonek)
        {
            new TextBoxBinder<CzlonekRodziny>(m_atbWyksztalcenieZawod[nRow], oCzlonek, o => o.WyksztalcenieZawod);
            new TextBoxBinder<CzlonekRodziny>(m_atbMiejscePracyNauki[nRow], oCzlonek, o => o.MiejscePracyNauki);
            new DictionaryListBinder<CzlonekRodziny>(m_acbPozycjaNaRynkuPracy[nRow], null, oCzlonek, o => o.PozycjaNaRynkuPracy, "8", null, m_oDictonaryService);
            new TextBoxBinder<CzlonekRodziny>(m_atbSytuacjaZdrowotna[nRow], oCzlonek, o => o.SytuacjaZdrowotna);
            // Guarantees index 0 exists before Dochod[0] is read; a member with several sources
            // shows only the first, and the others are left untouched.
            if (oCzlonek.Dochod.Count == 0)
            {
                oCzlonek.Dochod.Add(new ZrodloDochodu());
            }
            ZrodloDochodu oDochod = oCzlonek.Dochod[0];
            new DictionaryListBinder<ZrodloDochodu>(m_acbRodzajDochodu[nRow], null, oDochod, o => o.Rodzaj, "5", "00", m_oDictonaryService);
            new TextBoxBinder<ZrodloDochodu>(m_atbKwotaDochodu[nRow], oDochod, o => o.HaPrzel);
            // The lambda captures this row's member, so a change in its income source is reported
            // on that member only.
            oDochod.Changed += (sender, e) => oCzlonek.ChangeMade("Dochod");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base class dispose
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// anX holds the left edge of each column and is shared by headers and row controls. Row i
        /// sits at y = 38 + 27 * i, so the last row (i = 13) starts at 389.
        /// </summary>
        private void InitializeComponent()
        {
            string[] astrNaglowki = { "Lp.", "Wykształcenie,\nzawód", "Miejsce pracy\nlub nauki", "Pozycja na\nrynku pracy",
                "Sytuacja\nzdrowotna", "Źródło dochodu", "Kwota\ndochodu [zł]" };
            int[] anX = { 10, 38, 151, 264, 387, 500, 638 };
            this.m_atbWyksztalcenieZawod = new TextBox[ROWS];
            this.m_atbMiejscePracyNauki = new TextBox[ROWS];
            this.m_acbPozycjaNaRynkuPracy = new ComboBox[ROWS];
            this.m_atbSytuacjaZdrowotna = new TextBox[ROWS];
            this.m_acbRodzajDochodu = new ComboBox[ROWS];
            this.m_atbKwotaDochodu = new DoubleTextBox[ROWS];
            this.SuspendLayout();
            for (int i = 0; i < astrNaglowki.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new Point(anX[i], 5), Text = astrNaglowki[i] });
            }
            for (int i = 0; i < ROWS; i++)
            {
                int nY = 38 + i * 27;
                this.m_atbWyksztalcenieZawod[i] = new TextBox { Location = new Point(anX[1], nY), Size = new Size(110, 20) };
                this.m_atbMiejscePracyNauki[i] = new TextBox { Location = new Point(anX[2], nY), Size = new Size(110, 20) };
                this.m_acbPozycjaNaRynkuPracy[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DropDownWidth = 250,
                    Location = new Point(anX[3], nY), Size = new Size(120, 21) };
                this.m_atbSytuacjaZdrowotna[i] = new TextBox { Location = new Point(anX[4], nY), Size = new Size(110, 20) };
                this.m_acbRodzajDochodu[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DropDownWidth = 250,
                    Location = new Point(anX[5], nY), Size = new Size(135, 21) };
                this.m_atbKwotaDochodu[i] = new DoubleTextBox { Location = new Point(anX[6], nY), Size = new Size(80, 20), TextAlign = HorizontalAlignment.Right };
                this.Controls.AddRange(new Control[] {
                    new Label { Location = new Point(0, nY), Size = new Size(35, 20), Text = (i + 1) + ".", TextAlign = ContentAlignment.MiddleRight },
                    this.m_atbWyksztalcenieZawod[i], this.m_atbMiejscePracyNauki[i], this.m_acbPozycjaNaRynkuPracy[i],
                    this.m_atbSytuacjaZdrowotna[i], this.m_acbRodzajDochodu[i], this.m_atbKwotaDochodu[i] });
            }
            // 
            // Page1_3Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "Page1_3Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
