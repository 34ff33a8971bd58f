/*
 * Shows three rows for other named persons, then a conclusions box with place and date, and binds
 * each input to model objects handed in through write-only properties. The three person setters
 * pass row indexes 0 to 2 to bindOsoba, which takes that row's boxes from the parallel arrays. The
 * conclusions setter binds the text to the object itself and place and date to its
 * MiejscowoscData. Edits in child controls are raised as PageModified.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using IxneRex.Models.Interview.Type2;
using TelvaRia.Models.Interview;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc2
{
    /// <summary>
    /// Last page of a type 2 interview: three other named persons and the social worker's conclusions.
    /// </summary>
    public class Type2Page4_1Control : UserControl, IInterviewPageControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_lblInneOsoby;
        private Label m_lblImieNazwisko;
        private Label m_lblAdres;
        private Label m_lblTelefon;
        private Label m_lblWnioski;
        private TextBox m_tbWnioski;
        private Label m_lblMiejscowosc;
        private TextBox m_tbMiejscowosc;
        private Label m_lblData;
        private DateTimePicker m_dtpData;
        /// <summary>
        /// The same index in all three arrays is one person's row; index 0 is the row labelled
        /// "1.".
        /// </summary>
        private TextBox[] m_aImieNazwisko = new TextBox[3];
        private TextBox[] m_aAdres = new TextBox[3];
        private TextBox[] m_aTelefon = new TextBox[3];

        public event EventHandler PageModified;

        public Type2Page4_1Control()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the child controls already exist; the
            // handler drops the original sender and sends this page.
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        public InnaWskazanaOsoba InnaWskazanaOsoba1 { set { bindOsoba(0, value); } }

        public InnaWskazanaOsoba InnaWskazanaOsoba2 { set { bindOsoba(1, value); } }

        public InnaWskazanaOsoba InnaWskazanaOsoba3 { set { bindOsoba(2, value); } }

        public AktualizacjaWywiadu WnioskiPracownikSocjalnego
        {
            set
            {
                new TextBoxBinder<AktualizacjaWywiadu>(m_tbWnioski, value, o => o.Wnioski);
                // value must not be null, because its MiejscowoscData is read here; place and date
                // are bound to that nested object.
                new TextBoxBinder<MiejscowoscData>(m_tbMiejscowosc, value.MiejscowoscData, o => o.Miejscowosc);
                new DateTimePickerBinder<MiejscowoscData>(m_dtpData, value.MiejscowoscData, o => o.Data);
            }
        }

        /// <summary>
        /// nRow outside 0 to 2 throws IndexOutOfRangeException from the arrays.
        /// </summary>
        private void bindOsoba(int nRow, InnaWskazanaOsoba oOsoba)
        {
            new TextBoxBinder<InnaWskazanaOsoba>(m_aImieNazwisko[nRow], oOsoba, o => o.ImieNazwisko);
            new TextBoxBinder<InnaWskazanaOsoba>(m_aAdres[nRow], oOsoba, o => o.Adres);
            new TextBoxBinder<InnaWskazanaOsoba>(m_aTelefon[nRow], oOsoba, o => o.Telefon);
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
        /// Rows are 27 pixels apart, so the boxes sit at y 50, 77 and 104, with each number label 4
        /// pixels lower. The conclusions box is anchored on every side and grows with the page,
        /// while place and date are anchored bottom-left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblInneOsoby = new Label();
            this.m_lblImieNazwisko = new Label();
            this.m_lblAdres = new Label();
            this.m_lblTelefon = new Label();
            this.m_lblWnioski = new Label();
            this.m_tbWnioski = new TextBox();
            this.m_lblMiejscowosc = new Label();
            this.m_tbMiejscowosc = new TextBox();
            this.m_lblData = new Label();
            this.m_dtpData = new DateTimePicker();
            this.SuspendLayout();
            // 
            // m_lblInneOsoby
            // 
            this.m_lblInneOsoby.AutoSize = true;
            this.m_lblInneOsoby.Location = new Point(8, 10);
            this.m_lblInneOsoby.Name = "m_lblInneOsoby";
            this.m_lblInneOsoby.Text = "Inne wskazane osoby:";
            this.m_lblImieNazwisko.AutoSize = true;
            this.m_lblImieNazwisko.Location = new Point(30, 32);
            this.m_lblImieNazwisko.Name = "m_lblImieNazwisko";
            this.m_lblImieNazwisko.Text = "Imię i nazwisko";
            this.m_lblAdres.AutoSize = true;
            this.m_lblAdres.Location = new Point(290, 32);
            this.m_lblAdres.Name = "m_lblAdres";
            this.m_lblAdres.Text = "Adres";
            this.m_lblTelefon.AutoSize = true;
            this.m_lblTelefon.Location = new Point(600, 32);
            this.m_lblTelefon.Name = "m_lblTelefon";
            this.m_lblTelefon.Text = "Telefon";
            // 
            // rows of the other persons: number, name and surname, address, phone
            // 
            for (int i = 0; i < 3; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new Point(8, 54 + i * 27), Text = (i + 1) + "." });
                this.m_aImieNazwisko[i] = new TextBox { Name = "m_tbImieNazwisko" + (i + 1), Location = new Point(30, 50 + i * 27), Size = new Size(250, 20) };
                this.m_aAdres[i] = new TextBox { Name = "m_tbAdres" + (i + 1), Location = new Point(290, 50 + i * 27), Size = new Size(300, 20) };
                this.m_aTelefon[i] = new TextBox { Name = "m_tbTelefon" + (i + 1), Location = new Point(600, 50 + i * 27), Size = new Size(145, 20) };
                this.Controls.AddRange(new Control[] { this.m_aImieNazwisko[i], this.m_aAdres[i], this.m_aTelefon[i] });
            }
            // 
            // m_lblWnioski
            // 
            this.m_lblWnioski.AutoSize = true;
            this.m_lblWnioski.Location = new Point(8, 140);
            this.m_lblWnioski.Name = "m_lblWnioski";
            this.m_lblWnioski.Text = "Wnioski pracownika socjalnego:";
            this.m_tbWnioski.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbWnioski.Location = new Point(5, 157);
            this.m_tbWnioski.Multiline = true;
            this.m_tbWnioski.Name = "m_tbWnioski";
            this.m_tbWnioski.ScrollBars = ScrollBars.Vertical;
            this.m_tbWnioski.Size = new Size(740, 387);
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
            // Type2Page4_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_lblInneOsoby, this.m_lblImieNazwisko, this.m_lblAdres, this.m_lblTelefon, this.m_lblWnioski,
                this.m_tbWnioski, this.m_lblMiejscowosc, this.m_tbMiejscowosc, this.m_lblData, this.m_dtpData });
            this.Name = "Type2Page4_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
