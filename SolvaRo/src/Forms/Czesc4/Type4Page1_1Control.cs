/*
 * Shows the respondent with a sex selector and, below, either a guardian or a probation officer
 * chosen by two radio buttons. The dictionary service from the constructor is used only to fill
 * the sex list when the respondent is set. Besides PageModified, the page re-raises the officer
 * button's changes as OpiekunKuratorSelectionChanged and the respondent's name changes as
 * RespondentImieNazwiskoChanged. The owner reads the choice through IsKuratorSelected and supplies
 * the matching person through Opiekun.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxneRex.Models.Interview.Common;
using IxneRex.Services;
using TelvaRia.Models.Interview;
using SolvaRo.Forms.Common;
using SolvaRo.Interfaces;
using SolvaRo.Tools;

namespace SolvaRo.Forms.Czesc4
{
    /// <summary>
    /// First page of a type 4 interview: respondent with sex, and the guardian or probation officer.
    /// </summary>
    public class Type4Page1_1Control : UserControl, IInterviewPageControl
    {
        private ICentralDictonaryService m_oDictonaryService;

        private System.ComponentModel.IContainer components = null;
        private GroupBox m_gbRespondent;
        private OsobaControl m_oRespondentControl;
        private Label m_lblPlec;
        private ComboBox m_cbPlec;
        private GroupBox m_gbOpiekunKurator;
        private RadioButton m_rbOpiekun;
        private RadioButton m_rbKurator;
        private OsobaControl m_oOpiekunControl;

        public event EventHandler PageModified;
        public event EventHandler OpiekunKuratorSelectionChanged;
        public event EventHandler RespondentImieNazwiskoChanged;

        public Type4Page1_1Control(ICentralDictonaryService oDictonaryService)
        {
            // This is stored before InitializeComponent and stays unused until Respondent is set.
            m_oDictonaryService = oDictonaryService;
            InitializeComponent();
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
                m_oRespondentControl.Osoba = value;
                // The cast requires the respondent to be a CzlonekRodziny; another Osoba type
                // throws InvalidCastException.
                new DictionaryListBinder<CzlonekRodziny>(m_cbPlec, null, (CzlonekRodziny)value, o => o.Plec, "1", null, m_oDictonaryService);
            }
        }

        public bool IsKuratorSelected
        {
            get { return m_rbKurator.Checked; }
            // Both buttons are set so that setting false also checks the guardian button.
            // OpiekunKuratorSelectionChanged is raised only when this changes the officer button's
            // state.
            set
            {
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

        /// <summary>
        /// Relays the embedded person control's change, with this page as sender.
        /// </summary>
        private void m_oRespondentControl_ImieNazwiskoPeselChanged(object sender, EventArgs e)
        {
            RespondentImieNazwiskoChanged?.Invoke(this, null);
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
            this.m_gbOpiekunKurator = new GroupBox();
            this.m_rbOpiekun = new RadioButton();
            this.m_rbKurator = new RadioButton();
            this.m_oOpiekunControl = new OsobaControl();
            this.SuspendLayout();
            // 
            // m_gbRespondent
            // 
            this.m_gbRespondent.Controls.AddRange(new Control[] { this.m_oRespondentControl, this.m_lblPlec, this.m_cbPlec });
            this.m_gbRespondent.Location = new Point(5, 3);
            this.m_gbRespondent.Name = "m_gbRespondent";
            this.m_gbRespondent.Size = new Size(740, 128);
            this.m_gbRespondent.Text = "Osoba, której dotyczy wywiad";
            this.m_oRespondentControl.Location = new Point(8, 16);
            this.m_oRespondentControl.Name = "m_oRespondentControl";
            this.m_oRespondentControl.ImieNazwiskoPeselChanged += new EventHandler(this.m_oRespondentControl_ImieNazwiskoPeselChanged);
            this.m_lblPlec.AutoSize = true;
            this.m_lblPlec.Location = new Point(11, 103);
            this.m_lblPlec.Name = "m_lblPlec";
            this.m_lblPlec.Text = "Płeć:";
            this.m_cbPlec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbPlec.Location = new Point(100, 99);
            this.m_cbPlec.Name = "m_cbPlec";
            this.m_cbPlec.Size = new Size(135, 21);
            // 
            // m_gbOpiekunKurator
            // 
            this.m_gbOpiekunKurator.Controls.AddRange(new Control[] { this.m_rbOpiekun, this.m_rbKurator, this.m_oOpiekunControl });
            this.m_gbOpiekunKurator.Location = new Point(5, 137);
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
            // Type4Page1_1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.AddRange(new Control[] {
                this.m_gbRespondent, this.m_gbOpiekunKurator });
            this.Name = "Type4Page1_1Control";
            this.Size = new Size(750, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
