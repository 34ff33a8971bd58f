/*
 * Lays out ten rows, each with a name box and a multiline description box, and binds each row to
 * one model object. The ten setters pass a zero-based index to setOsobaUzalezniona, which binds
 * the row's ImieNazwisko and Opis through two TextBoxBinder instances.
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
    /// Ten rows of addicted family members: name and description.
    /// </summary>
    public class Page5_4Control : UserControl, IInterviewPageControl
    {
        /// <summary>
        /// Sizes both arrays and the layout loop; the setters are written out separately for rows 0
        /// to 9.
        /// </summary>
        private const int ROWS = 10;

        private System.ComponentModel.IContainer components = null;
        private TextBox[] m_atbImieNazwisko;
        private TextBox[] m_atbOpis;

        public event EventHandler PageModified;

        public Page5_4Control()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public OsobaUzalezniona OsobaUzalezniona1 { set { setOsobaUzalezniona(0, value); } }
        public OsobaUzalezniona OsobaUzalezniona2 { set { setOsobaUzalezniona(1, value); } }
        public OsobaUzalezniona OsobaUzalezniona3 { set { setOsobaUzalezniona(2, value); } }
        public OsobaUzalezniona OsobaUzalezniona4 { set { setOsobaUzalezniona(3, value); } }
        public OsobaUzalezniona OsobaUzalezniona5 { set { setOsobaUzalezniona(4, value); } }
        public OsobaUzalezniona OsobaUzalezniona6 { set { setOsobaUzalezniona(5, value); } }
        public OsobaUzalezniona OsobaUzalezniona7 { set { setOsobaUzalezniona(6, value); } }
        public OsobaUzalezniona OsobaUzalezniona8 { set { setOsobaUzalezniona(7, value); } }
        public OsobaUzalezniona OsobaUzalezniona9 { set { setOsobaUzalezniona(8, value); } }
        public OsobaUzalezniona OsobaUzalezniona10 { set { setOsobaUzalezniona(9, value); } }

        /// <summary>
        /// nRow ranges over 0 to 9; a value outside that range throws IndexOutOfRangeException on
        /// either array.
        /// </summary>
        private void setOsobaUzalezniona(int nRow, OsobaUzalezniona oOsoba)
        {
            new TextBoxBinder<OsobaUzalezniona>(m_atbImieNazwisko[nRow], oOsoba, o => o.ImieNazwisko);
            new TextBoxBinder<OsobaUzalezniona>(m_atbOpis[nRow], oOsoba, o => o.Opis);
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
        /// Rows are 48 pixels apart from y 28 to make room for the 42-pixel description box: row 10
        /// starts at 28 + 9 * 48 = 460 and ends at 502, inside the 600-pixel page.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_atbImieNazwisko = new TextBox[ROWS];
            this.m_atbOpis = new TextBox[ROWS];
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                new Label { AutoSize = true, Location = new Point(10, 8), Text = "Lp." },
                new Label { AutoSize = true, Location = new Point(38, 8), Text = "Imię i nazwisko" },
                new Label { AutoSize = true, Location = new Point(285, 8), Text = "Rodzaj uzależnienia, leczenie" } });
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
            // Page5_4Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "Page5_4Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
