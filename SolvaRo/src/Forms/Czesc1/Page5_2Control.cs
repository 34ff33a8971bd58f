/*
 * Lays out ten fixed rows, each with a name box and a drop-down of disability degrees, and binds
 * one model object per row. Each setter forwards its object to setOsobaNiepelnosprawna with a
 * zero-based row index, which wires both controls of that row using the dictionary service kept
 * from the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Type1.Type1Tab1;
using IxneRex.Services;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// Ten rows of disabled family members: name and degree of disability from the central
    /// dictionary.
    /// </summary>
    public class Page5_2Control : UserControl, IInterviewPageControl
    {
        /// <summary>
        /// Sizes both control arrays and the layout loop; the ten setters are written out by hand
        /// for rows 0 to 9 and do not follow this value.
        /// </summary>
        private const int ROWS = 10;
        private ICentralDictonaryService m_oDictonaryService;

        private System.ComponentModel.IContainer components = null;
        private TextBox[] m_atbImieNazwisko;
        private ComboBox[] m_acbStopienNiepelnosprawnosci;

        public event EventHandler PageModified;

        public Page5_2Control(ICentralDictonaryService oDictonaryService)
        {
            // Stored before InitializeComponent and read only by setOsobaNiepelnosprawna when a
            // row is bound.
            m_oDictonaryService = oDictonaryService;
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public OsobaNiepelnosprawna OsobaNiepelnosprawna1 { set { setOsobaNiepelnosprawna(0, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna2 { set { setOsobaNiepelnosprawna(1, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna3 { set { setOsobaNiepelnosprawna(2, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna4 { set { setOsobaNiepelnosprawna(3, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna5 { set { setOsobaNiepelnosprawna(4, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna6 { set { setOsobaNiepelnosprawna(5, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna7 { set { setOsobaNiepelnosprawna(6, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna8 { set { setOsobaNiepelnosprawna(7, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna9 { set { setOsobaNiepelnosprawna(8, value); } }
        public OsobaNiepelnosprawna OsobaNiepelnosprawna10 { set { setOsobaNiepelnosprawna(9, value); } }

        /// <summary>
        /// nRow must be 0 to 9: OsobaNiepelnosprawna1 maps to 0 and OsobaNiepelnosprawna10 to 9,
        /// and any other index throws IndexOutOfRangeException on the arrays.
        /// </summary>
        private void setOsobaNiepelnosprawna(int nRow, OsobaNiepelnosprawna oOsoba)
        {
            new TextBoxBinder<OsobaNiepelnosprawna>(m_atbImieNazwisko[nRow], oOsoba, o => o.ImieNazwisko);
            new DictionaryListBinder<OsobaNiepelnosprawna>(m_acbStopienNiepelnosprawnosci[nRow], null, oOsoba, o => o.StopienNiepelnosprawnosci, "7", null, m_oDictonaryService);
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
        /// Rows are 27 pixels apart from y 28, so row 1 sits at 28 and row 10 at 28 + 9 * 27 = 271;
        /// the drop-downs use DropDownList, so only listed entries can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_atbImieNazwisko = new TextBox[ROWS];
            this.m_acbStopienNiepelnosprawnosci = new ComboBox[ROWS];
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(10, 8), Text = "Lp." },
                new Label { AutoSize = true, Location = new Point(38, 8), Text = "Imię i nazwisko" },
                new Label { AutoSize = true, Location = new Point(285, 8), Text = "Stopień niepełnosprawności" } });
            for (int i = 0; i < ROWS; i++)
            {
                int nY = 28 + i * 27;
                this.m_atbImieNazwisko[i] = new TextBox { Location = new Point(38, nY), Size = new Size(240, 20) };
                this.m_acbStopienNiepelnosprawnosci[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList,
                    Location = new Point(285, nY), Size = new Size(300, 21) };
                this.Controls.AddRange(new Control[] {
                    new Label { Location = new Point(0, nY), Size = new Size(35, 20), Text = (i + 1) + ".", TextAlign = ContentAlignment.MiddleRight },
                    this.m_atbImieNazwisko[i], this.m_acbStopienNiepelnosprawnosci[i] });
            }
            // 
            // Page5_2Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "Page5_2Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
