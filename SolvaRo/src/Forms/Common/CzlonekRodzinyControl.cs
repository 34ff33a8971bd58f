/*
 * Shows one household member as a single row: a right-aligned number label, then name, surname,
 * PESEL, birth date and three drop-downs. The owner creates it with the dictionary service, sets
 * Nr for the label and assigns CzlonekRodziny, whose setter builds a binder for each field against
 * that member. Edits made in the row are passed upward as PageModified, with this row as sender.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using IxneRex.Services;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Common
{
    /// <summary>
    /// One numbered row of a household member's personal data.
    /// </summary>
    public class CzlonekRodzinyControl : UserControl, IBeldevexControl
    {
        /// <summary>
        /// Used only by the sex list, which the setter binds with dictionary key "1".
        /// </summary>
        private ICentralDictonaryService m_oDictonaryService;

        private System.ComponentModel.IContainer components = null;
        private Label m_lblNr;
        private TextBox m_tbImie;
        private TextBox m_tbNazwisko;
        private TextBox m_tbPesel;
        private DateTimePicker m_dtpDataUrodzenia;
        private ComboBox m_cbPlec;
        private ComboBox m_cbStanCywilny;
        private ComboBox m_cbStopienPokrewienstwa;

        public event EventHandler PageModified;

        public CzlonekRodzinyControl(ICentralDictonaryService oDictonaryService)
        {
            m_oDictonaryService = oDictonaryService;
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        /// <summary>
        /// Write-only; a value of 3 shows as "3." in the right-aligned label.
        /// </summary>
        public int Nr { set { m_lblNr.Text = value + "."; } }

        public CzlonekRodziny CzlonekRodziny
        {
            set
            {
                new TextBoxBinder<CzlonekRodziny>(m_tbImie, value, o => o.Imie);
                new TextBoxBinder<CzlonekRodziny>(m_tbNazwisko, value, o => o.Nazwisko);
                // The box's MaxLength of 11 limits typing to the eleven digits of a PESEL, but in
                // WinForms it does not shorten text set from code.
                new TextBoxBinder<CzlonekRodziny>(m_tbPesel, value, o => o.Pesel);
                new DateTimePickerBinder<CzlonekRodziny>(m_dtpDataUrodzenia, value, o => o.DataUrodzenia);
                new DictionaryListBinder<CzlonekRodziny>(m_cbPlec, null, value, o => o.Plec, "1", null, m_oDictonaryService);
                new ComboBoxBinder<CzlonekRodziny>(m_cbStanCywilny, Var.MaritalStatus, value, o => o.StanCywilny);
                new ComboBoxBinder<CzlonekRodziny>(m_cbStopienPokrewienstwa,
                    Var.relationshipsDict.Select(t => new ListBoxElement(t.Item1, t.Item2)), value, o => o.StopienPokrewienstwa);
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

        private void InitializeComponent()
        {
            this.m_lblNr = new Label();
            this.m_tbImie = new TextBox();
            this.m_tbNazwisko = new TextBox();
            this.m_tbPesel = new TextBox();
            this.m_dtpDataUrodzenia = new DateTimePicker();
            this.m_cbPlec = new ComboBox();
            this.m_cbStanCywilny = new ComboBox();
            this.m_cbStopienPokrewienstwa = new ComboBox();
            this.SuspendLayout();
            this.m_lblNr.Location = new Point(0, 2);
            this.m_lblNr.Name = "m_lblNr";
            this.m_lblNr.Size = new Size(25, 20);
            this.m_lblNr.TextAlign = ContentAlignment.MiddleRight;
            this.m_tbImie.Location = new Point(28, 2);
            this.m_tbImie.Name = "m_tbImie";
            this.m_tbImie.Size = new Size(85, 20);
            this.m_tbNazwisko.Location = new Point(116, 2);
            this.m_tbNazwisko.Name = "m_tbNazwisko";
            this.m_tbNazwisko.Size = new Size(100, 20);
            this.m_tbPesel.Location = new Point(219, 2);
            this.m_tbPesel.MaxLength = 11;
            this.m_tbPesel.Name = "m_tbPesel";
            this.m_tbPesel.Size = new Size(85, 20);
            this.m_dtpDataUrodzenia.Format = DateTimePickerFormat.Short;
            this.m_dtpDataUrodzenia.Location = new Point(307, 2);
            this.m_dtpDataUrodzenia.Name = "m_dtpDataUrodzenia";
            this.m_dtpDataUrodzenia.Size = new Size(90, 20);
            this.m_cbPlec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbPlec.Location = new Point(400, 2);
            this.m_cbPlec.Name = "m_cbPlec";
            this.m_cbPlec.Size = new Size(75, 21);
            this.m_cbStanCywilny.Location = new Point(478, 2);
            this.m_cbStanCywilny.Name = "m_cbStanCywilny";
            this.m_cbStanCywilny.Size = new Size(95, 21);
            this.m_cbStopienPokrewienstwa.DropDownWidth = 320;
            this.m_cbStopienPokrewienstwa.Location = new Point(566, 2);
            this.m_cbStopienPokrewienstwa.Name = "m_cbStopienPokrewienstwa";
            this.m_cbStopienPokrewienstwa.Size = new Size(140, 21);
            // 
            // CzlonekRodzinyControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_lblNr, this.m_tbImie, this.m_tbNazwisko, this.m_tbPesel, this.m_dtpDataUrodzenia,
                this.m_cbPlec, this.m_cbStanCywilny, this.m_cbStopienPokrewienstwa });
            this.Margin = new Padding(0);
            this.Name = "CzlonekRodzinyControl";
            this.Size = new Size(720, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
