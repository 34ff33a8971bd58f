/*
 * Edits one person's personal data in a fixed three-row grid, with a read-only town box fed by an
 * address dialog. Assigning Osoba first detaches the binders kept for the previous person. For
 * null it then clears and disables the control. Otherwise it builds and stores new binders for the
 * new person, so the next assignment can detach them. Edits are passed up as PageModified. Typing
 * in the name, surname or PESEL boxes also raises ImieNazwiskoPeselChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.View;
using SolvaRo.Interfaces;
using SolvaRo.Tools;
using TelvaRia.Models.Interview;

namespace SolvaRo.Forms.Common
{
    /// <summary>
    /// Personal data of one person with the address dialog; setting a person rebinds the fields,
    /// setting null clears and disables them.
    /// </summary>
    public class OsobaControl : UserControl, IBeldevexControl
    {
        /// <summary>
        /// The person behind the address dialog; null whenever the control is disabled.
        /// </summary>
        private Osoba m_oOsoba;
        /// <summary>
        /// Binders for the current person; each is unbound on the next assignment, so edits stop
        /// reaching a person who is no longer shown.
        /// </summary>
        private List<IBeldevexBinder> m_colBinders = new List<IBeldevexBinder>();

        private System.ComponentModel.IContainer components = null;
        private Label m_lblImie;
        private Label m_lblNazwisko;
        private Label m_lblPesel;
        private Label m_lblDataUrodzenia;
        private Label m_lblObywatelstwo;
        private Label m_lblSeriaNrDok;
        private Label m_lblImieRodzic1;
        private Label m_lblImieRodzic2;
        private TextBox m_tbImie;
        private TextBox m_tbNazwisko;
        private TextBox m_tbPesel;
        private DateTimePicker m_dtpDataUrodzenia;
        private TextBox m_tbObywatelstwo;
        private TextBox m_tbSeriaNrDok;
        private TextBox m_tbImieRodzic1;
        private TextBox m_tbImieRodzic2;
        private Button m_btAdres;
        private TextBox m_tbAdres;

        public event EventHandler PageModified;
        public event EventHandler ImieNazwiskoPeselChanged;

        public OsobaControl()
        {
            InitializeComponent();
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Osoba Osoba
        {
            set
            {
                m_colBinders.ForEach(oBinder => oBinder.Unbind());
                m_colBinders.Clear();
                m_oOsoba = value;
                // Disabling the whole control also disables the address button, so its click never
                // runs while m_oOsoba is null.
                this.Enabled = value != null;
                if (value == null)
                {
                    // Only direct TextBox children are blanked, the read-only town box included;
                    // the birth-date picker keeps its last value.
                    foreach (Control oControl in Controls)
                        if (oControl is TextBox) oControl.Text = String.Empty;
                    return;
                }
                m_colBinders.Add(new TextBoxBinder<Osoba>(m_tbImie, value, o => o.Imie));
                m_colBinders.Add(new TextBoxBinder<Osoba>(m_tbNazwisko, value, o => o.Nazwisko));
                m_colBinders.Add(new TextBoxBinder<Osoba>(m_tbPesel, value, o => o.Pesel));
                m_colBinders.Add(new DateTimePickerBinder<Osoba>(m_dtpDataUrodzenia, value, o => o.DataUrodzenia));
                m_colBinders.Add(new TextBoxBinder<Osoba>(m_tbObywatelstwo, value, o => o.Obywatelstwo));
                m_colBinders.Add(new TextBoxBinder<Osoba>(m_tbSeriaNrDok, value, o => o.SeriaNrDok));
                m_colBinders.Add(new TextBoxBinder<Osoba>(m_tbImieRodzic1, value, o => o.ImieRodzic1));
                m_colBinders.Add(new TextBoxBinder<Osoba>(m_tbImieRodzic2, value, o => o.ImieRodzic2));
                // The town is read straight from AdresZamieszkania, so a non-null person must
                // carry a non-null address here.
                m_tbAdres.Text = value.AdresZamieszkania.Miasto;
                // Re-attached after the binders, so listeners run once the model holds the edit.
                foreach (TextBox oTextBox in new[] { m_tbImie, m_tbNazwisko, m_tbPesel })
                {
                    // Removing before adding keeps exactly one subscription however often a person
                    // is assigned; after three assignments each keystroke still raises the event
                    // once.
                    oTextBox.TextChanged -= imieNazwiskoPesel_TextChanged;
                    oTextBox.TextChanged += imieNazwiskoPesel_TextChanged;
                }
            }
        }

        private void imieNazwiskoPesel_TextChanged(object sender, EventArgs e)
        {
            ImieNazwiskoPeselChanged?.Invoke(this, null);
        }

        /// <summary>
        /// The shown town is refreshed after OK, which also reports the edit as PageModified.
        /// </summary>
        private void m_btAdres_Click(object sender, EventArgs e)
        {
            // The dialog receives the person's own address object, and the town is reread from it.
            // On cancel the box keeps its text, and using disposes the form either way.
            using (AdresForm oForm = new AdresForm(m_oOsoba.AdresZamieszkania))
            {
                if (oForm.ShowDialog(this) == DialogResult.OK)
                    m_tbAdres.Text = m_oOsoba.AdresZamieszkania.Miasto;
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
            this.m_lblImie = new Label();
            this.m_lblNazwisko = new Label();
            this.m_lblPesel = new Label();
            this.m_lblDataUrodzenia = new Label();
            this.m_lblObywatelstwo = new Label();
            this.m_lblSeriaNrDok = new Label();
            this.m_lblImieRodzic1 = new Label();
            this.m_lblImieRodzic2 = new Label();
            this.m_tbImie = new TextBox();
            this.m_tbNazwisko = new TextBox();
            this.m_tbPesel = new TextBox();
            this.m_dtpDataUrodzenia = new DateTimePicker();
            this.m_tbObywatelstwo = new TextBox();
            this.m_tbSeriaNrDok = new TextBox();
            this.m_tbImieRodzic1 = new TextBox();
            this.m_tbImieRodzic2 = new TextBox();
            this.m_btAdres = new Button();
            this.m_tbAdres = new TextBox();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.m_lblImie.AutoSize = true;
            this.m_lblImie.Location = new Point(3, 6);
            this.m_lblImie.Name = "m_lblImie";
            this.m_lblImie.Text = "Imię:";
            this.m_lblNazwisko.AutoSize = true;
            this.m_lblNazwisko.Location = new Point(243, 6);
            this.m_lblNazwisko.Name = "m_lblNazwisko";
            this.m_lblNazwisko.Text = "Nazwisko:";
            this.m_lblPesel.AutoSize = true;
            this.m_lblPesel.Location = new Point(483, 6);
            this.m_lblPesel.Name = "m_lblPesel";
            this.m_lblPesel.Text = "PESEL:";
            this.m_lblDataUrodzenia.AutoSize = true;
            this.m_lblDataUrodzenia.Location = new Point(3, 32);
            this.m_lblDataUrodzenia.Name = "m_lblDataUrodzenia";
            this.m_lblDataUrodzenia.Text = "Data urodzenia:";
            this.m_lblObywatelstwo.AutoSize = true;
            this.m_lblObywatelstwo.Location = new Point(243, 32);
            this.m_lblObywatelstwo.Name = "m_lblObywatelstwo";
            this.m_lblObywatelstwo.Text = "Obywatelstwo:";
            this.m_lblSeriaNrDok.AutoSize = true;
            this.m_lblSeriaNrDok.Location = new Point(483, 32);
            this.m_lblSeriaNrDok.Name = "m_lblSeriaNrDok";
            this.m_lblSeriaNrDok.Text = "Seria i nr dok.:";
            this.m_lblImieRodzic1.AutoSize = true;
            this.m_lblImieRodzic1.Location = new Point(3, 58);
            this.m_lblImieRodzic1.Name = "m_lblImieRodzic1";
            this.m_lblImieRodzic1.Text = "Imię ojca:";
            this.m_lblImieRodzic2.AutoSize = true;
            this.m_lblImieRodzic2.Location = new Point(243, 58);
            this.m_lblImieRodzic2.Name = "m_lblImieRodzic2";
            this.m_lblImieRodzic2.Text = "Imię matki:";
            // 
            // fields
            // 
            this.m_tbImie.Location = new Point(100, 3);
            this.m_tbImie.Name = "m_tbImie";
            this.m_tbImie.Size = new Size(135, 20);
            this.m_tbNazwisko.Location = new Point(340, 3);
            this.m_tbNazwisko.Name = "m_tbNazwisko";
            this.m_tbNazwisko.Size = new Size(135, 20);
            this.m_tbPesel.Location = new Point(580, 3);
            this.m_tbPesel.MaxLength = 11;
            this.m_tbPesel.Name = "m_tbPesel";
            this.m_tbPesel.Size = new Size(135, 20);
            this.m_dtpDataUrodzenia.Format = DateTimePickerFormat.Short;
            this.m_dtpDataUrodzenia.Location = new Point(100, 29);
            this.m_dtpDataUrodzenia.Name = "m_dtpDataUrodzenia";
            this.m_dtpDataUrodzenia.Size = new Size(135, 20);
            this.m_tbObywatelstwo.Location = new Point(340, 29);
            this.m_tbObywatelstwo.Name = "m_tbObywatelstwo";
            this.m_tbObywatelstwo.Size = new Size(135, 20);
            this.m_tbSeriaNrDok.Location = new Point(580, 29);
            this.m_tbSeriaNrDok.Name = "m_tbSeriaNrDok";
            this.m_tbSeriaNrDok.Size = new Size(135, 20);
            this.m_tbImieRodzic1.Location = new Point(100, 55);
            this.m_tbImieRodzic1.Name = "m_tbImieRodzic1";
            this.m_tbImieRodzic1.Size = new Size(135, 20);
            this.m_tbImieRodzic2.Location = new Point(340, 55);
            this.m_tbImieRodzic2.Name = "m_tbImieRodzic2";
            this.m_tbImieRodzic2.Size = new Size(135, 20);
            this.m_btAdres.Location = new Point(483, 53);
            this.m_btAdres.Name = "m_btAdres";
            this.m_btAdres.Size = new Size(90, 24);
            this.m_btAdres.Text = "Adres...";
            this.m_btAdres.Click += new EventHandler(this.m_btAdres_Click);
            this.m_tbAdres.Location = new Point(580, 55);
            this.m_tbAdres.Name = "m_tbAdres";
            this.m_tbAdres.ReadOnly = true;
            this.m_tbAdres.Size = new Size(135, 20);
            // 
            // OsobaControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_lblImie, this.m_tbImie, this.m_lblNazwisko, this.m_tbNazwisko, this.m_lblPesel, this.m_tbPesel,
                this.m_lblDataUrodzenia, this.m_dtpDataUrodzenia, this.m_lblObywatelstwo, this.m_tbObywatelstwo,
                this.m_lblSeriaNrDok, this.m_tbSeriaNrDok, this.m_lblImieRodzic1, this.m_tbImieRodzic1,
                this.m_lblImieRodzic2, this.m_tbImieRodzic2, this.m_btAdres, this.m_tbAdres });
            this.Name = "OsobaControl";
            this.Size = new Size(720, 82);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
