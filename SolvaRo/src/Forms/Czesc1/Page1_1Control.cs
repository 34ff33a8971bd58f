/*
 * Builds the first interview page from four blocks: the respondent with sex, a multi-column list
 * of reasons, current help received, and a guardian-or-officer block with a second person editor.
 * The constructor fills the three checked lists from dictionaries. The owner then assigns the
 * model through write-only setters that bind each block. Changes from all fields leave as
 * PageModified. The radio choice and edits to the respondent's name, surname or PESEL also have
 * their own events, so the owner can react to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using IxneRex.Models.Interview.Helpers;
using IxneRex.Models.Interview.Type1.Type1Tab1;
using IxneRex.Services;
using SolvaRo.Forms.Common;
using SolvaRo.Interfaces;
using SolvaRo.Tools;
using TelvaRia.Models.Interview;

namespace SolvaRo.Forms.Czesc1
{
    /// <summary>
    /// Respondent, reasons of the difficult situation, help received now and the guardian or
    /// probation officer.
    /// </summary>
    public class Page1_1Control : UserControl, IInterviewPageControl
    {
        /// <summary>
        /// Passed to the sex binder each time Respondent is assigned.
        /// </summary>
        private ICentralDictonaryService m_oDictonaryService;

        private System.ComponentModel.IContainer components = null;
        private GroupBox m_gbRespondent;
        private OsobaControl m_oRespondentControl;
        private Label m_lblPlec;
        private ComboBox m_cbPlec;
        private Label m_lblPrzyczyny;
        private CheckedListBox m_clbPrzyczyny;
        private GroupBox m_gbAktualnaPomoc;
        private Label m_lblCzyPomocJOPS;
        private ComboBox m_cbCzyPomocJOPS;
        private Label m_lblDataZgloszenia;
        private DateTimePicker m_dtpDataZgloszenia;
        private Label m_lblDataPomocy;
        private DateTimePicker m_dtpDataPomocy;
        private Label m_lblPomocInnaRodzaj;
        private CheckedListBox m_clbPomocInnaRodzaj;
        private Label m_lblPomocInnaOdKogo;
        private CheckedListBox m_clbPomocInnaOdKogo;
        private GroupBox m_gbOpiekunKurator;
        private RadioButton m_rbOpiekun;
        private RadioButton m_rbKurator;
        private OsobaControl m_oOpiekunControl;

        public event EventHandler PageModified;
        public event EventHandler OpiekunKuratorSelectionChanged;
        public event EventHandler RespondentImieNazwiskoPeselChanged;

        public Page1_1Control(ICentralDictonaryService oDictonaryService)
        {
            m_oDictonaryService = oDictonaryService;
            InitializeComponent();
            // The lists are filled here, before any setter binds a model list to them; each item
            // wraps a dictionary entry's Value and Key, in that order.
            m_clbPrzyczyny.Items.AddRange(oDictonaryService.GetDictonary("2").Select(p => new ListBoxElement(p.Value, p.Key)).ToArray());
            m_clbPomocInnaRodzaj.Items.AddRange(oDictonaryService.GetDictonary("3").Select(p => new ListBoxElement(p.Value, p.Key)).ToArray());
            m_clbPomocInnaOdKogo.Items.AddRange(oDictonaryService.GetDictonary("4").Select(p => new ListBoxElement(p.Value, p.Key)).ToArray());
            PageModifiedHelper.Hook(this, (sender, e) => PageModified?.Invoke(this, null));
        }

        public Control ViewControl { get { return this; } }

        /// <summary>
        /// The respondent is a CzlonekRodziny, which carries the Plec shown beside the person.
        /// </summary>
        public Osoba Respondent
        {
            set
            {
                // The person editor is set first. The sex list is then bound on the same object
                // cast to CzlonekRodziny, so a value of any other Osoba type throws
                // InvalidCastException.
                m_oRespondentControl.Osoba = value;
                new DictionaryListBinder<CzlonekRodziny>(m_cbPlec, null, (CzlonekRodziny)value, o => o.Plec, "1", null, m_oDictonaryService);
            }
        }

        /// <summary>
        /// Write-only like the other model setters; each assignment binds a new list against the
        /// items loaded in the constructor.
        /// </summary>
        public List<WartoscListy> Przyczyny { set { new CheckedListItemBinder(m_clbPrzyczyny, value); } }

        public List<WartoscListy> PomocInnaRodzaj { set { new CheckedListItemBinder(m_clbPomocInnaRodzaj, value); } }

        public List<WartoscListy> PomocInnaOdKogo { set { new CheckedListItemBinder(m_clbPomocInnaOdKogo, value); } }

        public AktualnaPomoc AktualnaPomoc
        {
            set
            {
                new ComboBoxBinder<AktualnaPomoc>(m_cbCzyPomocJOPS, Var.TakNie, value, o => o.CzyPomocJOPS);
                new DateTimePickerBinder<AktualnaPomoc>(m_dtpDataZgloszenia, value, o => o.DataZgloszenia);
                new DateTimePickerBinder<AktualnaPomoc>(m_dtpDataPomocy, value, o => o.DataPomocy);
            }
        }

        public bool IsKuratorSelected
        {
            // Also false when neither button is checked.
            get { return m_rbKurator.Checked; }
            set
            {
                // Both buttons are set because unchecking the officer button does not check the
                // other one. For example, false with neither button checked leaves the officer
                // button unchanged and checks the guardian button.
                m_rbKurator.Checked = value;
                m_rbOpiekun.Checked = !value;
            }
        }

        /// <summary>
        /// The guardian or officer shown; null clears and disables the fields.
        /// </summary>
        public Osoba Opiekun { set { m_oOpiekunControl.Osoba = value; } }

        /// <summary>
        /// The officer button flips on every change of the choice, so its event alone reports it.
        /// </summary>
        private void m_rbKurator_CheckedChanged(object sender, EventArgs e)
        {
            OpiekunKuratorSelectionChanged?.Invoke(this, null);
        }

        private void m_oRespondentControl_ImieNazwiskoPeselChanged(object sender, EventArgs e)
        {
            // Forwarded with this page as sender, so the owner need not subscribe to the inner
            // respondent editor.
            RespondentImieNazwiskoPeselChanged?.Invoke(this, null);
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
            this.m_gbRespondent = new GroupBox();
            this.m_oRespondentControl = new OsobaControl();
            this.m_lblPlec = new Label();
            this.m_cbPlec = new ComboBox();
            this.m_lblPrzyczyny = new Label();
            this.m_clbPrzyczyny = new CheckedListBox();
            this.m_gbAktualnaPomoc = new GroupBox();
            this.m_lblCzyPomocJOPS = new Label();
            this.m_cbCzyPomocJOPS = new ComboBox();
            this.m_lblDataZgloszenia = new Label();
            this.m_dtpDataZgloszenia = new DateTimePicker();
            this.m_lblDataPomocy = new Label();
            this.m_dtpDataPomocy = new DateTimePicker();
            this.m_lblPomocInnaRodzaj = new Label();
            this.m_clbPomocInnaRodzaj = new CheckedListBox();
            this.m_lblPomocInnaOdKogo = new Label();
            this.m_clbPomocInnaOdKogo = new CheckedListBox();
            this.m_gbOpiekunKurator = new GroupBox();
            this.m_rbOpiekun = new RadioButton();
            this.m_rbKurator = new RadioButton();
            this.m_oOpiekunControl = new OsobaControl();
            this.m_gbRespondent.SuspendLayout();
            this.m_gbAktualnaPomoc.SuspendLayout();
            this.m_gbOpiekunKurator.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbRespondent
            // 
            this.m_gbRespondent.Controls.AddRange(new Control[] { this.m_oRespondentControl, this.m_lblPlec, this.m_cbPlec });
            this.m_gbRespondent.Location = new Point(5, 3);
            this.m_gbRespondent.Name = "m_gbRespondent";
            this.m_gbRespondent.Size = new Size(740, 128);
            this.m_gbRespondent.Text = "Osoba ubiegająca się o pomoc";
            this.m_oRespondentControl.Location = new Point(8, 16);
            this.m_oRespondentControl.Name = "m_oRespondentControl";
            this.m_oRespondentControl.ImieNazwiskoPeselChanged += new EventHandler(this.m_oRespondentControl_ImieNazwiskoPeselChanged);
            this.m_lblPlec.AutoSize = true;
            this.m_lblPlec.Location = new Point(11, 103);
            this.m_lblPlec.Name = "m_lblPlec";
            this.m_lblPlec.Text = "Płeć:";
            this.m_cbPlec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbPlec.Location = new Point(108, 99);
            this.m_cbPlec.Name = "m_cbPlec";
            this.m_cbPlec.Size = new Size(135, 21);
            // 
            // m_lblPrzyczyny, m_clbPrzyczyny
            // 
            this.m_lblPrzyczyny.AutoSize = true;
            this.m_lblPrzyczyny.Location = new Point(8, 137);
            this.m_lblPrzyczyny.Name = "m_lblPrzyczyny";
            this.m_lblPrzyczyny.Text = "Przyczyny trudnej sytuacji życiowej:";
            this.m_clbPrzyczyny.CheckOnClick = true;
            this.m_clbPrzyczyny.ColumnWidth = 365;
            this.m_clbPrzyczyny.Location = new Point(5, 154);
            this.m_clbPrzyczyny.MultiColumn = true;
            this.m_clbPrzyczyny.Name = "m_clbPrzyczyny";
            this.m_clbPrzyczyny.Size = new Size(740, 79);
            // 
            // m_gbAktualnaPomoc
            // 
            this.m_gbAktualnaPomoc.Controls.AddRange(new Control[] {
                this.m_lblCzyPomocJOPS, this.m_cbCzyPomocJOPS, this.m_lblDataZgloszenia, this.m_dtpDataZgloszenia,
                this.m_lblDataPomocy, this.m_dtpDataPomocy, this.m_lblPomocInnaRodzaj, this.m_clbPomocInnaRodzaj,
                this.m_lblPomocInnaOdKogo, this.m_clbPomocInnaOdKogo });
            this.m_gbAktualnaPomoc.Location = new Point(5, 239);
            this.m_gbAktualnaPomoc.Name = "m_gbAktualnaPomoc";
            this.m_gbAktualnaPomoc.Size = new Size(740, 150);
            this.m_gbAktualnaPomoc.Text = "Aktualnie otrzymywana pomoc";
            this.m_lblCzyPomocJOPS.AutoSize = true;
            this.m_lblCzyPomocJOPS.Location = new Point(8, 23);
            this.m_lblCzyPomocJOPS.Name = "m_lblCzyPomocJOPS";
            this.m_lblCzyPomocJOPS.Text = "Pomoc JOPS:";
            this.m_cbCzyPomocJOPS.Location = new Point(108, 19);
            this.m_cbCzyPomocJOPS.Name = "m_cbCzyPomocJOPS";
            this.m_cbCzyPomocJOPS.Size = new Size(70, 21);
            this.m_lblDataZgloszenia.AutoSize = true;
            this.m_lblDataZgloszenia.Location = new Point(250, 23);
            this.m_lblDataZgloszenia.Name = "m_lblDataZgloszenia";
            this.m_lblDataZgloszenia.Text = "Data zgłoszenia:";
            this.m_dtpDataZgloszenia.Format = DateTimePickerFormat.Short;
            this.m_dtpDataZgloszenia.Location = new Point(348, 19);
            this.m_dtpDataZgloszenia.Name = "m_dtpDataZgloszenia";
            this.m_dtpDataZgloszenia.Size = new Size(110, 20);
            this.m_lblDataPomocy.AutoSize = true;
            this.m_lblDataPomocy.Location = new Point(490, 23);
            this.m_lblDataPomocy.Name = "m_lblDataPomocy";
            this.m_lblDataPomocy.Text = "Data pomocy:";
            this.m_dtpDataPomocy.Format = DateTimePickerFormat.Short;
            this.m_dtpDataPomocy.Location = new Point(588, 19);
            this.m_dtpDataPomocy.Name = "m_dtpDataPomocy";
            this.m_dtpDataPomocy.Size = new Size(110, 20);
            this.m_lblPomocInnaRodzaj.AutoSize = true;
            this.m_lblPomocInnaRodzaj.Location = new Point(8, 48);
            this.m_lblPomocInnaRodzaj.Name = "m_lblPomocInnaRodzaj";
            this.m_lblPomocInnaRodzaj.Text = "Inna pomoc - rodzaj:";
            this.m_clbPomocInnaRodzaj.CheckOnClick = true;
            this.m_clbPomocInnaRodzaj.Location = new Point(8, 65);
            this.m_clbPomocInnaRodzaj.Name = "m_clbPomocInnaRodzaj";
            this.m_clbPomocInnaRodzaj.Size = new Size(355, 79);
            this.m_lblPomocInnaOdKogo.AutoSize = true;
            this.m_lblPomocInnaOdKogo.Location = new Point(375, 48);
            this.m_lblPomocInnaOdKogo.Name = "m_lblPomocInnaOdKogo";
            this.m_lblPomocInnaOdKogo.Text = "Inna pomoc - od kogo:";
            this.m_clbPomocInnaOdKogo.CheckOnClick = true;
            this.m_clbPomocInnaOdKogo.Location = new Point(375, 65);
            this.m_clbPomocInnaOdKogo.Name = "m_clbPomocInnaOdKogo";
            this.m_clbPomocInnaOdKogo.Size = new Size(355, 79);
            // 
            // m_gbOpiekunKurator
            // 
            this.m_gbOpiekunKurator.Controls.AddRange(new Control[] { this.m_rbOpiekun, this.m_rbKurator, this.m_oOpiekunControl });
            this.m_gbOpiekunKurator.Location = new Point(5, 395);
            this.m_gbOpiekunKurator.Name = "m_gbOpiekunKurator";
            this.m_gbOpiekunKurator.Size = new Size(740, 130);
            this.m_gbOpiekunKurator.Text = "Opiekun prawny lub kurator";
            this.m_rbOpiekun.AutoSize = true;
            this.m_rbOpiekun.Location = new Point(11, 19);
            this.m_rbOpiekun.Name = "m_rbOpiekun";
            this.m_rbOpiekun.Text = "Opiekun prawny";
            this.m_rbKurator.AutoSize = true;
            this.m_rbKurator.Location = new Point(150, 19);
            this.m_rbKurator.Name = "m_rbKurator";
            this.m_rbKurator.Text = "Kurator";
            this.m_rbKurator.CheckedChanged += new EventHandler(this.m_rbKurator_CheckedChanged);
            this.m_oOpiekunControl.Location = new Point(8, 42);
            this.m_oOpiekunControl.Name = "m_oOpiekunControl";
            // 
            // Page1_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.AddRange(new Control[] { this.m_gbRespondent, this.m_lblPrzyczyny, this.m_clbPrzyczyny, this.m_gbAktualnaPomoc, this.m_gbOpiekunKurator });
            this.Name = "Page1_1Control";
            this.Size = new Size(750, 600);
            this.m_gbRespondent.ResumeLayout(false);
            this.m_gbRespondent.PerformLayout();
            this.m_gbAktualnaPomoc.ResumeLayout(false);
            this.m_gbAktualnaPomoc.PerformLayout();
            this.m_gbOpiekunKurator.ResumeLayout(false);
            this.m_gbOpiekunKurator.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
